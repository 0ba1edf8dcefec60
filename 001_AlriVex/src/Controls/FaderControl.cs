/*
 * Draws a vertical fader: a track image, a knob image that slides along a narrow channel, and a
 * padlock over the knob when the control is disabled. CalculateRectangles sizes the track, channel
 * and knob in proportion to the control on each size change. The knob's vertical position is kept
 * in _sliderPos and mapped to a 0 to 100 Value. Dragging with the left button, the Up and Down
 * keys and the Value setter all move that position and pass through ScrollThumbTrack, which clamps
 * it to the channel, repaints and raises ValueChanged. A right click raises RightMouseClick.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlriVex.Properties;

namespace AlriVex.Controls
{
   public partial class FaderControl : UserControl
   {
      #region Constants

      //original constant values
      private const double OrigControlGutter = 10.0;
      /// <summary>
      /// Reference layout the proportions come from: each position or size is its reference value
      /// divided by this width or height, times the current Width or Height.
      /// </summary>
      private const double OrigControlWidth = 84.0;
      private const double OrigControlHeight = 242.0;
      private const double OrigFaderTrackChannelGutterWidth = 10.0;
      private const double OrigFaderTrackChannelTop = 32.0;
      private const double OrigFaderTrackChannelBottom = 210.0;
      private const double OrigFaderTrackChannelWidth = 3.0;
      private const double OrigFaderTrackWidth = 64.0;
      private const double OrigFaderTrackHeight = 232.0;
      private const double OrigSliderWidth = 41.0;
      private const double OrigSliderHeight = 41.0;

      #endregion

      #region Events

      /// <summary>
      /// Raised from ScrollThumbTrack on every move, clamp or programmatic set, even when the
      /// position ends up unchanged.
      /// </summary>
      public event EventHandler ValueChanged;
      /// <summary>
      /// Raised by OnMouseClick for a right-button click anywhere on the control.
      /// </summary>
      public event EventHandler RightMouseClick;

      #endregion

      #region Fields

      private Rectangle _faderTrackRect = Rectangle.Empty;
      private Rectangle _faderTrackChannelRect = Rectangle.Empty;
      /// <summary>
      /// Knob bounds; its size is fixed when first calculated, and afterwards only its Y changes,
      /// following _sliderPos.
      /// </summary>
      private Rectangle _sliderRect = Rectangle.Empty;
      /// <summary>
      /// Only Y is used: the knob's top edge in client pixels, from which Value is read.
      /// </summary>
      private Point _sliderPos = new Point();
      /// <summary>
      /// Guards CalculateRectangles so the knob is sized and parked at the bottom only on the first
      /// size change.
      /// </summary>
      private bool _isSliderInitialised = false;
      /// <summary>
      /// True from a left press inside the knob until the left button is released; mouse moves drag
      /// the knob only while this is set.
      /// </summary>
      private bool _isSliding = false;
      /// <summary>
      /// DPI ratios against 96, applied to the knob size only.
      /// </summary>
      private float _scaleX = 1.0f;
      private float _scaleY = 1.0f;
      private FaderColour _fColour;
      private bool _fScrewsVisible;

      #endregion

      #region Public Methods

      public FaderControl()
      {
         InitializeComponent();
      }

      #endregion

      #region Properties

      /// <summary>
      /// Maps the knob's top edge to 0 to 100 across its travel, whose ends put the knob's centre
      /// on the channel's top and bottom. Example: channel Y 40, height 180 and knob height 40 give
      /// a travel of 20 to 200, span 180, so a knob top of 110 reads (200-110)/180*100 = 50. The
      /// result depends on the rectangles from CalculateRectangles, so it only means something
      /// after the first size change.
      /// </summary>
      public double Value
      {
         get
         {
            //implementation gives slider value between 0.0 and 100.0
            //100.0 pointing up, 0.0 pointing down

            int sliderChannelTop = _faderTrackChannelRect.Y - _sliderRect.Height / 2;
            int sliderChannelBottom = _faderTrackChannelRect.Y + _faderTrackChannelRect.Height - _sliderRect.Height / 2;

            int sliderChannelSpan = sliderChannelBottom - sliderChannelTop;
            int sliderToBottomSpan = sliderChannelBottom - _sliderPos.Y;

            return ((double)sliderToBottomSpan / (double)sliderChannelSpan) * 100.0;
         }
         set
         {
            //implementation gives slider value between 0.0 and 100.0
            //100.0 pointing up, 0.0 pointing down
            int sliderChannelTop = _faderTrackChannelRect.Y - _sliderRect.Height / 2;
            int sliderChannelBottom = _faderTrackChannelRect.Y + _faderTrackChannelRect.Height - _sliderRect.Height / 2;

            int sliderChannelSpan = sliderChannelBottom - sliderChannelTop;

            // Inverted because screen Y grows downward; with the travel above, setting 75 gives
            // 25/100*180+20 = 65. The int cast truncates, so reading the value back can differ
            // slightly. Out-of-range input is clamped by ScrollThumbTrack, which also raises
            // ValueChanged.
            double newValue = 100.0 - value;
            _sliderPos.Y = (int)((newValue / 100.0) * sliderChannelSpan + sliderChannelTop);
            ScrollThumbTrack();
         }
      }

      public FaderColour FaderKnobColour
      {
         get
         {
            return _fColour;
         }
         set
         {
            if(value != _fColour)
            {
               _fColour = value;
               Invalidate();
            }
         }
      }

      public bool FaderScrewsVisible
      {
         get
         {
            return _fScrewsVisible;
         }
         set
         {
            if(value != _fScrewsVisible)
            {
               _fScrewsVisible = value;
               Invalidate();
            }
         }
      }

      /// <summary>
      /// Three knob images; the extra names share their values, so for example Blue and Default
      /// paint the white knob and Mix the brass one.
      /// </summary>
      public enum FaderColour
      {
         White,
         Black,
         Brass,
         // names the apps use for the same knobs
         Default = White, Blue = White, BLACK = Black, BGREEN = Black, Silver = Black, Yellow = Black, Red = Brass, Mix = Brass
      }

      #endregion

      #region UserControl Overrides

      /// <summary>
      /// Recomputes layout from the current size: track and channel on every call, the knob only on
      /// the first. Example at 84 by 242 and 96 DPI: track (10,10,64,232); channel X 10+10 = 20, Y
      /// 10+32 = 42, width 3, height 210-42 = 168; knob 41 by 41 at (20-20, 42+168-20) = (0,190),
      /// which is Value 0.
      /// </summary>
      private void CalculateRectangles()
      {
         int x, y, width, height;

         // The DPI is read from a temporary Graphics that is disposed straight away.
         Graphics g = this.CreateGraphics();
         _scaleX = (g.DpiX / 96);
         _scaleY = (g.DpiY / 96);
         g.Dispose();

         double faderTrackRectX = ((OrigControlGutter / OrigControlWidth) * this.Width);
         double faderTrackRectY = ((OrigFaderTrackChannelGutterWidth / OrigControlHeight) * this.Height);
         double faderTrackChannelRectX = ((OrigControlGutter / OrigControlWidth) * this.Width);
         double faderTrackChannelRectY = (OrigFaderTrackChannelTop / OrigControlHeight) * this.Height;
         double faderTrackChannelRectBottom = (OrigFaderTrackChannelBottom / OrigControlHeight) * this.Height;
         double faderTrackChannelRectWidth = (OrigFaderTrackChannelWidth / OrigControlWidth) * this.Width;
         double faderTrackRectWidth = (OrigFaderTrackWidth / OrigControlWidth) * this.Width;
         double faderTrackRectHeight = (OrigFaderTrackHeight / OrigControlHeight) * this.Height;
         double sliderRectWidth = (OrigSliderWidth / OrigControlWidth) * this.Width * _scaleX;
         double sliderRectHeight = (OrigSliderHeight / OrigControlHeight) * this.Height * _scaleY;

         x = (int)faderTrackRectX;
         y = (int)faderTrackRectY;
         width = (int)faderTrackRectWidth;
         height = (int)faderTrackRectHeight;
         _faderTrackRect = new Rectangle(x, y, width, height);

         // The channel is offset from the track's edges by the same proportional amounts. Its
         // height runs from that offset top down to the scaled bottom, which is not shifted by the
         // track's Y.
         x = _faderTrackRect.X + (int)faderTrackChannelRectX;
         y = _faderTrackRect.Y + (int)faderTrackChannelRectY;
         width = (int)faderTrackChannelRectWidth;
         height = (int)(faderTrackChannelRectBottom - y);
         _faderTrackChannelRect = new Rectangle(x, y, width, height);

         if(!_isSliderInitialised)
         {
            // Centres the knob on the channel's left edge and puts its centre on the channel's
            // bottom, so a new fader starts at Value 0.
            x = (int)(_faderTrackChannelRect.X - (int)(sliderRectWidth / 2));
            y = (int)(_faderTrackChannelRect.Y + _faderTrackChannelRect.Height - (int)(sliderRectHeight / 2));
            width = (int)sliderRectWidth;
            height = (int)sliderRectHeight;
            _sliderRect = new Rectangle(x, y, width, height);
            _sliderPos.Y = y;

            _isSliderInitialised = true;
         }
      }

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
      }

      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);

         // Layout is recomputed before the repaint so OnPaint and hit tests use rectangles for the
         // new size.
         CalculateRectangles();
         Invalidate();
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         base.OnMouseDown(e);

         // PointInRect uses strict comparisons, so a press exactly on the knob's border does not
         // start a drag.
         if ((e.Button == MouseButtons.Left) && PointInRect(_sliderRect, e.X, e.Y))
         {
            _isSliding = true;
            this.Cursor = Cursors.Cross;
         }
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);

         if((e.Button == MouseButtons.Left) && _isSliding)
         {
            // Centres the knob on the cursor; ScrollThumbTrack then clamps it to the travel.
            _sliderPos.Y = e.Y - _sliderRect.Height / 2;
            ScrollThumbTrack();
         }
         else if ((e.Button == MouseButtons.None) && PointInRect(_sliderRect, e.X, e.Y))
         {
            // With no button held, the cursor shows a cross only while it is over the knob.
            this.Cursor = Cursors.Cross;
         }
         else if ((e.Button == MouseButtons.None) && !PointInRect(_sliderRect, e.X, e.Y))
         {
            this.Cursor = Cursors.Default;
         }
      }

      private bool PointInRect(Rectangle rect, int x, int y)
      {
         return ((y > rect.Y) && (y < rect.Y + rect.Height) && (x > rect.X) && (x < rect.X + rect.Width));
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         base.OnMouseUp(e);

         if((e.Button == MouseButtons.Left) && _isSliding)
         {
            _isSliding = false;
            this.Cursor = Cursors.Default;
         }
      }

      protected override void OnMouseClick(MouseEventArgs e)
      {
         base.OnMouseClick(e);
         if ((e.Button == MouseButtons.Right) && RightMouseClick != null)
         {
                 RightMouseClick(this, new EventArgs());
         }
      }

      protected override void OnKeyDown(KeyEventArgs e)
      {
         base.OnKeyDown(e);

         // Each arrow press moves the knob one pixel; Up lowers Y and so raises Value.
         if(e.KeyCode == Keys.Up)
         {
            _sliderPos.Y -= 1;
            ScrollThumbTrack();
         }
         else if (e.KeyCode == Keys.Down)
         {
            _sliderPos.Y += 1;
            ScrollThumbTrack();
         }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);

         // FaderScrewsVisible picks which track image is drawn; both are stretched to the track
         // rectangle.
         if (_fScrewsVisible)
         {
            e.Graphics.DrawImage(FaderControlImageHelper.FaderBkgd, _faderTrackRect);
         }
         else
         {
            e.Graphics.DrawImage(FaderControlImageHelper.FaderBkgdNoScrews, _faderTrackRect);
         }
         // The White value and all its aliases fall to the default branch and paint the white
         // knob.
         switch(_fColour)
         {
            case FaderColour.Black:
               e.Graphics.DrawImage(FaderControlImageHelper.FaderKnobBlack, _sliderRect);
               break;
            case FaderColour.Brass:
               e.Graphics.DrawImage(FaderControlImageHelper.FaderKnobBrass, _sliderRect);
               break;
            default:
               e.Graphics.DrawImage(FaderControlImageHelper.FaderKnobWhite, _sliderRect);
               break;
         }

         if(!Enabled)
         {
            // Inflating by -9 shrinks each side, so a 41 by 41 knob gets a 23 by 23 padlock
            // centred on it. A separate rectangle keeps the knob bounds unchanged.
            Rectangle shrunkSlider = new Rectangle(_sliderRect.X, _sliderRect.Y, _sliderRect.Width, _sliderRect.Height);
            shrunkSlider.Inflate(-9,-9);
            e.Graphics.DrawImage(FaderControlImageHelper.PadlockOverlay, shrunkSlider);
         }
      }

      #endregion

      #region Private Methods

      /// <summary>
      /// Clamps _sliderPos.Y between the channel top and the channel bottom, each less half the
      /// knob height, then copies it to the knob rectangle, repaints and raises ValueChanged.
      /// Dragging, the arrow keys and the Value setter all end here.
      /// </summary>
      private void ScrollThumbTrack()
      {
         if (_sliderPos.Y <= (_faderTrackChannelRect.Y - _sliderRect.Height / 2))
         {
            _sliderPos.Y = _faderTrackChannelRect.Y - _sliderRect.Height / 2;
         }
         else if (_sliderPos.Y >= (_faderTrackChannelRect.Y + _faderTrackChannelRect.Height - _sliderRect.Height / 2))
         {
            _sliderPos.Y = _faderTrackChannelRect.Y + _faderTrackChannelRect.Height - _sliderRect.Height / 2;
         }

         //scroll the thumb
         _sliderRect.Y = _sliderPos.Y;
         Invalidate();
         if(ValueChanged != null)
         {
            ValueChanged(this, new EventArgs());
         }
      }

      #endregion
   }
}
