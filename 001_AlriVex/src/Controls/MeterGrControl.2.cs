/*
 * Renders a vertical level meter as a column of 16 LED bitmaps, each lit when the current value is
 * at or above that entry's threshold. Callers push values through SetMeter or blank the meter with
 * ClearMeter. Both only invalidate, so all drawing happens in OnPaint. OnPaint uses an attached
 * custom map when one is set, otherwise the built-in map, and stacks the entries from the bottom
 * upward, 16 pixels apart. Resizing recomputes the horizontal offset that centres the LEDs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AlriVex.Properties;

namespace AlriVex.Controls
{
	public class MeterGrControl : UserControl
	{
		/// <summary>
		/// Pairs a threshold with a colour; OnPaint lights the segment when the meter value is
		/// greater than or equal to SegmentValue.
		/// </summary>
		public class MeterSegment
		{
			private double _SegmentValue;
			private MeterSegmentColour _SegmentColour;

			public MeterSegment()
			{
				this._SegmentValue = 0.0;
				this._SegmentColour = MeterSegmentColour.Green;
			}

			public MeterSegment(double v, MeterSegmentColour c)
			{
				this._SegmentValue = v;
				this._SegmentColour = c;
			}
			public double SegmentValue
			{
				get
				{
					return this._SegmentValue;
				}
				set
				{
					this._SegmentValue = value;
				}
			}

			public MeterSegmentColour SegmentColour
			{
				get
				{
					return this._SegmentColour;
				}
				set
				{
					this._SegmentColour = value;
				}
			}

		}

		/// <summary>
		/// Number of entries OnPaint walks on every paint; AttachCustomMap rejects maps of any
		/// other length, and the built-in map has exactly this many.
		/// </summary>
		public const int NumMeterSegments = 16;

		public enum MeterSegmentColour
		{
			Green = 0,
			Yellow = 1,
			Red = 2
		}

		/// <summary>
		/// Controls only whether entry 0 is drawn; the other entries are always drawn.
		/// </summary>
		private bool _DrawNeg45;

		/// <summary>
		/// Left x of every LED, chosen so the green-off bitmap sits centred; integer halves are
		/// taken before the 0.5 is subtracted.
		/// </summary>
		private float middle;
		private Bitmap gb;
		private Bitmap yb;
		private Bitmap yg;
		private Bitmap yr;
		private Bitmap rg;
		private Bitmap rr;
		/// <summary>
		/// NegativeInfinity means cleared: it is below every finite threshold, so no segment is
		/// lit.
		/// </summary>
		private double currentValue;
		private List<MeterSegment> grMap;
		private List<MeterSegment> CustomMap;
		private System.ComponentModel.IContainer components = null;

		public MeterGrControl()
		{
			// One lit and one unlit image per colour; OnPaint picks the "On" bitmap for a segment
			// at or above its threshold and the "Off" bitmap otherwise.
			this.gb = Resources.FaderLedGreenOff();
			this.yb = Resources.FaderLedYellowOff();
			this.yg = Resources.FaderLedGreenOn();
			this.yr = Resources.FaderLedYellowOn();
			this.rg = Resources.FaderLedRedOff();
			this.rr = Resources.FaderLedRedOn();

			// Computed from the default width here; the Size set in InitializeComponent raises
			// OnSizeChanged, which recomputes it for the real width.
			middle = (float)(this.Width/2) - (gb.Width / 2) - 0.5f;
			currentValue = double.NegativeInfinity;
			CustomMap = null;

			// Thresholds run from 45 down to 3 in steps of 3 (red), then 0 (yellow); entry 0 is
			// painted lowest, so the 45 segment sits at the bottom.
			grMap = new List<MeterSegment>();
			grMap.Clear();
			grMap.Add(new MeterSegment(45, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(42, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(39, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(36, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(33, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(30, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(27, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(24, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(21, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(18, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(15, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(12, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(9, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(6, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(3, MeterSegmentColour.Red));
			grMap.Add(new MeterSegment(0, MeterSegmentColour.Yellow));

			this.InitializeComponent();
		}

		public bool DrawNeg45
		{
			get
			{
				return this._DrawNeg45;
			}

			set
			{
				this._DrawNeg45 = value;
				this.Invalidate();
			}
		}

		public void ClearMeter()
		{
			// Skips the repaint when the meter is already blank.
			if (currentValue != double.NegativeInfinity)
			{
				currentValue = double.NegativeInfinity;
				this.Invalidate();
			}
		}

		public void SetMeter(double v)
		{
			// Exact comparison: any change repaints. NaN never equals itself, so it always
			// repaints, and it lights nothing because every >= test against NaN is false.
			if (currentValue != v)
			{
				currentValue = v;
				this.Invalidate();
			}
		}

		/// <summary>
		/// A null map is accepted and detaches any custom map, so OnPaint falls back to the
		/// built-in one.
		/// </summary>
		public void AttachCustomMap(List<MeterSegment> map)
		{
            // length must be NumMeterSegments
            if (map != null && map.Count != NumMeterSegments)
                throw new ArgumentOutOfRangeException("AttachCustomMap::Map is not NumMeterSegments in length!");

            CustomMap = map;
            this.Invalidate();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			this.middle = (float)(this.Width/2) - (gb.Width / 2) - 0.5f;
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Drawing starts near the bottom edge and y moves up by 16 for each entry.
			float y = this.Height - 8;

			List<MeterSegment> ourMap;
			if (CustomMap != null)
				ourMap = CustomMap;
			else
				ourMap = grMap;

			// Draw the meter

			for(int i=0;i<NumMeterSegments;i++)
			{
				Bitmap bmp;
				// Example with the built-in map: a value of 10 lights the entries with thresholds
				// 9, 6, 3 and 0 (indices 12 to 15), and the rest use their unlit images.
				if (currentValue >= ourMap[i].SegmentValue)
				{
					switch (ourMap[i].SegmentColour)
					{
						case MeterSegmentColour.Green:
							bmp = this.yg;
							break;
						case MeterSegmentColour.Yellow:
							bmp = this.yr;
							break;
						case MeterSegmentColour.Red:
							bmp = this.rr;
							break;
						default:
							bmp = this.yg;
							break;
					}

					// Entry 0 is drawn only when DrawNeg45 is set, but y is still decremented
					// below, so when hidden its slot stays empty rather than shifting the column
					// down.
					if (i == 0)
					{
						if (DrawNeg45)
						{
							e.Graphics.DrawImage(bmp, middle, y, bmp.Width, bmp.Height);
						}
					}
					else
						e.Graphics.DrawImage(bmp, middle, y, bmp.Width, bmp.Height);

					y -= 16;
				}
				else
				{
					switch (ourMap[i].SegmentColour)
					{
						case MeterSegmentColour.Green:
							bmp = this.gb;
							break;
						case MeterSegmentColour.Yellow:
							bmp = this.yb;
							break;
						case MeterSegmentColour.Red:
							bmp = this.rg;
							break;
						default:
							bmp = this.gb;
							break;
					}

					// Same rule for the unlit branch: the bottom slot is left blank unless
					// DrawNeg45 is set.
					if (i == 0)
					{
						if (DrawNeg45)
						{
							e.Graphics.DrawImage(bmp, middle, y, bmp.Width, bmp.Height);
						}
					}
					else
						e.Graphics.DrawImage(bmp, middle, y, bmp.Width, bmp.Height);

					y -= 16;
				}
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Setting Size here raises OnSizeChanged, which recomputes middle for the 34-pixel width.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "MeterGrControl";
			this.Size = new Size(34, 276);
			this.ResumeLayout(false);
		}
	}
}
