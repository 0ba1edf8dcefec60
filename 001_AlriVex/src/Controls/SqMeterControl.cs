namespace AlriVex.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using AlriVex.Properties;

    public partial class SqMeterControl : System.Windows.Forms.UserControl
    {
        #region Attributes

        /// <summary>
        /// Must equal the number of entries added to _defaultMap. OnPaint and CalculateLitSegments
        /// index the map up to this count without checking it.
        /// </summary>
        private const int NumMeterSegments = 15;

        // Spacing interval between meter segments
        private const float MeterSegmentSpacing = 13;

        // Vertical offset of the lowest LED bitmaps from the bottom of the control
        private const float LowestLedOffset = 10;

        // Horizontal offset of LED bitmaps from the left-hand edge of the control
        private const float LeftLedOffset = 23;

        // Top left of the lowest LED for drawing
        private float _lx;
        private float _ly;

        // Scale factors for drawing
        private float _scaleX;
        private float _scaleY;

        /// <summary>
        /// NegativeInfinity means nothing is lit. It also makes the first SetMeter take its value
        /// directly, with no fall-back limit.
        /// </summary>
        private double _value = double.NegativeInfinity;
        /// <summary>
        /// -1 matches no real count (0 to 15), so the first SetMeter that changes the value always
        /// repaints.
        /// </summary>
        private int _segmentsLit = -1;

        // Bitmaps - loaded in constructor, not in constants because the Image
        // properties of Resources are properties not constant expressions
        private Bitmap _grnOn;
        private Bitmap _yelOn;
        private Bitmap _redOn;

        // List of mappings between values and LED segments
        private List<SqMeterSegment> _defaultMap;

        #endregion attributes

        #region default constructor

        public SqMeterControl()
        {
            // The _lx computed below uses the default width, since InitializeComponent has not yet
            // applied the designer size. OnSizeChanged replaces it, and sets _ly, once that size
            // is applied.
            this._grnOn = MeterControlImageHelper.GreenOn;
            this._yelOn = MeterControlImageHelper.YellowOn;
            this._redOn = MeterControlImageHelper.RedOn;

            // Compute the initial top-left of the LED segments
            this._lx = this.Width / 2 - this._grnOn.Width / 2 - 0.5f;

            // Set the scale factors
            this._scaleX = 1.0f;
            this._scaleY = 1.0f;

            // Build the meter -> segment mapping
            this._defaultMap = new List<SqMeterSegment>();
            this._defaultMap.Clear();
            // Thresholds in dB run from -42 up to 0 in steps of 3. Index 0 is drawn at the bottom,
            // so the meter fills upward. -42 to -12 are green, -9 to -3 yellow and 0 red. For
            // example, -10 lights the bottom eleven, all green.
            this._defaultMap.Add(new SqMeterSegment(-42, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-39, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-36, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-33, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-30, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-27, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-24, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-21, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-18, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-15, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-12, SqMeterSegmentColour.Green));
            this._defaultMap.Add(new SqMeterSegment(-9, SqMeterSegmentColour.Yellow));
            this._defaultMap.Add(new SqMeterSegment(-6, SqMeterSegmentColour.Yellow));
            this._defaultMap.Add(new SqMeterSegment(-3, SqMeterSegmentColour.Yellow));
            this._defaultMap.Add(new SqMeterSegment(0, SqMeterSegmentColour.Red));

            this.InitializeComponent();
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// Gets/Sets the current value of the meter
        /// </summary>
        public double Value
        {
            set
            {
                this.SetMeter(value);
            }

            get
            {
                return this._value;
            }
        }

        #endregion properties

        #region interface

        /// <summary>
        /// Clears the control
        /// </summary>
        public void ClearMeter()
        {
            // Drops to empty at once, bypassing the 6 dB fall-back that SetMeter applies.
            if (this._value != double.NegativeInfinity)
            {
                this._value = double.NegativeInfinity;
                if (this._segmentsLit != 0)
                {
                    this._segmentsLit = 0;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets the meter control to the specified value
        /// </summary>
        /// <param name="v">Value in dB</param>
        public void SetMeter(double v)
        {
            if (this._value != v)
            {
                // Validate the segment value, taking care with infinity values
                double a; // Proposed value
                // A falling value may drop at most 6 dB per call, while a rising value is taken at
                // once. From -3, repeated calls with -30 give -9, -15, -21, -27, then -30 on the
                // fifth call. The rate therefore depends on how often SetMeter is called.
                if (v < this._value)
                {
                    // When _value is NegativeInfinity, v < _value is never true, so the else
                    // branch takes v. When v is NegativeInfinity and _value is finite, the
                    // difference is infinite, so the meter decays by 6 instead of emptying at
                    // once.
                    if (this._value - v < 6)
                    {
                        a = v;
                    }
                    else
                    {
                        a = this._value - 6;
                    }
                }
                else
                {
                    a = v;
                }

                // Compares with the first entry, the lowest threshold (-42). Decaying from -40
                // gives -46, which becomes NegativeInfinity and empties the meter.
                if (a < this._defaultMap[0].SegmentValue)
                {
                    // No segments should be lit
                    this._value = double.NegativeInfinity;
                }
                else
                {
                    this._value = a;
                }

                // Calculate the new number of lit LEDs
                int sl = this.CalculateLitSegments(this._value);
                // Repaints only when the lit count changes. A move within one 3 dB step updates
                // Value without a redraw.
                if (sl != this._segmentsLit)
                {
                    this._segmentsLit = sl;
                    this.Invalidate();
                }
            }
        }

        #endregion interface

        #region event handlers

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            // Calculate the scale factor as a ratio of meter control width to background width
            this._scaleX = (float)this.Width / (float)Resources.meter_sq_full_bkgd.Width;
            // Both factors are relative to the meter_sq_full_bkgd bitmap, and the offset and
            // spacing constants are in that bitmap's pixels. With _scaleY 1 and Height 205, the
            // lowest LED's top is 205 - 10 - 13 = 182, and the fifteenth sits at 182 - 14 * 13 =
            // 0.
            this._scaleY = (float)this.Height / (float)Resources.meter_sq_full_bkgd.Height;

            // New top left of the lowest segment
            this._ly = this.Height - (LowestLedOffset * this._scaleY) - (MeterSegmentSpacing * this._scaleY);

            this._lx = LeftLedOffset * this._scaleX;

            // Force a redraw of the control
            this.Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            float y = this._ly;
            Bitmap img;
            for (int i = 0; i < NumMeterSegments; i++)
            {
                // Same test as CalculateLitSegments, so what is drawn always matches _segmentsLit.
                if (this._value >= this._defaultMap[i].SegmentValue)
                {
                    switch (this._defaultMap[i].SegmentColour)
                    {
                        case SqMeterSegmentColour.Green:
                            {
                                img = this._grnOn;
                                break;
                            }

                        case SqMeterSegmentColour.Yellow:
                            {
                                img = this._yelOn;
                                break;
                            }

                        case SqMeterSegmentColour.Red:
                            {
                                img = this._redOn;
                                break;
                            }

                        // Colours not listed above draw green.
                        default:
                            {
                                img = this._grnOn;
                                break;
                            }
                    }

                    // Each LED bitmap is stretched by the same factors as the background, so it
                    // stays aligned after a resize.
                    e.Graphics.DrawImage(img, this._lx, y, img.Width * this._scaleX, img.Height * this._scaleY);
                }

                // Update the LED to draw next
                y -= MeterSegmentSpacing * this._scaleY;
            }
        }

        #endregion event handlers

        #region methods

        /// <summary>
        /// Calculates the numbers of lit segments, based on the configured meter-range
        /// </summary>
        /// <param name="v">Value to test</param>
        /// <returns>Number of lit segments indicated</returns>
        private int CalculateLitSegments(double v)
        {
            int s = 0;
            // Counts every threshold at or below v. NaN passes no test and gives 0.
            for (int i = 0; i < NumMeterSegments; i++)
            {
                if (v >= this._defaultMap[i].SegmentValue)
                {
                    s++;
                }
            }

            return s;
        }

        #endregion methods
    }
}
