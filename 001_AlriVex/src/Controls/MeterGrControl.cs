/*
 * Draws a vertical bar of 16 LED bitmaps in the same layout as MeterControl, lighting each segment
 * whose threshold the stored value meets or exceeds. The built-in map descends from 45 at segment
 * 0 to 0 at segment 15. Because segment 0 is at the bottom and each next one is 16 pixels higher,
 * lit segments fill from the top down as the value grows. SetMeter and ClearMeter store the value
 * and repaint on any change, and OnPaint does all the comparing. AttachCustomMap can replace the
 * map with another list of 16 entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlriVex.Properties;

namespace AlriVex.Controls
{
    public class MeterGrControl : UserControl
    {
        #region Constants

        /// <summary>
        /// Every map must have this many entries: AttachCustomMap enforces it, and the paint loop
        /// indexes entries 0 to 15.
        /// </summary>
        public const int NumMeterSegments = 16;
        private const int MeterSegmentSpacing = 16;

        #endregion

        #region Member Variables

        /// <summary>
        /// When false, segment 0 (threshold 45 in the built-in map, in the bottom slot) is not
        /// drawn, though its slot is kept.
        /// </summary>
        private bool drawNeg45;
        /// <summary>
        /// Left edge shared by every bitmap, centring the green-off bitmap's width in the control;
        /// OnSizeChanged recomputes it.
        /// </summary>
        private float _lx;
        private Bitmap _grnOff;
        private Bitmap _grnOn;
        private Bitmap _yelOff;
        private Bitmap _yelOn;
        private Bitmap _redOff;
        private Bitmap _redOn;
        /// <summary>
        /// Stored exactly as given, with no clamping. double.NegativeInfinity is the cleared state
        /// and lights nothing.
        /// </summary>
        private double _value;
        private List<MeterSegment> _defaultMap;
        private List<MeterSegment> _customMap;
        private IContainer components;

        #endregion

        #region Constructors

        public MeterGrControl()
        {
            //Create the Meter LED set
            _grnOff = Resources.fader_led_green_off;
            _grnOn = Resources.fader_led_green_on;
            _yelOff = Resources.fader_led_yellow_off;
            _yelOn = Resources.fader_led_yellow_on;
            _redOff = Resources.fader_led_red_off;
            _redOn = Resources.fader_led_red_on;

            // Uses the base-class default width. The Size set in InitializeComponent, which runs
            // after the bitmaps above are loaded, triggers OnSizeChanged, and that recomputes this
            // value.
            _lx = (float)(this.Width / 2 - _grnOff.Width / 2) - 0.5f;
            _value = double.NegativeInfinity;
            _customMap = null;

            _defaultMap = new List<MeterSegment>();
            _defaultMap.Clear();
            // Descending thresholds: fifteen red segments from 45 down to 3, and yellow at 0. A
            // value of 10 lights the segments at 9, 6, 3 and 0, which are indices 12 to 15 and
            // fill the top four slots. Any value below 0 lights none.
            _defaultMap.Add(new MeterSegment(45.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(42.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(39.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(36.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(33.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(30.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(27.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(24.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(21.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(18.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(15.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(12.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(9.0d,  MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(6.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(3.0d, MeterSegmentColour.Red));
            _defaultMap.Add(new MeterSegment(0.0d, MeterSegmentColour.Yellow));

            //Perform internal initialization procedures
            InitializeComponent();
        }

        #endregion

        #region Properties

        public bool DrawNeg45
        {
            get
            {
                return drawNeg45;
            }
            set
            {
                drawNeg45 = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Public methods

        public void ClearMeter()
        {
            // There is no lit-count cache here, so clearing a non-cleared value always repaints.
            if (_value != double.NegativeInfinity)
            {
                _value = double.NegativeInfinity;
                this.Invalidate();
            }
        }

        public void SetMeter(double v)
        {
            // The comparison is exact, so two values that light the same segments still cause a
            // repaint. NaN never equals the stored value, so it is stored and lights nothing.
            if (_value != v)
            {
                _value = v;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Null restores the built-in map. The list is kept by reference rather than copied, so
        /// later edits by the caller appear at the next paint.
        /// </summary>
        public void AttachCustomMap(List<MeterSegment> map)
        {
            if (null != map)
            {
                //Map is specified; ensure it uses the correct object count
                if (map.Count != NumMeterSegments)
                {
                    throw (new ArgumentOutOfRangeException("AttachCustomMap::Map is not NumMeterSegments in length!"));
                }
            }
            _customMap = map;

            this.Invalidate();
        }

        #endregion

        #region Control Events

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The integer divisions happen first: a width of 34 with a 9-pixel bitmap gives 17 - 4
            // - 0.5 = 12.5.
            _lx = (float)(this.Width / 2 - _grnOff.Width / 2) - 0.5f;
            this.Invalidate();
        }

        #endregion

        #region Control Paint Override

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Segment 0's slot is 8 pixels above the bottom edge, and my rises 16 pixels per
            // segment whether or not that segment is drawn.
            float my = this.Height - 8;

            List<MeterSegment> current_map;
            if (_customMap != null)
            {
                current_map = _customMap;
            }
            else
            {
                current_map = _defaultMap;
            }

            Bitmap drawbmp;
            for (int i = 0; i < NumMeterSegments; i++)
            {
                // With the built-in map, any value of 45 or more lights all 16 segments, but
                // segment 0 is still visible only when DrawNeg45 is set.
                if (_value >= current_map[i].SegmentValue)
                {
                    //Draw an ON led
                    MeterSegmentColour seg = current_map[i].SegmentColour;
                    switch (seg)
                    {
                        case MeterSegmentColour.Green:
                            drawbmp = _grnOn;
                            break;
                        case MeterSegmentColour.Yellow:
                            drawbmp = _yelOn;
                            break;
                        case MeterSegmentColour.Red:
                            drawbmp = _redOn;
                            break;
                        default:
                            // Colours outside the enum fall back to the green bitmaps, which the
                            // built-in map never selects because it uses only red and yellow.
                            drawbmp = _grnOn;
                            break;
                    }
                    // Skipping segment 0 leaves an empty slot, because my is decremented below in
                    // either case.
                    if (i == 0)
                    {
                        if (DrawNeg45)
                        {
                            e.Graphics.DrawImage(drawbmp, _lx, my, (float)drawbmp.Width, (float)drawbmp.Height);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawImage(drawbmp, _lx, my, (float)drawbmp.Width, (float)drawbmp.Height);
                    }

                    my -= MeterSegmentSpacing;
                }
                else
                {
                    //Draw an OFF led
                    MeterSegmentColour seg = current_map[i].SegmentColour;
                    switch (seg)
                    {
                        case MeterSegmentColour.Green:
                            drawbmp = _grnOff;
                            break;
                        case MeterSegmentColour.Yellow:
                            drawbmp = _yelOff;
                            break;
                        case MeterSegmentColour.Red:
                            drawbmp = _redOff;
                            break;
                        default:
                            drawbmp = _grnOff;
                            break;
                    }
                    if (i == 0)
                    {
                        if (DrawNeg45)
                        {
                            e.Graphics.DrawImage(drawbmp, _lx, my, (float)drawbmp.Width, (float)drawbmp.Height);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawImage(drawbmp, _lx, my, (float)drawbmp.Width, (float)drawbmp.Height);
                    }

                    my -= MeterSegmentSpacing;
                }
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a transparent background, double buffering, and a 34 x 276 default size, which
        /// fixes the width used for _lx and the height that positions the slots.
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

        #endregion

        #region Internal classes

        /// <summary>
        /// One threshold-and-colour entry of a segment map. Its properties are writable, and
        /// changes to entries of an attached list show at the next paint.
        /// </summary>
        public class MeterSegment
        {
            #region Members
            private double _segValue;
            private MeterSegmentColour _segColour;
            #endregion

            #region Constructors
            /// <summary>
            /// Default entry: threshold 0, green.
            /// </summary>
            public MeterSegment()
            {
                _segValue = 0.0d;
                _segColour = MeterSegmentColour.Green;
            }

            public MeterSegment(double v, MeterSegmentColour c)
            {
                _segValue = v;
                _segColour = c;
            }
            #endregion

            #region Properties
            public double SegmentValue
            {
                get
                {
                    return _segValue;
                }
                set
                {
                    _segValue = value;
                }
            }
            public MeterSegmentColour SegmentColour
            {
                get
                {
                    return _segColour;
                }
                set
                {
                    _segColour = value;
                }
            }
            #endregion
        }
        #endregion

        #region Enumerations
        /// <summary>
        /// Only these three colours have bitmaps in OnPaint; any other value draws as green.
        /// </summary>
        public enum MeterSegmentColour
        {
            Green = 0,
            Yellow = 1,
            Red = 2,
        }
        #endregion
    }

}
