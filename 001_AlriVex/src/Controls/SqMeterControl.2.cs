/*
 * Draws a vertical 15-slot bar meter over a stretched background image, lighting each slot whose
 * threshold the current value reaches. Thresholds run in steps of 3: green from -42 to -12, yellow
 * from -9 to -3, and red at 0. SetMeter lets the reading rise at once but fall by at most 6 per
 * call, and stores negative infinity for anything below the lowest threshold. It counts lit slots
 * with GetSegmentsHeight and repaints only when that count changes. OnSizeChanged turns the
 * control size into scale factors against the background image, and OnPaint uses them to place and
 * size each segment bitmap.
 */
namespace AlriVex.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Collections.Generic;

	public class SqMeterControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Current reading. Negative infinity means no slot is lit, and it is also the starting
		/// value.
		/// </summary>
		private double _value = double.NegativeInfinity;
		/// <summary>
		/// Left x of the segment column and top y of the lowest slot, in control pixels. Both are
		/// recomputed from the scales on every size change.
		/// </summary>
		private float stackStart;
		private float stackBottom;
		/// <summary>
		/// Control size divided by background image size, per axis. Both are 1 until the first size
		/// change.
		/// </summary>
		private float vScale_;
		private float hScale_;
		/// <summary>
		/// Number of lit slots at the last repaint request. It starts at -1, so the first reading
		/// that changes the value triggers a repaint even when no slot is lit.
		/// </summary>
		private int noHeightOnRed_ = -1;

		private Bitmap segGreen;
		private Bitmap segYellow;
		private Bitmap segRed;

		private List<SqMeterSegment> sqMeterSegments;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public SqMeterControl()
		{
			segGreen  = SegmentImages.GetGreenImage();
			segYellow = SegmentImages.GetYellowImage();
			segRed    = SegmentImages.GetRedImage();

			// Provisional column position. OnSizeChanged replaces it, and sets stackBottom, once
			// the designer size is applied.
			stackStart = (this.Width / 2) - (segGreen.Width / 2) - 0.5F;
			vScale_ = 1;
			hScale_ = 1;

			sqMeterSegments = new List<SqMeterSegment>();
			sqMeterSegments.Clear();

			// Thresholds must stay in ascending order from index 0: OnPaint draws index 0 at the
			// bottom, and SetMeter treats index 0 as the lowest.
			sqMeterSegments.Add(new SqMeterSegment(-42, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-39, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-36, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-33, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-30, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-27, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-24, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-21, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-18, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-15, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment(-12, SqMeterSegmentColour.Green));
			sqMeterSegments.Add(new SqMeterSegment( -9, SqMeterSegmentColour.Yellow));
			sqMeterSegments.Add(new SqMeterSegment( -6, SqMeterSegmentColour.Yellow));
			sqMeterSegments.Add(new SqMeterSegment( -3, SqMeterSegmentColour.Yellow));
			sqMeterSegments.Add(new SqMeterSegment(  0, SqMeterSegmentColour.Red));
			
			InitializeComponent();
		}

		public double Value
		{
			get { return _value; }
			set { this.SetMeter(value); }
		}

		public void ClearMeter()
		{
			// Does nothing when the meter is already cleared. Otherwise it resets the reading and
			// repaints only if the last count was not 0.
			if (_value != double.NegativeInfinity)
			{
				_value = double.NegativeInfinity;

				if (noHeightOnRed_ != 0)
				{
					noHeightOnRed_ = 0;
					this.Invalidate();
				}
			}
		}

		public void SetMeter(double v)
		{
			// Equal readings are ignored. A repeated lower reading still differs from the
			// stepped-down value, so each call keeps falling by up to 6 until it arrives: from 0
			// toward -20 the stored values go -6, -12, -18, -20.
			if (_value != v)
			{
				// After a clear the stored value is negative infinity, so the next reading always
				// takes the rising branch and is used unchanged.
				double newValue;

				// Fall/Release "6" dBV every meter update
                if (v < _value)
                {
                    // From -12 to -30 the gap is 18, so the stored value becomes -18. From -12 to
                    // -15 the gap is 3, so -15 is used.
                    if (_value - v < 6) // If still falling
                        newValue = v;
                    else
                        newValue = _value - 6;
                }
                else // Going Up !
                    newValue = v;

                // Clear the meter if value is below the lowest segment.
				if (newValue < sqMeterSegments[0].SegmentValue)
				{
					// Also catches a value produced by the 6-step fall: from -40 toward -60 the
					// first step gives -46, which clears the meter at once.
					_value = double.NegativeInfinity;
				}
				else
				{
					_value = newValue;
				}

				// Repaints follow the lit-slot count, so readings within one 3-unit band do not
				// redraw; for example, -20 and -19 both light 8 slots.
				int noHeightOnRed = GetSegmentsHeight(_value);
				if (noHeightOnRed_ != noHeightOnRed)
				{
					noHeightOnRed_ = noHeightOnRed;
					this.Invalidate();
				}
			}
		}

		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);

			// Segments are positioned and sized in background-image units scaled by these factors,
			// so they stay aligned with the stretched background.
			hScale_ = this.Width  / (float)Properties.Resources.MeterSqFullBkgd.Width;
			vScale_ = this.Height / (float)Properties.Resources.MeterSqFullBkgd.Height;

			// BottomY is the inverse of the "0" dB Red segment hieght position.
			stackBottom = this.Height - (10 * vScale_) - (13 * vScale_);
			// With both scales at 1 and a 205 px height, the line above gives stackBottom = 205 -
			// 10 - 13 = 182. The column starts 23 image pixels from the left.
			stackStart  = 23 * hScale_;

			// Redraw details
			this.Invalidate();
		}

		/// <summary>
		/// Counts the thresholds the value reaches, using the same test OnPaint uses to light a
		/// slot, so the result equals the number of drawn segments. Negative infinity gives 0. The
		/// loop reads exactly the first 15 entries.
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

			// Every slot moves y up by 13 scaled pixels whether it is lit or not, so each
			// threshold keeps a fixed place and unlit slots leave the background visible. At scale
			// 1, slot 14 lands at 182 - 14 * 13 = 0.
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

					// Segment bitmaps are scaled by the same factors as the background.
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
			// SqMeterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = Properties.Resources.MeterSqFullBkgd;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Name = "SqMeterControl";
			this.Size = new System.Drawing.Size(45	, 205);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
