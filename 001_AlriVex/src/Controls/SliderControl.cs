/*
 * Draws a horizontal slider: a track built from a left cap, a middle strip stretched to fit the
 * control, and a right cap, with a knob image on top that the mouse drags and the Up and Down keys
 * nudge. The knob's pixel position in _sliderPos is the real state. Value is computed from it on
 * every read. Setting Value turns it into a pixel position and goes through ScrollThumbTrack,
 * which clamps the knob to the middle strip, repaints and raises ValueChanged. Bitmaps are rebuilt
 * on resize, disposed when the parent form closes, and rebuilt when next needed by OnPaint or the
 * form's Shown event.
 */
namespace AlriVex.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;


    /// <summary>
    /// Simple slider control. Only have snap to min max. Doesn't snap to defined positions.
    /// </summary>
    public class SliderControl : UserControl
    {
        private const int DefaultHeight = 35;

        /// <summary>
        /// Middle track strip: one column of the middle image repeated across the width left after
        /// the gutters and both end caps. Its size decides the middle track rectangle.
        /// </summary>
        private Bitmap _bitmapMiddle = null;
        /// <summary>
        /// Left cap, middle strip and right cap combined into one image, drawn into _backgroundRect
        /// on each paint. It is null after the parent form closes until it is rebuilt.
        /// </summary>
        private Bitmap _bitmapBackground = null;

        private Rectangle _backgroundRect = Rectangle.Empty;
        private Rectangle _frameRect = Rectangle.Empty;
        private Rectangle _sliderTrackLeftRect = Rectangle.Empty;
        /// <summary>
        /// The span the knob travels along. Its X and Width give both the clamping range in
        /// ScrollThumbTrack and the 0 to 1 fraction used by Value.
        /// </summary>
        private Rectangle _sliderTrackMiddleRect = Rectangle.Empty;
        private Rectangle _sliderTrackRightRect = Rectangle.Empty;
        private Rectangle _sliderRect = Rectangle.Empty;

        private double _minValue = 0;
        private double _maxValue = 100;
        private double _value = 0;

        /// <summary>
        /// Left edge of the knob in control pixels. Only X is read; ScrollThumbTrack copies it into
        /// _sliderRect.X.
        /// </summary>
        private Point _sliderPos;

        /// <summary>
        /// Set once the knob rectangle is first placed, so later recalculations keep the knob where
        /// it is instead of sending it back to the left end.
        /// </summary>
        private bool _isSliderInitialised = false;
        /// <summary>
        /// True between a left-button press on the knob and the matching release; only then do
        /// mouse moves drag the knob.
        /// </summary>
        private bool _isSliding = false;

        private IContainer components = null;

        /// <summary>
        /// Occurs when value changes
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        /// <summary>
        /// One instance is reused for every ValueChanged this control raises. Its Value is
        /// overwritten before each raise, so a handler that keeps the object will see later values.
        /// </summary>
        private ValueChangedEventArgs _valueChangedEventArgs = new ValueChangedEventArgs();

        /// <summary>
        /// Pixels left empty at both the left and right edges of the control when the track is
        /// sized.
        /// </summary>
        private const int Gutter = 6;

        /// <summary>
        /// Initializes a new instance of the SliderControl class.
        /// </summary>
        public SliderControl()
        {
            this.InitializeComponent();

            // The bitmaps are built before the rectangles because CalculateRectangles reads the
            // middle bitmap's size.
            this.GenerateMiddleBitmap();
            this.GenerateBackgroundBitmap();
            this.CalculateRectangles();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // ParentForm is null until the control sits on a form, so the hooks are attached only
            // when one exists. They dispose the bitmaps on close and rebuild them when the form is
            // shown.
            if (this.ParentForm != null)
            {
                ParentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
                ParentForm.Shown += new EventHandler(ParentForm_Shown);
            }
        }

        /// <summary>
        /// Rebuilds whichever bitmap is missing, then detaches itself. The background is composed
        /// from the middle strip, so the middle one is always regenerated first.
        /// </summary>
        private void ParentForm_Shown(object sender, EventArgs e)
        {
            if (_bitmapBackground == null)
            {
                GenerateMiddleBitmap();
                GenerateBackgroundBitmap();
            }
            if (_bitmapMiddle == null)
            {
                GenerateMiddleBitmap();
            }
            // Removing a freshly created delegate works because delegates for the same method and
            // target compare equal.
            ParentForm.Shown -= new EventHandler(ParentForm_Shown);
        }

        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CleanUpBitmaps();
            ParentForm.FormClosed -= new FormClosedEventHandler(ParentForm_FormClosed);
        }

        /// <summary>
        /// Disposes and nulls both bitmaps. The null test is what OnPaint and ParentForm_Shown use
        /// to decide a rebuild is needed.
        /// </summary>
        private void CleanUpBitmaps()
        {
            if (_bitmapMiddle != null)
            {
                _bitmapMiddle.Dispose();
                _bitmapMiddle = null;
            }

            if (_bitmapBackground != null)
            {
                _bitmapBackground.Dispose();
                _bitmapBackground = null;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value
        /// </summary>
        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double MinValue
        {
            get { return this._minValue; }
            // Not checked against MaxValue and does not move the knob. Because Value is recomputed
            // from the range on each read, a new minimum changes the reported value at once.
            set { this._minValue = value; }
        }

        /// <summary>
        /// Gets or sets the maximum value
        /// </summary>
        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double MaxValue
        {
            get { return this._maxValue; }
            set { this._maxValue = value; }
        }

        /// <summary>
        /// Gets or sets the value for the slider
        /// </summary>
        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double Value
        {
            get
            {
                // Uses the knob's centre, which is its left edge plus half its width (integer
                // division), measured from the start of the middle track and divided by the track
                // width to give 0 to 1. Example: track X 20, width 100, knob width 10, knob left
                // 65 gives (65 - 20 + 5) / 100 = 0.5, so a 0 to 100 range reads 50.
                double newValuePosition = (double)((this._sliderPos.X - this._sliderTrackMiddleRect.X + this._sliderRect.Width / 2));
                newValuePosition /= (double)this._sliderTrackMiddleRect.Width;
                double valueSpan = Math.Abs(this.MaxValue - this.MinValue);
                // The field is overwritten with the pixel-derived value, so a value set earlier
                // reads back in whole-pixel steps.
                this._value = this.MinValue + (newValuePosition * valueSpan);

                return this._value;
            }

            set
            {
                // The value is clamped into the range before it is converted. The knob move that
                // follows raises ValueChanged even when the value did not change.
                if (value < this.MinValue)
                {
                    this._value = this.MinValue;
                }
                else if (value > this.MaxValue)
                {
                    this._value = this.MaxValue;
                }
                else
                {
                    this._value = value;
                }

                this.SetThumbTrackPosition(this._value);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Calculates the control rects
        /// </summary>
        private void CalculateRectangles()
        {
            //framerect sligtly smaller that the control rect
            int x = Gutter;
            // Places the frame so the vertical centre of the minus image lines up with the centre
            // of the knob image; the knob itself is drawn from y 0.
            int y = (Properties.Resources.slider_fader.Height / 2) - (Properties.Resources.slider_minus.Height / 2);
            int width = this.Width - Gutter - Gutter;
            int height = this._bitmapMiddle.Height;
            this._frameRect = new Rectangle(x, y, width, height);

            x = this._frameRect.X;
            // Centres the track caps on the same line as the minus image inside the frame.
            y = (this._frameRect.Y + (Properties.Resources.slider_minus.Height / 2)) - (Properties.Resources.slider_track_left.Height / 2);
            width = Properties.Resources.slider_track_left.Width;
            height = Properties.Resources.slider_track_left.Height;
            this._sliderTrackLeftRect = new Rectangle(x, y, width, height);

            x += Properties.Resources.slider_track_left.Width;
            width = this._bitmapMiddle.Width;
            height = this._bitmapMiddle.Height;
            // The middle strip starts right after the left cap and shares its y. Its size comes
            // from the generated middle bitmap, so this must run after GenerateMiddleBitmap.
            this._sliderTrackMiddleRect = new Rectangle(x, y, width, height);

            x += width;
            width = Properties.Resources.slider_track_right.Width;
            height = Properties.Resources.slider_track_right.Height;
            this._sliderTrackRightRect = new Rectangle(x, y, width, height);

            // First call only: parks the knob so its centre sits on the start of the middle track.
            if (!this._isSliderInitialised)
            {
                x = this._sliderTrackMiddleRect.X - Properties.Resources.slider_fader.Width / 2;
                y = 0;
                width = Properties.Resources.slider_fader.Width;
                height = Properties.Resources.slider_fader.Height;
                this._sliderRect = new Rectangle(x, y, width, height);
                this._isSliderInitialised = true;
            }
            else if (this._sliderPos.X > (this._sliderTrackMiddleRect.X + this._sliderTrackMiddleRect.Width - this._sliderRect.Width / 2))
            {
                // A narrower track pulls the knob back to its right end. A resize is no value
                // change, so no ValueChanged is raised.
                this._sliderPos.X = this._sliderTrackMiddleRect.X + this._sliderTrackMiddleRect.Width - this._sliderRect.Width / 2;
                this._sliderRect.X = this._sliderPos.X;
            }
        }

        /// <summary>
        /// Generates the middle track bitmap.
        /// </summary>
        private void GenerateMiddleBitmap()
        {
            // Width left for the middle strip after both gutters and both caps, kept at least 1 so
            // the Bitmap never gets a zero or negative size. Example: a 150 wide control with
            // 5-pixel caps gives 150 - 6 - 5 - 5 - 6 = 128.
            int width = Math.Max(1, this.Width - Gutter - SliderControlImageHelper.SliderTrackLeft.Width - SliderControlImageHelper.SliderTrackRight.Width - Gutter);
            int height = SliderControlImageHelper.SliderTrackMiddle.Height;

            // The old strip is disposed before it is replaced so its native image resources are
            // released now.
            if (this._bitmapMiddle != null)
            {
                this._bitmapMiddle.Dispose();
            }

            this._bitmapMiddle = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(this._bitmapMiddle);
            // Each DrawImage call scales the whole middle image into a 1-pixel-wide column, so the
            // loop stretches it across the strip column by column.
            for (int offset = 0; offset < width; offset += 1)
            {
                g.DrawImage(SliderControlImageHelper.SliderTrackMiddle, offset, 0, 1, height);
            }

            g.Dispose();
        }

        /// <summary>
        /// Regenerate the background bitmap
        /// </summary>
        private void GenerateBackgroundBitmap()
        {
            // The whole width between the two gutters, at least 1.
            int width = Math.Max(1, (this.Width - Gutter) - Gutter);
            int height = SliderControlImageHelper.SliderTrackMiddle.Height;

            if (this._bitmapBackground != null)
            {
                this._bitmapBackground.Dispose();
            }

            this._bitmapBackground = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(this._bitmapBackground);

            g.DrawImage(SliderControlImageHelper.SliderTrackLeft, 0, 0, SliderControlImageHelper.SliderTrackLeft.Width, height);
            g.DrawImage(this._bitmapMiddle, SliderControlImageHelper.SliderTrackLeft.Width, 0, this._bitmapMiddle.Width, height);
            g.DrawImage(SliderControlImageHelper.SliderTrackRight, (SliderControlImageHelper.SliderTrackLeft.Width + this._bitmapMiddle.Width), 0, SliderControlImageHelper.SliderTrackRight.Width, height);
            g.Dispose();

            // The destination rectangle is built from the track rectangles, so it is only right
            // once CalculateRectangles has run with the current middle bitmap.
            int x = this._sliderTrackLeftRect.X;
            int y = this._sliderTrackLeftRect.Y;

            width = this._sliderTrackLeftRect.Width + this._sliderTrackMiddleRect.Width + this._sliderTrackRightRect.Width;
            height = this._sliderTrackLeftRect.Height;
            this._backgroundRect = new Rectangle(x, y, width, height);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Order matters: the new middle strip decides the track rectangles, and the background
            // rectangle is then taken from those rectangles.
            this.GenerateMiddleBitmap();
            this.CalculateRectangles();
            this.GenerateBackgroundBitmap();

            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // A drag starts only when the press lands strictly inside the knob; a press elsewhere
            // on the track does not move the knob.
            if ((e.Button == MouseButtons.Left) && this.PointInRect(this._sliderRect, e.X, e.Y))
            {
                this._isSliding = true;
                this.Cursor = Cursors.Cross;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if ((e.Button == MouseButtons.Left) && this._isSliding)
            {
                // Centres the knob under the cursor. ScrollThumbTrack then clamps it and raises
                // ValueChanged on every move event.
                this._sliderPos.X = e.X - (this._sliderRect.Width / 2);
                this.ScrollThumbTrack();
            }
            else if ((e.Button == MouseButtons.None) && this.PointInRect(this._sliderRect, e.X, e.Y))
            {
                // With no button held, the cursor only shows whether it is over the knob.
                this.Cursor = Cursors.Cross;
            }
            else if ((e.Button == MouseButtons.None) && !this.PointInRect(this._sliderRect, e.X, e.Y))
            {
                this.Cursor = Cursors.Default;
            }
        }

        private bool PointInRect(Rectangle rect, int x, int y)
        {
            // Edges are excluded: a point on the rectangle's border is not counted as inside.
            return ((y > rect.Y) && (y < (rect.Y + rect.Height)) && (x > rect.X) && (x < (rect.X + rect.Width)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if ((e.Button == MouseButtons.Left) && this._isSliding)
            {
                this._isSliding = false;
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Up moves the knob one pixel left (a lower value) and Down one pixel right. Each step
            // goes through the same clamping and event path as a drag.
            if (e.KeyCode == Keys.Up)
            {
                this._sliderPos.X -= 1;
                this.ScrollThumbTrack();
            }
            else if (e.KeyCode == Keys.Down)
            {
                this._sliderPos.X += 1;
                this.ScrollThumbTrack();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Both bitmaps are null after the parent form has closed; they are rebuilt here before
            // drawing.
            if (this._bitmapBackground == null)
            {
                this.GenerateMiddleBitmap();
                this.GenerateBackgroundBitmap();
            }

            if (this._bitmapMiddle == null)
            {
                this.GenerateMiddleBitmap();
            }

            // The track is drawn first and the knob on top of it.
            e.Graphics.DrawImage(this._bitmapBackground, this._backgroundRect);
            e.Graphics.DrawImage(SliderControlImageHelper.SliderKnob, this._sliderRect);
        }

        private void OnValueChangedHandler(ValueChangedEventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Scrolls the thumb track based on slider position.
        /// </summary>
        private void ScrollThumbTrack()
        {
            // Clamps the knob's left edge so its centre stays on the middle track. The lowest edge
            // puts the centre on the track start and the highest puts it on the track end.
            if (this._sliderPos.X <= (this._sliderTrackMiddleRect.X - this._sliderRect.Width / 2))
            {
                this._sliderPos.X = this._sliderTrackMiddleRect.X - this._sliderRect.Width / 2;
            }
            else if (this._sliderPos.X >= (this._sliderTrackMiddleRect.X + this._sliderTrackMiddleRect.Width - this._sliderRect.Width / 2))
            {
                this._sliderPos.X = (this._sliderTrackMiddleRect.X + this._sliderTrackMiddleRect.Width) - (this._sliderRect.Width / 2);
            }

            this._sliderRect.X = this._sliderPos.X;
            this.Invalidate();
            // Value is re-read from the clamped pixel position, so listeners get the pixel-stepped
            // value rather than the one that was requested.
            this._valueChangedEventArgs.Value = this.Value;
            this.OnValueChangedHandler(this._valueChangedEventArgs);
        }

        /// <summary>
        /// Sets the thumb track position.
        /// </summary>
        /// <param name="value">Value to set the thumb track position to.</param>
        public void SetThumbTrackPosition(double value)
        {
            // Maps the value to a 0 to 1 fraction of the range, then to a knob left edge that puts
            // its centre at that fraction of the middle track. Example: range 0 to 100, value 50,
            // track X 20, width 100, knob width 10 gives 20 + (int)(50 - 5) = 65.
            double valueSpan = Math.Abs(this.MaxValue - this.MinValue);
            double userSpan = Math.Abs(value - this.MinValue);
            double percent = userSpan / valueSpan;

            this._sliderPos.X = this._sliderTrackMiddleRect.X + (int)((percent * this._sliderTrackMiddleRect.Width) - (this._sliderRect.Width / 2d));
            this.ScrollThumbTrack();
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the bitmaps are released by
            // CleanUpBitmaps when the form closes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Double buffering lets the track and knob be drawn off-screen before they are shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SliderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "SliderControl";
            this.Size = new System.Drawing.Size(150, DefaultHeight);
            this.ResumeLayout(false);
        }
    }
}
