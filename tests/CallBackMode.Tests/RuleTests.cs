/*
 * xUnit tests drive the camera form through one Driver per test and check snapshots,
 * slider-to-property rules and clicks with no camera selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using oModule.Controls;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets a fresh Driver, released in
	/// Dispose.
	/// </summary>
	private readonly Driver d = new Driver();

	public void Dispose()
	{
		d.Dispose();
	}

	[Fact]
	public void SnapshotWithoutAStillPinCopiesThePreviewFrame()
	{
		d.Pick(1).mSnapDir = d.Dir;
		d.StartPreview();
		d.Choose("cbStreamingRes", "320 × 240");
		d.Pump(200);
		using (Bitmap img = new Bitmap(d.Snap()))
		{
			// The snapshot must match the 320 × 240 streaming resolution chosen above and hold a
			// centre pixel that is not opaque black.
			Assert.Equal(new Size(320, 240), img.Size);
			Assert.NotEqual(Color.FromArgb(255, 0, 0, 0), img.GetPixel(160, 120));
		}
	}

	[Fact]
	public void SlidersSendNothingInAutoModeOrOutsideTheirRange()
	{
		d.Pick(0);
		d.StartPreview();
		d.ShowPropertyTab();
		TrackCheckBar2 whiteBalance = d.Get<TrackCheckBar2>("tbWB");
		Assert.True(whiteBalance.Checked);
		whiteBalance.Value = 5000;
		// The box stays checked, so setting 5000 must leave property 7 at 4600 with flag 1.
		Assert.Equal(new[] { 4600, 1 }, d.Property(0, 7));

		TrackCheckBar2 brightness = d.Get<TrackCheckBar2>("tbBrightness");
		brightness.Value = 10;
		brightness.Value = 100;
		// The slider keeps 100, but property 0 must still read 10 with flag 2.
		Assert.Equal(100, brightness.Value);
		Assert.Equal(new[] { 10, 2 }, d.Property(0, 0));
	}

	[Fact]
	public void ButtonsAndSlidersWithNoCameraSelectedDoNothing()
	{
		d.ShowPropertyTab();
		// No camera is picked yet; the test fails if any handler throws.
		d.Click("btSystemPropertyPage_Click");
		d.Click("btResetProp_Click");
		d.Click("btSaveProp_Click");
		d.Choose("cbSnapFileFormat", ".png");
		d.Get<TrackBar>("tbJpgQuality").Value = 30;
		d.Click("tbJpgQuality_Scroll");
		Assert.Equal("30", d.Get<TextBox>("txtJpgQuality").Text);
		d.Get<TrackCheckBar2>("tbBrightness").Value = 5;
		d.Get<TrackCheckBar2>("tbBrightness").Checked = true;
		d.Get<TrackCheckBar2>("tbFocus").Value = 5;
		d.Get<TrackCheckBar2>("tbFocus").Checked = true;

		// A window with no camera, clicked while the 属性 tab is shown.
		d.Pick(0);
		d.SelectWindow(1);
		Assert.Null(d.Cam);
	}
}
