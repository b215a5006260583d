/*
 * Runs one or more UVC cameras through CysUvcLib and shows their video in a grid of picture boxes.
 * Picking a device in cbDevice closes the previous camera, then opens and initializes the new one
 * and binds it to the selected window. InitCam allocates that camera's frame buffers and registers
 * two callbacks. The streaming callback runs outside the UI thread: it copies each frame into the
 * camera's buffer under a lock and invalidates the window, whose Paint handler turns the buffer
 * into a bitmap. Snapshots copy the preview buffer or trigger a still capture and wait on an
 * event, and property sliders read and write the camera's properties, cached in procAmp and
 * camCtl, which can be saved to and loaded from INI files.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using oModule.Controls;
using System.Threading;
using System.Security.Cryptography;
using System.Text;
using System.IO;


namespace CallBackMode
{
	public partial class Form1 : Form
	{
		//原始默认的视频格式和分辨率
		private const int INIT_STREAMING_WIDTH = 640;
		/// <summary>
		/// EnumPinMediTypesToComBox sets these sizes and formats on each pin before enumerating it,
		/// so the pins start at 640 × 480 MJPG.
		/// </summary>
		private const int INIT_STREAMING_HEIGHT = 480;
		private Guid INIT_STREAMING_FORMAT = CysUvcLib.Format_MJPG;
		private const int INIT_STILL_WIDTH = 640;
		private const int INIT_STILL_HEIGHT = 480;
		private Guid INIT_STILL_FORMAT = CysUvcLib.Format_MJPG; // YUY2/MJPG format to be both supported.
		//实时采集回调通道
		private CysUvcLib.CallbackDelegateStreamingCB mStreamingDataCallback = null;//处理预览采集到的帧
		//拍照回调通道
		private CysUvcLib.CallbackDelegateStillCB mStillDataCallback = null;//处理拍照获取的帧
		////////////////////////////////////////////
		private List<CamInfo> mCamsInfos = new List<CamInfo>();//本地可打开设备列表
		/// <summary>
		/// Only cameras in this list get their frames accepted by the callbacks. Both library
		/// callbacks search it, so every add, remove and search takes a lock on the list.
		/// </summary>
		private List<CamMe> mOpenCams = new List<CamMe>(); //已经打开的相机列表
		/// <summary>
		/// Built in the constructor in pbPanel.Controls order. The designer adds pbPreview8 first,
		/// so mVideoWindows[0] is pbPreview8, the top-left box.
		/// </summary>
		private List<VideoWindow> mVideoWindows = new List<VideoWindow>();//适配多窗口界面的相机控制
		/// <summary>
		/// Target of the device, preview, record, snapshot and property handlers. It is changed by
		/// the device combo box and by clicking a preview window.
		/// </summary>
		private CamMe mSelectedCam = null;//当前选定相机
		private VideoWindow mSelectedWnd = null;//当前选定的窗口
		//gpif的视频采集队列不是实时的，避免直连，开辟一块空间存放采集到的数据
		private const long mImageBufferSizeMax = 47250000;
		/// <summary>
		/// Set by the load and save dialogs. OnStartPreview applies it to the camera only when its
		/// extension is exactly ".ini".
		/// </summary>
		private string mSettingFilePath = "";
		////////////////////////////////////////////
		private const int procAmpNum = 14;
		private const int camCtlNum = 7;
		/// <summary>
		/// Cached copy of one camera property. The def fields are the reset values, val and flag
		/// are the current setting, and -9999 serves as the "not read" marker in ZeroProperty and
		/// INIReadString.
		/// </summary>
		struct Prop
		{
			public int defVal;
			public int defFlag;
			public int val;
			public int flag;
			public int min;
			public int max;
			public int step;
		}
		/// <summary>
		/// Shared across all cameras: these hold the values of whichever camera was last queried or
		/// set.
		/// </summary>
		private Prop[] procAmp = new Prop[procAmpNum];
		private Prop[] camCtl = new Prop[camCtlNum];
		/// <summary>
		/// Index-aligned with procAmp and camCtl. A null entry means the property has no slider,
		/// but it is still read, written and saved.
		/// </summary>
		private TrackCheckBar2[] mProcAmpControl = null;
		private TrackCheckBar2[] mCamCtlControl = null;
		/// <summary>
		/// INI section names, one per procAmp index. The order must match the library's property
		/// indexes, or settings go to the wrong property.
		/// </summary>
		private String[] ProcAmpType = { "Brightness", "Contrast", "Hue", "Saturation",
										"Sharpness", "Gamma", "ColorEnable", "Whitebalance",
										"BacklightCompensation","Gain", "Reserved1", "Reserved2", 
										"Reserved3", "PowerLine" };
		private String[] CamCtlType = { "Pan", "Tilt", "Roll", "Zoom",
									  "Exposure", "Iris", "Focus" };


		/// <summary>
		/// Wraps every picture box in pbPanel as an unassigned VideoWindow and hooks every slider
		/// to the shared value and auto-mode handlers.
		/// </summary>
		public Form1()
		{
			InitializeComponent();
			VideoWindow vd;
			foreach (Control ctrl in pbPanel.Controls)
			{
				vd = new VideoWindow(ctrl as PictureBox);
				vd.Selected = false;
				vd.Cam = null;
				mVideoWindows.Add(vd);
			}
			// The native library keeps these delegates. Keeping them in fields stops the garbage
			// collector from reclaiming them while callbacks can still arrive.
			mStreamingDataCallback = new CysUvcLib.CallbackDelegateStreamingCB(StreamingDataCallback);
			mStillDataCallback = new CysUvcLib.CallbackDelegateStillCB(StillDataCallback);
			// Indexes 6, 10, 11 and 12 (ColorEnable and the three reserved entries) have no
			// slider.
			mProcAmpControl = new TrackCheckBar2[] { tbBrightness, tbContrast, tbHue, tbSaturation, tbSharpness, tbGamma, null, tbWB, tbBacklight, tbGain, null, null, null, tbPowerline };
			for (int n = 0; n < procAmpNum; n++)
			{
				if (mProcAmpControl[n] != null)
				{
					mProcAmpControl[n].TrackValueChanged += procAmp_TrackValueChanged;
					mProcAmpControl[n].CheckedChanged += procAmp_CheckedChanged;
				}
			}

			mCamCtlControl = new TrackCheckBar2[] { tbPan, tbTilt, tbRoll, tbZoom, tbExp, tbIris, tbFocus };
			for (int n = 0; n < camCtlNum; n++)
			{
				if (mCamCtlControl[n] != null)
				{
					mCamCtlControl[n].TrackValueChanged += camCtl_TrackValueChanged;
					mCamCtlControl[n].CheckedChanged += camCtl_CheckedChanged;
				}
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Fills the device list at startup. No camera is opened until the user picks one.
			RefreshCams();
		}

		#region DllFunc

		/// <summary>
		/// Win32 INI reader. It copies the value, or the given default when the key is missing,
		/// into the StringBuilder, limited by the size argument.
		/// </summary>
		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
		public static extern int GetPrivateProfileStringW(
			 String wszSection,
			 String wszKey, String defaultReturn,
			 StringBuilder wszValue,
			 int size,
			 String wszPath);

		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
		public static extern int WritePrivateProfileStringW(
			 String wszSection, String wszKey, String wszValue, String wszPath);
		#endregion

		#region 枚举摄像头列表，设备添加和删除
		/// <summary>
		/// Disposes and rebuilds mCamsInfos and the combo box items from a fresh enumeration, so
		/// list index i matches device index i. The previous device is reselected by a substring
		/// match on its display name, and the last match wins.
		/// </summary>
		public void RefreshCamInfoListToCombox(string oldDeviceId, ComboBox cb)
		{
			foreach (CamInfo ccinfo in mCamsInfos)
			{
				ccinfo.Dispose();
			}
			mCamsInfos.Clear();
			cb.Items.Clear();

			int count = CysUvcLib.EnumVideoDevices();
			int findIndex = -1;
			for (int i = 0; i < count; i++)
			{
				CamInfo ccinfo = new CamInfo(i);
				mCamsInfos.Add(ccinfo);
				cb.Items.Add(ccinfo.DeviceName);

				// An empty id, which RefreshCams passes when no camera is selected, skips
				// reselection and leaves the combo box with no selection.
				if (oldDeviceId != "" && ccinfo.DisplayName.Contains(oldDeviceId))
				{
					findIndex = i;
				}
			}

			if (findIndex > -1)
			{
				cb.Text = mCamsInfos[findIndex].DeviceName;
			}
		}
		private void RefreshCams()
		{
			// Holds the selected camera's display name, up to 260 characters. It stays empty when
			// nothing is selected.
			StringBuilder sb = new StringBuilder(260);
			if (mSelectedCam != null)
			{
				CysUvcLib.GetDisplayName(mSelectedCam.mDevPtr, sb);
			}
			RefreshCamInfoListToCombox(sb.ToString(), cbDevice);
		}
		/// <summary>
		/// Returns null for index -1 or an empty list. Otherwise it returns a new, unopened CamMe
		/// with JPEG quality 75 and ".jpg" snapshots.
		/// </summary>
		private CamMe NewACamFromIndex(int index)
		{
			CamMe cam = null;
			if (index > -1 && mCamsInfos.Count > 0)
			{
				cam = new CamMe(mCamsInfos[index].DevPtr);
				cam.mJpgQuality = (int)Quality.QUALITY_75;
				cam.mSnapFormat = ".jpg";
			}
			return cam;
		}

		/// <summary>
		/// Picking the camera that is already selected returns at once, so its stream keeps
		/// running. Any other pick closes the old camera first, then reuses an already open camera
		/// with the same display name or creates a new one.
		/// </summary>
		private void RefreshSelectedCamFromIndex(int index)
		{
			CamMe oldCam = mSelectedCam;
			//判断原相机是否同一相机,是就直接退出
			if (oldCam != null)
			{
				if (index > -1 && mCamsInfos[index].DisplayName == oldCam.DisplayName)
				{
					return;
				}
				CloseCam(oldCam);
			}

			CamMe newCam = null;
			if (index > -1 && mCamsInfos.Count > 0)
			{
				string id = mCamsInfos[index].DisplayName;
				CamMe cam = mOpenCams.Find(x => string.Compare(id, x.DisplayName) == 0);
				if (cam != null)
				{
					newCam = cam;
				}
				else
				{
					newCam = NewACamFromIndex(index);
				}
			}
			mSelectedCam = newCam;
		}

		/// <summary>
		/// CloseDevice runs before the list removal, and the callbacks drop frames for cameras not
		/// in mOpenCams. mSelectedWnd must be set, because its window is invalidated here.
		/// </summary>
		private void CloseCam(CamMe cam)
		{
			if (cam == null)
				return;
			CysUvcLib.CloseDevice(cam.mDevPtr);
			lock (mOpenCams)
			{
				mOpenCams.Remove(cam);
			}
			if (cam.mImgBuf != null)
			{
				cam.mImgBuf = null;
			}
			cam.mImgBuf = new byte[mImageBufferSizeMax];
			if (cam.mSnapBuf != null)
			{
				cam.mSnapBuf = null;
			}
			cam.mSnapBuf = new byte[mImageBufferSizeMax];
			if (cam.csImgBuf != null)
			{
				cam.csImgBuf = null;
			}
			cam.csImgBuf = new object();
			mSelectedWnd.Pb.Invalidate();
			cam.Dispose();
			cam = null;
		}

		/// <summary>
		/// Status 1 means the device is already open, so nothing changes. When opening fails, the
		/// camera is left out of mOpenCams and its frames are ignored.
		/// </summary>
		private void OpenCam(CamMe cam)
		{
			if (cam == null)
				return;
			{
				if (CysUvcLib.GetOpenStatus(cam.mDevPtr) == 1)
					return;
			}
			IntPtr handle = cam.mDevPtr;
			if (!CysUvcLib.OpenDevice(handle))
			{
				MessageBox.Show("打开设备失败，请检查连接！");
				return;
			}
			lock (mOpenCams)
			{
				mOpenCams.Add(cam);
			}
		}

		//配置格式，配置缓冲区，注册回调，配置工作“状态机”，为预览做准备
		private void InitCam(CamMe cam)
		{
			// InitCam must run after OpenCam and before streaming. It fills the format combo
			// boxes, then replaces the buffers, lock object and snapshot event before the
			// callbacks are registered, so the callbacks always have somewhere to copy.
			if (cam == null)
				return;
			IntPtr handle = cam.mDevPtr;
			if (handle == IntPtr.Zero)
				return;
			//1.枚举分辨率和格式
			EnumMediatypes(cam);
			//2.申请2个缓存空间：预览一个，另外一个用于拍照回调
			if (cam.mImgBuf != null)
			{
				cam.mImgBuf = null;
			}
			cam.mImgBuf = new byte[mImageBufferSizeMax];
			if (cam.mSnapBuf != null)
			{
				cam.mSnapBuf = null;
			}
			cam.mSnapBuf = new byte[mImageBufferSizeMax];
			if (cam.csImgBuf != null)
			{
				cam.csImgBuf = null;
			}
			cam.csImgBuf = new object();
			if (cam.mEventSnap != null)
			{
				cam.mEventSnap = null;
			}
			cam.mEventSnap = new ManualResetEvent(false);
			//3.注册两个回调接口
			CysUvcLib.RegisterStreamingCallback(handle, mStreamingDataCallback);//注册实时采集回调
			CysUvcLib.RegisterStillCallback(handle, mStillDataCallback);//注册视频流硬件触发回调
			//4.配置工作模式为“预览模式”
			CysUvcLib.ConfigDevice(handle);
		}

		//开始预览
		private void OnStartPreview(CamMe cam)
		{
			// Toggles preview based on the library status: 0 starts streaming and 1 stops it. Any
			// other status value, such as 3 used while recording, leaves everything unchanged.
			if (cam == null)
				return;
			IntPtr handle = cam.mDevPtr;
			if (handle == IntPtr.Zero)
				return;
			int status = CysUvcLib.GetVideoStatus(handle);
			if (status == 0)//未预览----> 已预览
			{
				// Before streaming starts, defaults and slider ranges are read from the device. A
				// loaded INI file then overwrites all cached fields, and its val and flag are
				// written back to the camera.
				System.Threading.Thread.Sleep(100);
				//InitDefualtValue
				InitDefualtProperties(handle);
				// The check is case-sensitive, so a path ending in ".INI" is not applied.
				string ext = System.IO.Path.GetExtension(mSettingFilePath);
				if (ext == ".ini")
				{
					ReadSetting(handle, mSettingFilePath);
					WriteSettingToCam(handle);
				}
				if (CysUvcLib.StartStreaming(handle))
				{
					btStartPreview.Text = "停止预览";
				}
			}
			else if (status == 1)//已预览----> 停止预览
			{
				if (CysUvcLib.StopStreaming(handle))
				{
					btStartPreview.Text = "启动预览";
				}
			}
		}
		#endregion

		#region DrawImage and Display
		//预览通道获取采集到的图像，需先拷贝，以免页面冲突，可以采用直接绘画的方法，但实际效果并不好
		private void StreamingDataCallback(IntPtr pCam, IntPtr pBuffer, int lBufferSize)
		{
			// Runs on the library's thread, not the UI thread. It only copies the frame and
			// requests a repaint, and the drawing happens later in pbPreview_Paint on the UI
			// thread.
			if (lBufferSize == 0)
				return;
			if (pBuffer == IntPtr.Zero)
				return;
			// Frames are matched to a camera by device pointer. Frames from a device not in
			// mOpenCams are dropped. The list is locked, as the UI thread adds and removes cameras.
			CamMe cam = null;
			lock (mOpenCams)
			{
				cam = mOpenCams.Find(x => x.mDevPtr == pCam);
			}
			if (cam != null)
			{
				lock (cam.csImgBuf)
				{
					// The lock pairs with DisplayImage, so a bitmap is never built from a
					// half-copied frame.
					Marshal.Copy(pBuffer, cam.mImgBuf, 0, lBufferSize);
				}
				// window is the picture box set by cbDevice_SelectedIndexChanged. Invalidate only
				// queues a Paint message, which is why it can be called from this thread.
				cam.window.Invalidate();
			}
		}
		private void pbPreview_Paint(object sender, PaintEventArgs e)
		{
			// Shared by all nine preview boxes. Windows with no camera bound keep their plain
			// background.
			PictureBox pb = sender as PictureBox;
			//根据picturebox句柄寻找对应的VideoWindow对象
			VideoWindow wnd = mVideoWindows.Find(x => x.Pb.Equals(pb));
			if (wnd == null)
				return;
			CamMe cam = wnd.Cam;
			if (cam == null)
				return;
			DisplayImage(cam, pb, e.Graphics);
		}
		private void pbPreview_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicking a window makes its camera, possibly null, the selected one. RefreshCamUI
			// runs first and is given the camera directly, so it does not depend on mSelectedCam.
			RefreshSelectedWnd(sender as PictureBox);
			RefreshCamUI(mSelectedWnd.Cam);
			mSelectedCam = mSelectedWnd.Cam;
		}
		private void DisplayImage(CamMe cam, PictureBox pb, Graphics g)
		{
			// Nothing is drawn while status is 0, so a stopped camera's last frame is not redrawn.
			if (cam == null)
				return;
			if (CysUvcLib.GetVideoStatus(cam.mDevPtr) == 0)
				return;
			Guid guidFormat = Guid.Empty;
			int width = 0;
			int height = 0;
			// The bitmap size comes from the current preview media type, not from the callback's
			// byte count. For 640 × 480, BytesToImage reads 640*480*3 = 921,600 bytes of mImgBuf.
			CysUvcLib.GetCurrentMediaType(cam.mDevPtr,
				CysUvcLib.Pin_Preview, ref guidFormat, ref width, ref height);
			if (width != 0 && height != 0)
			{
				Bitmap bmm = null;
				lock (cam.csImgBuf)
				{
					bmm = BytesToImage(width, height, cam.mImgBuf);
				}
				if (bmm != null)
				{
					// Rotate180FlipX equals a vertical flip, which puts the bottom-first rows of
					// the buffer the right way up.
					bmm.RotateFlip(RotateFlipType.Rotate180FlipX);
					Bitmap bmpShow = null;
					// The fps text is drawn on a copy, and the original is disposed, so every path
					// leaves exactly one bitmap to dispose after drawing.
					if (ckShowFps.Checked)
					{
						bmpShow = new Bitmap(bmm);
						Graphics gg = Graphics.FromImage(bmpShow);
						this.DrawText(cam, gg, new Rectangle(2, 5, 200, 30));
						gg.Dispose();
						bmm.Dispose();
					}
					else
					{
						bmpShow = bmm;
					}
					// The frame is stretched to the box's client area, and its aspect ratio is not
					// kept.
					g.DrawImage(bmpShow, pb.ClientRectangle);
					if (bmpShow != null)
					{
						bmpShow.Dispose();
						bmpShow = null;
					}
				}
			}
		}

		//拍照回调处理的内容
		private void StillDataCallback(IntPtr pCam, IntPtr pBuffer, int lBufferSize, bool isSoftwareTrig)
		{
			// The still frame goes into mSnapBuf, and Set wakes GetSnapImageData, which waits up
			// to 5 s for it after a software trigger.
			if (lBufferSize == 0)
				return;
			if (pBuffer == IntPtr.Zero)
				return;
			CamMe cam = null;
			lock (mOpenCams)
			{
				cam = mOpenCams.Find(x => x.mDevPtr == pCam);
			}
			if (cam != null)
			{
				Marshal.Copy(pBuffer, cam.mSnapBuf, 0, lBufferSize);
				cam.mEventSnap.Set();//提示
				// A hardware button press shows the message box and saves the picture on the UI
				// thread, so the library's callback thread is not held.
				if (!isSoftwareTrig)//如果是非软件触发
				{
					this.BeginInvoke(new Action(() =>
					{
						MessageBox.Show("检测到硬件按键");//直接完成拍照保存
						SnapShot(cam);
					}));
				}
			}
		}

		#endregion

		#region 后台协处理（加载预设参数接口，摄像头硬件属性，摄像头采集格式获取） 
		private void btLoadCamProperty_Click(object sender, EventArgs e)
		{
			// Only stores the chosen path. The settings reach the camera the next time preview is
			// started through OnStartPreview.
			OpenFileDialog Openfile = new OpenFileDialog();

			Openfile.RestoreDirectory = true;		// 保存之前目录
			Openfile.InitialDirectory = ".\\";			// 打开的目录

			// 指明存储的文件类型 

			Openfile.Filter = "Setting File(*.ini)|*.ini";

			// 是否验证文件名有效

			Openfile.ValidateNames = true;

			// 路径不存在时是否提示

			Openfile.CheckPathExists = true;

			// 文件不存在时是否提示

			Openfile.CheckFileExists = true;

			if (Openfile.ShowDialog() == DialogResult.OK)
			{
				string str = Openfile.FileName;
				txtLoadCamProperty.Text = str;
				mSettingFilePath = str;
			}
			Openfile.Dispose();
		}
		//从当前combox中获取视频句柄
		private IntPtr SelectCamFromCombox(ComboBox cb)
		{
			// The combo box index is used directly as the library device index, which holds
			// because the items are added in enumeration order. -1 maps to IntPtr.Zero.
			int index = cb.SelectedIndex;
			if (index > -1)
			{
				return CysUvcLib.GetDeviceFromIndex(index);
			}
			return IntPtr.Zero;
		}
		private IntPtr SelectCam()
		{
			return SelectCamFromCombox(cbDevice);
		}
		private void ZeroProperty()
		{
			// Marks every cached field except defVal with the -9999 "not read" marker used across
			// this form.
			for (int n = 0; n < procAmpNum; n++)
			{
				procAmp[n].defFlag = -9999;
				procAmp[n].defFlag = -9999;
				procAmp[n].flag = -9999;
				procAmp[n].val = -9999;
				procAmp[n].step = -9999;
				procAmp[n].min = -9999;
				procAmp[n].max = -9999;
			}
			for (int n = 0; n < camCtlNum; n++)
			{
				camCtl[n].defFlag = -9999;
				camCtl[n].defFlag = -9999;
				camCtl[n].flag = -9999;
				camCtl[n].val = -9999;
				camCtl[n].step = -9999;
				camCtl[n].min = -9999;
				camCtl[n].max = -9999;
			}
		}

		/// <summary>
		/// Group 0 is the proc-amp set and group 1 the camera-control set. When a query fails, that
		/// entry and its slider keep their previous values and range.
		/// </summary>
		private void InitDefualtProperties(IntPtr pCam)
		{
			if (pCam == IntPtr.Zero)
				return;
			int defVal = -9999;//转为控件值
			int defFlag = -9999;//是否工作在自动模式
			int min = -9999;
			int max = -9999;
			int step = -9999;
			for (int i = 0; i < procAmpNum; i++)
			{
				if (CysUvcLib.GetDefaultPropty(pCam, 0, i, ref min, ref max, ref step, ref defVal, ref defFlag))
				{
					procAmp[i].min = min;
					procAmp[i].max = max;
					// A zero step is stored as 1, so later arithmetic on step never sees zero.
					procAmp[i].step = step == 0 ? 1 : step;
					procAmp[i].defFlag = defFlag;
					procAmp[i].defVal = defVal;
					if (mProcAmpControl[i] != null)
					{
						mProcAmpControl[i].Min = min;
						mProcAmpControl[i].Max = max;
					}
				}
			}
			for (int i = 0; i < camCtlNum; i++)
			{
				if (CysUvcLib.GetDefaultPropty(pCam, 1, i, ref min, ref max, ref step, ref defVal, ref defFlag))
				{

					camCtl[i].min = min;
					camCtl[i].max = max;
					camCtl[i].step = step == 0 ? 1 : step;
					camCtl[i].defFlag = defFlag;
					camCtl[i].defVal = defVal;
					if (mCamCtlControl[i] != null)
					{
						mCamCtlControl[i].Min = min;
						mCamCtlControl[i].Max = max;
					}
				}
			}
		}

		#region 读写配置文件
		/// <summary>
		/// A missing key yields "-9999", the not-read marker. The read is limited to 20 characters,
		/// even though callers pass a larger buffer.
		/// </summary>
		private void INIReadString(string wszPath, String wszSection, String wszKey, StringBuilder wszValue)
		{
			GetPrivateProfileStringW(wszSection, wszKey, "-9999", wszValue, 20, wszPath);
		}
		/// <summary>
		/// A missing key parses to -9999. A value that is not an integer makes int.Parse throw
		/// FormatException, which aborts the rest of ReadSetting.
		/// </summary>
		private int INIReadInt(String wszPath, String wszSection, String wszKey)
		{
			StringBuilder stringBuilder = new StringBuilder(50);
			INIReadString(wszPath, wszSection, wszKey, stringBuilder);
			string str = stringBuilder.ToString();
			stringBuilder.Clear();
			return int.Parse(str);
		}
		private void INIWriteString(string wszPath, String wszSection, String wszKey, String wszValue)
		{
			WritePrivateProfileStringW(wszSection, wszKey, wszValue, wszPath);
		}
		private void INIWriteInt(string wszPath, String wszSection, String wszKey, int value)
		{
			string str = value.ToString();
			INIWriteString(wszPath, wszSection, wszKey, str);
		}
		/// <summary>
		/// Reads seven keys from each of 21 sections named after ProcAmpType and CamCtlType. For
		/// example, [Brightness] value=88 flag=2 sets procAmp[0].val to 88 and procAmp[0].flag to
		/// 2.
		/// </summary>
		private void ReadSetting(IntPtr pCam, string wszSettingPath)
		{
			if (pCam == IntPtr.Zero)
				return;
			for (int i = 0; i < procAmpNum; i++)
			{
				procAmp[i].defVal = INIReadInt(wszSettingPath, ProcAmpType[i], "defvalue");
				procAmp[i].defFlag = INIReadInt(wszSettingPath, ProcAmpType[i], "defflag");
				procAmp[i].min = INIReadInt(wszSettingPath, ProcAmpType[i], "min");
				procAmp[i].max = INIReadInt(wszSettingPath, ProcAmpType[i], "max");
				procAmp[i].step = INIReadInt(wszSettingPath, ProcAmpType[i], "step");
				procAmp[i].val = INIReadInt(wszSettingPath, ProcAmpType[i], "value");
				procAmp[i].flag = INIReadInt(wszSettingPath, ProcAmpType[i], "flag");
			}
			for (int i = 0; i < camCtlNum; i++)
			{
				camCtl[i].defVal = INIReadInt(wszSettingPath, CamCtlType[i], "defvalue");
				camCtl[i].defFlag = INIReadInt(wszSettingPath, CamCtlType[i], "defflag");
				camCtl[i].min = INIReadInt(wszSettingPath, CamCtlType[i], "min");
				camCtl[i].max = INIReadInt(wszSettingPath, CamCtlType[i], "max");
				camCtl[i].step = INIReadInt(wszSettingPath, CamCtlType[i], "step");
				camCtl[i].val = INIReadInt(wszSettingPath, CamCtlType[i], "value");
				camCtl[i].flag = INIReadInt(wszSettingPath, CamCtlType[i], "flag");
			}
		}
		/// <summary>
		/// Writes the cached arrays, not fresh device reads, so the file reflects what the sliders
		/// and the last read left in procAmp and camCtl. Reserved entries are written too.
		/// </summary>
		private void WriteSetting(IntPtr pCam, string wszSettingPath)
		{
			if (pCam == IntPtr.Zero)
				return;
			for (int i = 0; i < procAmpNum; i++)
			{
				INIWriteInt(wszSettingPath, ProcAmpType[i], "defvalue", procAmp[i].defVal);
				INIWriteInt(wszSettingPath, ProcAmpType[i], "defflag", procAmp[i].defFlag);
				INIWriteInt(wszSettingPath, ProcAmpType[i], "min", procAmp[i].min);
				INIWriteInt(wszSettingPath, ProcAmpType[i], "max", procAmp[i].max);
				INIWriteInt(wszSettingPath, ProcAmpType[i], "step", procAmp[i].step);
				INIWriteInt(wszSettingPath, ProcAmpType[i], "value", procAmp[i].val);
				INIWriteInt(wszSettingPath, ProcAmpType[i], "flag", procAmp[i].flag);

			}

			for (int i = 0; i < camCtlNum; i++)
			{
				INIWriteInt(wszSettingPath, CamCtlType[i], "defvalue", camCtl[i].defVal);
				INIWriteInt(wszSettingPath, CamCtlType[i], "defflag", camCtl[i].defFlag);
				INIWriteInt(wszSettingPath, CamCtlType[i], "min", camCtl[i].min);
				INIWriteInt(wszSettingPath, CamCtlType[i], "max", camCtl[i].max);
				INIWriteInt(wszSettingPath, CamCtlType[i], "step", camCtl[i].step);
				INIWriteInt(wszSettingPath, CamCtlType[i], "value", camCtl[i].val);
				INIWriteInt(wszSettingPath, CamCtlType[i], "flag", camCtl[i].flag);
			}
		}

		/// <summary>
		/// Pushes val and flag for all 21 indexes, including properties without sliders, using the
		/// same group numbers as InitDefualtProperties.
		/// </summary>
		private void WriteSettingToCam(IntPtr pCam)
		{
			if (pCam == IntPtr.Zero)
				return;
			for (int i = 0; i < procAmpNum; i++)
			{
				CysUvcLib.SetProperty(pCam, 0, i, procAmp[i].val, procAmp[i].flag);
			}

			for (int i = 0; i < camCtlNum; i++)
			{
				CysUvcLib.SetProperty(pCam, 1, i, camCtl[i].val, camCtl[i].flag);
			}
		}
		#endregion
		#endregion

		#region 常用功能
		private void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Order matters: select (closing the old camera), open, initialize, then bind to a
			// window. The first pick with no window selected binds to mVideoWindows[0].
			int index = (sender as ComboBox).SelectedIndex;
			RefreshSelectedCamFromIndex(index);
			OpenCam(mSelectedCam);
			InitCam(mSelectedCam);
			if (mSelectedWnd == null)
			{
				RefreshSelectedWnd(mVideoWindows[0].Pb);
			}
			mSelectedWnd.Cam = mSelectedCam;
			mSelectedCam.window = mSelectedWnd.Pb;
			this.RefreshCamUI(mSelectedCam);
		}

		private void btStartPreview_Click(object sender, EventArgs e)
		{
			OnStartPreview(mSelectedCam);
		}

		private void btRefreshDevice_Click(object sender, EventArgs e)
		{
			RefreshCams();
		}

		#region 格式以及枚举回调
		private string GUIDFormatToString(Guid guidFormat)
		{
			// Only MJPG and YUY2 get names. Any other GUID maps to "", and that string is then
			// added as a combo box item.
			if (guidFormat == Guid.Empty)
				return "";
			{
				string str = "";
				if (guidFormat == CysUvcLib.Format_MJPG)
				{
					str = "MJPG";
				}
				else if (guidFormat == CysUvcLib.Format_YUY2)
				{
					str = "YUY2";
				}
				return str;
			}
		}
		private Guid StringFormatToGuid(string wszFormat)
		{
			// Inverse of GUIDFormatToString. Unknown text gives Guid.Empty, which is what
			// ChangeMediatypeFromCombox then passes to SetMediaType.
			if (string.IsNullOrEmpty(wszFormat))
				return Guid.Empty;
			{
				Guid guidFormat = Guid.Empty;
				if (wszFormat == "MJPG")
				{
					guidFormat = CysUvcLib.Format_MJPG;
				}
				else if (wszFormat == "YUY2")
				{
					guidFormat = CysUvcLib.Format_YUY2;
				}
				return guidFormat;
			}
		}
		private string IntResToString(int w, int h)
		{
			// Produces strings such as "1280 × 720", using the multiplication sign that
			// StringResToInt splits on. A zero width or height gives "".
			if (w == 0 || h == 0)
				return "";
			return w.ToString() + " × " + h.ToString();
		}
		private void StringResToInt(string wszRes, ref int w, ref int h)
		{
			// "1280 × 720" splits on '×' into "1280 " and " 720", which trim and parse to w=1280
			// and h=720. Empty text leaves w and h at the caller's values.
			if (string.IsNullOrEmpty(wszRes))
				return;
			string[] arr = wszRes.Split('×');
			string str_w = arr[0].Trim();
			string str_h = arr[1].Trim();
			w = int.Parse(str_w);
			h = int.Parse(str_h);
		}
		#endregion

		#region 通过bytes图像构造bmp
		private Bitmap BytesToImage(int width, int height, byte[] bgr24Data)
		{
			// Rows are copied as one contiguous block into Scan0. This lines up with the bitmap
			// rows when width*3 is a multiple of 4, as with 640*3 = 1920.
			Bitmap bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(Point.Empty, bmp.Size), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Marshal.Copy(bgr24Data, 0, bmpData.Scan0, width * height * 3);
			bmp.UnlockBits(bmpData);
			return bmp;
		}
		#endregion

		//计算帧率
		private void DrawText(CamMe cam, Graphics g, Rectangle rc)
		{
			if (cam == null)
				return;
			// The fps value comes from the library. With format "{0:F1}", 29.97 is shown as "30.0
			// fps".
			double fps = CysUvcLib.CaculateFrameRate(cam.mDevPtr, ckShowFps.Checked, 15);
			string text = string.Format("{0:F1} fps", fps);
			using (var drawFormat = new StringFormat())
			{
				drawFormat.Alignment = StringAlignment.Near;
				drawFormat.LineAlignment = StringAlignment.Center;
				drawFormat.FormatFlags = StringFormatFlags.NoWrap;
				using (SolidBrush greenYellowBrush = new SolidBrush(Color.GreenYellow))//指定笔刷颜色
				using (var drawFont = new System.Drawing.Font("Arial", 20))
				{
					g.DrawString(text, drawFont, greenYellowBrush, rc, drawFormat);
				}
			}
		}
		#region 预览和静态格式分辨率切换
		//分辨率切换
		private void cbStreamingFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The format and resolution handlers both pass the current text of both combo boxes,
			// so changing either one re-sends the full format-and-size pair for that pin.
			this.ChangeMediatypeFromCombox(mSelectedCam,
				CysUvcLib.Pin_Preview, cbStreamingFormat, cbStreamingRes);
		}

		private void cbStreamingRes_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ChangeMediatypeFromCombox(mSelectedCam,
				CysUvcLib.Pin_Preview, cbStreamingFormat, cbStreamingRes);
		}

		private void cbStillFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ChangeMediatypeFromCombox(mSelectedCam,
				CysUvcLib.Pin_Still, cbStillFormat, cbStillRes);
		}

		private void cbStillRes_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ChangeMediatypeFromCombox(mSelectedCam,
				CysUvcLib.Pin_Still, cbStillFormat, cbStillRes);
		}
		#endregion

		private void StartRecord(CamMe cam)
		{
			// Status 3 means recording. Stopping calls OnStartPreview, which then starts or stops
			// streaming according to the status the library reports at that moment.
			if (cam == null)
				return;
			IntPtr handle = cam.mDevPtr;
			if (handle == IntPtr.Zero)
				return;
			int status = CysUvcLib.GetVideoStatus(handle);
			if (status == 3)//已录制
			{
				if (CysUvcLib.StopRecording(handle))
				{
					btRecord.Text = "开始录像";
					OnStartPreview(cam);//调回预览
				}
			}
			else
			{
				//录制
				{
					// Any other status opens a save dialog. Cancelling the dialog or a failed
					// StartRecording leaves the button label unchanged.
					SaveFileDialog Savefile = new SaveFileDialog();
					Savefile.InitialDirectory = ".\\";
					Savefile.Filter = "avi(*.avi)|*.avi";
					if (Savefile.ShowDialog() == DialogResult.OK)
					{
						string path = Savefile.FileName;
						if (CysUvcLib.StartRecording(handle, path))
						{
							btRecord.Text = "停止录像";
						}
					}
				}
			}
		}
		private void btRecord_Click(object sender, EventArgs e)
		{
			StartRecord(mSelectedCam);
		}

		private void btSystemPropertyPage_Click(object sender, EventArgs e)
		{
			if (mSelectedCam == null)
				return;
			// Shows the driver's property page owned by this form. The sliders are not refreshed
			// afterwards.
			CysUvcLib.CallPropertyPage(mSelectedCam.mDevPtr, this.Handle);
		}

		private void btSystemResPage_Click(object sender, EventArgs e)
		{
			if (mSelectedCam == null)
				return;
			IntPtr handle = mSelectedCam.mDevPtr;
			// After the system page closes, the current preview type is read back and written into
			// the combo box text, so the UI follows changes made in the page.
			CysUvcLib.CallPreviewMediaTypePage(handle, this.Handle, true);
			//从系统的分辨率中获取帧格式和帧大小
			Guid guidFormat = Guid.Empty;
			int w = 0;
			int h = 0;
			CysUvcLib.GetCurrentMediaType(handle, CysUvcLib.Pin_Preview, ref guidFormat, ref w, ref h);
			string sizeString = IntResToString(w, h);
			string formatString = GUIDFormatToString(guidFormat);
			cbStreamingFormat.Text = formatString;
			cbStreamingRes.Text = sizeString;
		}

		//获取拍照数据：预览和拍照格式相同时直接拷贝预览帧，否则软件触发一次静态拍照
		private void GetSnapImageData(CamMe cam, byte[] pSnapBuf, ref int cx, ref int cy)
		{
			// Same format and size on both pins, or a still query returning -1, copies the preview
			// buffer under its lock. Otherwise a software still is triggered and awaited. && binds
			// tighter than ||, so ret == -1 alone selects the copy path.
			if (cam == null)
				return;
			IntPtr handle = cam.mDevPtr;
			Guid guidStreamingFormat = Guid.Empty;
			int w_Streaming = 0;
			int h_Streaming = 0;
			Guid guidStillFormat = Guid.Empty;
			int w_Still = 0;
			int h_Still = 0;
			CysUvcLib.GetCurrentMediaType(handle, CysUvcLib.Pin_Preview, 
					ref guidStreamingFormat, ref w_Streaming, ref h_Streaming);
			int ret = CysUvcLib.GetCurrentMediaType(handle, CysUvcLib.Pin_Still, 
					ref guidStillFormat, ref w_Still, ref h_Still);
			if (guidStreamingFormat == guidStillFormat 
				&& w_Streaming == w_Still 
				&& h_Streaming == h_Still || ret == -1)//--->表示预览和拍照使用同一格式或为静态分辨率未设置
			{
				lock (cam.csImgBuf)
				{
					// Copies the whole preview buffer, not just one frame. cx and cy are set
					// inside the lock so they match the copied data.
					cam.mImgBuf.CopyTo(pSnapBuf, 0);
					cx = w_Streaming;
					cy = h_Streaming;
				}
			}
			else//--->表示预览格式和拍照格式不一样
			{
				//1.软件触发一次
				cam.mEventSnap.Reset();
				// For example, MJPG 640 × 480 preview with MJPG 1280 × 720 still takes this branch
				// and reports 1280 × 720. If no still arrives within 5000 ms, the buffer keeps its
				// earlier contents.
				CysUvcLib.TrigStill(handle);
				//2.等待触发，最大等待5s--->超时后返回
				cam.mEventSnap.WaitOne(5000);
				//3.返回值为拍照获取的格式
				cx = w_Still;
				cy = h_Still;
			}
		}
		//预览和拍照格式不一样的时候通过软件触发一次拍照，采用回调机制等待采集，拷贝到另外一个缓冲区

		#region "拍照"
		private string GetSnapshotFilePath(CamMe cam)
		{
			//ConstructFilePath:: [dir + year + month + day + hour + minute + second + ms + ext]
			if (cam == null)
				return "";
			// The name is year (4 digits), then month, day, hour, minute and second (2 digits
			// each), then milliseconds (3 digits): 17 digits plus the extension, placed under
			// mSnapDir.
			string path = cam.mSnapDir + Path.DirectorySeparatorChar;
			string filename = string.Format("{0:d}{1:d2}{2:d2}{3:d2}{4:d2}{5:d2}{6:d3}", DateTime.Now.Year,
				DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
			path = path + filename + cam.mSnapFormat;
			return path;
		}
		private System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			// Linear search over the installed GDI+ encoders. It returns null when no encoder has
			// that MIME type.
			int j;
			System.Drawing.Imaging.ImageCodecInfo[] encoders;
			encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
			for (j = 0; j < encoders.Length; ++j)
			{
				if (encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}
		private void SnapShot(CamMe cam)
		{
			if (cam == null)
				return;
			// Also called on the UI thread through BeginInvoke for hardware-button stills. cx and
			// cy stay 0 for a null camera path and are otherwise set by GetSnapImageData.
			int cx = 0;
			int cy = 0;
			GetSnapImageData(cam, cam.mSnapBuf, ref cx, ref cy);
			var bmp = BytesToImage(cx, cy, cam.mSnapBuf);
			if (bmp == null)
				return;
			// The buffer holds the bottom row first, as DisplayImage shows it.
			bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
			// After the bitmap is built, the snapshot buffer is replaced by a fresh one, so the
			// next capture does not start from this frame.
			cam.mSnapBuf = null;
			cam.mSnapBuf = new byte[mImageBufferSizeMax];
			// pbSnapShow owns the displayed bitmap. The previous image is disposed before the new
			// one takes its place, and the new one is kept for display, not disposed here.
			if (pbSnapShow.Image != null)
			{
				pbSnapShow.Image.Dispose();
			}
			pbSnapShow.Image = bmp;
			//1.构造保存路径
			string filepath = GetSnapshotFilePath(cam);
			//2.保存图像，提供三种格式的保存
			System.Drawing.Imaging.ImageCodecInfo ImageCodecInfo = null;
			System.Drawing.Imaging.EncoderParameters EncoderParameters = null;
			if (cam.mSnapFormat == ".bmp")
			{
				ImageCodecInfo = GetEncoderInfo("image/bmp");
			}
			else if (cam.mSnapFormat == ".jpg")
			{
				ImageCodecInfo = GetEncoderInfo("image/jpeg");
			}
			else if (cam.mSnapFormat == ".png")
			{
				ImageCodecInfo = GetEncoderInfo("image/png");
			}
			// The quality parameter is attached for every format, with values from the 0–100
			// trackbar or the default of 75.
			System.Drawing.Imaging.Encoder QualityEncoder = System.Drawing.Imaging.Encoder.Quality;
			EncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
			System.Drawing.Imaging.EncoderParameter QualityEncoderParameter = new System.Drawing.Imaging.EncoderParameter(QualityEncoder, cam.mJpgQuality);
			EncoderParameters.Param[0] = QualityEncoderParameter;
			bmp.Save(filepath, ImageCodecInfo, EncoderParameters);
		}
		private void btSnap_Click(object sender, EventArgs e)
		{
			SnapShot(mSelectedCam);
		}

		private void cbSnapFileFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The format is stored per camera, so with no camera selected the choice is not kept,
			// and RefreshCamSnapFileFormat later resets the combo box.
			if (mSelectedCam != null)
				mSelectedCam.mSnapFormat = cbSnapFileFormat.Text;
		}
		#endregion

		private void btSnapDir_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();

			DialogResult dr = folderDialog.ShowDialog();
			if (dr == DialogResult.OK)
			{
				string folder = folderDialog.SelectedPath;
				// The text box is updated even with no camera selected. RefreshCamSnapDirUI uses
				// it as the fallback folder for cameras without their own.
				txtSnapDir.Text = folder;
				if (mSelectedCam != null)
					mSelectedCam.mSnapDir = folder;
			}
			folderDialog.Dispose();
		}

		private void tbJpgQuality_Scroll(object sender, EventArgs e)
		{
			// The trackbar runs from 0 to 100. Each scroll stores the value on the selected camera
			// and mirrors it in the read-only text box.
			int value = tbJpgQuality.Value;
			if (mSelectedCam != null)
				mSelectedCam.mJpgQuality = value;
			txtJpgQuality.Text = value.ToString();
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region 属性页
		private void InitProperties(IntPtr pCam)
		{
			// val and flag are reused across all queries, so each successful GetProperty
			// overwrites them. A failed query disables that slider and leaves its cached entry as
			// it was.
			int val = -9999;
			int flag = -10;
			//读取亮度，对比度...等属性页配置
			for (int i = 0; i < procAmpNum; i++)
			{
				if (CysUvcLib.GetProperty(pCam, 0, i, ref val, ref flag))
				{
					procAmp[i].val = val;
					procAmp[i].flag = flag;

					if (mProcAmpControl[i] != null)
					{
						mProcAmpControl[i].Enabled = true;
						mProcAmpControl[i].Value = val;
						// A ticked box means the property is in automatic mode, the library's
						// CUR_AUTO flag.
						mProcAmpControl[i].Checked = flag == (int)LogicValue.CUR_AUTO;
					}
				}
				else
				{
					if (mProcAmpControl[i] != null)
					{
						mProcAmpControl[i].Enabled = false;
					}
				}
			}

			//读取曝光，对焦等属性页配置
			for (int i = 0; i < camCtlNum; i++)
			{
				if (CysUvcLib.GetProperty(pCam, 1, i, ref val, ref flag))
				{
					camCtl[i].val = val;
					camCtl[i].flag = flag;
					if (mCamCtlControl[i] != null)
					{
						mCamCtlControl[i].Enabled = true;
						mCamCtlControl[i].Value = val;
						mCamCtlControl[i].Checked = flag == (int)LogicValue.CUR_AUTO;
					}
				}
				else
				{
					if (mCamCtlControl[i] != null)
					{
						mCamCtlControl[i].Enabled = false;
					}
				}
			}
		}
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabControl tab = sender as TabControl;
			// Properties are read only when the property tab is opened with a camera selected,
			// because RefreshCamProperties skips the read while the tab is hidden.
			if (tab.TabPages.IndexOf(tabProp) == tab.SelectedIndex && mSelectedCam != null)
			{
				InitProperties(mSelectedCam.mDevPtr);
			}
		}
		private void ResetAllProp(IntPtr pCam)
		{
			// Writes the cached defaults back to the device. Before any preview has started they
			// are still the zeros of a fresh Prop array. Sliders move only when the write
			// succeeds.
			int val = -9999;
			int flag = -10;
			for (int i = 0; i < procAmpNum; i++)
			{
				val = procAmp[i].defVal;
				flag = procAmp[i].defFlag;

				if (CysUvcLib.SetProperty(pCam, 0, i, val, flag))
				{
					if (mProcAmpControl[i] != null)
					{
						mProcAmpControl[i].Value = val;
						mProcAmpControl[i].Checked = flag == (int)LogicValue.CUR_AUTO;
					}
				}
			}
			//读取预设配置
			for (int i = 0; i < camCtlNum; i++)
			{
				val = camCtl[i].defVal;
				flag = camCtl[i].defFlag;

				if (CysUvcLib.SetProperty(pCam, 1, i, val, flag))
				{
					if (mCamCtlControl[i] != null)
					{
						mCamCtlControl[i].Value = val;
						mCamCtlControl[i].Checked = flag == (int)LogicValue.CUR_AUTO;
					}
				}
			}
		}

		private void btResetProp_Click(object sender, EventArgs e)
		{
			if (mSelectedCam == null)
				return;
			ResetAllProp(mSelectedCam.mDevPtr);
		}
		private void SaveProperties(IntPtr pCam)
		{
			if (pCam == IntPtr.Zero)
				return;
			// Saving also makes this file the active settings path, so the next preview start
			// re-applies it.
			SaveFileDialog Savefile = new SaveFileDialog();
			Savefile.InitialDirectory = ".\\";
			Savefile.Filter = "ini(*.ini)|*.ini";
			if (Savefile.ShowDialog() == DialogResult.OK)
			{
				// 获取文件路径
				mSettingFilePath = Savefile.FileName;
				WriteSetting(pCam, Savefile.FileName);
			}
		}
		private void btSaveProp_Click(object sender, EventArgs e)
		{
			if (mSelectedCam == null)
				return;
			SaveProperties(mSelectedCam.mDevPtr);
		}

		private void camCtl_CheckedChanged(object sender, EventArgs e)
		{
			// The slider is found by reference in mCamCtlControl, and its position is the property
			// index sent to the library.
			TrackCheckBar2 tb = sender as TrackCheckBar2;
			int index = -1;
			for (int i = 0; i < camCtlNum; i++)
			{
				if (mCamCtlControl[i] != null)
				{
					if (mCamCtlControl[i] == tb)
					{
						index = i;
						break;
					}
				}
			}

			if (index < 0 || mSelectedCam == null)
				return;
			// Ticking switches to auto and sends the default value. Unticking switches to manual
			// with the last cached manual value. The cached flag changes only when the library
			// accepts the write.
			int flag = tb.Checked ? (int)LogicValue.CUR_AUTO : (int)LogicValue.CUR_ON;
			int value = camCtl[index].val;
			if (flag == (int)LogicValue.CUR_AUTO)
			{
				value = camCtl[index].defVal;
			}
			if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, 1, index, value, flag))
			{
				camCtl[index].flag = flag;
			}
		}

		private void camCtl_TrackValueChanged(object sender, EventArgs e)
		{
			TrackCheckBar2 tb = sender as TrackCheckBar2;
			int index = -1;
			for (int i = 0; i < camCtlNum; i++)
			{
				if (mCamCtlControl[i] != null)
				{
					if (mCamCtlControl[i] == tb)
					{
						index = i;
						break;
					}
				}
			}

			if (index < 0 || mSelectedCam == null)
				return;
			// Slider moves are ignored while the property is in auto, and so are values outside
			// the slider's range. val is cached only after a successful write, so a rejected value
			// leaves the cache unchanged.
			int flag = camCtl[index].flag;
			if (flag == (int)LogicValue.CUR_AUTO)
				return;
			int value = tb.Value;
			if (value < tb.Min || value > tb.Max)
				return;
			if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, 1, index, value, flag))
			{
				camCtl[index].val = value;
			}
		}

		private void procAmp_CheckedChanged(object sender, EventArgs e)
		{
			// Same logic as camCtl_CheckedChanged for the proc-amp group: the library group is 0,
			// and the index comes from mProcAmpControl.
			TrackCheckBar2 tb = sender as TrackCheckBar2;
			int index = -1;
			for (int i = 0; i < procAmpNum; i++)
			{
				if (mProcAmpControl[i] != null)
				{
					if (mProcAmpControl[i] == tb)
					{
						index = i;
						break;
					}
				}
			}

			if (index < 0 || mSelectedCam == null)
				return;
			int flag = tb.Checked ? (int)LogicValue.CUR_AUTO : (int)LogicValue.CUR_ON;
			int value = procAmp[index].val;
			if (flag == (int)LogicValue.CUR_AUTO)
			{
				value = procAmp[index].defVal;
			}
			if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, 0, index, value, flag))
			{
				procAmp[index].flag = flag;
			}
		}

		private void procAmp_TrackValueChanged(object sender, EventArgs e)
		{
			// Same logic as camCtl_TrackValueChanged for group 0: ignored in auto mode or out of
			// range, and val is cached only after success.
			TrackCheckBar2 tb = sender as TrackCheckBar2;
			int index = -1;
			for (int i = 0; i < procAmpNum; i++)
			{
				if (mProcAmpControl[i] != null)
				{
					if (mProcAmpControl[i] == tb)
					{
						index = i;
						break;
					}
				}
			}

			if (index < 0 || mSelectedCam == null)
				return;
			int flag = procAmp[index].flag;
			if (flag == (int)LogicValue.CUR_AUTO)
				return;
			int value = tb.Value;
			if (value < tb.Min || value > tb.Max)
				return;
			if (CysUvcLib.SetProperty(mSelectedCam.mDevPtr, 0, index, value, flag))
			{
				procAmp[index].val = value;
			}
		}
		#endregion
		//UI变化函数
		#region UI Refresh

		//相机名称刷新
		private void RefreshCamNameUI(CamMe cam)
		{
			// Matches the camera to a combo box entry by device pointer. A null or unknown camera
			// gives -1, which clears the selection.
			int index = -1;
			if (cam != null)
			{
				for (int i = 0; i < mCamsInfos.Count; i++)
				{
					if (cam.mDevPtr == mCamsInfos[i].DevPtr)
					{
						index = i;
						break;
					}
				}
			}
			if (cbDevice.SelectedIndex != index)
			{
				// The handler is detached while the index changes, so showing a camera here does
				// not close, reopen and reinitialize it.
				cbDevice.SelectedIndexChanged -= cbDevice_SelectedIndexChanged;
				cbDevice.SelectedIndex = index;
				cbDevice.SelectedIndexChanged += cbDevice_SelectedIndexChanged;
			}
		}
		//Mediatype刷新
		private void RefreshCamMediatypeUI(CamMe cam)
		{
			// A null camera leaves the format GUID empty and the size zero, so all four combo
			// boxes are cleared. Text that is not in the list also gives index -1.
			Guid guidFormat = Guid.Empty;
			int w = 0;
			int h = 0;
			//从相机获取当前格式和分辨率并刷新
			string res = "";
			string format = "";
			//预览流格式
			if (cam != null)
			{
				CysUvcLib.GetCurrentMediaType(cam.mDevPtr, CysUvcLib.Pin_Preview, ref guidFormat, ref w, ref h);
			}
			res = IntResToString(w, h);
			format = GUIDFormatToString(guidFormat);
			// The comparison ignores case. Handlers are detached around each change so syncing the
			// UI does not send SetMediaType back to the camera.
			if (0 != string.Compare(cbStreamingFormat.Text, format, true))
			{
				cbStreamingFormat.SelectedIndexChanged -= cbStreamingFormat_SelectedIndexChanged;
				var index = cbStreamingFormat.Items.IndexOf(format);
				cbStreamingFormat.SelectedIndex = index;
				cbStreamingFormat.SelectedIndexChanged += cbStreamingFormat_SelectedIndexChanged;
			}
			if (0 != string.Compare(cbStreamingRes.Text, res, true))
			{
				cbStreamingRes.SelectedIndexChanged -= cbStreamingRes_SelectedIndexChanged;
				var index = cbStreamingRes.Items.IndexOf(res);
				cbStreamingRes.SelectedIndex = index;
				cbStreamingRes.SelectedIndexChanged += cbStreamingRes_SelectedIndexChanged;
			}
			//静态分辨率
			if (cam != null)
			{
				CysUvcLib.GetCurrentMediaType(cam.mDevPtr, CysUvcLib.Pin_Still, ref guidFormat, ref w, ref h);
			}
			res = IntResToString(w, h);
			format = GUIDFormatToString(guidFormat);
			if (0 != string.Compare(cbStillFormat.Text, format, true))
			{
				cbStillFormat.SelectedIndexChanged -= cbStillFormat_SelectedIndexChanged;
				var index = cbStillFormat.Items.IndexOf(format);
				cbStillFormat.SelectedIndex = index;
				cbStillFormat.SelectedIndexChanged += cbStillFormat_SelectedIndexChanged;
			}
			if (0 != string.Compare(cbStillRes.Text, res, true))
			{
				cbStillRes.SelectedIndexChanged -= cbStillRes_SelectedIndexChanged;
				var index = cbStillRes.Items.IndexOf(res);
				cbStillRes.SelectedIndex = index;
				cbStillRes.SelectedIndexChanged += cbStillRes_SelectedIndexChanged;
			}
		}
		//播放状态刷新
		private void RefreshCamVideoStatusUI(CamMe cam)
		{
			// Any non-zero status, including recording, shows the stop label.
			int status = 0;
			if (cam != null)
			{
				status = CysUvcLib.GetVideoStatus(cam.mDevPtr);
			}
			if (status == 0)
			{
				btStartPreview.Text = "启动预览";
			}
			else
			{
				btStartPreview.Text = "停止预览";
			}
		}
		//更新帧率控件
		private void RefreshCamFpsUI(CamMe cam)
		{
			bool isShowFps = false;
			if (cam != null)
			{
				isShowFps = cam.mIsShowFps;
			}
			if (ckShowFps.Checked != isShowFps)
			{
				ckShowFps.Checked = isShowFps;
			}
		}
		//当前相机快照目录
		private void RefreshCamSnapDirUI(CamMe cam)
		{
			// The folder falls back from the camera's own setting, to the text box, to the
			// desktop. The result is stored on the camera, so later snapshots always have a
			// folder.
			string snapFolder = "";
			if (cam != null)
			{
				snapFolder = cam.mSnapDir;
				if (string.IsNullOrEmpty(snapFolder))
				{
					snapFolder = txtSnapDir.Text;
					if (string.IsNullOrEmpty(snapFolder))
					{
						snapFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					}
				}
				cam.mSnapDir = snapFolder;
			}

			if (txtSnapDir.Text != snapFolder)
			{
				txtSnapDir.Text = snapFolder;
			}
		}
		//当前相机快照格式
		private void RefreshCamSnapFileFormat(CamMe cam)
		{
			// A camera with no format gets ".jpg". A null camera gives "", which matches no item
			// and clears the combo box.
			string snap_format = "";
			if (cam != null)
			{
				snap_format = cam.mSnapFormat;
				if (string.IsNullOrEmpty(snap_format))
				{
					cam.mSnapFormat = snap_format = ".jpg";
				}
			}

			if (0 != string.Compare(cbSnapFileFormat.Text, snap_format, true))
			{
				cbSnapFileFormat.SelectedIndexChanged -= cbSnapFileFormat_SelectedIndexChanged;
				var index = cbSnapFileFormat.Items.IndexOf(snap_format);
				cbSnapFileFormat.SelectedIndex = index;
				cbSnapFileFormat.SelectedIndexChanged += cbSnapFileFormat_SelectedIndexChanged;
			}
		}
		//当前JPG压缩系数
		private void RefreshCamSnapJpgQuality(CamMe cam)
		{
			// A null camera shows 75. mJpgQuality must stay within 0–100, because TrackBar.Value
			// rejects values outside its Minimum..Maximum.
			int jpeg_quality = (int)Quality.QUALITY_75;
			if (cam != null)
			{
				jpeg_quality = cam.mJpgQuality;
			}

			if (tbJpgQuality.Value != jpeg_quality)
			{
				tbJpgQuality.Value = jpeg_quality;
			}
			if (txtJpgQuality.Text != jpeg_quality.ToString())
			{
				txtJpgQuality.Text = jpeg_quality.ToString();
			}
		}
		//刷新相机属性
		private void RefreshCamProperties(CamMe cam)
		{
			// Skipped while the property tab is hidden. tabControl1_SelectedIndexChanged loads the
			// properties when that tab is opened.
			if (cam != null && tabMain.SelectedTab == tabProp)
			{	
				int val = -9999;
				int flag = -10;
				//读取亮度，对比度...等属性页配置
				for (int i = 0; i < procAmpNum; i++)
				{
					if (CysUvcLib.GetProperty(cam.mDevPtr, 0, i, ref val, ref flag))
					{
						procAmp[i].val = val;
						procAmp[i].flag = flag;

						if (mProcAmpControl[i] != null)
						{
							mProcAmpControl[i].Enabled = true;
							mProcAmpControl[i].Value = val;
							mProcAmpControl[i].Checked = flag == (int)LogicValue.CUR_AUTO;
						}
					}
					else
					{
						if (mProcAmpControl[i] != null)
						{
							mProcAmpControl[i].Enabled = false;
						}
					}
				}

				//读取曝光，对焦等属性页配置
				for (int i = 0; i < camCtlNum; i++)
				{
					if (CysUvcLib.GetProperty(cam.mDevPtr, 1, i, ref val, ref flag))
					{
						camCtl[i].val = val;
						camCtl[i].flag = flag;
						if (mCamCtlControl[i] != null)
						{
							mCamCtlControl[i].Enabled = true;
							mCamCtlControl[i].Value = val;
							mCamCtlControl[i].Checked = flag == (int)LogicValue.CUR_AUTO;
						}
					}
					else
					{
						if (mCamCtlControl[i] != null)
						{
							mCamCtlControl[i].Enabled = false;
						}
					}
				}
			}
		}

		private void RefreshCamUI(CamMe cam)
		{
			// Each step accepts a null camera and resets its controls. The property read runs
			// last, and only when the property tab is visible.
			this.RefreshCamNameUI(cam);
			this.RefreshCamMediatypeUI(cam);
			this.RefreshCamVideoStatusUI(cam);
			this.RefreshCamFpsUI(cam);
			this.RefreshCamSnapDirUI(cam);
			this.RefreshCamSnapFileFormat(cam);
			this.RefreshCamSnapJpgQuality(cam);

			this.RefreshCamProperties(cam);
		}
		//刷新选定的窗口
		private void RefreshSelectedWnd(PictureBox pb)
		{
			// Leaves exactly the window holding pb selected. If pb matches no window, all windows
			// are deselected and mSelectedWnd keeps its old value.
			foreach (VideoWindow wnd in mVideoWindows)
			{
				if (wnd.Pb.Equals(pb))
				{
					mSelectedWnd = wnd;
					if (!wnd.Selected)
					{
						wnd.Selected = true;
					}
				}
				else
				{
					wnd.Selected = false;
				}
			}
			this.RefreshWindowUI(pb);
		}
		#endregion

		#region Add_VideoWindow
		/// <summary>
		/// Pairs a preview picture box with the camera shown in it. Cam is null until a device is
		/// chosen while this window is selected.
		/// </summary>
		public class VideoWindow
		{
			public PictureBox Pb;
			public CamMe Cam;
			public bool Selected;
			public VideoWindow(PictureBox pb)
			{
				Pb = pb;
			}
		}

		#endregion
		#region 连接摄像头后初始化交互控件
		//处理指定控件
		private void EnumPinMediTypesToComBox(CamMe cam, Guid pinCategory, ComboBox cbFormat, ComboBox cbRes)
		{
			// The initial media type is set first, so the current type read back below is 640 ×
			// 480 MJPG when the device accepts it. Each distinct format string and resolution
			// string is added once, and an entry is selected when it matches the current type.
			if (cam == null)
				return;
			IntPtr handle = cam.mDevPtr;
			if (handle == IntPtr.Zero)
				return;
			//采用系统设置的媒体以便通过EnumMediatypes获取
			if (pinCategory == CysUvcLib.Pin_Preview)
			{
				CysUvcLib.SetMediaType(handle, pinCategory, INIT_STREAMING_FORMAT, INIT_STREAMING_WIDTH, INIT_STREAMING_HEIGHT, false);
			}
			else if (pinCategory == CysUvcLib.Pin_Still)
			{
				CysUvcLib.SetMediaType(handle, pinCategory, INIT_STILL_FORMAT, INIT_STILL_WIDTH, INIT_STILL_HEIGHT, false);
			}
			//【1】枚举分辨率和帧格式
			int count = 0;
			CysUvcLib.EnumMediaTypes(handle, pinCategory, ref count);
			if (count < 1)
				return;
			Guid guidFormat = Guid.Empty;
			int w = 0;
			int h = 0;
			string strRes = "";
			string strFormat = "";

			Guid guidFormatSel = Guid.Empty;
			int wSel = 0;
			int hSel = 0;
			CysUvcLib.GetCurrentMediaType(handle, pinCategory, ref guidFormatSel, ref wSel, ref hSel);
			//遍历分辨率和格式结果，填充至combox
			for (int i = 0; i < count; i++)
			{
				CysUvcLib.GetMediaTypeFromIndex(handle, pinCategory, i, ref guidFormat, ref w, ref h);
				strFormat = GUIDFormatToString(guidFormat);
				// FindString matches by prefix, so each format string is added only on its first
				// appearance, and the selection is set only then.
				if (cbFormat.FindString(strFormat) < 0)
				{
					cbFormat.Items.Add(strFormat);
					if (guidFormat == guidFormatSel)
					{
						cbFormat.Text = strFormat;
					}
				}
				strRes = IntResToString(w, h);
				if (cbRes.FindString(strRes) < 0)
				{
					cbRes.Items.Add(strRes);
					if (w == wSel && h == hSel)
					{
						cbRes.Text = strRes;
					}
				}
			}
		}
		//处理预览流和拍照的媒体格式
		private void EnumMediaTypesToComBox(CamMe cam, ComboBox cbPreviewFormat, ComboBox cbPreviewRes, 
					ComboBox cbStillFormat, ComboBox cbStillRes)
		{
			// The preview pin is filled before the still pin, each with its own pair of combo
			// boxes.
			EnumPinMediTypesToComBox(cam, CysUvcLib.Pin_Preview, cbPreviewFormat, cbPreviewRes);
			EnumPinMediTypesToComBox(cam, CysUvcLib.Pin_Still, cbStillFormat, cbStillRes);
		}

		private void EnumMediatypes(CamMe cam)
		{
			//临时卸载四个trigger, 防止回调触发
			cbStreamingFormat.SelectedIndexChanged -= cbStreamingFormat_SelectedIndexChanged;
			cbStreamingRes.SelectedIndexChanged -= cbStreamingRes_SelectedIndexChanged;
			cbStillFormat.SelectedIndexChanged -= cbStillFormat_SelectedIndexChanged;
			cbStillRes.SelectedIndexChanged -= cbStillRes_SelectedIndexChanged;
			//枚举分辨率和格式
			EnumMediaTypesToComBox(cam, cbStreamingFormat, cbStreamingRes, cbStillFormat, cbStillRes);
			//使能四个trigger
			cbStreamingFormat.SelectedIndexChanged += cbStreamingFormat_SelectedIndexChanged;
			cbStreamingRes.SelectedIndexChanged += cbStreamingRes_SelectedIndexChanged;
			cbStillFormat.SelectedIndexChanged += cbStillFormat_SelectedIndexChanged;
			cbStillRes.SelectedIndexChanged += cbStillRes_SelectedIndexChanged;
		}

		//切换预览和拍照功能的媒体格式，分别针对两种状态进行处理
		private void ChangeMediatypeFromCombox(CamMe cam, Guid pinCategory, ComboBox cbFormat, ComboBox cbRes)
		{
			//与摄像头通信的两种格式：MJPG 或 YUY2
			if (cam == null)
				return;
			//从cb中获取的两种属性
			//(1)媒体格式
			string setFormatType = cbFormat.Text;
			//(2)分辨率
			string setResValue = cbRes.Text;

			// Unknown format text becomes Guid.Empty and empty resolution text leaves 0 × 0, and
			// both are still passed to SetMediaType. The preview button is disabled for the
			// duration of the call.
			Guid guidFormat = Guid.Empty;
			int w = 0;
			int h = 0;
			guidFormat = StringFormatToGuid(setFormatType);
			StringResToInt(setResValue, ref w, ref h);
			btStartPreview.Enabled = false;
			CysUvcLib.SetMediaType(cam.mDevPtr, pinCategory, guidFormat, w, h, true);
			btStartPreview.Enabled = true;
		}
		//刷新窗口
		private void RefreshWindowUI(PictureBox pb)
		{
			// Every child of pbPanel is treated as a PictureBox. The selected one gets a 3D border
			// and the others a single-line border.
			foreach (Control ctrl in pbPanel.Controls)
			{
				if (pb.Equals(ctrl as PictureBox))
				{
					pb.BorderStyle = BorderStyle.Fixed3D;
				}
				else
				{
					(ctrl as PictureBox).BorderStyle = BorderStyle.FixedSingle;
				}
			}
		}
		#endregion

	}
}
