using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CallBackMode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts Form1 as Program does and drives it through its handlers and controls. On disposal the
/// simulated cameras are closed and set back to their defaults, so each test starts afresh.
/// </summary>
public class Driver : IDisposable
{
	public readonly Form1 Form;
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "cbm-" + Guid.NewGuid().ToString("N"));

	public Driver()
	{
		Directory.CreateDirectory(Dir);
		Form = new Form1();
		Form.Show();
		Pump(50);
	}

	public T Get<T>(string name)
	{
		return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
	}

	public void Set(string name, object value)
	{
		typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
	}

	public object Call(string name, params object[] args)
	{
		return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
	}

	public void Click(string handler)
	{
		Call(handler, Form, EventArgs.Empty);
	}

	public CamMe Cam
	{
		get { return Get<CamMe>("mSelectedCam"); }
	}

	public IntPtr Ptr
	{
		get { return Cam.mDevPtr; }
	}

	/// <summary>
	/// Picks the device in 设备, as a user does.
	/// </summary>
	public CamMe Pick(int index)
	{
		Get<ComboBox>("cbDevice").SelectedIndex = index;
		Pump(20);
		return Cam;
	}

	public void Choose(string combo, string text)
	{
		ComboBox cb = Get<ComboBox>(combo);
		cb.SelectedIndex = cb.Items.IndexOf(text);
		Pump(20);
	}

	public void StartPreview()
	{
		Click("btStartPreview_Click");
		Assert.Equal(1, CysUvcLib.GetVideoStatus(Ptr));
		Pump(300);
	}

	/// <summary>
	/// Opens the 属性 tab, which reads the camera's properties into the sliders.
	/// </summary>
	public void ShowPropertyTab()
	{
		Get<TabControl>("tabMain").SelectedTab = Get<TabPage>("tabProp");
	}

	public PictureBox Window(int index)
	{
		return Get<System.Collections.Generic.List<Form1.VideoWindow>>("mVideoWindows")[index].Pb;
	}

	public void SelectWindow(int index)
	{
		Call("pbPreview_MouseDown", Window(index), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
	}

	/// <summary>
	/// What the window shows: its Paint handler drawn into a bitmap.
	/// </summary>
	public Bitmap Picture(PictureBox pb)
	{
		Bitmap bmp = new Bitmap(pb.Width, pb.Height);
		pb.DrawToBitmap(bmp, new Rectangle(0, 0, pb.Width, pb.Height));
		return bmp;
	}

	public int[] Property(int type, int index)
	{
		int val = 0;
		int flag = 0;
		Assert.True(CysUvcLib.GetProperty(Ptr, type, index, ref val, ref flag));
		return new[] { val, flag };
	}

	public string[] Snaps()
	{
		return Directory.GetFiles(Dir);
	}

	public string Snap()
	{
		int before = Snaps().Length;
		System.Threading.Thread.Sleep(2);
		Click("btSnap_Click");
		string[] files = Snaps();
		Assert.Equal(before + 1, files.Length);
		Array.Sort(files);
		return files[files.Length - 1];
	}

	public void Pump(int ms)
	{
		Stopwatch sw = Stopwatch.StartNew();
		do
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(5);
		}
		while (sw.ElapsedMilliseconds < ms);
	}

	public void Dispose()
	{
		for (int i = 0; i < CysUvcLib.EnumVideoDevices(); i++)
		{
			IntPtr ptr = CysUvcLib.GetDeviceFromIndex(i);
			CysUvcLib.CloseDevice(ptr);
			for (int type = 0; type < 2; type++)
			{
				for (int n = 0; n < 14; n++)
				{
					int min = 0, max = 0, step = 0, def = 0, flag = 0;
					if (CysUvcLib.GetDefaultPropty(ptr, type, n, ref min, ref max, ref step, ref def, ref flag))
					{
						CysUvcLib.SetProperty(ptr, type, n, def, flag);
					}
				}
			}
		}
		Form.Dispose();
		Directory.Delete(Dir, true);
	}
}
