// Stand-in for the native UVC camera SDK (DirectShow, Windows) that the program calls through
// CysUvcLib. Neither the SDK nor a camera can be had here, so this class simulates cameras: the
// members that Form1, CamInfo and CamMe call, plus PressButton for the camera's hardware button.
// Its frames are moving test pictures; a recording is a file of raw frames, not an AVI; the
// system property and media type pages open nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace CallBackMode
{
	/// <summary>
	/// The flag of a property: auto or manual, as DirectShow numbers them.
	/// </summary>
	public enum LogicValue
	{
		CUR_AUTO = 1,
		CUR_ON = 2,
	}

	public enum Quality
	{
		QUALITY_75 = 75,
	}

	public static class CysUvcLib
	{
		public delegate void CallbackDelegateStreamingCB(IntPtr pCam, IntPtr pBuffer, int lBufferSize);
		public delegate void CallbackDelegateStillCB(IntPtr pCam, IntPtr pBuffer, int lBufferSize, bool isSoftwareTrig);

		public static readonly Guid Format_MJPG = new Guid("47504A4D-0000-0010-8000-00AA00389B71");
		public static readonly Guid Format_YUY2 = new Guid("32595559-0000-0010-8000-00AA00389B71");
		public static readonly Guid Pin_Preview = new Guid("FB6C4282-0353-11D1-905F-0000C0CC16BA");
		public static readonly Guid Pin_Still = new Guid("FB6C428A-0353-11D1-905F-0000C0CC16BA");

		/// <summary>
		/// The environment variable that sets how many cameras are attached (2 when unset).
		/// </summary>
		public const string CameraCountVariable = "CYSUVC_CAMERAS";

		private const int FrameIntervalMs = 66;
		private const int StillDelayMs = 50;

		private static readonly Guid[] sFormats = { Format_MJPG, Format_MJPG, Format_MJPG, Format_YUY2, Format_YUY2 };
		private static readonly int[] sWidths = { 640, 1280, 320, 640, 320 };
		private static readonly int[] sHeights = { 480, 720, 240, 480, 240 };

		// {min, max, step, default, default flag} of each property, by camera, type and index;
		// null where the camera lacks the property.
		private static readonly int[][][][] sProps =
		{
			new int[][][]
			{
				new int[][] { new[] { -64, 64, 1, 0, 2 }, new[] { 0, 100, 1, 50, 2 }, new[] { -180, 180, 1, 0, 2 },
					new[] { 0, 100, 1, 64, 2 }, new[] { 0, 100, 1, 50, 2 }, new[] { 100, 500, 1, 300, 2 }, null,
					new[] { 2800, 6500, 10, 4600, 1 }, new[] { 0, 2, 1, 1, 2 }, new[] { 0, 100, 1, 0, 2 }, null, null, null,
					new[] { 0, 2, 1, 1, 2 } },
				new int[][] { new[] { -180, 180, 1, 0, 2 }, new[] { -180, 180, 1, 0, 2 }, null, new[] { 100, 400, 10, 100, 2 },
					new[] { -13, -1, 1, -6, 1 }, null, new[] { 0, 250, 5, 100, 1 } },
			},
			new int[][][]
			{
				new int[][] { new[] { 0, 255, 1, 128, 2 }, new[] { 0, 255, 1, 32, 2 }, null, new[] { 0, 255, 1, 64, 2 },
					new[] { 0, 15, 1, 3, 2 }, null, null, new[] { 2000, 7500, 50, 5000, 1 }, new[] { 0, 1, 1, 0, 2 },
					new[] { 0, 255, 1, 32, 2 }, null, null, null, new[] { 0, 2, 1, 2, 2 } },
				new int[][] { null, null, null, null, new[] { -11, -2, 1, -5, 1 }, null, null },
			},
		};

		private class Device
		{
			public IntPtr mPtr;
			public int mIndex;
			public bool mOpen;
			public int mStatus;//0 停止, 1 预览, 3 录像
			public int mPreviewType;//index into the media types
			public int mStillType;//-1: no still pin
			public int[][] mValues;//current value of each property
			public int[][] mFlags;
			public CallbackDelegateStreamingCB mStreamingCB;
			public CallbackDelegateStillCB mStillCB;
			public Thread mThread;
			public volatile bool mStop;
			public FileStream mRecord;
			public int mFrameNo;
			public Queue<long> mFrameTimes = new Queue<long>();
		}

		private static readonly List<Device> sDevices = new List<Device>();
		private static readonly Stopwatch sClock = Stopwatch.StartNew();

		#region Devices
		public static int EnumVideoDevices()
		{
			int count = 2;
			string env = Environment.GetEnvironmentVariable(CameraCountVariable);
			if (!string.IsNullOrEmpty(env))
			{
				count = int.Parse(env);
			}
			lock (sDevices)
			{
				// Devices are made once and kept, so a camera's pointer stays the same for the run.
				while (sDevices.Count < count)
				{
					sDevices.Add(NewDevice(sDevices.Count));
				}
			}
			return count;
		}

		private static Device NewDevice(int index)
		{
			Device dev = new Device();
			dev.mIndex = index;
			dev.mPtr = new IntPtr(0x1000 + index);
			int[][][] props = sProps[index % sProps.Length];
			dev.mStillType = index % 2 == 0 ? 0 : -1;
			dev.mValues = new int[2][];
			dev.mFlags = new int[2][];
			for (int type = 0; type < 2; type++)
			{
				dev.mValues[type] = new int[props[type].Length];
				dev.mFlags[type] = new int[props[type].Length];
				for (int i = 0; i < props[type].Length; i++)
				{
					if (props[type][i] != null)
					{
						dev.mValues[type][i] = props[type][i][3];
						dev.mFlags[type][i] = props[type][i][4];
					}
				}
			}
			return dev;
		}

		private static Device Find(IntPtr pCam)
		{
			lock (sDevices)
			{
				return sDevices.Find(x => x.mPtr == pCam);
			}
		}

		public static IntPtr GetDeviceFromIndex(int index)
		{
			if (index < 0 || index >= EnumVideoDevices())
				return IntPtr.Zero;
			lock (sDevices)
			{
				return sDevices[index].mPtr;
			}
		}

		public static bool GetFriendlyName(IntPtr pCam, StringBuilder name)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return false;
			name.Append("Simulated UVC Camera " + (dev.mIndex + 1));
			return true;
		}

		public static bool GetDisplayName(IntPtr pCam, StringBuilder name)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return false;
			name.Append(string.Format(@"\\?\usb#vid_1d6b&pid_0102&mi_00#sim{0:d4}#{{65e8773d-8f56-11d0-a3b9-00a0c9223196}}\global", dev.mIndex));
			return true;
		}

		public static bool OpenDevice(IntPtr pCam)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return false;
			dev.mOpen = true;
			return true;
		}

		public static bool CloseDevice(IntPtr pCam)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return false;
			Stop(dev);
			dev.mOpen = false;
			return true;
		}

		public static int GetOpenStatus(IntPtr pCam)
		{
			Device dev = Find(pCam);
			return dev != null && dev.mOpen ? 1 : 0;
		}

		public static bool ConfigDevice(IntPtr pCam)
		{
			Device dev = Find(pCam);
			return dev != null && dev.mOpen;
		}

		public static int GetVideoStatus(IntPtr pCam)
		{
			Device dev = Find(pCam);
			return dev == null ? 0 : dev.mStatus;
		}
		#endregion

		#region Media types
		private static int CountTypes(Device dev, Guid pin)
		{
			if (pin == Pin_Preview || (pin == Pin_Still && dev.mStillType >= 0))
				return sFormats.Length;
			return 0;
		}

		public static int EnumMediaTypes(IntPtr pCam, Guid pinCategory, ref int count)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return -1;
			count = CountTypes(dev, pinCategory);
			return 0;
		}

		public static int GetMediaTypeFromIndex(IntPtr pCam, Guid pinCategory, int index, ref Guid format, ref int width, ref int height)
		{
			Device dev = Find(pCam);
			if (dev == null || index < 0 || index >= CountTypes(dev, pinCategory))
				return -1;
			format = sFormats[index];
			width = sWidths[index];
			height = sHeights[index];
			return 0;
		}

		public static int GetCurrentMediaType(IntPtr pCam, Guid pinCategory, ref Guid format, ref int width, ref int height)
		{
			Device dev = Find(pCam);
			if (dev == null || CountTypes(dev, pinCategory) == 0)
				return -1;
			int type = pinCategory == Pin_Preview ? dev.mPreviewType : dev.mStillType;
			return GetMediaTypeFromIndex(pCam, pinCategory, type, ref format, ref width, ref height);
		}

		/// <summary>
		/// Sets a type the pin offers; while streaming, the next frames come in it. isRestart is
		/// taken as the callers give it: the new type applies to the next frame either way.
		/// </summary>
		public static bool SetMediaType(IntPtr pCam, Guid pinCategory, Guid format, int width, int height, bool isRestart)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return false;
			for (int i = 0; i < CountTypes(dev, pinCategory); i++)
			{
				if (sFormats[i] == format && sWidths[i] == width && sHeights[i] == height)
				{
					lock (dev)
					{
						if (pinCategory == Pin_Preview)
							dev.mPreviewType = i;
						else
							dev.mStillType = i;
					}
					return true;
				}
			}
			return false;
		}

		public static bool CallPreviewMediaTypePage(IntPtr pCam, IntPtr hwndOwner, bool isPreview)
		{
			// Windows' own dialog: there is none here, and the camera stays as it is.
			return Find(pCam) != null;
		}

		public static bool CallPropertyPage(IntPtr pCam, IntPtr hwndOwner)
		{
			return Find(pCam) != null;
		}
		#endregion

		#region Streaming, stills and recording
		public static bool RegisterStreamingCallback(IntPtr pCam, CallbackDelegateStreamingCB callback)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return false;
			dev.mStreamingCB = callback;
			return true;
		}

		public static bool RegisterStillCallback(IntPtr pCam, CallbackDelegateStillCB callback)
		{
			Device dev = Find(pCam);
			if (dev == null)
				return false;
			dev.mStillCB = callback;
			return true;
		}

		public static bool StartStreaming(IntPtr pCam)
		{
			return Start(Find(pCam), 1);
		}

		public static bool StopStreaming(IntPtr pCam)
		{
			Device dev = Find(pCam);
			if (dev == null || dev.mStatus == 0)
				return false;
			Stop(dev);
			return true;
		}

		/// <summary>
		/// Creates the file and appends each frame's raw BGR24 bytes to it, streaming if the
		/// camera did not.
		/// </summary>
		public static bool StartRecording(IntPtr pCam, string path)
		{
			Device dev = Find(pCam);
			if (dev == null || !dev.mOpen)
				return false;
			lock (dev)
			{
				dev.mRecord = new FileStream(path, FileMode.Create, FileAccess.Write);
			}
			return Start(dev, 3);
		}

		/// <summary>
		/// Closes the file and leaves the camera stopped.
		/// </summary>
		public static bool StopRecording(IntPtr pCam)
		{
			Device dev = Find(pCam);
			if (dev == null || dev.mStatus != 3)
				return false;
			Stop(dev);
			return true;
		}

		private static bool Start(Device dev, int status)
		{
			if (dev == null || !dev.mOpen)
				return false;
			lock (dev)
			{
				dev.mStatus = status;
				dev.mFrameTimes.Clear();
			}
			if (dev.mThread == null)
			{
				dev.mStop = false;
				dev.mThread = new Thread(() => StreamLoop(dev));
				dev.mThread.IsBackground = true;
				dev.mThread.Start();
			}
			return true;
		}

		private static void Stop(Device dev)
		{
			Thread thread = dev.mThread;
			if (thread != null)
			{
				dev.mStop = true;
				if (thread != Thread.CurrentThread)
				{
					thread.Join();
				}
				dev.mThread = null;
			}
			lock (dev)
			{
				dev.mStatus = 0;
				if (dev.mRecord != null)
				{
					dev.mRecord.Close();
					dev.mRecord = null;
				}
			}
		}

		private static void StreamLoop(Device dev)
		{
			while (!dev.mStop)
			{
				byte[] frame;
				CallbackDelegateStreamingCB callback;
				lock (dev)
				{
					frame = MakeFrame(dev, dev.mPreviewType);
					dev.mFrameTimes.Enqueue(sClock.ElapsedTicks);
					while (dev.mFrameTimes.Count > 100)
					{
						dev.mFrameTimes.Dequeue();
					}
					if (dev.mRecord != null)
					{
						dev.mRecord.Write(frame, 0, frame.Length);
					}
					callback = dev.mStreamingCB;
				}
				if (callback != null)
				{
					Deliver(frame, p => callback(dev.mPtr, p, frame.Length));
				}
				Thread.Sleep(FrameIntervalMs);
			}
		}

		private static void Deliver(byte[] frame, Action<IntPtr> callback)
		{
			GCHandle handle = GCHandle.Alloc(frame, GCHandleType.Pinned);
			try
			{
				callback(handle.AddrOfPinnedObject());
			}
			finally
			{
				handle.Free();
			}
		}

		/// <summary>
		/// Makes a BGR24 frame of the type, bottom row first: colour bars that move from frame to
		/// frame over a vertical gradient, lighter or darker with the Brightness property.
		/// </summary>
		private static byte[] MakeFrame(Device dev, int type)
		{
			int w = sWidths[type];
			int h = sHeights[type];
			int[] brightness = PropRange(dev, 0, 0);
			int offset = (dev.mValues[0][0] - brightness[3]) * 128 / (brightness[1] - brightness[0]);
			int shift = dev.mFrameNo++ * 8;
			byte[] row = new byte[w * 3];
			for (int x = 0; x < w; x++)
			{
				int bar = ((x + shift) * 8 / w) % 8;
				row[x * 3] = (byte)((bar & 1) != 0 ? 255 : 40);
				row[x * 3 + 1] = (byte)((bar & 2) != 0 ? 255 : 40);
				row[x * 3 + 2] = (byte)((bar & 4) != 0 ? 255 : 40);
			}
			byte[] frame = new byte[w * h * 3];
			for (int r = 0; r < h; r++)
			{
				// Buffer row r is picture row h-1-r: the picture gets lighter towards its bottom.
				int scale = 128 + 128 * (h - 1 - r) / h;
				int start = r * w * 3;
				for (int i = 0; i < row.Length; i++)
				{
					int v = row[i] * scale / 256 + offset;
					frame[start + i] = (byte)(v < 0 ? 0 : (v > 255 ? 255 : v));
				}
			}
			return frame;
		}

		public static double CaculateFrameRate(IntPtr pCam, bool isCalculate, int frameCount)
		{
			Device dev = Find(pCam);
			if (dev == null || !isCalculate)
				return 0;
			lock (dev)
			{
				long[] times = dev.mFrameTimes.ToArray();
				int n = Math.Min(frameCount, times.Length);
				if (n < 2)
					return 0;
				double seconds = (times[times.Length - 1] - times[times.Length - n]) / (double)Stopwatch.Frequency;
				return seconds > 0 ? (n - 1) / seconds : 0;
			}
		}

		/// <summary>
		/// A software trigger: the still frame reaches the still callback later, from a thread of
		/// its own, as from a device.
		/// </summary>
		public static bool TrigStill(IntPtr pCam)
		{
			Device dev = Find(pCam);
			if (dev == null || !dev.mOpen || dev.mStillType < 0)
				return false;
			Thread thread = new Thread(() =>
			{
				Thread.Sleep(StillDelayMs);
				SendStill(dev, dev.mStillType, true);
			});
			thread.IsBackground = true;
			thread.Start();
			return true;
		}

		/// <summary>
		/// The camera's hardware button: a still frame reaches the still callback on the calling
		/// thread. Nothing in the program calls it; tests and tries do.
		/// </summary>
		public static bool PressButton(IntPtr pCam)
		{
			Device dev = Find(pCam);
			if (dev == null || !dev.mOpen)
				return false;
			SendStill(dev, dev.mStillType >= 0 ? dev.mStillType : dev.mPreviewType, false);
			return true;
		}

		private static void SendStill(Device dev, int type, bool isSoftwareTrig)
		{
			byte[] frame;
			CallbackDelegateStillCB callback;
			lock (dev)
			{
				if (!dev.mOpen)
					return;
				frame = MakeFrame(dev, type);
				callback = dev.mStillCB;
			}
			if (callback != null)
			{
				Deliver(frame, p => callback(dev.mPtr, p, frame.Length, isSoftwareTrig));
			}
		}
		#endregion

		#region Properties
		private static int[] PropRange(Device dev, int type, int index)
		{
			int[][][] props = sProps[dev.mIndex % sProps.Length];
			if (type < 0 || type > 1 || index < 0 || index >= props[type].Length)
				return null;
			return props[type][index];
		}

		/// <summary>
		/// Type 0 is the image properties (Form1's ProcAmpType order), 1 the camera controls
		/// (CamCtlType order).
		/// </summary>
		public static bool GetDefaultPropty(IntPtr pCam, int type, int index, ref int min, ref int max, ref int step, ref int defVal, ref int defFlag)
		{
			Device dev = Find(pCam);
			int[] range = dev == null ? null : PropRange(dev, type, index);
			if (range == null)
				return false;
			min = range[0];
			max = range[1];
			step = range[2];
			defVal = range[3];
			defFlag = range[4];
			return true;
		}

		public static bool GetProperty(IntPtr pCam, int type, int index, ref int val, ref int flag)
		{
			Device dev = Find(pCam);
			if (dev == null || PropRange(dev, type, index) == null)
				return false;
			lock (dev)
			{
				val = dev.mValues[type][index];
				flag = dev.mFlags[type][index];
			}
			return true;
		}

		/// <summary>
		/// Answers false and keeps the old value for a value outside min..max or a flag that is
		/// neither auto nor manual.
		/// </summary>
		public static bool SetProperty(IntPtr pCam, int type, int index, int val, int flag)
		{
			Device dev = Find(pCam);
			int[] range = dev == null ? null : PropRange(dev, type, index);
			if (range == null || val < range[0] || val > range[1])
				return false;
			if (flag != (int)LogicValue.CUR_AUTO && flag != (int)LogicValue.CUR_ON)
				return false;
			lock (dev)
			{
				dev.mValues[type][index] = val;
				dev.mFlags[type][index] = flag;
			}
			return true;
		}
		#endregion
	}
}
