/*
 * Draws a compressor transfer curve over a stretched background image and lets the user reshape it
 * with the mouse. Both axes run from -60 at the left or bottom to 0 at the right or top. The curve
 * has slope 1 up to a knee at the threshold, shifted by the post-gain, and slope 1/ratio above it.
 * UpdateGraph loads values from a preset. Dragging the knee handle or the top handle changes the
 * fields, repaints, and raises GraphModified, and the host then reads GraphThreshold, GraphRatio
 * and GraphPostGain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Device.PresetObj;

namespace SolteTo.Gui.Controls
{
    public partial class CompressorGraph : UserControl
    {
        #region Delegates

        /// <summary>
        /// The argument is true when only the ratio changed and false when a left-drag of the knee
        /// changed the threshold and the post-gain.
        /// </summary>
        public delegate void CompressorGraphChangedHandler(bool ratioChangeOnly);

        #endregion

        #region Events

        public event CompressorGraphChangedHandler GraphModified;

        #endregion

        #region Fields (part 1)

        /// <summary>
        /// Pixel geometry of the plot area, in the background image's own coordinates, which
        /// OnSizeChanged rescales. Each end equals origin plus size minus 1, for example 33 + 199 -
        /// 1 = 231.
        /// </summary>
        private int _graphOriginX = 33;
        private int _graphOriginY = 22;
        private int _graphWidth = 199;
        private int _graphHeight = 199;
        private int _graphEndX = 231;
        private int _graphEndY = 220;

        private double _graphRatio;
        private double _graphThreshold;
        private double _graphPostGain;
        private bool _dynamicsBypassed;

        /// <summary>
        /// These limits clamp values only during mouse drags. UpdateGraph stores values unclamped.
        /// _threshMax starts at 0.
        /// </summary>
        private double _threshMin = -48;
        private double _threshMax;
        private double _ratioMin = 1;
        private double _ratioMax = 100;
        private double _postGainMin = -18;
        private double _postGainMax = 18;

        /// <summary>
        /// Set in OnMouseDown and cleared in OnMouseUp. _thresholdDragInitiated tells whether the
        /// knee handle or the top handle is being dragged.
        /// </summary>
        private bool _dragInProgress;
        private MouseButtons _currentDragButton;
        private bool _thresholdDragInitiated;

        #endregion

        #region Properties (part 1)

        /// <summary>
        /// Each limit setter repaints, although the drawing itself does not use the limits.
        /// </summary>
        public double ThresholdMin
        {
            get { return _threshMin; }
            set
            {
                _threshMin = value;
                Invalidate();
            }
        }

        public double ThresholdMax
        {
            get { return _threshMax; }
            set
            {
                _threshMax = value;
                Invalidate();
            }
        }

        public double RatioMin
        {
            get { return _ratioMin; }
            set
            {
                _ratioMin = value;
                Invalidate();
            }
        }

        public double RatioMax
        {
            get { return _ratioMax; }
            set
            {
                _ratioMax = value;
                Invalidate();
            }
        }

        public double PostGainMin
        {
            get { return _postGainMin; }
            set
            {
                _postGainMin = value;
                Invalidate();
            }
        }

        public double PostGainMax
        {
            get { return _postGainMax; }
            set
            {
                _postGainMax = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Read-only. Callers read these after GraphModified to pick up values changed by dragging.
        /// </summary>
        public double GraphThreshold
        {
            get { return _graphThreshold; }
        }

        public double GraphRatio
        {
            get { return _graphRatio; }
        }

        public double GraphPostGain
        {
            get { return _graphPostGain; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// ClientSize is taken from the background image set by InitializeComponent, which replaces
        /// the designer size. Double buffering keeps the frequent repaints during drags from
        /// flickering.
        /// </summary>
        public CompressorGraph()
        {
            InitializeComponent();

            ClientSize = BackgroundImage.Size;
            DoubleBuffered = true;

            _graphRatio = 16;
            _graphThreshold = -24;
            _graphPostGain = -6;
            _dynamicsBypassed = false;
            _dragInProgress = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The scale factors map the image-space constants onto the current size. For example, at
        /// twice the image width the origin becomes 66, the end 462 and the width 398.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            float hScale = (float) Width/(float) Properties.Resources.DynBkgd.Width;
            float vScale = (float) Height/(float) Properties.Resources.DynBkgd.Height;

            _graphOriginX = (int) (33*hScale);
            _graphEndX = (int) (231*hScale);
            _graphOriginY = (int) (22*vScale);
            _graphEndY = (int) (220*vScale);

            _graphWidth = (int) (199*hScale);
            _graphHeight = (int) (199*vScale);
            Invalidate();
        }

        #region Dynamics details

        public void UpdateGraph(PresetObjDspDynamics comp)
        {
            _graphRatio = comp.Ratio;
            _graphThreshold = comp.Threshold;
            _graphPostGain = comp.PostGain;
            _dynamicsBypassed = !comp.DynamicsEnabled;
            Invalidate();
        }

        #region Overriden Control Event Handlers

        /// <summary>
        /// The knee handle is tested first, so it wins where the two handles overlap. Only the left
        /// or right button starts a drag, and a press outside both handles starts nothing.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            RectangleF thresholdHandle = GetThresholdHandleRectangle();
            PointF mouseLocation = new PointF(e.X, e.Y);
            if (thresholdHandle.Contains(mouseLocation))
            {
                if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                    return;
                _dragInProgress = true;
                _currentDragButton = e.Button;
                _thresholdDragInitiated = true;
            }
            else
            {
                RectangleF topHandle = GetTopHandleRectangle();
                if (topHandle.Contains(mouseLocation))
                {
                    if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                        return;
                    _dragInProgress = true;
                    _currentDragButton = e.Button;
                    _thresholdDragInitiated = false;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!_dragInProgress)
                return;
            // A left-drag of the knee moves it freely. X gives the threshold, clamped to its
            // limits. Y gives the knee's output level, and the post-gain is that level minus the
            // threshold. For example, a pointer at (-30, -36) gives threshold -30 and post-gain
            // -6.
            if (_thresholdDragInitiated)
            {
                if (_currentDragButton == MouseButtons.Left)
                {
                    double threshold = GetThresholdFromX(e.X);
                    double postGain = GetPostGainFromY(e.Y);

                    if (threshold < _threshMin)
                        _graphThreshold = _threshMin;
                    else if (threshold > _threshMax)
                        _graphThreshold = _threshMax;
                    else
                        _graphThreshold = threshold;

                    double listPostGain = postGain - _graphThreshold;

                    if (listPostGain < _postGainMin)
                        _graphPostGain = _postGainMin;
                    else if (listPostGain > _postGainMax)
                        _graphPostGain = _postGainMax;
                    else
                        _graphPostGain = listPostGain;

                    Invalidate();
                    if (GraphModified != null)
                        GraphModified(false);
                }
                // A right-drag of the knee sets the ratio from the pointer's position relative to
                // the knee. At or below the knee (larger screen Y), the ratio jumps to its
                // maximum. Above the knee and to its right, the ratio is input change divided by
                // output change, so knee (-24, -30) and pointer (-12, -27) give 12 / 3 = 4. Above
                // the knee and to its left, nothing changes.
                if (_currentDragButton == MouseButtons.Right)
                {
                    float thresholdY = GetYfromPostGain(_graphThreshold + _graphPostGain);
                    float thresholdX = GetXFromThreshold(_graphThreshold);

                    if (e.Y >= (int) thresholdY)
                    {
                        if (_graphRatio != _ratioMax)
                        {
                            _graphRatio = _ratioMax;
                            Invalidate();
                            if (GraphModified != null)
                                GraphModified(true);
                        }

                        return;
                    }
                    if (e.X >= (int) thresholdX)
                    {
                        double postGain = GetPostGainFromY(e.Y);
                        double threshold = GetThresholdFromX(e.X);
                        double ratio = (threshold - _graphThreshold)/(postGain - (_graphThreshold + _graphPostGain));

                        if (ratio > _ratioMax)
                            _graphRatio = _ratioMax;
                        else if (ratio < _ratioMin)
                            _graphRatio = _ratioMin;
                        else
                            _graphRatio = ratio;
                        Invalidate();
                        if (GraphModified != null)
                            GraphModified(true);
                    }
                }
            }
            else
            {
                // Only calibrate ratio if mouse is between the thresh handle and the top handle
                float thresholdY = GetYfromPostGain(_graphThreshold + _graphPostGain);
                // Top-handle drag: at or below the knee, the ratio is set to its maximum, as in
                // the right-drag case.
                if (e.Y >= (int) thresholdY)
                {
                    if (_graphRatio != _ratioMax)
                    {
                        _graphRatio = _ratioMax;
                        Invalidate();
                        if (GraphModified != null)
                            GraphModified(true);
                    }
                    return;
                }
                // Math.Abs also lets a pointer left of the knee set the ratio. For example, knee
                // (-24, -30) and pointer (-6, -27) give |18 / 3| = 6.
                double thresh = _graphThreshold;
                double postGain = _graphThreshold + _graphPostGain;
                double xThreshold = GetThresholdFromX(e.X);
                double yPostGain = GetPostGainFromY(e.Y);
                double ratio = Math.Abs((xThreshold - thresh)/(yPostGain - postGain));
                // The floor of 1 comes before the min/max clamp, so this branch never produces a
                // ratio below 1, even if RatioMin is lower.
                if (ratio < 1)
                    ratio = 1;
                if (ratio > _ratioMax)
                    ratio = _ratioMax;
                else if (ratio < _ratioMin)
                    ratio = _ratioMin;
                _graphRatio = ratio;
                Invalidate();

                if (GraphModified != null)
                    GraphModified(true);
            }
        }

        /// <summary>
        /// Any button release ends the drag. _currentDragButton keeps its last value, but it is
        /// read only while a drag is active.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragInProgress = false;
        }

        /// <summary>
        /// The clip region keeps the curve and handles inside the plot area, so handles at the
        /// edges are drawn only in part.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Region r = new Region(new RectangleF(_graphOriginX,
                _graphOriginY, _graphWidth, _graphHeight));
            g.Clip = r;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            DrawDiagonal(g);
            DrawRatio(g);
        }

        #region Drawing Methods

        /// <summary>
        /// Draws the unity line from (-60, -60) to (0, 0). When bypassed it uses the solid green
        /// pen as the active path; otherwise it is a faint dashed reference. DrawRatio uses the
        /// opposite styles.
        /// </summary>
        private void DrawDiagonal(Graphics g)
        {
            Pen p;
            if (_dynamicsBypassed)
                p = new Pen(Color.FromArgb(210, 0, 255, 0), 2);
            else
            {
                p = new Pen(Color.FromArgb(32, 255, 255, 255));
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }

            float x1 = GetXFromThreshold(-60);
            float x2 = GetXFromThreshold(0);
            float y1 = GetYfromPostGain(-60);
            float y2 = GetYfromPostGain(0);

            g.DrawLine(p, x1, y1, x2, y2);

            p.Dispose();
        }

        private void DrawRatio(Graphics g)
        {
            double tx = _graphThreshold;
            double ty = _graphThreshold + _graphPostGain;
            // px is the input at which the slope-1 segment meets the -60 floor. With post-gain -6,
            // output -60 is reached at input -54. py falls below -60, and GetYfromPostGain clamps
            // it back to -60.
            double px = -60.0;
            if (_graphPostGain < 0)
                px = px - _graphPostGain;
            double py = -60.0 + _graphPostGain;

            double dx = 0;
            // dy is the output at input 0. For example, threshold -24, post-gain -6 and ratio 4
            // give -30 + 24 / 4 = -24. If that is above 0, the segment instead ends where the
            // output reaches 0. For example, knee (-24, -6) with ratio 2 gives dx = 2 * 6 - 24 =
            // -12.
            double dy = _graphThreshold + _graphPostGain + (0 - _graphThreshold)/_graphRatio;
            if (dy > 0)
            {
                dy = 0;
                dx = _graphRatio*(0 - ty) + _graphThreshold;
            }

            Pen p;

            if (_dynamicsBypassed)
            {
                p = new Pen(Color.FromArgb(32, 255, 255, 255));
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            else p = new Pen(Color.FromArgb(210, 0, 255, 0), 2);

            g.DrawLine(p, GetXFromThreshold(px), GetYfromPostGain(py), GetXFromThreshold(tx), GetYfromPostGain(ty));
            g.DrawLine(p, GetXFromThreshold(tx), GetYfromPostGain(ty), GetXFromThreshold(dx), GetYfromPostGain(dy));

            // The handles are 20-pixel circles drawn with the curve's pen, widened to 2 even when
            // that pen is the dashed one.
            RectangleF threshHandle = GetThresholdHandleRectangle();
            p.Width = 2;
            g.DrawArc(p, threshHandle, 0, 360);

            RectangleF postGainHandle = GetTopHandleRectangle();
            p.Width = 2;
            g.DrawArc(p, postGainHandle, 0, 360);

            p.Dispose();
        }

        /// <summary>
        /// The same rectangle is used for drawing and for hit-testing in OnMouseDown, so the
        /// visible knee handle and its clickable area match.
        /// </summary>
        private RectangleF GetThresholdHandleRectangle()
        {
            RectangleF rect = new RectangleF(GetXFromThreshold(_graphThreshold) - 10,
                GetYfromPostGain(_graphThreshold + _graphPostGain) - 10, 20, 20);
            return rect;
        }

        /// <summary>
        /// Repeats DrawRatio's endpoint calculation, so the top handle sits on the end of the upper
        /// segment. Both calculations must change together.
        /// </summary>
        private RectangleF GetTopHandleRectangle()
        {
            // Need to find the top of the line segment
            double dy = _graphThreshold + _graphPostGain + (0 - _graphThreshold)/_graphRatio;
            double ty = _graphThreshold + _graphPostGain;
            double dx = 0;
            if (dy > 0)
            {
                dy = 0;
                dx = _graphRatio*(0 - ty) + _graphThreshold;
            }

            RectangleF rect = new RectangleF(GetXFromThreshold(dx) - 10,
                GetYfromPostGain(dy) - 10, 20, 20);
            return rect;
        }

        #endregion

        #endregion

        #region Calculations

        /// <summary>
        /// Clamps the value to -60..0 and maps it linearly: -60 goes to the origin and 0 to origin
        /// plus width. For example, -24 gives 0.6 * 199 + 33 = 152.4.
        /// </summary>
        private float GetXFromThreshold(double threshold)
        {
            double t;
            if (threshold < -60)
                t = -60;
            else if (threshold > 0)
                t = 0;
            else t = threshold;

            double percent = t/60;
            double xLoc = (1 - Math.Abs(percent))*(float) _graphWidth;
            xLoc += (float) _graphOriginX;

            return (float) xLoc;
        }

        /// <summary>
        /// Maps an output level to screen Y, with 0 at the top and -60 at origin plus height,
        /// because screen Y grows downward. For example, -30 gives 0.5 * 199 + 22 = 121.5.
        /// </summary>
        private float GetYfromPostGain(double yVal)
        {
            double y;
            if (yVal < -60)
                y = -60;
            else if (yVal > 0)
                y = 0;
            else y = yVal;

            double percent = y/60;
            double yLoc = Math.Abs(percent)*(float) _graphHeight;
            yLoc += _graphOriginY;

            return (float) yLoc;
        }

        /// <summary>
        /// Inverse of GetXFromThreshold, clamped at the plot edges. For example, x = 152 gives 60 *
        /// (119 / 199) - 60 ≈ -24.1.
        /// </summary>
        private double GetThresholdFromX(int xLoc)
        {
            if (xLoc <= _graphOriginX)
                return -60;
            if (xLoc >= _graphEndX)
                return 0;
            double xPercent = (double) (xLoc - _graphOriginX)/(double) _graphWidth;
            double threshold = 60*(xPercent) + -60;
            return threshold;
        }

        /// <summary>
        /// Returns the output level on the Y axis rather than a post-gain; OnMouseMove subtracts
        /// the threshold where a post-gain is needed. For example, y = 121 gives 60 * (1 - 99 /
        /// 199) - 60 ≈ -29.8.
        /// </summary>
        private double GetPostGainFromY(int yLoc)
        {
            if (yLoc <= _graphOriginY)
                return 0;
            if (yLoc >= _graphEndY)
                return -60;
            double yPercent = (double) (yLoc - _graphOriginY)/(double) _graphHeight;
            double postGain = 60*(1.0 - yPercent) + -60;
            return postGain;
        }

        #endregion

        #endregion

        #endregion
    }
}
