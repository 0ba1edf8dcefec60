/*
 * Draws a vertical bargraph of 16 lamp images whose lit count follows a level value. Each segment
 * has a threshold and a colour, taken from a built-in map running from -45 to 0 in steps of 3, or
 * from an attached map of the same length. SetMeter and ClearMeter store the level and repaint
 * only when the number of thresholds it meets changes. OnPaint then lights every segment whose
 * threshold the stored level reaches, stacking them from the bottom up.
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
        public enum MeterSegmentColour
        {
            Green   = 0,
            Yellow  = 1,
            Red     = 2,
        }
        /// <summary>
        /// One threshold and its colour; the parameterless form gives 0.0 and Green.
        /// </summary>
        public class MeterSegment
        {
            private double m_Value;
            private MeterSegmentColour m_Colour;

            public MeterSegment()
            {
                m_Value = 0.0;
                m_Colour = MeterSegmentColour.Green;
            }

            public MeterSegment(double v, MeterSegmentColour c)
            {
                m_Value = v;
                m_Colour = c;
            }

            public double SegmentValue
            {
                get { return m_Value; }
                set { m_Value = value; }
            }

            public MeterSegmentColour SegmentColour
            {
                get { return m_Colour; }
                set { m_Colour = value; }
            }
        }

        /// <summary>
        /// Every map must hold exactly this many entries; the loops in OnPaint and
        /// CalculateBargraphSegment index 0 to 15 without checking the list length.
        /// </summary>
        public const int NumMeterSegments = 16;

        /// <summary>
        /// When false, segment 0 is not drawn at all, but its 16-pixel slot at the bottom is still
        /// left in place.
        /// </summary>
        private bool mDrawNeg45;
        /// <summary>
        /// Left x of every lamp, centring it horizontally. With Width 34 and a 13-pixel lamp, 17 -
        /// 6 - 0.5 gives 10.5, the integer divisions dropping the halves.
        /// </summary>
        private float mTopLeft;
        /// <summary>
        /// On and off images for each colour; unlit green segments use mOffBlock.
        /// </summary>
        private Bitmap mOffBlock, mOnGreenBlock, mOffYellowBlock, mOnYellowBlock, mOffRedBlock, mOnRedBlock;
        /// <summary>
        /// Count of thresholds met at the last repaint request, -1 before any. New counts are
        /// compared against it to skip needless repaints.
        /// </summary>
        private int m_LastBargraphSegment;
        /// <summary>
        /// Stored level; NegativeInfinity means silent and meets no threshold.
        /// </summary>
        private double m_Meter;
        private List<MeterSegment> m_map;
        /// <summary>
        /// Optional map set by AttachCustomMap; while it is null the built-in m_map is used
        /// everywhere.
        /// </summary>
        private List<MeterSegment> m_externalMap;
        private IContainer components = null;

        public MeterControl()
        {
            m_LastBargraphSegment = -1;

            this.mOffBlock = Resources.FaderLedGreenOff();
            this.mOnGreenBlock = Resources.FaderLedGreenOn();
            this.mOffYellowBlock = Resources.FaderLedYellowOff();
            this.mOnYellowBlock = Resources.FaderLedYellowOn();
            this.mOffRedBlock = Resources.FaderLedRedOff();
            this.mOnRedBlock = Resources.FaderLedRedOn();
            // Computed from the width at construction and recomputed by OnSizeChanged whenever the
            // size changes.
            this.mTopLeft = this.Width / 2 - this.mOffBlock.Width / 2 - 0.5F;
            m_Meter = Double.NegativeInfinity;
            m_externalMap = null;
            m_map = new List<MeterSegment>();
            m_map.Clear();
            // Twelve green thresholds from -45 to -12, three yellow from -9 to -3, and one red at
            // 0.
            m_map.Add(new MeterSegment(-45.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-42.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-39.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-36.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-33.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-30.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-27.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-24.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-21.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-18.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-15.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-12.0, MeterSegmentColour.Green));
            m_map.Add(new MeterSegment(-9.0, MeterSegmentColour.Yellow));
            m_map.Add(new MeterSegment(-6.0, MeterSegmentColour.Yellow));
            m_map.Add(new MeterSegment(-3.0, MeterSegmentColour.Yellow));
            m_map.Add(new MeterSegment(0.0, MeterSegmentColour.Red));

            InitializeComponent();
        }

        public bool DrawNeg45
        {
            get { return this.mDrawNeg45; }
            set
            {
                this.mDrawNeg45 = value;
                this.Invalidate();
            }
        }

        public void ClearMeter()
        {
            // Does nothing when already cleared. Otherwise the count falls to 0, and a repaint
            // follows only if that differs from the last count.
            if (m_Meter != Double.NegativeInfinity)
            {
                m_Meter = Double.NegativeInfinity;
                int i = CalculateBargraphSegment(m_Meter);
                if (i != m_LastBargraphSegment)
                {

                    m_LastBargraphSegment = i;
                    Invalidate();
                }
            }
        }

        public void SetMeter(double v)
        {
            // A repeated value returns early. Values below the first threshold are stored as
            // NegativeInfinity. NaN is stored as it is and, failing every comparison, lights
            // nothing.
            if (m_Meter != v)
            {
                List<MeterSegment> currentMap;
                if (m_externalMap != null)
                {
                    currentMap = m_externalMap;
                }
                else
                {
                    currentMap = m_map;
                }

                if (v < currentMap[0].SegmentValue)
                {
                    m_Meter = Double.NegativeInfinity;
                }
                else
                {
                    m_Meter = v;
                }
                // Example with the built-in map: -10 meets the twelve thresholds up to -12, giving
                // 12. A later -11 also gives 12, so m_Meter changes but no repaint is requested.
                int i = CalculateBargraphSegment(m_Meter);
                if (i != m_LastBargraphSegment)
                {
                    m_LastBargraphSegment = i;
                    Invalidate();
                }
            }
        }

        public void AttachCustomMap(List<MeterSegment> map)
        {
            // null detaches the custom map and returns to the built-in one; a non-null map of any
            // length other than 16 throws before anything changes.
            if(map!=null)
            {
                if(map.Count != NumMeterSegments)
                {
                    throw new ArgumentOutOfRangeException("AttachCustomMap::Map is not NumMeterSegments in length!");
                }
            }
            // The list is kept by reference, so later edits to it affect drawing.
            // m_LastBargraphSegment is left as computed under the previous map.
            m_externalMap = map;
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            mTopLeft = this.Width / 2 - this.mOffBlock.Width / 2 - 0.5F;
            this.Invalidate();
        }

        /// <summary>
        /// Counts how many thresholds the value meets instead of finding a position, so for an
        /// ascending map the count equals the number of lit segments.
        /// </summary>
        private int CalculateBargraphSegment(double value)
        {
            int dSegment = 0;
            List<MeterSegment> currentMap;

            if(m_externalMap != null)
            {
                currentMap = m_externalMap;
            }
            else
            {
                currentMap = m_map;
            }

            for (int i = 0; i < NumMeterSegments; i++)
            {
                if (value >= currentMap[i].SegmentValue)
                    dSegment++;
            }
            return dSegment;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Segment 0 is drawn at Height - 8 and each following segment 16 pixels higher. At the
            // default height of 276, segment 0 sits at 268 and segment 15 at 28.
            float topY = this.Height - 8;
            List<MeterSegment> currentMap;

            if (m_externalMap != null)
            {
                currentMap = m_externalMap;
            }
            else
            {
                currentMap = m_map;
            }

            for (int i = 0; i < NumMeterSegments; i++)
            {
                // The lit and unlit branches differ only in image choice and both advance the
                // slot, so each segment keeps a fixed position whatever the level.
                if (m_Meter >= currentMap[i].SegmentValue)
                {
                    Bitmap bm;

                    MeterSegmentColour c = currentMap[i].SegmentColour;
                    switch (c)
                    {
                        case MeterSegmentColour.Green: bm = mOnGreenBlock; break;
                        case MeterSegmentColour.Yellow: bm = mOnYellowBlock; break;
                        case MeterSegmentColour.Red: bm = mOnRedBlock; break;
                        default: bm = mOnGreenBlock; break;
                    }
                    if (i == 0)
                    {
                        if (DrawNeg45)
                            e.Graphics.DrawImage(bm, mTopLeft, topY, (float)bm.Width, (float)bm.Height);
                    }
                    else
                        e.Graphics.DrawImage(bm, mTopLeft, topY, (float)bm.Width, (float)bm.Height);
                    topY -= 16.0f;
                }
                else
                {
                    Bitmap bm;
                    switch (currentMap[i].SegmentColour)
                    {
                        case MeterSegmentColour.Green: bm = mOffBlock; break;
                        case MeterSegmentColour.Yellow: bm = mOffYellowBlock; break;
                        case MeterSegmentColour.Red: bm = mOffRedBlock; break;
                        default: bm = mOffBlock; break;
                    }
                    if (i == 0)
                    {
                        if (DrawNeg45)
                            e.Graphics.DrawImage(bm, mTopLeft, topY, (float)bm.Width, (float)bm.Height);
                    }
                    else
                        e.Graphics.DrawImage(bm, mTopLeft, topY, (float)bm.Width, (float)bm.Height);
                    topY -= 16.0f;
                }
            }
        }

        #region  Component Designer generated code

        // Dispose
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "MeterControl";
            this.Size = new System.Drawing.Size(34, 276);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
