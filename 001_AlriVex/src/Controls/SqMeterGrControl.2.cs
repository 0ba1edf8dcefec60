/*
 * Uses the same 15-slot layout as SqMeterControl, but over its own background and with thresholds
 * listed from 42 down to 0. Slot 0 at the bottom therefore needs the highest reading, and slot 14
 * at the top needs the lowest. A reading lights a run of slots hanging down from the top, which
 * grows toward the bottom as the reading rises. SetMeter has no fall limit: it stores each reading
 * as given, or as negative infinity when it is below 0. The control repaints only when the lit
 * count changes.
 */
namespace AlriVex.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Collections.Generic;

	public class SqMeterGrControl : System.Windows.Forms.UserControl
	{
		private double _value = double.NegativeInfinity;
		private float stackStart;
		private float stackBottom;
		private float vScale_;
		private float hScale_;
		/// <summary>
		/// Lit-slot count at the last repaint request. It is -1 at the start, so the first reading
		/// that changes the value triggers a repaint.
		/// </summary>
		private int noHeightOnRed_ = -1;
		
		private Bitmap segGreen;
		private Bitmap segYellow;
		private Bitmap segRed;

		private List<SqMeterSegment> sqMeterSegments;
		
		private System.ComponentModel.IContainer components = null;
		
		public SqMeterGrControl()
		{
			segGreen  = SegmentImages.GetGreenImage();
			segYellow = SegmentImages.GetYellowImage();
			segRed    = SegmentImages.GetRedImage();
			
			// Provisional position, replaced along with stackBottom when the designer size is
			// applied.
			stackStart = (this.Width / 2) - (segGreen.Width / 2) - 0.5F;
			vScale_ = 1;
			hScale_ = 1;
			
			sqMeterSegments = new List<SqMeterSegment>();
			sqMeterSegments.Clear();

			// Thresholds run downward from index 0, so the last entry is the smallest and is the
			// one SetMeter compares against. The bottom slot is red at 42, and the top slot is
			// yellow at 0.
			sqMeterSegments.Add(new SqMeterSegment(42, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(39, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(36, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(33, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(30, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(27, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(24, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(21, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(18, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(15, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment(12, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment( 9, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment( 6, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment( 3, SqMeterSegmentColour.Red));
			sqMeterSegments.Add(new SqMeterSegment( 0, SqMeterSegmentColour.Yellow));

			InitializeComponent();
		}

		public double Value
		{
			get { return _value; }
			set { this.SetMeter(value); }
		}

		public void ClearMeter()
		{
			if (_value != double.NegativeInfinity)
			{
				_value = double.NegativeInfinity;

				if (noHeightOnRed_ !=  0)
				{
					noHeightOnRed_ = 0;
					this.Invalidate();
				}
			}
		}

		public void SetMeter(double v)
		{
			if (_value != v)
			{
				// Negative readings fall below the last threshold (0) and clear the meter. A
				// reading of 10 is kept and lights the slots for 0, 3, 6 and 9, which are the top
				// four.
				if (v < sqMeterSegments[sqMeterSegments.Count - 1].SegmentValue)
				{
					_value = double.NegativeInfinity;
				}
				else
				{
					_value = v;
				}

				// Readings in the same 3-unit band, such as 10 and 11, give the same count and
				// cause no repaint.
				int tempHeight = GetSegmentsHeight(_value);
				if (noHeightOnRed_ != tempHeight)
				{
					noHeightOnRed_ = tempHeight;
					this.Invalidate();
				}
			}
		}
		
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
			
			// Scales come from the MeterSqFullBkgd image size, giving the same factors
			// SqMeterControl uses.
			hScale_ = this.Width  / (float)Properties.Resources.MeterSqFullBkgd.Width;
			vScale_ = this.Height / (float)Properties.Resources.MeterSqFullBkgd.Height;

			// BottomY is the inverse of the "0" dB Red segment hieght position.
			stackBottom = this.Height - (10 * vScale_) - (13 * vScale_);
			// With scales of 1 and a 205 px height, stackBottom is 182 and the top slot sits at y
			// 0.
			stackStart  = 23 * hScale_;

			// Redraw details
			this.Invalidate();
		}

		/// <summary>
		/// Counts the thresholds the value reaches, matching the test OnPaint uses, so the count is
		/// the number of drawn slots. Negative infinity gives 0.
		/// </summary>
		private int GetSegmentsHeight(double height)
		{
			int noHeightOnRed = 0;
			for(int i=0; i<15; i++)
			{
				if (height >= sqMeterSegments[i].SegmentValue)
					noHeightOnRed++;
			}

			return noHeightOnRed;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			float yAxis = stackBottom;

			// Slot i is drawn 13 scaled pixels above slot i - 1, so index 0 (threshold 42) is at
			// the bottom and index 14 (threshold 0) at the top. Unlit slots leave the background
			// showing.
			for(int i=0; i<15; i++)
			{
				if (_value >= sqMeterSegments[i].SegmentValue)
				{
					Bitmap tempBitmap;
					switch(sqMeterSegments[i].SegmentColour)
					{
						case SqMeterSegmentColour.Green  : tempBitmap = segGreen;  break;
						case SqMeterSegmentColour.Yellow : tempBitmap = segYellow; break;
						case SqMeterSegmentColour.Red    : tempBitmap = segRed;    break;
						default : tempBitmap = segGreen; break;
					}

					e.Graphics.DrawImage(tempBitmap, this.stackStart, yAxis, tempBitmap.Width * hScale_, tempBitmap.Height * vScale_);
				}
				yAxis -= 13 * vScale_;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SqMeterGrControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = Properties.Resources.MeterSqFullBkgdGr;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Name = "SqMeterGrControl";
			this.Size = new System.Drawing.Size(45, 205);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
