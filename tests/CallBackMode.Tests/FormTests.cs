/*
 * Drives Form1 end to end against the simulated cameras, one test per job. Each test gets a fresh
 * Driver, which shows the form, and disposes it afterwards to close every camera, restore default
 * properties and delete the temporary folder. Tests pick devices, call handlers by name and read
 * private fields through reflection. They then check the camera's state through CysUvcLib calls,
 * the controls' contents and the files written to the Driver's folder. Timing rests on
 * Driver.Pump, which runs the message loop for a set time so that frames from the stub's streaming
 * thread reach the windows.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CallBackMode;
using oModule.Controls;
using Xunit;

/// <summary>
/// One test a job, through Form1 on the simulated cameras.
/// </summary>
public class FormTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance of the class for each test, so every test has its own form and
	/// folder.
	/// </summary>
	private readonly Driver d = new Driver();

	public void Dispose()
	{
		d.Dispose();
	}

	/// <summary>
	/// The three values are compared in one assertion, so a failure shows all of them. The call's
	/// return code is ignored, so a pin without types leaves Guid.Empty and zeros, which fail the
	/// comparison.
	/// </summary>
	private static void AssertType(IntPtr ptr, Guid pin, Guid format, int w, int h)
	{
		Guid f = Guid.Empty;
		int cw = 0, ch = 0;
		CysUvcLib.GetCurrentMediaType(ptr, pin, ref f, ref cw, ref ch);
		Assert.Equal(new object[] { format, w, h }, new object[] { f, cw, ch });
	}

	/// <summary>
	/// Checks the file's real encoding through RawFormat rather than its extension, and disposes
	/// the Image so the file is not locked when Driver deletes the folder.
	/// </summary>
	private static Size ImageSize(string file, ImageFormat format)
	{
		using (Image img = Image.FromFile(file))
		{
			Assert.Equal(format.Guid, img.RawFormat.Guid);
			return img.Size;
		}
	}

	[Fact]
	public void StartListsTheCamerasAndNoneWithoutCameras()
	{
		ComboBox cb = d.Get<ComboBox>("cbDevice");
		// The stub makes two cameras when CYSUVC_CAMERAS is unset and names each one from its
		// index plus one.
		Assert.Equal(new object[] { "Simulated UVC Camera 1", "Simulated UVC Camera 2" }, cb.Items.Cast<object>().ToArray());

		// With the count set to 0, the second Driver's form finds no devices. The variable is
		// cleared in finally so that later tests see two cameras again.
		Environment.SetEnvironmentVariable(CysUvcLib.CameraCountVariable, "0");
		try
		{
			using (Driver empty = new Driver())
			{
				Assert.Empty(empty.Get<ComboBox>("cbDevice").Items);
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable(CysUvcLib.CameraCountVariable, null);
		}
	}

	[Fact]
	public void PickingACameraOpensItFillsTheListsAndBindsItToAWindow()
	{
		CamMe first = d.Pick(0);
		Assert.Equal(1, CysUvcLib.GetOpenStatus(first.mDevPtr));
		// The stub's five types are MJPG three times and then YUY2 twice; the list shows each
		// format only once, in that order.
		Assert.Equal(new object[] { "MJPG", "YUY2" }, d.Get<ComboBox>("cbStreamingFormat").Items.Cast<object>().ToArray());
		Assert.Contains("1280 × 720", d.Get<ComboBox>("cbStreamingRes").Items.Cast<object>());
		// Camera 0 has an even index, so the stub gives it a still pin and the still lists are
		// filled too.
		Assert.Contains("YUY2", d.Get<ComboBox>("cbStillFormat").Items.Cast<object>());
		Assert.Contains("320 × 240", d.Get<ComboBox>("cbStillRes").Items.Cast<object>());
		Form1.VideoWindow wnd = d.Get<Form1.VideoWindow>("mSelectedWnd");
		Assert.Same(first, wnd.Cam);
		Assert.Same(wnd.Pb, first.window);

		// The same camera again keeps it; another one takes its place in the window.
		Assert.Same(first, d.Pick(0));
		// Picking camera 1 while the selected window holds camera 0 closes camera 0 and binds a
		// new CamMe to that same window.
		CamMe second = d.Pick(1);
		Assert.NotSame(first, second);
		Assert.Same(second, wnd.Cam);
		Assert.Equal(1, d.Get<ComboBox>("cbDevice").SelectedIndex);
		Assert.Equal(0, CysUvcLib.GetOpenStatus(first.mDevPtr));
		Assert.Equal(1, CysUvcLib.GetOpenStatus(second.mDevPtr));
	}

	[Fact]
	public void ClickingAWindowSelectsItAndShowsItsCamerasSettings()
	{
		CamMe first = d.Pick(0);
		first.mSnapDir = d.Dir;
		d.Choose("cbSnapFileFormat", ".png");
		d.Get<TrackBar>("tbJpgQuality").Value = 30;
		d.Click("tbJpgQuality_Scroll");

		// Window 1 has no camera yet, so selecting it clears the device choice and the snapshot
		// folder.
		d.SelectWindow(1);
		Assert.Equal(BorderStyle.Fixed3D, d.Window(1).BorderStyle);
		Assert.Equal(BorderStyle.FixedSingle, d.Window(0).BorderStyle);
		Assert.Equal(-1, d.Get<ComboBox>("cbDevice").SelectedIndex);
		Assert.Equal("", d.Get<TextBox>("txtSnapDir").Text);
		CamMe second = d.Pick(1);
		Assert.Same(d.Window(1), second.window);

		// Back on window 0, the form shows camera 0's folder, format and quality again, because
		// these are kept per CamMe; camera 1 keeps its own .jpg.
		d.SelectWindow(0);
		Assert.Same(first, d.Cam);
		Assert.Equal(0, d.Get<ComboBox>("cbDevice").SelectedIndex);
		Assert.Equal(d.Dir, d.Get<TextBox>("txtSnapDir").Text);
		Assert.Equal(".png", d.Get<ComboBox>("cbSnapFileFormat").Text);
		Assert.Equal(30, d.Get<TrackBar>("tbJpgQuality").Value);
		Assert.Equal(".jpg", second.mSnapFormat);
	}

	[Fact]
	public void PreviewStartsAndStopsAndDrawsMovingFrames()
	{
		d.Pick(0);
		Button bt = d.Get<Button>("btStartPreview");
		PictureBox pb = d.Cam.window;
		// This is the empty window's centre colour; the first drawn frame must change it.
		Color empty = d.Picture(pb).GetPixel(pb.Width / 2, pb.Height / 2);
		d.StartPreview();
		Assert.Equal("停止预览", bt.Text);
		Bitmap a = d.Picture(pb);
		// The stub shifts its bars every frame at 66 ms intervals, so after 200 ms some pixel on
		// the middle row must differ.
		d.Pump(200);
		Bitmap b = d.Picture(pb);
		int y = pb.Height / 2;
		Assert.NotEqual(empty, a.GetPixel(pb.Width / 2, y));
		Assert.Contains(Enumerable.Range(0, pb.Width), x => a.GetPixel(x, y) != b.GetPixel(x, y));

		// A second click on the same button stops the preview and puts the start label back.
		d.Click("btStartPreview_Click");
		Assert.Equal(0, CysUvcLib.GetVideoStatus(d.Ptr));
		Assert.Equal("启动预览", bt.Text);
	}

	[Fact]
	public void ShowFpsDrawsTheMeasuredRate()
	{
		d.Pick(0);
		d.StartPreview();
		PictureBox pb = d.Cam.window;
		// The simulated frame is darkest at the top, where green stays near 127 (255 × 128 / 256).
		// Without the rate text, no pixel in this strip passes 180.
		Func<int> textPixels = () =>
		{
			Bitmap bmp = d.Picture(pb);
			int n = 0;
			for (int x = 0; x < pb.Width / 3; x++)
				for (int y = 0; y < 20; y++)
					n += bmp.GetPixel(x, y).G > 180 ? 1 : 0;
			return n;
		};
		Assert.Equal(0, textPixels());
		d.Get<CheckBox>("ckShowFps").Checked = true;
		Assert.True(textPixels() > 10);
	}

	[Fact]
	public void PreviewFormatAndResolutionFollowTheLists()
	{
		d.Pick(0);
		// Changing only the resolution keeps MJPG. Switching the format afterwards keeps 320 ×
		// 240, which both formats offer.
		d.Choose("cbStreamingRes", "320 × 240");
		AssertType(d.Ptr, CysUvcLib.Pin_Preview, CysUvcLib.Format_MJPG, 320, 240);
		d.Choose("cbStreamingFormat", "YUY2");
		AssertType(d.Ptr, CysUvcLib.Pin_Preview, CysUvcLib.Format_YUY2, 320, 240);
	}

	[Fact]
	public void StillFormatAndResolutionFollowTheLists()
	{
		d.Pick(0);
		// Setting the still type must leave the preview at its default, type 0, which is MJPG 640
		// × 480.
		d.Choose("cbStillRes", "1280 × 720");
		AssertType(d.Ptr, CysUvcLib.Pin_Still, CysUvcLib.Format_MJPG, 1280, 720);
		AssertType(d.Ptr, CysUvcLib.Pin_Preview, CysUvcLib.Format_MJPG, 640, 480);
		// The resolution is chosen first because the stub's YUY2 types have no 1280 × 720.
		d.Choose("cbStillRes", "320 × 240");
		d.Choose("cbStillFormat", "YUY2");
		AssertType(d.Ptr, CysUvcLib.Pin_Still, CysUvcLib.Format_YUY2, 320, 240);
	}

	[Fact]
	public void SnapshotOfThePreviewTypeIsSavedInTheChosenFormatQualityAndFolder()
	{
		d.Pick(0).mSnapDir = d.Dir;
		d.StartPreview();
		TrackBar quality = d.Get<TrackBar>("tbJpgQuality");
		// A scroll is mimicked by setting Value and calling the Scroll handler. JPEG quality 95
		// must give a larger file than quality 10.
		quality.Value = 10;
		d.Click("tbJpgQuality_Scroll");
		string low = d.Snap();
		quality.Value = 95;
		d.Click("tbJpgQuality_Scroll");
		string high = d.Snap();
		Assert.Equal(d.Dir, Path.GetDirectoryName(high));
		// 640 × 480 is both the default preview type and the default still type of camera 0.
		Assert.Equal(new Size(640, 480), ImageSize(high, ImageFormat.Jpeg));
		Assert.True(new FileInfo(high).Length > new FileInfo(low).Length);
		Assert.Equal(new Size(640, 480), d.Get<PictureBox>("pbSnapShow").Image.Size);

		d.Choose("cbSnapFileFormat", ".bmp");
		string bmp = d.Snap();
		Assert.Equal(new Size(640, 480), ImageSize(bmp, ImageFormat.Bmp));
		using (Bitmap img = new Bitmap(bmp))
		{
			// The right way up, as the window shows it: the simulated picture is lighter below.
			Func<int, float> rowBrightness = y => Enumerable.Range(0, 640).Sum(x => img.GetPixel(x, y).GetBrightness());
			// The stub's buffer stores the bottom row first and is lighter lower down, so a file
			// saved upside down would fail this comparison.
			Assert.True(rowBrightness(10) < rowBrightness(470));
		}
		d.Choose("cbSnapFileFormat", ".png");
		string png = d.Snap();
		Assert.EndsWith(".png", png);
		Assert.Equal(new Size(640, 480), ImageSize(png, ImageFormat.Png));
	}

	[Fact]
	public void SnapshotOfAnotherStillTypeTriggersANewStillEachTime()
	{
		d.Pick(0).mSnapDir = d.Dir;
		d.StartPreview();
		d.Choose("cbSnapFileFormat", ".png");
		// With a still type unlike the preview's, each snapshot waits for a new still. The stub's
		// frame counter moves the bars between stills, so the two pictures must differ.
		d.Choose("cbStillRes", "1280 × 720");
		string[] shots = { d.Snap(), d.Snap() };
		Bitmap[] images = shots.Select(f => new Bitmap(f)).ToArray();
		foreach (Bitmap img in images)
		{
			Assert.Equal(new Size(1280, 720), img.Size);
			// An opaque black centre would mean an empty buffer had been saved.
			Assert.NotEqual(Color.FromArgb(255, 0, 0, 0), img.GetPixel(640, 360));
		}
		Assert.Contains(Enumerable.Range(0, 1280), x => images[0].GetPixel(x, 360) != images[1].GetPixel(x, 360));
	}

	[Fact]
	public void HardwareButtonSavesThePicture()
	{
		d.Pick(0).mSnapDir = d.Dir;
		d.StartPreview();
		bool closed = false;
		// A WinForms timer closes any other open form, such as the message box raised for the
		// button's still, and records that one appeared.
		Timer timer = new Timer { Interval = 200 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != d.Form).ToArray())
			{
				closed = true;
				f.Close();
			}
		};
		timer.Start();
		// The button's still comes on the library's thread, which the message box must not hold.
		IntPtr ptr = d.Ptr;
		System.Threading.Thread device = new System.Threading.Thread(() => CysUvcLib.PressButton(ptr)) { IsBackground = true };
		device.Start();
		// The press must return within 2 seconds; if the still callback waited on the UI thread,
		// this join would fail.
		Assert.True(device.Join(2000));
		d.Pump(1000);
		timer.Dispose();
		Assert.True(closed);
		// Exactly one file must result, a JPEG at camera 0's default still size.
		Assert.Equal(new Size(640, 480), ImageSize(d.Snaps().Single(), ImageFormat.Jpeg));
	}

	[Fact]
	public void RecordingWritesFramesAndStoppingBringsThePreviewBack()
	{
		d.Pick(0);
		d.StartPreview();
		string path = Path.Combine(d.Dir, "rec.avi");
		// What 录像 does once its save dialog has given the path.
		Assert.True(CysUvcLib.StartRecording(d.Ptr, path));
		Assert.Equal(3, CysUvcLib.GetVideoStatus(d.Ptr));
		d.Pump(400);
		d.Click("btRecord_Click");
		long size = new FileInfo(path).Length;
		// Each raw frame adds 640 × 480 × 3 = 921,600 bytes. 400 ms at 66 ms per frame gives
		// several frames, and the size must be a whole number of frames.
		Assert.True(size >= 2 * 640 * 480 * 3);
		Assert.Equal(0, size % (640 * 480 * 3));
		// Stopping the recording leaves status 1 because the form restarts the preview, and the
		// labels show it running.
		Assert.Equal(1, CysUvcLib.GetVideoStatus(d.Ptr));
		Assert.Equal("停止预览", d.Get<Button>("btStartPreview").Text);
		Assert.Equal("开始录像", d.Get<Button>("btRecord").Text);
		d.Pump(200);
		// Once stopped, no more frames are appended to the file.
		Assert.Equal(size, new FileInfo(path).Length);
	}

	[Fact]
	public void PropertyTabReadsAndSetsTheCamera()
	{
		d.Pick(0);
		d.StartPreview();
		// This is set before the tab opens, so the slider must show 20 read back from the camera.
		CysUvcLib.SetProperty(d.Ptr, 0, 0, 20, (int)LogicValue.CUR_ON);
		d.ShowPropertyTab();
		TrackCheckBar2 brightness = d.Get<TrackCheckBar2>("tbBrightness");
		TrackCheckBar2 exposure = d.Get<TrackCheckBar2>("tbExp");
		Assert.Equal(20, brightness.Value);
		// Exposure defaults to -6 with flag 1 (auto), so its box starts checked.
		Assert.Equal(-6, exposure.Value);
		Assert.True(exposure.Checked);
		// A property the camera lacks disables its slider.
		Assert.False(d.Get<TrackCheckBar2>("tbRoll").Enabled);
		Assert.False(d.Get<TrackCheckBar2>("tbIris").Enabled);
		Assert.True(d.Get<TrackCheckBar2>("tbFocus").Enabled);

		// Moving a slider writes the value together with flag 2, manual.
		brightness.Value = -30;
		Assert.Equal(new[] { -30, 2 }, d.Property(0, 0));
		// Unchecking auto keeps -6 but sets flag 2. Checking it again, after the move to -3, gives
		// back the default -6 with flag 1.
		exposure.Checked = false;
		Assert.Equal(new[] { -6, 2 }, d.Property(1, 4));
		exposure.Value = -3;
		Assert.Equal(new[] { -3, 2 }, d.Property(1, 4));
		exposure.Checked = true;
		Assert.Equal(new[] { -6, 1 }, d.Property(1, 4));

		// Camera 1's property table differs from camera 0's, and picking it updates the sliders'
		// enabled states.
		d.Pick(1);
		Assert.False(d.Get<TrackCheckBar2>("tbHue").Enabled);
		Assert.True(d.Get<TrackCheckBar2>("tbGain").Enabled);
	}

	[Fact]
	public void ResetSetsEveryPropertyBackToItsDefault()
	{
		d.Pick(0);
		d.StartPreview();
		d.ShowPropertyTab();
		d.Get<TrackCheckBar2>("tbBrightness").Value = 30;
		d.Get<TrackCheckBar2>("tbZoom").Value = 200;
		d.Get<TrackCheckBar2>("tbFocus").Checked = false;
		d.Get<TrackCheckBar2>("tbFocus").Value = 40;
		d.Click("btResetProp_Click");
		// These are camera 0's table defaults: brightness 0, zoom 100 with flag 2, and focus 100
		// with flag 1.
		Assert.Equal(new[] { 0, 2 }, d.Property(0, 0));
		Assert.Equal(new[] { 100, 2 }, d.Property(1, 3));
		Assert.Equal(new[] { 100, 1 }, d.Property(1, 6));
		Assert.Equal(0, d.Get<TrackCheckBar2>("tbBrightness").Value);
		Assert.True(d.Get<TrackCheckBar2>("tbFocus").Checked);
	}

	[Fact]
	public void SavedPresetHoldsTheValuesAndIsAppliedAtTheNextPreviewStart()
	{
		d.Pick(0);
		d.StartPreview();
		d.ShowPropertyTab();
		d.Get<TrackCheckBar2>("tbBrightness").Value = 25;
		d.Get<TrackCheckBar2>("tbContrast").Value = 70;
		string ini = Path.Combine(d.Dir, "preset.ini");
		// What 保存当前属性配置 does once its save dialog has given the path.
		d.Call("WriteSetting", d.Ptr, ini);
		string[] lines = File.ReadAllLines(ini);
		// There are 21 sections of 8 lines each: a header and seven keys.
		Assert.Equal(21 * 8, lines.Length);
		int at = Array.IndexOf(lines, "[Brightness]");
		Assert.Equal(new[] { "defvalue=0", "defflag=2", "min=-64", "max=64", "step=1", "value=25", "flag=2" },
			lines.Skip(at + 1).Take(7).ToArray());
		// A section is written even for a property whose slider camera 0 disables.
		Assert.Contains("[Iris]", lines);

		d.Get<TrackCheckBar2>("tbBrightness").Value = -10;
		d.Get<TrackCheckBar2>("tbContrast").Value = 10;
		// What 加载相机预设参数 does once its open dialog has given the path.
		d.Set("mSettingFilePath", ini);
		// The first click stops the running preview, so the preset is not applied yet. The second
		// click starts the preview and applies the preset.
		d.Click("btStartPreview_Click");
		Assert.Equal(-10, d.Property(0, 0)[0]);
		d.Click("btStartPreview_Click");
		Assert.Equal(25, d.Property(0, 0)[0]);
		Assert.Equal(70, d.Property(0, 1)[0]);

		// A key missing from the preset leaves that property as it is.
		File.WriteAllLines(ini, lines.Where(l => l != "value=25"));
		d.Get<TrackCheckBar2>("tbBrightness").Value = -20;
		d.Get<TrackCheckBar2>("tbContrast").Value = 20;
		// With its value key removed, brightness stays at -20, while contrast takes the preset's
		// 70.
		d.Click("btStartPreview_Click");
		d.Click("btStartPreview_Click");
		Assert.Equal(-20, d.Property(0, 0)[0]);
		Assert.Equal(70, d.Property(0, 1)[0]);
	}

	[Fact]
	public void SystemPagesLeaveTheListsShowingTheCamerasCurrentType()
	{
		d.Pick(0);
		// What the user picks on Windows' resolution page.
		CysUvcLib.SetMediaType(d.Ptr, CysUvcLib.Pin_Preview, CysUvcLib.Format_YUY2, 320, 240, true);
		d.Click("btSystemResPage_Click");
		Assert.Equal("YUY2", d.Get<ComboBox>("cbStreamingFormat").Text);
		Assert.Equal("320 × 240", d.Get<ComboBox>("cbStreamingRes").Text);
		AssertType(d.Ptr, CysUvcLib.Pin_Preview, CysUvcLib.Format_YUY2, 320, 240);
		d.Click("btSystemPropertyPage_Click");
		AssertType(d.Ptr, CysUvcLib.Pin_Preview, CysUvcLib.Format_YUY2, 320, 240);
	}

	[Fact]
	public void RefreshReadsTheListAgainAndKeepsTheCameraInUse()
	{
		CamMe cam = d.Pick(1);
		d.StartPreview();
		// Refreshing while camera 1 previews keeps the same CamMe, the selection and the stream,
		// and opens no second copy.
		d.Click("btRefreshDevice_Click");
		ComboBox cb = d.Get<ComboBox>("cbDevice");
		Assert.Equal(2, cb.Items.Count);
		Assert.Equal(1, cb.SelectedIndex);
		Assert.Same(cam, d.Cam);
		Assert.Equal(1, CysUvcLib.GetOpenStatus(cam.mDevPtr));
		Assert.Equal(1, CysUvcLib.GetVideoStatus(cam.mDevPtr));
		Assert.Single(d.Get<System.Collections.Generic.List<CamMe>>("mOpenCams"));
	}
}
