// Replaces the oModule.Controls slider control TrackCheckBar2, which cannot be had here: a small
// working slider with a title, − and + ends, the value text and an optional auto check box, with
// only the members that Form1 and its designer use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace oModule.Controls
{
	public class TrackCheckBar2 : UserControl
	{
		private const int ButtonSize = 16;
		private const int TextWidth = 64;
		private const int BarTop = 22;
		private int mValue;
		private int mMin;
		private int mMax = 10;
		private bool mChecked;
		private bool mShowCheckBox;
		private bool mDragging;
		private string mTitle = "";
		private string mValueText = "0";
		private string mTextRefer = "";

		public event EventHandler TrackValueChanged;
		public event EventHandler CheckedChanged;

		public Color BarColorLinear1 { get; set; } = SystemColors.Info;
		public Color BarColorLinear2 { get; set; } = Color.SandyBrown;
		public Color MinColorLinear1 { get; set; } = Color.DodgerBlue;
		public Color MinColorLinear2 { get; set; } = Color.MediumPurple;
		public Color PlusColorLinear1 { get; set; } = Color.DodgerBlue;
		public Color PlusColorLinear2 { get; set; } = Color.MediumPurple;
		public Color SliderButtonColorLinear1 { get; set; } = Color.DarkOrange;
		public Color SliderButtonColorLinear2 { get; set; } = Color.BurlyWood;

		public TrackCheckBar2()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			Size = new Size(268, 41);
		}

		public string Title
		{
			get { return mTitle; }
			set { mTitle = value ?? ""; Invalidate(); }
		}

		/// <summary>
		/// A value outside Min..Max is kept; the thumb stops at the end. A change raises
		/// TrackValueChanged, from code as from the mouse.
		/// </summary>
		public int Value
		{
			get { return mValue; }
			set
			{
				if (mValue == value)
					return;
				mValue = value;
				mValueText = value.ToString();
				Invalidate();
				if (TrackValueChanged != null)
				{
					TrackValueChanged(this, EventArgs.Empty);
				}
			}
		}

		public int Min
		{
			get { return mMin; }
			set { mMin = value; Invalidate(); }
		}

		public int Max
		{
			get { return mMax; }
			set { mMax = value; Invalidate(); }
		}

		/// <summary>
		/// Value's place in Min..Max, from 0 to 1; setting it moves Value.
		/// </summary>
		public float Percent
		{
			get
			{
				if (mMax <= mMin)
					return 0;
				return Math.Max(0f, Math.Min(1f, (mValue - mMin) / (float)(mMax - mMin)));
			}
			set { Value = mMin + (int)Math.Round(Math.Max(0f, Math.Min(1f, value)) * (mMax - mMin)); }
		}

		public string ValueText
		{
			get { return mValueText; }
			set { mValueText = value ?? ""; Invalidate(); }
		}

		public string TextRefer
		{
			get { return mTextRefer; }
			set { mTextRefer = value ?? ""; Invalidate(); }
		}

		public bool ShowCheckBox
		{
			get { return mShowCheckBox; }
			set { mShowCheckBox = value; Invalidate(); }
		}

		public bool Checked
		{
			get { return mChecked; }
			set
			{
				if (mChecked == value)
					return;
				mChecked = value;
				Invalidate();
				if (CheckedChanged != null)
				{
					CheckedChanged(this, EventArgs.Empty);
				}
			}
		}

		private Rectangle CheckRect
		{
			get { return new Rectangle(Width - 58, 0, 58, 18); }
		}

		private Rectangle MinusRect
		{
			get { return new Rectangle(0, BarTop, ButtonSize, ButtonSize); }
		}

		private Rectangle PlusRect
		{
			get { return new Rectangle(Width - TextWidth - ButtonSize - 4, BarTop, ButtonSize, ButtonSize); }
		}

		private Rectangle BarRect
		{
			get { return new Rectangle(ButtonSize + 8, BarTop + 5, PlusRect.Left - ButtonSize - 16, 6); }
		}

		private void Fill(Graphics g, Rectangle rc, Color c1, Color c2)
		{
			if (rc.Width <= 0 || rc.Height <= 0)
				return;
			if (!Enabled)
			{
				c1 = Color.Gray;
				c2 = Color.DimGray;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(rc, c1, c2, LinearGradientMode.Horizontal))
			{
				g.FillRectangle(brush, rc);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Color textColor = Enabled ? ForeColor : Color.Gray;
			TextRenderer.DrawText(g, mTitle, Font, new Rectangle(0, 0, Width - 60, 18), textColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			if (mShowCheckBox)
			{
				ControlPaint.DrawCheckBox(g, new Rectangle(CheckRect.Left, 3, 13, 13), (mChecked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? ButtonState.Normal : ButtonState.Inactive));
				TextRenderer.DrawText(g, "自动", Font, new Rectangle(CheckRect.Left + 16, 0, 42, 18), textColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
			Fill(g, BarRect, BarColorLinear1, BarColorLinear2);
			Fill(g, MinusRect, MinColorLinear1, MinColorLinear2);
			Fill(g, PlusRect, PlusColorLinear1, PlusColorLinear2);
			TextRenderer.DrawText(g, "−", Font, MinusRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			TextRenderer.DrawText(g, "+", Font, PlusRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			int x = BarRect.Left + (int)(Percent * BarRect.Width);
			Fill(g, new Rectangle(x - 4, BarTop, 8, ButtonSize), SliderButtonColorLinear1, SliderButtonColorLinear2);
			TextRenderer.DrawText(g, mValueText + mTextRefer, Font, new Rectangle(Width - TextWidth, BarTop, TextWidth, ButtonSize), textColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		private void StepBy(int step)
		{
			Value = Math.Max(mMin, Math.Min(mMax, mValue + step));
		}

		private void SetFromMouse(int x)
		{
			Percent = (x - BarRect.Left) / (float)BarRect.Width;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!Enabled || e.Button != MouseButtons.Left)
				return;
			if (mShowCheckBox && CheckRect.Contains(e.Location))
			{
				Checked = !Checked;
			}
			else if (MinusRect.Contains(e.Location))
			{
				StepBy(-1);
			}
			else if (PlusRect.Contains(e.Location))
			{
				StepBy(1);
			}
			else if (e.Y >= BarTop && e.X > MinusRect.Right && e.X < PlusRect.Left)
			{
				mDragging = true;
				SetFromMouse(e.X);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (mDragging)
			{
				SetFromMouse(e.X);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			mDragging = false;
		}
	}
}
