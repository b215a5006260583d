using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CallBackMode
{
	/// <summary>
	/// The state of one opened camera: its frame buffers, its window and its snapshot settings.
	/// </summary>
	public class CamMe : IDisposable
	{
		public IntPtr mDevPtr;
		public string DisplayName;
		public byte[] mImgBuf;//预览帧
		public byte[] mSnapBuf;//拍照帧
		public object csImgBuf;//mImgBuf的锁
		public ManualResetEvent mEventSnap;//拍照回调到达
		public PictureBox window;
		public int mJpgQuality;
		public string mSnapFormat;
		public string mSnapDir;
		public bool mIsShowFps;

		public CamMe(IntPtr devPtr)
		{
			mDevPtr = devPtr;
			StringBuilder sb = new StringBuilder(260);
			CysUvcLib.GetDisplayName(devPtr, sb);
			DisplayName = sb.ToString();
		}

		/// <summary>
		/// Releases the buffers and the event. The device itself is closed by Form1.CloseCam.
		/// </summary>
		public void Dispose()
		{
			mImgBuf = null;
			mSnapBuf = null;
			if (mEventSnap != null)
			{
				mEventSnap.Close();
				mEventSnap = null;
			}
		}
	}
}
