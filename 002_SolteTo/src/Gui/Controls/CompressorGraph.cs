using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SolteTo.Gui.Controls
{
    public class CompressorGraph : UserControl
    {
        /// <summary>
        /// Plot-area bounds in pixels, sized for the unscaled background image; they are fields
        /// rather than constants because OnSizeChanged rescales them.
        /// </summary>
        private int START_X_PIXEL = 33;
        private int END_X_PIXEL = 231;
        private int NUM_X_POINTS = 199;
        private int START_Y_PIXEL = 22;
        private int END_Y_PIXEL = 220;
        private int NUM_Y_POINTS = 199;
        /// <summary>
        /// Both axes cover the same level range, so a value maps to pixels the same way on X and Y
        /// apart from Y being flipped.
        /// </summary>
        private const double Y_START_VALUE = -60;
        private const double Y_END_VALUE = 0;
        private const double X_START_VALUE = -60;
        private const double X_END_VALUE = 0;

        /// <summary>
        /// Diameter in pixels of the knee and ratio handles, used both to draw them and to hit-test
        /// clicks; it does not scale with the control.
        /// </summary>
        private const float TARGET_CIRCLE_SIZE = 20;
        private const byte BYPASS_LINE_TRANSPARENCY = 32;
        private const byte CL_LINE_TRANSPARENCY = 210;
        private const float BYPASS_LINE_THICKNESS = 1;
        private const float NORMAL_LINE_THICKNESS = 2;

        private const bool DRAW_AXIS_GUIDES = false;
        private const bool DRAW_RATIO_HANDLE = true;
        private const bool DRAW_KNEE_CIRCLE = true;
        private const bool ALLOW_DRAGGING = true;

        /// <summary>
        /// Limits enforced only while dragging; _thresholdMax is left at its default of 0.
        /// </summary>
        private double _ratioMin = 1;
        private double _ratioMax = 100;
        private double _thresholdMin = -48;
        private double _thresholdMax;
        private double _postGainMin = -18;
        private double _postGainMax = 18;

        /// <summary>
        /// Current curve shown and edited; the knee sits at input _clThreshold, output _clThreshold
        /// + _clPostGain.
        /// </summary>
        private double _clRatio;
        private double _clThreshold;
        private double _clPostGain;
        private bool _clBypass;

        /// <summary>
        /// Drag state set by OnMouseDown, read by OnMouseMove and cleared by OnMouseUp;
        /// _draggingKnee picks the knee handle over the ratio handle.
        /// </summary>
        private bool _mouseDragging;
        private MouseButtons _lastMouseButton;
        private bool _draggingKnee;

        private IContainer components;

        /// <summary>
        /// The argument is true when only the ratio changed (ratio handle or right-drag of the
        /// knee) and false when a left-drag of the knee moved threshold and post gain.
        /// </summary>
        public delegate void CompressorGraphChangedHandler(bool ratioChangeOnly);
        public event CompressorGraphChangedHandler GraphModified;

        public CompressorGraph()
        {
            InitializeComponent();

            // Runs after InitializeComponent has assigned the background image, so the control
            // fits the image and OnSizeChanged sets the pixel bounds to match.
            ClientSize = BackgroundImage.Size;
            DoubleBuffered = true;

            // Defaults put the knee at input -24, output -30.
            _clRatio = 16;
            _clThreshold = -24;
            _clPostGain = -6;
            _clBypass = false;

            _mouseDragging = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // the resources are nominally sized for 337x313; recalc drawing params
            float ratioX = Width / (float)SolteTo.Properties.Resources.DynBkgd.Width;
            float ratioY = Height / (float)SolteTo.Properties.Resources.DynBkgd.Height;

            // Example: a width of 674 doubles the image width, so ratioX is 2, giving
            // START_X_PIXEL 66, END_X_PIXEL 462 and NUM_X_POINTS 398.
            START_X_PIXEL = (int)(33 * ratioX);
            END_X_PIXEL = (int)(231 * ratioX);

            START_Y_PIXEL = (int)(22 * ratioY);
            END_Y_PIXEL = (int)(220 * ratioY);

            NUM_X_POINTS = (int)(199 * ratioX);
            NUM_Y_POINTS = (int)(199 * ratioY);

            Invalidate();
        }

        public double ThresholdMin
        {
            get { return _thresholdMin; }
            // Changing a limit only repaints; the current values are not clamped again until the
            // next drag.
            set { _thresholdMin = value; Invalidate(); }
        }

        public double ThresholdMax
        {
            get { return _thresholdMax; }
            set { _thresholdMax = value; Invalidate(); }
        }

        public double RatioMin
        {
            get { return _ratioMin; }
            set { _ratioMin = value; Invalidate(); }
        }

        public double RatioMax
        {
            get { return _ratioMax; }
            set { _ratioMax = value; Invalidate(); }
        }

        public double PostGainMin
        {
            get { return _postGainMin; }
            set { _postGainMin = value; Invalidate(); }
        }

        public double PostGainMax
        {
            get { return _postGainMax; }
            set { _postGainMax = value; Invalidate(); }
        }

        /// <summary>
        /// Read-only views of the edited values, meant for a GraphModified handler to read after a
        /// drag.
        /// </summary>
        public double GraphThreshold
        {
            get { return _clThreshold; }
        }

        public double GraphRatio
        {
            get { return _clRatio; }
        }

        public double GraphPostGain
        {
            get { return _clPostGain; }
        }

        /// <summary>
        /// Bypass is drawn when dynamics are disabled; this call repaints without raising
        /// GraphModified.
        /// </summary>
        public void UpdateGraph(Device.PresetObj.PresetObjDspDynamics comp)
        {
            _clRatio = comp.Ratio;
            _clThreshold = comp.Threshold;
            _clPostGain = comp.PostGain;
            _clBypass = !comp.DynamicsEnabled;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            RectangleF kneeBounds = GetKneeTargetCircleBounds();
            PointF pt = new PointF(e.X, e.Y);
            // The knee is tested first, so when the two handles overlap a click picks the knee.
            if (kneeBounds.Contains(pt))
            {
                // Only left or right buttons start a drag; a click with any other button leaves
                // the drag state unchanged.
                if ((e.Button != MouseButtons.Left) && (e.Button != MouseButtons.Right))
                    return;
                _mouseDragging = true;
                _lastMouseButton = e.Button;
                _draggingKnee = true;
            }
            else
            {
                // now check to see if the ratio handle was selected
                RectangleF ratioBounds = GetRatioTargetCircleBounds();
                if (ratioBounds.Contains(pt))
                {
                    if ((e.Button != MouseButtons.Left) && (e.Button != MouseButtons.Right))
                        return;
                    _mouseDragging = true;
                    _lastMouseButton = e.Button;
                    _draggingKnee = false;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!_mouseDragging)
                return;

            if (_draggingKnee)
            {
                // A left-drag moves the knee: X sets the threshold, and post gain is the gap
                // between output and threshold.
                if (_lastMouseButton == MouseButtons.Left)
                {
                    // convert mouse points to graph values
                    double thres = ConvertXToValue(e.X);
                    double totalOut = ConvertYToValue(e.Y);

                    // enforce threshold clip value
                    if (thres < _thresholdMin)
                        _clThreshold = _thresholdMin;
                    else if (thres > _thresholdMax)
                        _clThreshold = _thresholdMax;
                    else
                        _clThreshold = thres;

                    // enforce post gain clip values
                    double postGain = totalOut - _clThreshold;
                    // Example: with the mouse at input -30 and output -36, the threshold becomes
                    // -30 and post gain -6, each clamped to its limits.
                    if (postGain < _postGainMin)
                        _clPostGain = _postGainMin;
                    else if (postGain > _postGainMax)
                        _clPostGain = _postGainMax;
                    else
                        _clPostGain = postGain;

                    Invalidate();
                    if (GraphModified != null)
                        GraphModified(false);
                }

                if (_lastMouseButton == MouseButtons.Right)
                {
                    // A right-drag on the knee changes only the ratio, measured against the knee's
                    // current pixel position.
                    float ypt = ConvertValueToY(_clThreshold + _clPostGain);
                    float xpt = ConvertValueToX(_clThreshold);

                    // Screen Y grows downward, so a mouse at or below the knee means the output is
                    // at or below the knee level, which is treated as maximum ratio.
                    if (e.Y >= (int)ypt)
                    {
                        if (_clRatio != _ratioMax)
                        {
                            _clRatio = _ratioMax;
                            Invalidate();
                            if (GraphModified != null)
                                GraphModified(true);
                        }
                    }
                    else if (e.X >= (int)xpt)
                    {
                        // This branch runs only when the mouse is above the knee and to its right;
                        // anywhere else left of the knee nothing changes.
                        double outVal = ConvertYToValue(e.Y);
                        double inputVal = ConvertXToValue(e.X);

                        // Ratio is input change over output change from the knee; e.g. knee (-24,
                        // -30) and mouse (-12, -27) give 12 / 3 = 4.
                        double ratio = (inputVal - _clThreshold) / (outVal - (_clThreshold + _clPostGain));

                        if (ratio > _ratioMax)
                            _clRatio = _ratioMax;
                        else if (ratio < _ratioMin)
                            _clRatio = _ratioMin;
                        else
                            _clRatio = ratio;

                        Invalidate();
                        if (GraphModified != null)
                            GraphModified(true);
                    }
                }
            }
            else
            {
                // calculate where we hit the graph by where the mouse is and the current GC values

                // if we hit the area where the output is represented by a lower Y value
                // than the threshold and postGain... then we're in the flatline of and area
                // so just set the Ratio to the max
                float ypt = ConvertValueToY(_clThreshold + _clPostGain);
                // Same rule as the right-drag: at or below the knee level the ratio snaps to
                // _ratioMax, and GraphModified fires only if the value changed.
                if (e.Y >= (int)ypt)
                {
                    if (_clRatio != _ratioMax)
                    {
                        _clRatio = _ratioMax;
                        Invalidate();
                        if (GraphModified != null)
                            GraphModified(true);
                    }
                }
                else
                {
                    double x1 = _clThreshold;
                    double y1 = _clThreshold + _clPostGain;
                    double x2 = ConvertXToValue(e.X);
                    double y2 = ConvertYToValue(e.Y);

                    // Abs keeps the ratio positive even when the mouse is left of the knee; e.g.
                    // knee (-24, -30) and mouse (-36, -27) give |-12 / 3| = 4.
                    double newRatio = Math.Abs((x2 - x1) / (y2 - y1));

                    // Ratios below 1 are raised to 1 before the limit clamp, so the curve never
                    // gets steeper than the unity line here.
                    if (newRatio < 1.0)
                        newRatio = 1.0;

                    if (newRatio > _ratioMax)
                        newRatio = _ratioMax;
                    else if (newRatio < _ratioMin)
                        newRatio = _ratioMin;

                    _clRatio = newRatio;
                    Invalidate();

                    if (GraphModified != null)
                        GraphModified(true);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Any button release ends the drag, whichever button started it.
            _mouseDragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // Clipping to the plot rectangle hides lines that would run past the grid edges.
            Region grids = new Region(new RectangleF(
                START_X_PIXEL,
                START_Y_PIXEL,
                NUM_X_POINTS,
                NUM_Y_POINTS));

            g.Clip = grids;

            g.SmoothingMode = SmoothingMode.HighQuality;

            // The unity line is drawn first, so the curve and handles paint over it.
            DrawBypassTransfer(g);

            DrawCompressionCurve(g);
        }

        private void DrawBypassTransfer(Graphics g)
        {
            Pen p;

            // Bypass swaps the two styles: the unity line becomes solid green and the compression
            // curve dashed and faint.
            if (_clBypass)
            {
                p = new Pen(Color.FromArgb(CL_LINE_TRANSPARENCY, 0, 255, 0), NORMAL_LINE_THICKNESS);
            }
            else
            {
                p = new Pen(Color.FromArgb(BYPASS_LINE_TRANSPARENCY, 255, 255, 255), BYPASS_LINE_THICKNESS);
                p.DashStyle = DashStyle.Dash;
            }

            float xPt1 = ConvertValueToX(X_START_VALUE);
            float xPt2 = ConvertValueToX(X_END_VALUE);
            float yPt1 = ConvertValueToY(Y_START_VALUE);
            float yPt2 = ConvertValueToY(Y_END_VALUE);

            g.DrawLine(p, xPt1, yPt1, xPt2, yPt2);

            p.Dispose();
        }

        private void DrawCompressionCurve(Graphics g)
        {
            // d1 is dimension 1, d2 dimension 2. draw the curve with two lines
            // if PostGain is less than 0 then we're going to have a horizontal threshold curve
            // so plot what the x,y would be for the shoulder of the compression curve
            double d1x = _clThreshold;
            // The first segment follows output = input + post gain up to the knee; d2 is where
            // that line leaves the plot on the left or bottom edge.
            double d1y = _clThreshold + _clPostGain;
            double d2x = X_START_VALUE;
            // ConvertValueToY clamps d2y to -60, so X is moved right to where the line truly meets
            // the bottom; e.g. post gain -6 gives d2 (-54, -66), drawn at (-54, -60), which lies
            // on the line.
            if (_clPostGain < 0.0f)
                d2x -= _clPostGain;
            double d2y = Y_START_VALUE + _clPostGain;

            double d3x = X_END_VALUE;
            // Output at input 0 after the knee, falling by 1/ratio per unit of input; e.g. knee
            // (-24, -30) at ratio 16 gives -30 + 24 / 16 = -28.5.
            double d3y = _clThreshold + _clPostGain + (X_END_VALUE - _clThreshold) / _clRatio;

            // When that output would go above 0, the end point moves to where the curve reaches 0;
            // e.g. knee (-24, -6) at ratio 2 gives d3y 6, so d3x becomes 2 * 6 - 24 = -12.
            if (d3y > 0)
            {
                d3y = Y_END_VALUE;
                d3x = _clRatio * (Y_END_VALUE - d1y) + _clThreshold;
            }

            Pen p;
            if (_clBypass)
            {
                p = new Pen(Color.FromArgb(BYPASS_LINE_TRANSPARENCY, 255, 255, 255), BYPASS_LINE_THICKNESS);
                p.DashStyle = DashStyle.Dash;
            }
            else
            {
                p = new Pen(Color.FromArgb(CL_LINE_TRANSPARENCY, 0, 255, 0), NORMAL_LINE_THICKNESS);
            }

            float f1xPixel = ConvertValueToX(d2x);
            float f1yPixel = ConvertValueToY(d2y);
            float f2xPixel = ConvertValueToX(d1x);
            float f2yPixel = ConvertValueToY(d1y);

            g.DrawLine(p, f1xPixel, f1yPixel, f2xPixel, f2yPixel);

            float f2x = ConvertValueToX(d3x);
            float f2y = ConvertValueToY(d3y);

            g.DrawLine(p, f2xPixel, f2yPixel, f2x, f2y);

            RectangleF knee = GetKneeTargetCircleBounds();
            // The handle circles reuse the curve pen, keeping its color and dash style, with a
            // fixed width of 2.
            p.Width = 2;
            g.DrawArc(p, knee, 0, 360);


            RectangleF inout = GetRatioTargetCircleBounds();
            p.Width = 2;
            g.DrawArc(p, inout, 0, 360);


            p.Dispose();
        }

        private RectangleF GetKneeTargetCircleBounds()
        {
            RectangleF targetCircle = new RectangleF(
                ConvertValueToX(_clThreshold) - TARGET_CIRCLE_SIZE / 2.0f,
                ConvertValueToY(_clThreshold + _clPostGain) - TARGET_CIRCLE_SIZE / 2.0f,
                TARGET_CIRCLE_SIZE,
                TARGET_CIRCLE_SIZE);

            return targetCircle;
        }

        /// <summary>
        /// Repeats the end-point math of DrawCompressionCurve so the ratio handle stays centered on
        /// the drawn end of the curve; the two must change together.
        /// </summary>
        private RectangleF GetRatioTargetCircleBounds()
        {
            double d1y = _clThreshold + _clPostGain;
            double d3x = X_END_VALUE;
            double d3y = _clThreshold + _clPostGain + (X_END_VALUE - _clThreshold) / _clRatio;

            if (d3y > 0)
            {
                d3y = Y_END_VALUE;
                d3x = _clRatio * (Y_END_VALUE - d1y) + _clThreshold;
            }

            RectangleF targetCircle = new RectangleF(
                ConvertValueToX(d3x) - TARGET_CIRCLE_SIZE / 2.0f,
                ConvertValueToY(d3y) - TARGET_CIRCLE_SIZE / 2.0f,
                TARGET_CIRCLE_SIZE,
                TARGET_CIRCLE_SIZE);

            return targetCircle;
        }

        private float ConvertValueToX(double xval)
        {
            double locVal;
            if (xval < X_START_VALUE)
                locVal = X_START_VALUE;
            else if (xval > X_END_VALUE)
                locVal = X_END_VALUE;
            else
                locVal = xval;

            // Input is clamped to -60..0, so scale runs from -1 to 0; e.g. -30 gives (1 - 0.5) *
            // 199 + 33 = 132.5 pixels.
            double scale = locVal/Math.Abs(X_START_VALUE);

            double ret = scale;
            ret = (1.0 - Math.Abs(ret)) * NUM_X_POINTS;

            ret += START_X_PIXEL;
            return (float)ret;
        }

        private float ConvertValueToY(double yval)
        {
            double locVal;
            if (yval < Y_START_VALUE)
                locVal = Y_START_VALUE;
            else if (yval > Y_END_VALUE)
                locVal = Y_END_VALUE;
            else
                locVal = yval;

            // Y is flipped: 0 maps to START_Y_PIXEL at the top and -60 to the bottom; e.g. -30
            // gives 0.5 * 199 + 22 = 121.5 pixels.
            double scale = locVal/Math.Abs(Y_START_VALUE);

            double ret = scale;
            ret = Math.Abs(ret) * NUM_Y_POINTS;

            ret += START_Y_PIXEL;
            return (float)ret;
        }

        private double ConvertXToValue(int x)
        {
            if (x <= START_X_PIXEL)
            {
                return X_START_VALUE;
            }

            if (x >= END_X_PIXEL)
            {
                return X_END_VALUE;
            }

            // Pixels outside the plot clamp to the range ends; e.g. x 132 gives 99 / 199 * 60 -
            // 60, about -30.15.
            double scale = (double)(x - START_X_PIXEL) / (double)NUM_X_POINTS;

            return ((Math.Abs(X_START_VALUE) * scale) + X_START_VALUE);
        }

        private double ConvertYToValue(int y)
        {
            if (y <= START_Y_PIXEL)
            {
                return Y_END_VALUE;
            }

            if (y >= END_Y_PIXEL)
            {
                return Y_START_VALUE;
            }

            double scale = (double)(y - START_Y_PIXEL) / (double)NUM_Y_POINTS;

            // Flips Y back to a value; e.g. y 121 gives 60 * (1 - 99 / 199) - 60, about -29.85.
            return ((Math.Abs(Y_START_VALUE) * (1 - scale)) + Y_START_VALUE);
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when nothing was added to the container, so it is checked
            // before disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the nominal 337x313 size and stretches the background image to fill the control,
        /// which the pixel scaling in OnSizeChanged relies on.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            BackgroundImage = SolteTo.Properties.Resources.DynBkgd;
            BackgroundImageLayout = ImageLayout.Stretch;
            DoubleBuffered = true;
            Margin = new Padding(4, 4, 4, 4);
            Name = "CompressorGraph";
            Size = new Size(337, 313);
            ResumeLayout(false);
        }
    }
}
