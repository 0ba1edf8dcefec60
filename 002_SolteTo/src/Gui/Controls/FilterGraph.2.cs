/*
 * Draws the combined magnitude response of up to ten EQ or crossover bands over a stretched
 * background image, and lets the user drag a marker for each band to edit it. Callers set
 * FilterCount first, then send each band through an UpdateGraph overload. That call snaps the
 * frequency to a pixel column of the logarithmic freqArray, computes the band's response into its
 * FilterBand, places its marker, sums all bands into exportedFilterData and repaints. OnPaint
 * draws one vertical line per column from the 0 dB row, then the markers in filterOrderList order.
 * Mouse drags only raise FrequencyOrGainChanged or QFChanged, and new values appear once the
 * caller passes them back to UpdateGraph.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Device.PresetObj;
using System.ComponentModel;

namespace SolteTo.Gui.Controls
{
    public class FilterGraph : UserControl
    {
        public delegate void FilterGraphFreqGainChangedHandler(int filterIndex, double freq, double gain);
        /// <summary>
        /// Raised on each mouse move while a marker is left-dragged. It carries the column
        /// frequency (20 Hz to 20 kHz) and a gain clamped to ±15 dB, or 0 for NoGain bands. Nothing
        /// moves on screen until the subscriber calls UpdateGraph.
        /// </summary>
        public event FilterGraphFreqGainChangedHandler FrequencyOrGainChanged;
        
        public delegate void FilterGraphQFChangedHandler(int filterIndex, double q);
        /// <summary>
        /// Raised on right-drag moves for bands whose type allows Q edits; each horizontal step
        /// multiplies or divides the stored Q by 1.06.
        /// </summary>
        public event FilterGraphQFChangedHandler QFChanged;

        /// <summary>
        /// Per-band state: the band's magnitude at each pixel column, plus the marker position and
        /// the flags that decide whether the marker is drawn, vertically draggable or Q-adjustable.
        /// </summary>
        private class FilterBand
        {
            #region Import

            public FilterBand(int p)
            {
                magArray = new double[p];
                for (int i = 0; i < p; i++)
                    magArray[i] = 0;
                drawRect = new RectangleF();
                Reset();  // clear magArray magnitudes
            }

            public void Reset()
            {
                for (int i = 0; i < magArray.Length; i++)
                    magArray[i] = 0;
            }

            /// <summary>
            /// Replaces the array with a zeroed one of the new length, so the previous response is
            /// dropped and the band reads 0 dB until it is recomputed.
            /// </summary>
            public void SetPointCount(int p)
            {
                magArray = new double[p];
            }

            public double[] Magnitudes
            {
                get { return magArray; }
            }
            private double[] magArray;

            public bool Bypassed
            {
                get { return bypassed; }
            }
            public void SetBypassed(bool value)
            {
                bypassed = value;
            }
            private bool bypassed;

            /// <summary>
            /// X and Y are the marker's top-left corner in control pixels, already shifted by half
            /// the marker size so the marker is centered on its point.
            /// </summary>
            public float X
            {
                get { return x; }
            }
            public void SetX(float value)
            {
                x = value;
            }
            private float x;

            public float Y
            {
                get { return y; }
            }
            public void SetY(float value)
            {
                y = value;
            }
            private float y;

            public bool NoGain
            {
                get { return noGain; }
            }
            public void SetNoGain(bool value)
            {
                noGain = value;
            }
            private bool noGain;

            public bool CanAdjustQ
            {
                get { return canAdjustQ; }
            }
            public void SetCanAdjustQ(bool value)
            {
                canAdjustQ = value;
            }
            private bool canAdjustQ;

            public RectangleF DrawRect
            {
                get{return drawRect;}
            }
            private RectangleF drawRect;

            public double Q
            {
                get { return q; }
            }
            public void SetQ(double value)
            {
                q = value;
            }
            private double q;
            #endregion
        }

        // Public Properties & Methods
        #region Import... Public Properties and Methods
                            

        #region Public Properties for Drawing Static Graph
        public bool DrawMarkers
        {
            get
            {
                return drawMarkers;
            }
            set
            {
                if (drawMarkers != value)
                {
                    drawMarkers = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region Public Properties
        public bool DrawDimmed
        {
            get
            {
                return drawDimmed;
            }
            set
            {
                if (drawDimmed != value)
                {
                    drawDimmed = value;
                    Invalidate();
                }
            }
        }

        public int FilterCount
        {
            get
            {
                return totalFilters;
            }
            set
            {
                // Returns early only when the requested count matches. A value that clamps to the
                // current count, such as 15 when already at 10, still rebuilds and discards every
                // band.
                if (value == totalFilters)
                    return;
                // The upper bound matches the ten marker bitmaps loaded in the constructor, which
                // drawing indexes by band number.
                if (value < 1)
                    totalFilters = 1;
                else if (value > MAX_FILTERS)
                    totalFilters = MAX_FILTERS;
                else
                    totalFilters = value;

                // Bands are recreated from scratch, so callers must resend every band through
                // UpdateGraph after changing the count.
                if (filterData == null)
                {
                    filterData = new List<FilterBand>();
                    filterOrderList = new List<int>();
                }
                else
                {
                    filterData.Clear();
                    filterOrderList.Clear();
                }

                for (int i = 0; i < totalFilters; i++)
                {
                    filterData.Add(new FilterBand(PIXEL_GRAPH_POINTS));

                    // Need to set draw order for each totalFilters count
                    filterOrderList.Add(i);
                }

                // The summed curve is zeroed to match the freshly flat bands.
                exportedFilterData.Reset();
                Invalidate();
            }
        }

        /// <summary>
        /// Rejects an out-of-range index, or a null band list before FilterCount is set, by
        /// catching the indexing exception and returning without repainting.
        /// </summary>
        public void UpdateGraph(PresetObjDspFilter filter, int filterIndex)
        {
            FilterBand fData;

            try
            {
                fData = filterData[filterIndex];
            }
            catch (Exception)
            {
                return;
            }

            // Works on a copy so the snapped frequency is not written back into the caller's
            // preset object.
            PresetObjDspFilter filt = new PresetObjDspFilter();

            int freqToPixel;
            // Frequency snaps down to a column frequency, so the curve and the marker share one
            // column. For example, 200 Hz becomes column 146 at about 199.06 Hz.
            filt.Frequency = FormatFreqTo1_20kHz(filter.Frequency, out freqToPixel);
            filt.Gain = filter.Gain;
            filt.FilterType = filter.FilterType;
            filt.QFactor = filter.QFactor;
            filt.Bypass = filter.Bypass;

            FilterCoefficients c = FilterDesigner.DesignFilter(filt, SAMPLE_RATE, true);
            // The band's own Magnitudes array is handed to the response computation at every
            // column frequency; totalGraphMagnitudes then adds it into the shown curve.
            FilterDesigner.ComputeFilterMagnitudeResponse(freqArray.ToArray(), fData.Magnitudes, c, SAMPLE_RATE, true);

            fData.SetBypassed(filt.Bypass);

            double gain;
            // Only bell and shelving types place their marker at their gain. Every other type sits
            // on the 0 dB row and is flagged NoGain, so dragging ignores vertical motion.
            switch (filt.FilterType)
            {
                case PresetObjDspFilter.GeneralFilterType.Bell:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow2:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:
                    gain = filt.Gain;
                    fData.SetNoGain(false);
                    break;

                default:
                    gain = 0.0;
                    fData.SetNoGain(true);
                    break;
            }

            // Q dragging is enabled only for bell, notch and AllPass2 bands. Other bands keep
            // their previous Q value but cannot be right-dragged.
            switch (filt.FilterType)
            {
                case PresetObjDspFilter.GeneralFilterType.Bell:
                case PresetObjDspFilter.GeneralFilterType.Notch:
                case PresetObjDspFilter.GeneralFilterType.AllPass2:
                    fData.SetCanAdjustQ(true);
                    fData.SetQ(filt.QFactor);
                    break;

                default:
                    fData.SetCanAdjustQ(false);
                    break;
            }

            // X centers the marker on its column. Y maps ±15 dB to ±DOT_PADDING_TO_VALUE_Y around
            // the 0 dB row; at unscaled size, +7.5 dB puts the center at 120 - 38 = 82.
            fData.SetX(freqToPixel + GRAPH_PADDING_LEFT - findWidthX);
            fData.SetY((float)(findHeight0dB - gain / 15.0 * DOT_PADDING_TO_VALUE_Y - findHeightY));

            // Brings this marker to the top and rebuilds the summed curve; the repaint is left to
            // the single Invalidate below.
            UpdateMarkerDrawOrder(filterIndex, false);
            totalGraphMagnitudes();

            Invalidate();
        }

        /// <summary>
        /// Crossover variant with the same flow, but the marker always sits on the 0 dB row and
        /// neither gain nor Q can be dragged.
        /// </summary>
        public void UpdateGraph(PresetObjDspCrossover filter, int filterIndex, bool useLettersForMarker)
        {
            FilterBand fData;

            try
            {
                fData = filterData[filterIndex];
            }
            catch (Exception)
            {
                return;
            }

            PresetObjDspCrossover filt = new PresetObjDspCrossover();

            int freqToPixel;
            filt.Frequency = FormatFreqTo1_20kHz(filter.Frequency, out freqToPixel);
            filt.CrossoverPassType = filter.CrossoverPassType;
            filt.CrossoverType = filter.CrossoverType;
            filt.Bypass = filter.Bypass;

            // With letter markers, the slot's bitmap becomes the H or L image according to pass
            // type. It stays replaced for later paints until another call changes it.
            if (useLettersForMarker)
            {
                if (filter.CrossoverPassType == PresetObjDspCrossover.CrossoverFilterPassType.HighPass)
                    filterGraphMarkers[filterIndex] = Properties.Resources.ImgSqH;
                else
                    filterGraphMarkers[filterIndex] = Properties.Resources.ImgSqL;
            }

            // Crossover needs Coefficients array
            FilterCoefficients[] c = CrossoverDesigner.DesignCrossover(filt, SAMPLE_RATE, true);
            // A crossover is designed as an array of coefficient sets, and the magnitude helper
            // takes the whole array for the band.
            CrossoverDesigner.ComputeMagnitudeResponse(freqArray.ToArray(), fData.Magnitudes, c, SAMPLE_RATE, true);

            fData.SetBypassed(filt.Bypass);

            double gain = 0.0;
            fData.SetNoGain(true);
            fData.SetCanAdjustQ(false);

            fData.SetX(freqToPixel + GRAPH_PADDING_LEFT - findWidthX);
            fData.SetY((float)(findHeight0dB - gain / 15.0 * DOT_PADDING_TO_VALUE_Y - findHeightY));

            UpdateMarkerDrawOrder(filterIndex, false);
            totalGraphMagnitudes();

            Invalidate();
        }

        /// <summary>
        /// Advanced crossover variant; it matches the crossover overload except for which designer
        /// builds the coefficients.
        /// </summary>
        public void UpdateGraph(PresetObjDspAdvCrossover filter, int filterIndex, bool useLettersForMarker)
        {
            FilterBand fData;

            try
            {
                fData = filterData[filterIndex];
            }
            catch (Exception)
            {
                return;
            }

            PresetObjDspAdvCrossover filt = new PresetObjDspAdvCrossover();

            int freqToPixel;
            filt.Frequency = FormatFreqTo1_20kHz(filter.Frequency, out freqToPixel);
            filt.AdvCrossoverPassType = filter.AdvCrossoverPassType;
            filt.AdvCrossoverType = filter.AdvCrossoverType;
            filt.Bypass = filter.Bypass;

            if (useLettersForMarker)
            {
                if (filter.AdvCrossoverPassType == PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass)
                    filterGraphMarkers[filterIndex] = Properties.Resources.ImgSqH;
                else
                    filterGraphMarkers[filterIndex] = Properties.Resources.ImgSqL;
            }

            // AdvCrossover needs Coefficients array
            FilterCoefficients[] c = CrossoverDesigner.DesignAdvCrossover(filt, SAMPLE_RATE, true);
            CrossoverDesigner.ComputeMagnitudeResponse(freqArray.ToArray(), fData.Magnitudes, c, SAMPLE_RATE, true);


            fData.SetBypassed(filt.Bypass);

            double gain = 0.0;
            fData.SetNoGain(true);
            fData.SetCanAdjustQ(false);

            fData.SetX(freqToPixel + GRAPH_PADDING_LEFT - findWidthX);
            fData.SetY((float)(findHeight0dB - gain / 15.0 * DOT_PADDING_TO_VALUE_Y - findHeightY));

            UpdateMarkerDrawOrder(filterIndex, false);
            totalGraphMagnitudes();

            Invalidate();
        }
        #endregion
        #endregion

        // Private Vars and Methods
        #region Import... Private Vars and Methods

        int MAX_FILTERS = 10;

        private int GRAPH_PADDING_LEFT = 48;		// Amount to add between control left margin and filter graph

        private int PIXEL_GRAPH_WIDTH = 487;		// Pixel width of the graph area
        /// <summary>
        /// Sets the length of freqArray, of every band's magnitude array and of the summed curve;
        /// OnSizeChanged rescales it.
        /// </summary>
        private int PIXEL_GRAPH_POINTS = 440;		// Number of frequency points plotted across the graph

        /// <summary>
        /// At 146.3 pixels per decade, the 440 unscaled columns span 438.9 / 146.3 = 3 decades.
        /// Column 0 is 20 Hz and column 439 is about 20.03 kHz.
        /// </summary>
        private float FREQ_RANGE_IN_X = 146.3f;	// Pixels per frequency decade
        private float DOT_PADDING_TO_VALUE_Y = 76.0f;	// Pixel distance between 0 dB and +/-15 dB
        /// <summary>
        /// Equals 76 / 15, so the drawn curve and the marker placement share one dB scale; both are
        /// multiplied by the same vertical factor on resize.
        /// </summary>
        private double lineSegmentLength = 5.066666666666666;	// Pixels per dB of the response curve

        /// <summary>
        /// With the 0 dB row at 120 and 5.0667 pixels per dB, these limits clip the curve at about
        /// -18 dB (row 211) and +17.8 dB (row 30).
        /// </summary>
        private float DOT_PIXEL_LOW_LIMIT_Y = 211;		// Lowest pixel row the response curve may reach
        private float DOT_PIXEL_HIGH_LIMIT_Y = 30;		// Topmost pixel row the response curve may reach

        /// <summary>
        /// Sample rate handed to the designers when computing coefficients and responses.
        /// </summary>
        private int SAMPLE_RATE = 48000;

        // Filter locations, images Q Factor support
        private float findWidthX;		// Half the marker width

		private float findHeight0dB = 120f;		// Y position of the 0 dB line
						
		private float findHeightY;		// Half the marker height


        //Layout controls
        private float uiResizeUnitX = 1;
        /// <summary>
        /// Ratio of control size to background image size. Every pixel constant above is recomputed
        /// in OnSizeChanged as its base value times this factor.
        /// </summary>
        private float uiResizeUnitY = 1;

		/// <summary>
		/// One entry per band, indexed by filter number; null until FilterCount is first set.
		/// </summary>
		private List<FilterBand> filterData;
		/// <summary>
		/// Holds the sum of all bands' magnitudes per column; this is the curve OnPaint draws.
		/// </summary>
		private FilterBand exportedFilterData;

		/// <summary>
		/// Starts at 0, so setting FilterCount to 0 at first returns early and leaves filterData
		/// null.
		/// </summary>
		private int totalFilters				= 0;

        #endregion

        // UI and Kernel Supporting Vars
        #region Import... UI and Kernel as Supporting Variables

        protected override void OnSizeChanged(EventArgs e)
        {            
            // A null argument marks the call from the constructor: the base handler and the
            // repaint are skipped, and only the layout values are recomputed.
            if (e != null)
                base.OnSizeChanged(e);
            
            // Scale factors are relative to the background image, which the control stretches to
            // fill itself, so graph geometry follows the image.
            uiResizeUnitX = (float)Width / (float)SolteTo.Properties.Resources.EqBkgd.Width;
            uiResizeUnitY = (float)Height / (float)SolteTo.Properties.Resources.EqBkgd.Height;

            // Example: at twice the base size, padding becomes 96, columns become 880 and pixels
            // per decade become 292.6. That still spans three decades from 20 Hz.
            GRAPH_PADDING_LEFT = (int)Math.Round(48 * uiResizeUnitX);
            PIXEL_GRAPH_WIDTH = (int)Math.Round(487 * uiResizeUnitX);
            PIXEL_GRAPH_POINTS = (int)Math.Round(440 * uiResizeUnitX);
            FREQ_RANGE_IN_X = (float)(146.3f * uiResizeUnitX);

            findHeight0dB = (float)(120.0f * uiResizeUnitY);

            DOT_PADDING_TO_VALUE_Y = (float)(76.0f * uiResizeUnitY);

            lineSegmentLength = (5.066666666666666 * uiResizeUnitY);

            DOT_PIXEL_HIGH_LIMIT_Y = (float)(30 * uiResizeUnitY);
            DOT_PIXEL_LOW_LIMIT_Y = (float)(211 * uiResizeUnitY);

            // Rebuilt after the constants because both the column count and the pixels per decade
            // just changed.
            buildFreqArray();

            // Curves read flat until each band is resent through UpdateGraph, and marker positions
            // keep their old pixel values until then.
            exportedFilterData = new FilterBand(PIXEL_GRAPH_POINTS);

            // Each band's response is likewise replaced with a zeroed array of the new column count.
            if (filterData != null)
                foreach (FilterBand band in filterData)
                    band.SetPointCount(PIXEL_GRAPH_POINTS);

            if (e != null)
                Invalidate();
        }

        /// <summary>
        /// Column i gets 20 × 10^(i / FREQ_RANGE_IN_X) Hz; for example, i = 146.3 would give 200
        /// Hz.
        /// </summary>
        private void buildFreqArray()
        {
            freqArray = new List<double>();
            for (int i = 0; i < PIXEL_GRAPH_POINTS; i++)
            {
                // 10^(i / pixels per decade) gives a logarithmic frequency scale starting at 20 Hz
                double freq = (double)i / (double)FREQ_RANGE_IN_X;
                freqArray.Add(Math.Pow(10.0, freq) * 20);
            }
        }

        /// <summary>
        /// Frequency in Hz of each plotted column. It also serves as the lookup table for snapping
        /// frequencies and mapping mouse X.
        /// </summary>
        private List<double> freqArray;
        #endregion
        #region Import... UI rect
        // "Markers" are the little symbols in the graph that represent filter positions and cutoffs
        private float filterPixelWidthMarkerOffset;
        private float filterPixelHeightMarkerOffset;

        private bool drawMarkers;
        /// <summary>
        /// One marker bitmap per band slot, ten entries loaded in the constructor; crossover
        /// updates may replace entries.
        /// </summary>
        private List<Bitmap> filterGraphMarkers;
        /// <summary>
        /// Band indexes in paint order: the last entry is drawn on top and hit-tested first.
        /// </summary>
        private List<int> filterOrderList;

        #endregion
        #region Import... Mouse X/Y
        //  Used to know which filter is being edited via mouse (x, y)
        private int mouseClickFilterIndex;
        /// <summary>
        /// True when the current drag edits Q (right button) rather than frequency and gain.
        /// </summary>
        private bool mouseUsingWheel;
        // Last mouse X position while adjusting the Q factor
        private int mousePosXLast;
        /// <summary>
        /// Switches the curve to a darker green; markers are drawn unchanged.
        /// </summary>
        private bool drawDimmed;

        #endregion

        public FilterGraph()
        {
            InitializeComponent();

            ClientSize = BackgroundImage.Size;
            DoubleBuffered = true;
            drawDimmed = false;

            // The null argument computes the layout without calling the base handler or
            // invalidating. filterData stays null until FilterCount is set.
            this.OnSizeChanged(null);

            filterPixelWidthMarkerOffset = SolteTo.Properties.Resources.ImgSq1.Width;
            filterPixelHeightMarkerOffset = SolteTo.Properties.Resources.ImgSq1.Height;

            // Half the marker size, used to center markers on their column and dB row. It is taken
            // from the first marker bitmap and used for every band.
            findWidthX = (float)(filterPixelWidthMarkerOffset / 2f);
            findHeightY = (float)(filterPixelHeightMarkerOffset / 2f);

            // Ten bitmaps, one per band slot, matching MAX_FILTERS.
            filterGraphMarkers = new List<Bitmap>();
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq1);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq2);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq3);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq4);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq5);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq6);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq7);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq8);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSq9);
            filterGraphMarkers.Add(SolteTo.Properties.Resources.ImgSqA);

            mouseClickFilterIndex = -1;

            this.MouseDown += new MouseEventHandler(OnMouseDownHandler);
            this.MouseMove += new MouseEventHandler(OnMouseMoveHandler);
            this.MouseUp += new MouseEventHandler(OnMouseUpHandler);
        }        
               

        /// <summary>
        /// Rebuilds the summed curve from scratch on each call: zero it, then add every band column
        /// by column. Adding per-band dB values gives the response of the bands in series.
        /// </summary>
        private void totalGraphMagnitudes()
        {
            exportedFilterData.Reset();
            for (int i=0; i < totalFilters; i++)
            {
                for (int j=0; j < PIXEL_GRAPH_POINTS; j++)
                {
                    exportedFilterData.Magnitudes[j] += filterData[i].Magnitudes[j];
                }
            }
        }

        /// <summary>
        /// Uses freq LUT 
        /// </summary>        
        private double FormatFreqTo1_20kHz(double freq, out int outIndex)
        {
            // freqArray holds the frequency of each plotted pixel column, starting at 20 Hz.
            //
            // Use freqArray for freqOut, but also return the index.


            for (int i = 0; i < freqArray.Count; i++)
            {
                // A frequency below the first column (20 Hz) snaps to index 0. Otherwise it snaps
                // down to the column i - 1 whose range [f(i-1), f(i)) contains it.
                if (i == 0)
                {
                    if (freq < freqArray[i])
                    {
                        outIndex = i;
                        return freqArray[i];
                    }
                }
                else if (freq >= freqArray[i - 1] && freq < freqArray[i])
                {
                    outIndex = i - 1;
                    return freqArray[i - 1];
                }
            }

            // Anything at or above the last column's frequency, e.g. 24 kHz, returns the last
            // column.
            outIndex = freqArray.Count - 1;
            return freqArray[freqArray.Count - 1];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // Nothing is drawn until OnSizeChanged has created the summed curve.
            if (exportedFilterData == null)
                return;


            #region Draw Graph ... Paths
            Pen graphPen;

            if (drawDimmed)
                graphPen = new Pen(Color.FromArgb(210, 32, 96, 32), 1);
            else
                graphPen = new Pen(Color.FromArgb(210, 0, 255, 0), 1);     // 210 color transparent

            // Each column draws a vertical line from the 0 dB row to the column's level, filling
            // the area between zero and the curve.
            for (int i = 0; i < exportedFilterData.Magnitudes.Length; i++)
            {
                double gain = exportedFilterData.Magnitudes[i];

                // Keep a minimal visible line around 0 dB
                if (gain >= -0.1 && gain <= 0.1)
                {
                    // 0.1 dB lifts the end by about 0.5 pixel at unscaled size, so the column is
                    // not a zero-length line.
                    gain = 0.1;
                }
                // At unscaled size py = 120 - 5.0667 × gain; for example, -6 dB gives row 150.4.
                float py = (float)findHeight0dB - (float)(lineSegmentLength * gain);
                if (py > DOT_PIXEL_LOW_LIMIT_Y)
                    py = DOT_PIXEL_LOW_LIMIT_Y;
                else if (py < DOT_PIXEL_HIGH_LIMIT_Y)
                    py = DOT_PIXEL_HIGH_LIMIT_Y;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                g.DrawLine(graphPen, GRAPH_PADDING_LEFT + i, findHeight0dB, GRAPH_PADDING_LEFT + i, py);    
            }

            // Markers are drawn over the curve only when DrawMarkers is on.
            if (drawMarkers == true)
                drawGraphMarkersCertain(g);
            #endregion
            graphPen.Dispose();
        }

        /// <summary>
        /// Bypassed bands get no marker. Band j uses bitmap j and the position stored for it by
        /// UpdateGraph.
        /// </summary>
        private void drawGraphMarkersCertain(Graphics theG)
        {
            if (filterData == null)
                return;


            // Draw in order, so the most recently edited marker ends up on top
            for (int i = 0; i < filterOrderList.Count; i++)
            {
                int j = filterOrderList[i];
                if (!filterData[j].Bypassed)
                    theG.DrawImage(filterGraphMarkers[j], (int)filterData[j].X, (int)filterData[j].Y);
            }
        }



        /// <summary>
        /// Moves the given filter's marker to the top of the draw order so it is rendered above the others.
        /// </summary>
        public void UpdateMarkerDrawOrder(int refreshIndex, bool forceInvalidate)
        {
            // Only the first totalFilters entries are searched; an index that is not found leaves
            // the order unchanged.
            var idx = -1;
            for (var i = 0; i < totalFilters; i++)
            {
                if (filterOrderList[i] == refreshIndex)
                {
                    idx = i;
                    break;
                }
            }

            if (idx == -1)
                return;

            // Moving the index to the end makes it the last drawn and the first hit-tested.
            filterOrderList.RemoveAt(idx);
            filterOrderList.Add(refreshIndex);

            // UpdateGraph passes false because it repaints anyway.
            if (forceInvalidate)
                Invalidate();
        }


        /// <summary>
        /// Starts a drag on the topmost non-bypassed marker under the cursor: left button for
        /// frequency and gain, right button for Q. A right click on a marker without Q falls
        /// through to markers beneath it.
        /// </summary>
        private void OnMouseDownHandler(Object testLabel, MouseEventArgs theMouseE)
        {

            if (filterData == null)
                return;


            // Topmost marker first
            for (int i = filterOrderList.Count - 1; i >= 0; i--)
            {
                int j = filterOrderList[i];
                if (!filterData[j].Bypassed)
                {
                    // The hit area is the marker bitmap's rectangle at its top-left position.
                    RectangleF r = new RectangleF(filterData[j].X, filterData[j].Y, filterPixelWidthMarkerOffset, filterPixelHeightMarkerOffset);
                    if (r.Contains(theMouseE.X, theMouseE.Y))
                    {
                        if (theMouseE.Button == MouseButtons.Left)
                        {
                            mouseUsingWheel = false;
                            mouseClickFilterIndex = j;
                            return;
                        }
                        else if (theMouseE.Button == MouseButtons.Right && filterData[j].CanAdjustQ)
                        {
                            mouseUsingWheel = true;
                            mouseClickFilterIndex = j;
                            // Starting X for Q steps; only the direction of later moves matters.
                            mousePosXLast = theMouseE.X;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drives the active drag. It does nothing when no marker is held or when the matching
        /// event has no subscriber.
        /// </summary>
        private void OnMouseMoveHandler(Object testLabel, MouseEventArgs theMouseE)
        {

            if (mouseClickFilterIndex == -1)
                return;

            if (mouseUsingWheel)
            {
                // Returning before mousePosXLast is updated means moves made without a subscriber
                // are not remembered.
                if (QFChanged == null)
                    return;

                double newQ;

                // Each move event is one step whatever its distance: moving right multiplies Q by
                // 1.06, moving left divides it by 1.06. So Q 1.0 becomes 1.06 or about 0.943. The
                // base is the band's stored Q, which changes only when the caller resends the band
                // through UpdateGraph, so steps compound only if it does.
                if (theMouseE.X > mousePosXLast)
                {
                    newQ = 1.06 * filterData[mouseClickFilterIndex].Q;
                    mousePosXLast = theMouseE.X;
                    QFChanged(mouseClickFilterIndex, newQ);
                }
                else if (theMouseE.X < mousePosXLast)
                {
                    newQ = 0.9433962264150942 * filterData[mouseClickFilterIndex].Q;
                    mousePosXLast = theMouseE.X;
                    QFChanged(mouseClickFilterIndex, newQ);

                }
            }
            else
            {
                if (FrequencyOrGainChanged == null)
                    return;

                double freq, gain;
                // Mouse X maps straight to a column index. Left of the graph gives 20 Hz, and past
                // the last column gives 20 kHz.
                int x = theMouseE.X - GRAPH_PADDING_LEFT;
                if (x < 0)
                    freq = 20;
                else if (x > (freqArray.Count - 1))
                    freq = 20000;
                else
                    freq = freqArray[x];

                if (filterData[mouseClickFilterIndex].NoGain)
                {
                    gain = 0.0;
                }
                else
                {
                    // The Y offset from the 0 dB row is negated so up is positive, clamped to ±76
                    // pixels at unscaled size, then scaled to ±15 dB. For example, mouse row 82
                    // gives 38 pixels and +7.5 dB.
                    double y = theMouseE.Y - findHeight0dB;

                    // Bell Filter's Gain
                    y = -y;
                    if (y > DOT_PADDING_TO_VALUE_Y)
                        y = DOT_PADDING_TO_VALUE_Y;
                    else if (y < -DOT_PADDING_TO_VALUE_Y)
                        y = -DOT_PADDING_TO_VALUE_Y;

                    // -15 dB to +15 dB
                    gain = (y / DOT_PADDING_TO_VALUE_Y) * 15.0;
                }


                FrequencyOrGainChanged(mouseClickFilterIndex, freq, gain);
            }

        }
        /// <summary>
        /// On mouse up toggeling the var 
        /// </summary>
        /// <param name="testLabel"></param>
        /// <param name="theMouseE"></param>
        private void OnMouseUpHandler(Object testLabel, MouseEventArgs theMouseE)
        {

            // Ends any drag; later moves are ignored until the next mouse down.
            if (mouseClickFilterIndex >= 0)
            {
                mouseClickFilterIndex = -1;
                mouseUsingWheel = false;
            }
        }

        #region UI dispose center


        /// <summary>
        /// Releases the designer container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer setup: the stretched EqBkgd background is the reference size that OnSizeChanged
        /// divides by.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FilterGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SolteTo.Properties.Resources.EqBkgd;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "FilterGraph";
            this.Size = new System.Drawing.Size(535, 243);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
