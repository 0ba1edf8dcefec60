/*
 * A horizontal slider made of a prebuilt track bitmap (left cap, stretched middle, right cap) and
 * a thumb image. The value is never stored as the source of truth: the getter derives it from the
 * thumb's x position along the middle track, and the setter clamps it and moves the thumb. Mouse
 * drags and the Up/Down keys move _cursorPt, and RefreshSlider clips it to the track, repaints,
 * and raises ValueChanged. On resize, the middle bitmap is rebuilt first, then the layout
 * rectangles, then the composite, because each step reads what the previous one produced. The
 * cached bitmaps are disposed when the parent form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AlriVex.Properties;

namespace AlriVex.Controls
{
	public class SliderControl : UserControl
	{
		private Bitmap _leftButtonArrowBmp;
		private Bitmap _sliderBmp;
		private double _minValue;
		private double _maxValue = 100;
		private double _currentValue;
		private Point _cursorPt;
		private bool _backgroundDrawn;
		private bool _mouseDown;
		/// <summary>
		/// Backing delegate for the ValueChanged event accessors.
		/// </summary>
		private ValueChangedHandler _handler;
		private System.ComponentModel.IContainer components = null;
		private Rectangle _trackRect = Rectangle.Empty;
		private Rectangle _leftEdgeRect = Rectangle.Empty;
		private Rectangle _leftArrowRect = Rectangle.Empty;
		private Rectangle _middleEdgeRect = Rectangle.Empty;
		private Rectangle _rightEdgeRect = Rectangle.Empty;
		private Rectangle _sliderRect = Rectangle.Empty;
		/// <summary>
		/// A single args instance reused for every ValueChanged notification.
		/// </summary>
		private ValueChangedEventArgs _valArgs = new ValueChangedEventArgs();

		public event ValueChangedHandler ValueChanged
		{
			add
			{
				_handler += value;
			}
			remove
			{
				_handler -= value;
			}
		}

		public SliderControl()
		{
			this.InitializeComponent();

			// CreateMiddle must run first, because CreateButtons and CreateRects both read
			// _sliderBmp.
			this.CreateMiddle();
			this.CreateButtons();
			this.CreateRects();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// With no parent form at creation, neither the cleanup nor the Shown hook is attached.
			if (this.ParentForm != null)
			{
				this.ParentForm.FormClosed += new FormClosedEventHandler(ParentClosed);
				this.ParentForm.Shown+=new EventHandler(ShownHandler);
			}
		}

		private void ShownHandler(object sender, EventArgs e)
		{
			// Rebuilds either bitmap if it is missing when the form first shows, then unsubscribes
			// itself so it runs once.
			if(_leftButtonArrowBmp == null)
				CreateButtons();

			if (_sliderBmp == null)
				CreateMiddle();

			this.ParentForm.Shown-=new EventHandler(ShownHandler);
		}

		private void ParentClosed(object sender, FormClosedEventArgs e)
		{
			this.Cleanup();
			this.ParentForm.FormClosed -= new FormClosedEventHandler(ParentClosed);
		}

		/// <summary>
		/// Disposes the two bitmaps this control owns; the images from SliderImages are shared and
		/// left alone.
		/// </summary>
		private void Cleanup()
		{
			if (_sliderBmp != null)
				_sliderBmp.Dispose();

			if (_leftButtonArrowBmp != null)
				_leftButtonArrowBmp.Dispose();
		}

		#region PROPERTIES
		[Category("AlriVex")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public double MinValue
		{
			get
			{
				return _minValue;
			}
			set
			{
				_minValue = value;
			}
		}

		[Category("AlriVex")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public double MaxValue
		{
			get
			{
				return _maxValue;
			}
			set
			{
				_maxValue = value;
			}
		}

		[Category("AlriVex")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public double Value
		{
			get
			{
				// Example: middle track at x 20 and width 100, thumb width 20, _cursorPt.X 60: 40
				// + 10 = 50 pixels, 0.5 of the track, so with range 0 to 100 the value is 50. The
				// thumb half-width uses integer division.
				double absolutePix = (_cursorPt.X - _middleEdgeRect.X) + _sliderRect.Width / 2;
				double normalPix = ((double)absolutePix) / ((double)_middleEdgeRect.Width);
				double range = Math.Abs(MaxValue - MinValue);
				_currentValue = MinValue + (normalPix * range);
				return _currentValue;
			}
			set
			{
				// Clamps to [MinValue, MaxValue], then moves the thumb; SetThumbTrackPosition goes
				// through RefreshSlider, so setting Value also raises ValueChanged.
				if (value < MinValue)
					_currentValue = MinValue;
				else if (value > MaxValue)
					_currentValue = MaxValue;
				else
					_currentValue = value;

				SetThumbTrackPosition(_currentValue);
				this.Invalidate();
			}
		}
		#endregion

		private void CreateRects()
		{
			// A 6-pixel margin on each side, matching the widths used in CreateMiddle and
			// CreateButtons.
			int x = 6;
			// get the midpoint height between the end cap height and the slider height for both components and there difference.
			int y = Resources.SliderFader().Height / 2 - Resources.SliderMinus().Height / 2;
			// calc remaining width
			int w = this.Width - 6 - 6;
			// slider height
			int h = _sliderBmp.Height;
			// Only the X and Y of this rectangle are read afterwards, as the origin for the track
			// pieces.
			_leftEdgeRect = new Rectangle(x, y, w, h);

			// the left end cap of the slider track
			x = _leftEdgeRect.X;
			// get the midpoint height between the end cap height and the slider height for both components and there difference.
			y = _leftEdgeRect.Y + Resources.SliderMinus().Height / 2 - Resources.SliderTrackLeft().Height / 2;
			w = Resources.SliderTrackLeft().Width;
			h = Resources.SliderTrackLeft().Height;
			// create the rect
			_leftArrowRect = new Rectangle(x, y, w, h);

			// next x for the track's middle
			x += Resources.SliderTrackLeft().Width;
			// slider height
			w = _sliderBmp.Width;
			// The thumb's centre travels across this rectangle's width; both Value and
			// SetThumbTrackPosition measure against it.
			h = _sliderBmp.Height;
			// create the rect
			_middleEdgeRect = new Rectangle(x, y, w, h);

			// next x for the track's last end cap
			x += w;
			// slider height
			w = Resources.SliderTrackRight().Width;
			h = Resources.SliderTrackRight().Height;
			// create the rect
			_rightEdgeRect = new Rectangle(x, y, w, h);

			// set default pos
			if (!_backgroundDrawn)
			{
				// center the thumb to the middle of the middle edge
				x = (_middleEdgeRect.X) - Resources.SliderFader().Width / 2;
				// center the top of thumb to base
				y = 0;
				// calc new width
				w = Resources.SliderFader().Width;
				// calc new height
				h = Resources.SliderFader().Height;
				// create rect
				_sliderRect = new Rectangle(x, y, w, h);
				// set that thumb has been setup
				_backgroundDrawn = true;
			}
			// a narrower track pulls the thumb back to its right end, without a value change event
			else if (_cursorPt.X > _middleEdgeRect.X + _middleEdgeRect.Width - _sliderRect.Width / 2)
			{
				_cursorPt.X = _middleEdgeRect.X + _middleEdgeRect.Width - _sliderRect.Width / 2;
				_sliderRect.X = _cursorPt.X;
			}
		}

		private void CreateMiddle()
		{
			// Middle width is the control width minus both margins and both caps, with a minimum
			// of 1 so the Bitmap constructor always gets a positive width.
			int w = Math.Max(1, this.Width - 6 - SliderImages.GetLeftCapImage().Width - SliderImages.GetRightCapImage().Width - 6);
			int h = SliderImages.GetTrackImage().Height;

			// cleanup
			if (_sliderBmp != null)
				_sliderBmp.Dispose();

			_sliderBmp = new Bitmap(w, h);
			Graphics g = Graphics.FromImage(_sliderBmp);

			// draw the slider's middle background one pix at a time to avoid tiling
			for (int i = 0; i < w; i++)
				g.DrawImage(SliderImages.GetTrackImage(), i, 0, 1, h);

			g.Dispose();
		}

		private void CreateButtons()
		{
			// The composite spans the full inner width. The caps and the middle bitmap are drawn
			// at their own widths, so it fits only when the widths match those used in
			// CreateMiddle.
			int w = Math.Max(1, this.Width - 6 - 6);
			int h = SliderImages.GetTrackImage().Height;

			if (_leftButtonArrowBmp != null)
				_leftButtonArrowBmp.Dispose();

			_leftButtonArrowBmp = new Bitmap(w, h);
			Graphics g = Graphics.FromImage(_leftButtonArrowBmp);
			g.DrawImage(SliderImages.GetLeftCapImage(), 0, 0, SliderImages.GetLeftCapImage().Width, h);
			g.DrawImage(_sliderBmp, SliderImages.GetLeftCapImage().Width, 0, _sliderBmp.Width, h);
			g.DrawImage(SliderImages.GetRightCapImage(), SliderImages.GetLeftCapImage().Width + _sliderBmp.Width, 0, SliderImages.GetRightCapImage().Width, h);
			g.Dispose();

			// The destination OnPaint stretches the composite into; it covers the left cap, middle
			// and right cap rectangles.
			this._trackRect = new Rectangle(_leftArrowRect.X, _leftArrowRect.Y, _leftArrowRect.Width + _middleEdgeRect.Width + _rightEdgeRect.Width, _leftArrowRect.Height);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Same dependency order as the constructor: the middle bitmap feeds the rectangles,
			// and both feed the composite.
			CreateMiddle();
			CreateRects();
			CreateButtons();
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (e.Button == MouseButtons.Left)
			{
				// within slider zone? if so...
				if (HitTest(_sliderRect, e.X, e.Y))
				{
					_mouseDown = true;
					// grab the thumb
					this.Cursor = Cursors.Cross;
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left && _mouseDown)
			{
				// Keeps the pointer over the thumb's centre while dragging.
				_cursorPt.X = e.X - _sliderRect.Width / 2;
				RefreshSlider();
			}
			else if (e.Button == MouseButtons.None && HitTest(_sliderRect, e.X, e.Y))
				this.Cursor = Cursors.Cross;
			else if (e.Button == MouseButtons.None && !HitTest(_sliderRect, e.X, e.Y))
				this.Cursor = Cursors.Default;
		}

		private bool HitTest(Rectangle rect, int x, int y)
		{
			// Strict comparisons, so the rectangle's edge pixels do not count as hits.
			return (y > rect.Y && y < rect.Y + rect.Height && x > rect.X && x < rect.X + rect.Width);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
				if (_mouseDown)
				{
					// release the thumb
					_mouseDown = false;
					this.Cursor = Cursors.Default;
				}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// Up moves the thumb one pixel left (lower value) and Down moves it one pixel right.
			if (e.KeyCode == Keys.Up)
			{
				_cursorPt.X -= 1;
				RefreshSlider();
			}
			else if (e.KeyCode == Keys.Down)
			{
				_cursorPt.X += 1;
				RefreshSlider();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (_leftButtonArrowBmp == null)
				CreateButtons();

			if (_sliderBmp == null)
				CreateMiddle();

			// The composite track is stretched into _trackRect and the thumb image into
			// _sliderRect.
			e.Graphics.DrawImage(_leftButtonArrowBmp, _trackRect);
			e.Graphics.DrawImage(SliderImages.GetThumbImage(), _sliderRect);
		}

		private void FireValueChangedEvent(ValueChangedEventArgs e)
		{
			if (_handler != null)
				_handler(this, e);
		}

		private void RefreshSlider()
		{
			// left clip
			if (_cursorPt.X <=_middleEdgeRect.X - _sliderRect.Width / 2)
				_cursorPt.X = _middleEdgeRect.X - _sliderRect.Width / 2;
			// right clip
			else if (_cursorPt.X >= _middleEdgeRect.X + _middleEdgeRect.Width - _sliderRect.Width / 2)
				_cursorPt.X = _middleEdgeRect.X + _middleEdgeRect.Width - _sliderRect.Width / 2;

			// set slider pos
			_sliderRect.X = _cursorPt.X;
			// redraw
			Invalidate();

			// pass new slider value
			_valArgs.Value = Value;
			// fire message
			FireValueChangedEvent(_valArgs);
		}

		public void SetThumbTrackPosition(double value)
		{
			// Example: range 0 to 100, value 25, middle x 20 and width 100, thumb width 20: ratio
			// 0.25, x = 20 + (int)(25 - 10) = 35, and the getter reads this back as 25.
			double range = Math.Abs(MaxValue - MinValue);
			double valueRange = Math.Abs(value - MinValue);
			double ratio = valueRange / range;
			_cursorPt.X = _middleEdgeRect.X + (int)((ratio * _middleEdgeRect.Width) - _sliderRect.Width / 2.0);
			RefreshSlider();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "SliderControl";
			this.Size = new Size(150, 35);
			this.ResumeLayout(false);
		}
	}
}
