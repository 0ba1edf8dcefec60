/*
 * Draws a vertical bar of 16 LED bitmaps driven by a level value, lighting each segment whose
 * threshold in a segment map the value meets or exceeds. SetMeter and ClearMeter store the value,
 * count the lit segments with CalculateLitSegments, and repaint only when that count changes.
 * OnPaint then compares the stored value against every threshold again. The map is the built-in
 * one, ascending from -45 to 0 in steps of 3, unless AttachCustomMap supplies a list of exactly 16
 * segments. Segment 0 sits at the bottom and each later one 16 pixels higher, so lit segments fill
 * upward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlriVex.Properties;

namespace AlriVex.Controls
{
    public class MeterControl : UserControl
    {
        #region Constants

        /// <summary>
        /// AttachCustomMap rejects any other length, and the counting and painting loops index the
        /// map from 0 to 15 on that basis.
        /// </summary>
        public const int NumMeterSegments = 16;
        /// <summary>
        /// Vertical pixel step between segment slots. With the default 276-pixel height, the slots
        /// run from y = 268 for segment 0 up to y = 28 for segment 15.
        /// </summary>
        private const int MeterSegmentSpacing = 16;

        #endregion

        #region Member Variables

        /// <summary>
        /// When false, segment 0 is not drawn, but its slot is still kept, so the other segments do
        /// not move.
        /// </summary>
        private bool drawNeg45;
        /// <summary>
        /// Left edge shared by every segment bitmap, centring the green-off bitmap's width in the
        /// control; OnSizeChanged recomputes it.
        /// </summary>
        private float _lx;
        private Bitmap _grnOff;
        private Bitmap _grnOn;
        private Bitmap _yelOff;
        private Bitmap _yelOn;
        private Bitmap _redOff;
        private Bitmap _redOn;
        /// <summary>
        /// Lit-segment count from the last SetMeter or ClearMeter, used only to decide whether to
        /// repaint. It starts at -1, which no count can equal, so the first call that changes the
        /// value always repaints.
        /// </summary>
        private int _segmentsLit;
        /// <summary>
        /// Current level. double.NegativeInfinity is the cleared state; it is below every
        /// threshold, so all segments draw off.
        /// </summary>
        private double _value;
        private List<MeterSegment> _defaultMap;
        /// <summary>
        /// When non-null, this list is used instead of _defaultMap wherever a map is read; null
        /// means the built-in map.
        /// </summary>
        private List<MeterSegment> _customMap;
        private IContainer components;

        #endregion

        #region Constructors

        public MeterControl()
        {
            //Create the Meter LED set
            _segmentsLit = -1;
            _grnOff = Resources.fader_led_green_off;
            _grnOn = Resources.fader_led_green_on;
            _yelOff = Resources.fader_led_yellow_off;
            _yelOn = Resources.fader_led_yellow_on;
            _redOff = Resources.fader_led_red_off;
            _redOn = Resources.fader_led_red_on;

            // this.Width is still the base-class default here. The Size set later by
            // InitializeComponent runs OnSizeChanged, which recomputes _lx and reads _grnOff, so
            // the bitmaps must be loaded before that call.
            _lx = (float)(this.Width / 2 - _grnOff.Width / 2) - 0.5f;
            _value = double.NegativeInfinity;
            _customMap = null;

            _defaultMap = new List<MeterSegment>();
            _defaultMap.Clear();
            // Thresholds ascend from -45 to 0 in steps of 3: twelve green segments up to -12,
            // yellow at -9, -6 and -3, and red at 0. SetMeter treats entry 0 as the floor of the
            // scale.
            _defaultMap.Add(new MeterSegment(-45.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-42.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-39.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-36.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-33.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-30.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-27.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-24.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-21.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-18.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-15.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-12.0d, MeterSegmentColour.Green));
            _defaultMap.Add(new MeterSegment(-9.0d, MeterSegmentColour.Yellow));
            _defaultMap.Add(new MeterSegment(-6.0d, MeterSegmentColour.Yellow));
            _defaultMap.Add(new MeterSegment(-3.0d, MeterSegmentColour.Yellow));
            _defaultMap.Add(new MeterSegment(0.0d, MeterSegmentColour.Red));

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
            // The meter is already cleared, which is also the state right after construction, so
            // there is nothing to count or repaint.
            if (_value == double.NegativeInfinity)
            {
                return;
            }

            _value = double.NegativeInfinity;

            // Counting against -infinity gives 0, so this repaints only if some segment was lit.
            int new_segments = this.CalculateLitSegments(_value);
            if (new_segments != _segmentsLit)
            {
                _segmentsLit = new_segments;
                this.Invalidate();
            }
        }

        public void SetMeter(double v)
        {
            // Uses exact equality only. NaN never equals the stored value, so it always passes
            // this check, is stored, and lights no segment, because every >= comparison with NaN
            // is false.
            if (_value == v)
            {
                return;
            }

            //Store new value
            List<MeterSegment> current_map;
            if (_customMap != null)
            {
                current_map = _customMap;
            }
            else
            {
                current_map = _defaultMap;
            }

            // Values below the map's first threshold are stored as cleared; for example, -50 with
            // the default map becomes -infinity, the same state ClearMeter sets.
            if (v < current_map[0].SegmentValue)
            {
                _value = double.NegativeInfinity;
            }
            else
            {
                _value = v;
            }

            // Repaints only when the count changes. With the default map, moving from -10 to -11
            // keeps 12 segments lit (-45 through -12), so _value is updated but Invalidate is not
            // called.
            int new_segments = this.CalculateLitSegments(_value);
            if (new_segments != _segmentsLit)
            {
                _segmentsLit = new_segments;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Passing null returns to the built-in map. The list is stored as given, not copied, so
        /// later edits by the caller show on the next paint. _segmentsLit is not recalculated here,
        /// so the next SetMeter compares its new count with the count taken under the previous map.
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
            // The integer divisions happen before the subtraction: a 34-pixel width with, say, a
            // 9-pixel bitmap gives 17 - 4 - 0.5 = 12.5.
            _lx = (float)(this.Width / 2 - _grnOff.Width / 2) - 0.5f;
            this.Invalidate();
        }

        #endregion

        #region Misc private methods

        /// <summary>
        /// Counts the thresholds the value meets or exceeds. It checks all 16 entries rather than
        /// stopping at the first miss, so the count does not depend on the map being sorted.
        /// </summary>
        private int CalculateLitSegments(double v)
        {
            int seg_lit = 0;
            List<MeterSegment> current_map;
            if (_customMap != null)
            {
                current_map = _customMap;
            }
            else
            {
                current_map = _defaultMap;
            }

            for (int i = 0; i < NumMeterSegments; i++)
            {
                if (v >= current_map[i].SegmentValue)
                {
                    seg_lit++;
                }
            }

            return (seg_lit);
        }
        #endregion

        #region Control Paint Override

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Segment 0's slot sits 8 pixels above the bottom edge, and my moves up 16 pixels for
            // each segment.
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
            // Each pass picks the on or off bitmap for the segment's colour; the two branches
            // differ only in which bitmap set they use.
            for (int i = 0; i < NumMeterSegments; i++)
            {
                // Compares the stored value directly, so a value that changed without a repaint
                // still draws correctly the next time the control paints for any other reason.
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
                            // Colour values outside the enum fall back to the green bitmap.
                            drawbmp = _grnOn;
                            break;
                    }
                    // Segment 0 is drawn only when DrawNeg45 is set, but my still moves below, so
                    // its slot stays empty instead of closing up.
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
        /// fixes the width used for _lx and the height that places the slots.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "MeterControl";
            this.Size = new Size(34, 276);
            this.ResumeLayout(false);
        }

        #endregion

        #region Internal classes

        /// <summary>
        /// One threshold-and-colour entry of a segment map. Both properties are writable, so
        /// changes to entries of an attached list take effect at the next paint.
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
        /// Only these three colours have a matching bitmap pair in OnPaint; any other value draws
        /// as green.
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
