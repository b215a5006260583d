using System;
using System.Text;

namespace CallBackMode
{
	/// <summary>
	/// One entry of the device list: the library's device at index i, with the names the list
	/// shows and matches.
	/// </summary>
	public class CamInfo : IDisposable
	{
		public IntPtr DevPtr { get; private set; }
		public string DeviceName { get; private set; }
		public string DisplayName { get; private set; }

		public CamInfo(int index)
		{
			DevPtr = CysUvcLib.GetDeviceFromIndex(index);
			StringBuilder sb = new StringBuilder(260);
			CysUvcLib.GetFriendlyName(DevPtr, sb);
			DeviceName = sb.ToString();
			sb.Clear();
			CysUvcLib.GetDisplayName(DevPtr, sb);
			DisplayName = sb.ToString();
		}

		public void Dispose()
		{
			// The entry holds nothing of its own: the device pointer belongs to the library and
			// stays valid for the camera that is open with it.
		}
	}
}
