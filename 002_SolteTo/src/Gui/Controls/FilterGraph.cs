/*
 * Plots the combined magnitude response, in dB, of up to ten EQ or crossover filters over a
 * logarithmic frequency axis starting at 20 Hz, and lets the user drag a marker for each filter.
 * Callers set FilterCount first, which allocates one array of dB values per filter, and then call
 * an UpdateGraph overload for each filter. Each overload fills that filter's array using the
 * device filter tools, places its marker, re-sums all filters and repaints. Mouse drags only raise
 * FrequencyOrGainChanged or QFChanged; markers move only when the caller feeds the new values back
 * through UpdateGraph.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlriVex;
using System.Drawing.Drawing2D;
using SolteTo.Device.Tools;
using SolteTo.Device.PresetObj;

namespace SolteTo.Gui.Controls
{
    public class FilterGraph : UserControl
    {
        #region class FilterData

        /// <summary>
        /// Holds one curve's dB values, one per plotted column, plus the state of its marker: its
        /// position, whether vertical drags are pinned to 0 dB, and whether a right-drag may change
        /// Q starting from RefQ.
        /// </summary>
        private class FilterData
        {
            private double[] _points;
            private bool _bypassed;
            private float _markerX;
            private float _markerY;
            private bool _yDragForceToZero;
            private bool _canDragQ;
            private RectangleF _markerBounds;
            private double _refQ;

            /// <summary>
            /// Allocates p values, all 0 dB, so a filter that has not been updated yet adds nothing
            /// to the summed curve.
            /// </summary>
            public FilterData(int p)
            {
                _points = new double[p];
                for (int i = 0; i < p; i++)
                {
                    _points[i] = 0.0;
                }

                _markerBounds = new RectangleF();

                Clear();
            }

            public void Clear()
            {
                for (int i = 0; i < _points.Length; i++)
                {
                    _points[i] = 0.0;
                }
            }

            /// <summary>
            /// Replaces the array with a new zeroed one of length p, so the old curve is lost and
            /// the filter stays flat until UpdateGraph recomputes it.
            /// </summary>
            public void SetPointCount(int p)
            {
                _points = new double[p];
            }

            public double[] Points { get { return _points; } }
            public bool Bypassed { get { return _bypassed; } set { _bypassed = value; } }
            public float MarkerX { get { return _markerX; } set { _markerX = value; } }

            public float MarkerY { get { return _markerY; } set { _markerY = value; } }

            public bool YDragForceToZero
            {
                get { return _yDragForceToZero; }
                set { _yDragForceToZero = value; }
            }

            public bool CanDragQ
            {
                get { return _canDragQ; }
                set { _canDragQ = value; }
            }

            public double RefQ
            {
                get { return _refQ; }
                set { _refQ = value; }
            }

            public RectangleF MarkerBounds { get { return _markerBounds; } }
        };
        #endregion class FilterData

        public delegate void FilterGraphFreqGainChangedHandler(int filterIndex, double freq, double gain);
        /// <summary>
        /// Raised on each mouse move of a left-drag: filterIndex indexes _filterList, freq is a
        /// column frequency in Hz (or 20 or 20000 when outside the plot), and gain is in dB within
        /// ±15.
        /// </summary>
        public event FilterGraphFreqGainChangedHandler FrequencyOrGainChanged;

        public delegate void FilterGraphQFChangedHandler(int filterIndex, double q);
        /// <summary>
        /// Raised on right-drag moves; q is the filter's RefQ multiplied or divided once by
        /// QFACTOR_MULTIPLIER.
        /// </summary>
        public event FilterGraphQFChangedHandler QFChanged;

        // The graph is 487 pixels wide
        // Frequency Scale in Hz : [20	30	50	100	200	300	500	1000	3000	5000	10000	20000]
        private int START_X_PIXEL = 48;
        private int END_X_PIXEL = 487;     //  plotting 440 points
        private int NUM_POINTS = 440;
        private float X_LOG_DECADE = 146.3f; 	// = 440/(log(20000)-log(20))
        private float Y_MID_PIXEL = 120;	// = 0 dB
        private float Y_15DB_PIXELS = 76;	// y pixels per 15 dB 
        private double Y_PIXEL_INC = 5.066666666666666; // = Y_15DB_PIXELS / 15;
        private float TOP_Y_PIXEL = 30;
        private float BOTTOM_Y_PIXEL = 211;
        /// <summary>
        /// Measured in pixels of the background image at its native size; OnSizeChanged multiplies
        /// these by _scaleX or _scaleY into the non-const fields above, which are the ones actually
        /// used for drawing and hit-testing.
        /// </summary>
        private const int _START_X_PIXEL = 48;
        private const int _END_X_PIXEL = 487;     //  plotting 440 points
        private const int _NUM_POINTS = 440;
        private const float _X_LOG_DECADE = 146.3f; 	// = 440/(log(20000)-log(20))
        private const float _Y_MID_PIXEL = 120;	// = 0 dB
        private const float _Y_15DB_PIXELS = 76;	// y pixels per 15 dB 
        private const double _Y_PIXEL_INC = 5.066666666666666; // = Y_15DB_PIXELS / 15;
        private const float _TOP_Y_PIXEL = 30;
        private const float _BOTTOM_Y_PIXEL = 211;
        /// <summary>
        /// Alpha of the response pen, out of 255.
        /// </summary>
        private const byte GRAPH_TRANSPARENCY = 210;
        /// <summary>
        /// Upper clamp for FilterCount; it matches the ten default marker bitmaps, which are
        /// indexed by filter index.
        /// </summary>
        private const int MAX_FILTERS = 10;
        /// <summary>
        /// A right-drag step multiplies or divides RefQ by this; RefQ only changes when UpdateGraph
        /// runs again, so repeated steps keep moving only if the caller pushes the new Q back.
        /// </summary>
        private const double QFACTOR_MULTIPLIER = 1.06;
        private float _scaleX = 1.0f;
        private float _scaleY = 1.0f;
        /// <summary>
        /// Null until FilterCount is first set; the UpdateGraph overloads and mouse handlers do
        /// nothing while it is null.
        /// </summary>
        private List<FilterData> _filterList;
        /// <summary>
        /// Reuses FilterData only for its Points array, which holds the sum of every filter's dB
        /// values per column; OnSizeChanged recreates it.
        /// </summary>
        private FilterData _summedResponse;
        private int _filterCount;
        /// <summary>
        /// Frequency in Hz for each plotted column; column i is drawn at START_X_PIXEL + i.
        /// </summary>
        private List<double> _xPoints;
        private bool _drawMarkers;
        /// <summary>
        /// Half sizes are subtracted so that a marker's bitmap is centred on its column and dB
        /// point.
        /// </summary>
        private float _halfMarkerWidth;
        private float _halfMarkerHeight;
        private float _fullMarkerWidth;
        private float _fullMarkerHeight;
        private List<Bitmap> _markerBitmaps;
        /// <summary>
        /// A permutation of filter indices; the last entry is drawn on top and is hit-tested first.
        /// </summary>
        private List<int> _markerDrawOrder;
        /// <summary>
        /// Index of the filter being dragged, or -1 when no drag is in progress.
        /// </summary>
        private int _mouseDragging;
        private bool _mouseDraggingRightClick;
        /// <summary>
        /// Mouse X at the last right-drag step; only the direction of movement relative to it
        /// matters.
        /// </summary>
        private int _mdrPix;
        private bool _drawDimmed;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first because it sets the background image that
        /// ClientSize is read from. OnSizeChanged(null) then builds the column tables and
        /// _summedResponse without calling the base handler or invalidating. Hit-testing uses the
        /// first marker's size for every marker.
        /// </summary>
        public FilterGraph()
        {
            InitializeComponent();
            ClientSize = this.BackgroundImage.Size;

            DoubleBuffered = true;
            _drawDimmed = false;
            OnSizeChanged(null);  // Called here to scale the graph at design time.
            _fullMarkerWidth = Properties.Resources.ImgSq1.Width;
            _fullMarkerHeight = Properties.Resources.ImgSq1.Height;
            _halfMarkerWidth = _fullMarkerWidth / 2.0f;
            _halfMarkerHeight = _fullMarkerHeight / 2.0f;
            _markerBitmaps = new List<Bitmap>();
            _markerBitmaps.Add(Properties.Resources.ImgSq1);
            _markerBitmaps.Add(Properties.Resources.ImgSq2);
            _markerBitmaps.Add(Properties.Resources.ImgSq3);
            _markerBitmaps.Add(Properties.Resources.ImgSq4);
            _markerBitmaps.Add(Properties.Resources.ImgSq5);
            _markerBitmaps.Add(Properties.Resources.ImgSq6);
            _markerBitmaps.Add(Properties.Resources.ImgSq7);
            _markerBitmaps.Add(Properties.Resources.ImgSq8);
            _markerBitmaps.Add(Properties.Resources.ImgSq9);
            _markerBitmaps.Add(Properties.Resources.ImgSqA);
            _mouseDragging = -1;
            MouseDown += OnGraphMouseDown;
            MouseMove += OnGraphMouseMove;
            MouseUp += OnGraphMouseUp;
        }


        /// <summary>
        /// A null e marks the call from the constructor. Example: a control twice the image width
        /// gives _scaleX = 2, START_X_PIXEL = 96, NUM_POINTS = 880 and X_LOG_DECADE = 292.6, so the
        /// same frequency range spreads across twice as many columns.
        /// </summary>
        protected override void OnSizeChanged (EventArgs e)
        {
            if (e != null)
                base.OnSizeChanged(e);

            // scale the graph according to the current width
            _scaleX = (float) this.Width / (float) Properties.Resources.EqBkgd.Width;
            _scaleY = (float) this.Height / (float) Properties.Resources.EqBkgd.Height;

            // calculate scaling adjustments
            START_X_PIXEL = (int) Math.Round(_START_X_PIXEL * _scaleX);
            END_X_PIXEL = (int) Math.Round(_END_X_PIXEL * _scaleX);
            NUM_POINTS = (int) Math.Round(_NUM_POINTS * _scaleX);
            X_LOG_DECADE = (float) (_X_LOG_DECADE * _scaleX);
            Y_MID_PIXEL = (float) (_Y_MID_PIXEL * _scaleY);
            Y_15DB_PIXELS = (float) (_Y_15DB_PIXELS * _scaleY);
            Y_PIXEL_INC = (double) (_Y_PIXEL_INC * _scaleY);
            TOP_Y_PIXEL = (float) (_TOP_Y_PIXEL * _scaleY);
            BOTTOM_Y_PIXEL = (float) (_BOTTOM_Y_PIXEL * _scaleY);

            // After this every curve array is resized and zeroed, so the graph shows flat lines
            // until each filter is updated again.
            CreateXPoints();
            // remove old arrays and recreate them with new scale
            _summedResponse = new FilterData(NUM_POINTS);
            if (_filterList != null)
            {
                for (int i = 0; i < _filterList.Count; i++)
                {
                    _filterList[i].SetPointCount(NUM_POINTS);
                }
            }
            if (e != null) Invalidate();


        }



        /// <summary>
        /// Maps column i to 20 * 10^(i / X_LOG_DECADE) Hz. Unscaled, column 146 gives 10^0.998 * 20
        /// ≈ 199 Hz, and column 439 gives about 20 kHz.
        /// </summary>
        private void CreateXPoints()
        {
            _xPoints = new List<double>();
            // create points to match new scale
            for (int i = 0; i < NUM_POINTS; ++i)
            {
                double x = (double)i / (double)X_LOG_DECADE;


                _xPoints.Add(Math.Pow(10, x) * 20);
            }
        }

        /// <summary>
        /// Repaints only when the value actually changes.
        /// </summary>
        public bool DrawMarkers
        {
            get { return _drawMarkers; }
            set
            {
                if (value != _drawMarkers)
                {
                    _drawMarkers = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Dimmed mode draws the curve in a darker green; repaints only on change.
        /// </summary>
        public bool DrawDimmed
        {
            get { return _drawDimmed; }
            set
            {
                if (_drawDimmed != value)
                {
                    _drawDimmed = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Clamps to 1..MAX_FILTERS and rebuilds every filter as flat, resetting the draw order to
        /// 0..n-1. The early return compares the unclamped value. Marker bitmaps already swapped
        /// for letters by the crossover overloads stay swapped.
        /// </summary>
        public int FilterCount
        {
            get { return _filterCount; }
            set
            {
                if (value == _filterCount)
                    return;

                if (value < 1)
                {
                    _filterCount = 1;
                }
                else if (value > MAX_FILTERS)
                {
                    _filterCount = MAX_FILTERS;
                }
                else
                {
                    _filterCount = value;
                }

                if (_filterList == null)
                {
                    _filterList = new List<FilterData>();
                    _markerDrawOrder = new List<int>();
                }
                else
                {
                    _filterList.Clear();
                    _markerDrawOrder.Clear();
                }

                for (int i = 0; i < _filterCount; i++)
                {
                    _filterList.Add(new FilterData(NUM_POINTS));
                    _markerDrawOrder.Add(i);
                }

                // Relies on OnSizeChanged having already created _summedResponse, which the
                // constructor ensures.
                _summedResponse.Clear();
                Invalidate();
            }
        }

        /// <summary>
        /// Returns silently when FilterCount was never set or filterIndex is out of range, because
        /// both cases throw inside the try. A copy of the filter is built with its frequency
        /// snapped to a column, so the curve and the marker line up with the plotted columns.
        /// </summary>
        public void UpdateGraph(PresetObjDspFilter filter, int filterIndex)
        {
            FilterData fd;

            try
            {
                fd = _filterList[filterIndex];
            }
            catch
            {
                return;
            }
            PresetObjDspFilter f = new PresetObjDspFilter();
            int xIndex;

            f.Frequency = FindClosestXPoint(filter.Frequency, out xIndex);
            f.Gain = filter.Gain;
            f.FilterType = filter.FilterType;
            f.QFactor = filter.QFactor;
            f.Bypass = filter.Bypass;
            // Coefficients are computed at the system sample rate and then evaluated at every
            // column frequency into fd.Points as dB values.
            BiquadCoeffs bq = SecondOrderFilterTool.Compute(f, AudioSysConstants.SystemSampleRate, true);

            SecondOrderFilterTool.FilterMagResp(_xPoints.ToArray(), fd.Points, bq, AudioSysConstants.SystemSampleRate, true);
            fd.Bypassed = f.Bypass;
            double yVal;

            // Only gain-bearing types (bell and shelves) place the marker at their gain and allow
            // vertical drags. All other types sit on the 0 dB line, and a left-drag reports a gain
            // of 0.
            switch (f.FilterType)
            {
                case PresetObjDspFilter.GeneralFilterType.Bell:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow2:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:
                    yVal = f.Gain;
                    fd.YDragForceToZero = false;
                    break;
                default:
                    yVal = 0.0;
                    fd.YDragForceToZero = true;
                    break;
            }

            // Only Bell, Notch and AllPass2 accept a right-drag Q change, which is scaled from the
            // Q captured here.
            switch (f.FilterType)
            {
                case PresetObjDspFilter.GeneralFilterType.Bell:
                case PresetObjDspFilter.GeneralFilterType.Notch:
                case PresetObjDspFilter.GeneralFilterType.AllPass2:
                    fd.CanDragQ = true;
                    fd.RefQ = f.QFactor;
                    break;
                default:
                    fd.CanDragQ = false;
                    break;
            }

            // Example, unscaled: column 146 puts the marker's centre at x = 194, and a gain of 6
            // dB puts it at y = 120 - 0.4 * 76 = 89.6.
            fd.MarkerX = (float)xIndex + START_X_PIXEL - _halfMarkerWidth;
            fd.MarkerY = (float)(Y_MID_PIXEL - (yVal / 15.0) * Y_15DB_PIXELS) - _halfMarkerHeight;
            // Moves the updated filter's marker to the top of the draw order so that it is drawn
            // over the others and grabbed first.
            UpdateMarkerDrawOrder(filterIndex, false);
            SumAllFilters();
            Invalidate();
        }

        /// <summary>
        /// Same flow as the EQ overload, using CrossoverTool, which returns several biquad stages.
        /// With useLettersForMarker the slot's bitmap is replaced for good by a letter image chosen
        /// by pass type.
        /// </summary>
        public void UpdateGraph(PresetObjDspCrossover filter, int filterIndex, bool useLettersForMarker)
        {
            FilterData fd;

            try
            {
                fd = _filterList[filterIndex];
            }
            catch
            {
                return;
            }
            PresetObjDspCrossover f = new PresetObjDspCrossover();
            int xIndex;

            f.Frequency = FindClosestXPoint(filter.Frequency, out xIndex);
            f.CrossoverPassType = filter.CrossoverPassType;
            f.CrossoverType = filter.CrossoverType;
            f.Bypass = filter.Bypass;

            if (useLettersForMarker)
            {
                if (filter.CrossoverPassType == PresetObjDspCrossover.CrossoverFilterPassType.HighPass)
                {
                    _markerBitmaps[filterIndex] = Properties.Resources.ImgSqH;
                }
                else
                {
                    _markerBitmaps[filterIndex] = Properties.Resources.ImgSqL;
                }
            }

            BiquadCoeffs[] bq = CrossoverTool.Compute(f, AudioSysConstants.SystemSampleRate, true);

            CrossoverTool.FilterMagResp(_xPoints.ToArray(), fd.Points, bq, AudioSysConstants.SystemSampleRate, true);
            fd.Bypassed = f.Bypass;

            double yVal;

            // Every crossover type ends up with yVal = 0, so crossover markers always sit on the 0
            // dB line.
            switch (filter.CrossoverType)
            {
                case PresetObjDspCrossover.CrossoverFilterType.Bessel3:
                case PresetObjDspCrossover.CrossoverFilterType.LinkwitzRiley4:
                case PresetObjDspCrossover.CrossoverFilterType.Butterworth2:
                case PresetObjDspCrossover.CrossoverFilterType.Butterworth4:
                case PresetObjDspCrossover.CrossoverFilterType.LinkwitzRiley2:
                    yVal = 0.0;
                    break;
                default:
                    yVal = 0.0;
                    break;
            }
            // Crossover markers can only be dragged horizontally (the reported gain is forced to
            // 0) and never change Q.
            fd.YDragForceToZero = true;
            fd.CanDragQ = false;
            fd.MarkerX = xIndex + START_X_PIXEL - _halfMarkerWidth;
            fd.MarkerY = (float)(Y_MID_PIXEL - (yVal / 15.0) * Y_15DB_PIXELS) - _halfMarkerHeight;
            UpdateMarkerDrawOrder(filterIndex, false);
            SumAllFilters();
            Invalidate();
        }

        /// <summary>
        /// Identical to the crossover overload but uses the advanced crossover types and
        /// CrossoverTool.AdvCompute.
        /// </summary>
        public void UpdateGraph(PresetObjDspAdvCrossover filter, int filterIndex, bool useLettersForMarker)
        {
            FilterData fd;

            try
            {
                fd = _filterList[filterIndex];
            }
            catch
            {
                return;
            }
            PresetObjDspAdvCrossover f = new PresetObjDspAdvCrossover();
            int xIndex;

            f.Frequency = FindClosestXPoint(filter.Frequency, out xIndex);
            f.AdvCrossoverPassType = filter.AdvCrossoverPassType;
            f.AdvCrossoverType = filter.AdvCrossoverType;
            f.Bypass = filter.Bypass;

            if (useLettersForMarker)
            {
                if (filter.AdvCrossoverPassType == PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass)
                {
                    _markerBitmaps[filterIndex] = Properties.Resources.ImgSqH;
                }
                else
                {
                    _markerBitmaps[filterIndex] = Properties.Resources.ImgSqL;
                }
            }

            BiquadCoeffs[] bq = CrossoverTool.AdvCompute(f, AudioSysConstants.SystemSampleRate, true);

            CrossoverTool.FilterMagResp(_xPoints.ToArray(), fd.Points, bq, AudioSysConstants.SystemSampleRate, true);
            fd.Bypassed = f.Bypass;

            double yVal;

            switch (filter.AdvCrossoverType)
            {
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel4:
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley8:
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4:
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth8:
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley4:
                    yVal = 0.0;
                    break;
                default:
                    yVal = 0.0;
                    break;
            }

            fd.YDragForceToZero = true;
            fd.CanDragQ = false;
            fd.MarkerX = xIndex + START_X_PIXEL - _halfMarkerWidth;
            fd.MarkerY = (float)(Y_MID_PIXEL - (yVal / 15.0) * Y_15DB_PIXELS) - _halfMarkerHeight;
            UpdateMarkerDrawOrder(filterIndex, false);
            SumAllFilters();
            Invalidate();
        }

        /// <summary>
        /// Returns the column frequency at or below freq, not the nearest one, and its index
        /// through xIndex. Values below the first column map to column 0, and values at or above
        /// the last column map to the last column. Example, unscaled: 150 Hz falls between column
        /// 128 (≈149.9 Hz) and column 129 (≈152.3 Hz), so it returns column 128 and ≈149.9.
        /// </summary>
        private double FindClosestXPoint(double freq, out int xIndex)
        {
            for (int i = 0; i < _xPoints.Count; i++)
            {
                if (i == 0)
                {
                    if (freq < _xPoints[i])
                    {
                        xIndex = i;
                        return _xPoints[i];
                    }
                }
                else
                {
                    if (freq >= _xPoints[i - 1] && freq < _xPoints[i])
                    {
                        xIndex = i - 1;
                        return _xPoints[i - 1];
                    }
                }
            }
            xIndex = _xPoints.Count - 1;
            return _xPoints[_xPoints.Count - 1];
        }

        /// <summary>
        /// Adding dB values per column gives the response of the filters in cascade. Every filter
        /// array must have NUM_POINTS entries, which OnSizeChanged and FilterCount ensure.
        /// </summary>
        private void SumAllFilters()
        {
            _summedResponse.Clear();  // reset

            for (int i = 0; i < _filterCount; i++)
            {
                for (int j = 0; j < NUM_POINTS; j++)
                {
                    _summedResponse.Points[j] += _filterList[i].Points[j];
                }
            }
        }

        /// <summary>
        /// Draws one vertical line per column, from the 0 dB line to the summed value. Values
        /// within ±0.1 dB are drawn as 0.1, which leaves a tick of about half a pixel so flat
        /// stretches still show. Unscaled, the clamps limit the curve to roughly +17.8 dB (top) and
        /// -18 dB (bottom).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            if (_summedResponse == null)
            {
                return;
            }

            Pen newPen;
            if (_drawDimmed)
            {
                newPen = new Pen(Color.FromArgb(GRAPH_TRANSPARENCY, 0x20, 0x60, 0x20), 1.0f);
            }
            else
            {
                newPen = new Pen(Color.FromArgb(GRAPH_TRANSPARENCY, 0x00, 0xFF, 0x00), 1.0f);
            }

            for (int i = 0; i < _summedResponse.Points.Length; i++)
            {
                double val = _summedResponse.Points[i];
                if ((val >= -.1) && (val <= .1))
                {
                    val = 0.1;
                }
                float yPixelVal = (float)Y_MID_PIXEL - (float)(Y_PIXEL_INC * val);
                if (yPixelVal > BOTTOM_Y_PIXEL)
                {
                    yPixelVal = BOTTOM_Y_PIXEL;
                }
                else if (yPixelVal < TOP_Y_PIXEL)
                {
                    yPixelVal = TOP_Y_PIXEL;
                }

                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawLine(newPen, START_X_PIXEL + i, Y_MID_PIXEL, START_X_PIXEL + i, yPixelVal);
            }

            if (_drawMarkers)
            {
                // Markers are painted after the curve so they sit above it.
                DoMarkerPaint(g);
            }
            newPen.Dispose();
        }

        /// <summary>
        /// Bypassed filters get no marker. Drawing follows _markerDrawOrder, so later entries cover
        /// earlier ones, and positions are truncated to whole pixels.
        /// </summary>
        private void DoMarkerPaint(Graphics g)
        {
            if (_filterList == null)
            {
                return;
            }

            for (int z = 0; z < _markerDrawOrder.Count; ++z)
            {
                int i = _markerDrawOrder[z];
                if (!_filterList[i].Bypassed)
                {
                    g.DrawImage(_markerBitmaps[i], (int)_filterList[i].MarkerX, (int)_filterList[i].MarkerY);
                }
            }
        }

        /// <summary>
        /// Moves refreshIndex to the end of the draw order; for example [0,1,2] with refreshIndex 0
        /// becomes [1,2,0]. An index not found among the first _filterCount entries leaves the
        /// order unchanged.
        /// </summary>
        public void UpdateMarkerDrawOrder(int refreshIndex, bool forceInvalidate)
        {
            int orderIndex = -1;

            for (int i = 0; i < _filterCount; i++)
            {
                if (_markerDrawOrder[i] == refreshIndex)
                {
                    orderIndex = i;
                    break;
                }
            }

            if (orderIndex == -1)
            {
                return;
            }

            _markerDrawOrder.RemoveAt(orderIndex);
            _markerDrawOrder.Add(refreshIndex);

            if (forceInvalidate)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Walks the draw order from the top so the visible marker under the cursor wins, skipping
        /// bypassed markers. A left button starts a frequency/gain drag. A right button starts a Q
        /// drag only on Q-capable filters and records the starting X. Any other click keeps
        /// searching the markers underneath.
        /// </summary>
        private void OnGraphMouseDown(object sender, MouseEventArgs e)
        {
            if (_filterList == null)
            {
                return;
            }

            for (int z = _markerDrawOrder.Count - 1; z >= 0; --z)
            {
                int i = _markerDrawOrder[z];
                if (_filterList[i].Bypassed)
                    continue;

                RectangleF markerRect = new RectangleF(_filterList[i].MarkerX, _filterList[i].MarkerY, _fullMarkerWidth, _fullMarkerHeight);

                if (markerRect.Contains(e.X, e.Y))
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        _mouseDraggingRightClick = false;
                        _mouseDragging = i;
                        return;
                    }
                    else if (e.Button == MouseButtons.Right && _filterList[i].CanDragQ)
                    {
                        _mouseDraggingRightClick = true;
                        _mouseDragging = i;
                        _mdrPix = e.X;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing until a drag has started and a handler is attached. The control never moves
        /// markers itself; it only reports new values.
        /// </summary>
        private void OnGraphMouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseDragging == -1)
            {
                return;
            }

            if (_mouseDraggingRightClick)
            {
                if (QFChanged == null)
                {
                    return;
                }

                // Only the direction of movement counts, not the distance. With RefQ 2.0, each
                // rightward event reports 2.12 and each leftward one about 1.887.
                if (e.X > _mdrPix)
                {
                    double tq = QFACTOR_MULTIPLIER * _filterList[_mouseDragging].RefQ;
                    _mdrPix = e.X;
                    QFChanged(_mouseDragging, tq);
                }
                else if (e.X < _mdrPix)
                {
                    double tq = (1 / QFACTOR_MULTIPLIER) * _filterList[_mouseDragging].RefQ;
                    _mdrPix = e.X;
                    QFChanged(_mouseDragging, tq);
                }
            }
            else
            {
                if (FrequencyOrGainChanged == null)
                {
                    return;
                }

                double freq;
                double gain;

                // The column under the cursor gives the frequency. Left of the plot reports 20 Hz,
                // and beyond the last column reports 20000 Hz.
                int xPointIndex = e.X - START_X_PIXEL;

                if (xPointIndex < 0)
                {
                    freq = 20;
                }
                else if (xPointIndex > _xPoints.Count - 1)
                {
                    freq = 20000;
                }
                else
                {
                    freq = _xPoints[xPointIndex];
                }

                if (_filterList[_mouseDragging].YDragForceToZero)
                {
                    gain = 0.0;
                }
                else
                {
                    // Pixel offset from the 0 dB line, made positive upward, clamped to
                    // ±Y_15DB_PIXELS and mapped to ±15 dB. Unscaled, e.Y = 82 gives diff = 38 and
                    // a gain of 7.5 dB.
                    double diff = (double)e.Y - Y_MID_PIXEL;
                    diff = -diff;	// Reverse //
                    if (diff > Y_15DB_PIXELS)
                    {
                        diff = Y_15DB_PIXELS;
                    }
                    else if (diff < -Y_15DB_PIXELS)
                    {
                        diff = -Y_15DB_PIXELS;
                    }
                    gain = (diff / Y_15DB_PIXELS * 15);	// gain has max 15dB maping//
                }

                FrequencyOrGainChanged(_mouseDragging, freq, gain);
            }
        }

        /// <summary>
        /// Releasing any mouse button ends either kind of drag.
        /// </summary>
        private void OnGraphMouseUp(object sender, MouseEventArgs e)
        {
            if (_mouseDragging >= 0)
            {
                _mouseDragging = -1;
                _mouseDraggingRightClick = false;
            }
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The background image is stretched to the control's size, which is why OnSizeChanged
        /// scales every coordinate by the ratio of control size to image size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Properties.Resources.EqBkgd;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "FilterGraph";
            this.Size = new Size(535, 243);
            this.ResumeLayout(false);
        }
    
    }
}
