/*
 * Draws a skinned push button by hand. Each state uses a left edge, a middle strip and a right
 * edge, with an optional coloured LED or lock icon at the left and centred text trimmed with an
 * ellipsis. Edge and LED images come straight from ButtonImageCache. The middle strips are built
 * for each instance at the current width by ResizeAll, and the control owns them until
 * CleanupResources disposes them. A size change, the small-hover switch and the parent form's
 * Shown event rebuild the strips. Closing the form frees them and sets _isDirty, so the next
 * OnPaint rebuilds them before drawing. Mouse and enable events only flip _pressedFlag and
 * _mouseOverFlag and invalidate.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using AlriVex.Properties;

namespace AlriVex.Controls
{
	public partial class ButtonControl : UserControl
	{
		// True if the button is in hover state
		bool _mouseOverFlag;

		// Holds the current text of the button
		string _buttonText = "Command Text";

		// Controls whether the button will use hover highlighting
		bool _isHoverEnabled = true;

		// True if the button is clicked
		bool _pressedFlag = false;

		// When true, the cached image for the current button needs to be redrawn
		bool _isDirty = true;

		// True if the hover highlight uses the small hover look
		bool _useSmallHoverHighlight;

		// True if the lock icon replaces the led when the button is disabled
		bool _showLockImageWhenDisabled;

		/// <summary>
		/// ledRed and ledGreen000 hold the on and off LED images for whichever colour ButtonLed
		/// selects, not necessarily red or green. Both are null when the mode is None.
		/// </summary>
		private Bitmap ledRed;
		/// <summary>
		/// Per-instance strips made by CreateMiddleButtonImage at the current width; each is
		/// disposed and replaced on every ResizeAll. image is the hover strip, built from the small
		/// or the normal hover tiles depending on _useSmallHoverHighlight.
		/// </summary>
		private Bitmap middleBmp;
		private Bitmap middlePressedBmp;
		private Bitmap middleLitBmp;
		private Bitmap middleAltBmp;
		private Bitmap image;
		private Bitmap ledGreen000;

		/// <summary>
		/// ResizeAll runs right after InitializeComponent so the strips exist at the designer size
		/// before the first paint. Setting ButtonLed to None clears both LED images. With
		/// StandardClick on and StandardDoubleClick off, a quick second click raises Click again
		/// instead of DoubleClick.
		/// </summary>
		public ButtonControl()
		{
			InitializeComponent();
			ResizeAll();
			ButtonLed = ButtonLedType.None;
			this.SetStyle(ControlStyles.StandardClick, true);
			this.SetStyle(ControlStyles.StandardDoubleClick, false);
		}

		/// <summary>
		/// ParentForm is reachable only once the control is created, so the form hooks are attached
		/// here. A button with no parent form gets neither hook.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (this.ParentForm != null)
			{
				this.ParentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
				this.ParentForm.Shown += new EventHandler(ParentForm_Shown);
			}
		}

		/// <summary>
		/// Rebuilds the strips once the form is shown if anything marked them dirty in between,
		/// then detaches itself so it runs only once. Removing a freshly created delegate works
		/// because delegates compare equal by target and method.
		/// </summary>
		void ParentForm_Shown(object sender, EventArgs e)
		{
			if (_isDirty)
			{
				ResizeAll();
			}
			this.ParentForm.Shown -= new EventHandler(ParentForm_Shown);
		}

		/// <summary>
		/// Frees the strips when the form closes. CleanupResources leaves _isDirty set, so any
		/// later paint rebuilds them instead of drawing disposed bitmaps.
		/// </summary>
		void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			CleanupResources();
			this.ParentForm.FormClosed -= new FormClosedEventHandler(ParentForm_FormClosed);
		}

		/// <summary>
		/// Enum for the different modes of the led.
		/// </summary>
		public enum ButtonLedType
		{
			None,
			RedLed,
			YellowLed,
			GreenLed,
			// names the apps use for the same LEDs
			NoLed = None, Off = None, OFF = None, LedOff = None, LED_OFF = None, ButtonLedOff = None, eMedium = None,
			/// <summary>
			/// Every alias has the same underlying value as one of the four main members, so the
			/// ButtonLed switch reaches a case for each of them and the getter returns that shared
			/// value.
			/// </summary>
			Red = RedLed, Mute = RedLed, Switch = RedLed, STYLE_LUG = RedLed, Standard = RedLed, Rectangular = RedLed, REDLEDRECT = RedLed, Square = RedLed, TALL = RedLed, MultiColor = RedLed, DualLed = RedLed, Round = RedLed,
			Yellow = YellowLed, Amber = YellowLed, RedToGreen = YellowLed,
			Green = GreenLed, GreenFlash = GreenLed, Radio = GreenLed, RadioButtonStyle = GreenLed, DualColor = GreenLed, STANDARD = GreenLed, Enable = GreenLed, CheckBox = GreenLed, RectOnLeft = GreenLed, SingleLed = GreenLed, Rectangle = GreenLed, Blue = GreenLed, Invert = GreenLed
		}

		/// <summary>
		/// OnPaint treats any mode other than None as having an LED. It uses the mode to choose
		/// between the lit and normal skin and to lay out the text.
		/// </summary>
		ButtonLedType _used_led;




        /// <summary>
        /// Inside the setter, value is the incoming argument and this.value is the backing field
        /// declared further down. The early return skips a repaint when nothing changes, and the
        /// state only affects drawing when ButtonLed is not None.
        /// </summary>
        [Browsable(true)]
        [Category("AlriVex")]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool ButtonLedState
        {
            get
            {
                return value;
            }
            set
            {
                if (value == this.value)
                {
                    return;
                }
                this.value = value;
                Invalidate();
            }
        }


        [Browsable(true)]
		[Category("AlriVex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		/// <summary>
		/// Sets the mode of Led for the button.
		/// </summary>
		public ButtonLedType ButtonLed
		{
			get
			{
				return _used_led;
			}
			// Swaps in the on/off pair from ButtonImageCache for the chosen colour and repaints. A
			// value outside the four underlying members matches no case and keeps the previous
			// pair.
			set
			{
				_used_led = value;
				switch (_used_led)
				{
					case ButtonLedType.RedLed:
						ledRed = ButtonImageCache.RedLedOn;
						ledGreen000 = ButtonImageCache.RedLedOff;
						break;
					case ButtonLedType.GreenLed:
						ledRed = ButtonImageCache.GreenLedOn;
						ledGreen000 = ButtonImageCache.GreenLedOff;
						break;
					case ButtonLedType.YellowLed:
						ledRed = ButtonImageCache.YellowLedOn;
						ledGreen000 = ButtonImageCache.YellowLedOff;
						break;
					case ButtonLedType.None:	//we are doing none
						ledRed = null;
						ledGreen000 = null;
						break;
				}

				Invalidate();
			}

		}

		/// <summary>
		/// Sets the text for the control
		/// </summary>
		[Browsable(true)]
		[Category("AlriVex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string ButtonText
		{
			get
			{
				return _buttonText;
			}
			// The text only affects OnPaint, so a repaint is enough and the strips are not
			// rebuilt.
			set
			{
				_buttonText = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Routes the inherited Text through ButtonText and hides it from the designer, so only
		/// ButtonText is serialized and both names read the same field.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get
			{
				return this.ButtonText;
			}
			set
			{
				this.ButtonText = value;
			}
		}

		/// <summary>
		/// Controls whether hover highlight uses the small hover look
		/// </summary>
		[Browsable(true)]
		[Category("AlriVex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool UseSmallHoverHighlight
		{
			get
			{
				return _useSmallHoverHighlight;
			}
			// ResizeAll is needed because the hover strip in image is built from the small or
			// normal tiles at rebuild time; a repaint alone would keep the old strip.
			set
			{
				_useSmallHoverHighlight = value;
				ResizeAll();
				Invalidate();
			}
		}

		/// <summary>
		/// Shows the lock icon when the button is disabled
		/// </summary>
		[Browsable(true)]
		[Category("AlriVex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool ShowLockImageWhenDisabled
		{
			get
			{
				return _showLockImageWhenDisabled;
			}
			set
			{
				_showLockImageWhenDisabled = value;
				Invalidate();
			}
		}

        /// <summary>
        /// Current state of the button led.
        /// </summary>
		bool value = false;
        /// <summary>
        /// Vertical stretch factor applied to every skin image height in OnPaint. It stays 1 until
        /// OnSizeChanged computes it.
        /// </summary>
        float scaleY = 1f;

		/// <summary>
		/// Disposes only the strips this instance built; edge and LED images belong to
		/// ButtonImageCache and are left alone. Setting _isDirty makes the next OnPaint call
		/// ResizeAll before it touches any strip.
		/// </summary>
		private void CleanupResources()
		{
			if (middleBmp != null)
			{
				middleBmp.Dispose();
				middleBmp = null;
			}
			if (middlePressedBmp != null)
			{
				middlePressedBmp.Dispose();
				middlePressedBmp = null;
			}
			if (middleLitBmp != null)
			{
				middleLitBmp.Dispose();
				middleLitBmp = null;
			}
			if (middleAltBmp != null)
			{
				middleAltBmp.Dispose();
				middleAltBmp = null;
			}
			if (image != null)
			{
				image.Dispose();
				image = null;
			}
            _isDirty = true;

		}

		/// <summary>
		/// The old strips are disposed first, so repeated resizes do not leave bitmaps behind. All
		/// five strips share the current Width, so in every state the edges plus the strip span the
		/// control.
		/// </summary>
		private void ResizeAll()
		{
			CleanupResources();

            middleBmp = CreateMiddleButtonImage(ButtonImageCache.NormalLeftEdge, ButtonImageCache.NormalCenterTile, ButtonImageCache.NormalRightEdge);
            middlePressedBmp = CreateMiddleButtonImage(ButtonImageCache.PressedLeftEdge, ButtonImageCache.PressedCenterTile, ButtonImageCache.PressedRightEdge);
            middleLitBmp = CreateMiddleButtonImage(ButtonImageCache.LitLeftEdge, ButtonImageCache.LitCenterTile, ButtonImageCache.LitRightEdge);
            middleAltBmp = CreateMiddleButtonImage(ButtonImageCache.AltLeftEdge, ButtonImageCache.AltCenterTile, ButtonImageCache.AltRightEdge);

            if (_useSmallHoverHighlight)
            {
                image = CreateMiddleButtonImage(ButtonImageCache.SmallHoverLeftEdge, ButtonImageCache.SmallHoverCenterTile, ButtonImageCache.SmallHoverRightEdge);                
            }
            else
            {
                image = CreateMiddleButtonImage(ButtonImageCache.HoverLeftEdge, ButtonImageCache.HoverCenterTile, ButtonImageCache.HoverRightEdge);
            }

            _isDirty = false;            
		}

		/// <summary>
		/// The strip fills the space between the two edges. A 156 px button with 10 px edges gets
		/// 136 px. If the control is no wider than both edges, the strip is kept 1 px wide.
		/// </summary>
		private Bitmap CreateMiddleButtonImage(Bitmap bmpBackground, Bitmap bmp100, Bitmap bmpSmall)
		{
			// The left and right edge widths are subtracted from the control width. The floor of 1
			// matters because the Bitmap constructor throws for a width of zero or less.
			int widthOfMiddle = Math.Max(1, this.Width - bmpBackground.Width - bmpSmall.Width);
			int height = bmp100.Height;

			Bitmap drawImage = new Bitmap(widthOfMiddle, height);
			Graphics drawGraphic = Graphics.FromImage(drawImage);
			// Each column receives the whole center tile scaled down to 1 px wide at full tile
			// height. The strip's height therefore comes from the tile, not from the control;
			// OnPaint stretches it later with scaleY.
			for (int cnt = 0; cnt < widthOfMiddle; cnt++)
			{
				drawGraphic.DrawImage(bmp100, cnt, 0, 1, height);
			}
			drawGraphic.Dispose();
			return drawImage;
		}

		/// <summary>
		/// Enables/Disables mouse hover highlighting for this control
		/// </summary>
		[Browsable(true)]
		[Category("AlriVex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool IsHoverEnabled
		{
			get
			{
				return _isHoverEnabled;
			}
			set
			{
				if (value == _isHoverEnabled)
				{
					return;
				}
				_isHoverEnabled = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Clears the pressed and hover flags, so a button that was disabled mid-click or under the
		/// cursor does not come back drawn pressed or highlighted.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);

			this._pressedFlag = false;
			_mouseOverFlag = false;

			Invalidate();
		}

		/// <summary>
		/// Only the left button presses the button, and the flag check avoids a second repaint when
		/// it is already pressed.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!_pressedFlag && (e.Button == MouseButtons.Left))
			{
				_pressedFlag = true;
				Invalidate();
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (!_mouseOverFlag)
			{
				_mouseOverFlag = true;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (_mouseOverFlag)
			{
				_mouseOverFlag = false;
				Invalidate();
			}
		}
		/// <summary>
		/// Releasing the left button clears the press; releasing any other button leaves the flag
		/// as it is.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (_pressedFlag && (e.Button == MouseButtons.Left))
			{
				_pressedFlag = false;
				Invalidate();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
             // Recomputes the vertical scale with the pressed center tile height as the reference.
             // For example, a 60 px control over a 40 px tile gives 1.5, and every skin image is
             // then drawn 1.5 times its height. ResizeAll then rebuilds the strips for the new
             // width.
             base.OnSizeChanged(e);

             // if we have been stretched, scale the heading image
             scaleY = (float)this.Height / (float)Resources.off_down_middle.Height;

			this.ResizeAll();
			this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
		{
			
			// Covers strips left disposed by form closing or by CleanupResources.
			if (_isDirty)
			{
				ResizeAll();
			}

			int x, y, width, height, middleX, widthMiddle;
			Bitmap left, middle, right;

			// The pressed look wins over both the lit look and hover, but only while the control
			// is enabled; a disabled button paints the normal branch.
			if (_pressedFlag && Enabled)
			{
				x = 0;
				y = 0;
				width = ButtonImageCache.PressedLeftEdge.Width;
                height = (int)( ButtonImageCache.PressedLeftEdge.Height * scaleY);
                e.Graphics.DrawImage(ButtonImageCache.PressedLeftEdge, x, y, width, height);
				x += width;
				middleX = x;
				width = middlePressedBmp.Width;
				widthMiddle = width;
                height = (int)(middlePressedBmp.Height * scaleY);
                e.Graphics.DrawImage(middlePressedBmp, x, y, width, height);
				// The right edge is anchored to the control's right side, not to the end of the
				// strip, so it stays flush even when the 1 px minimum makes the pieces overlap.
				x = this.Width - ButtonImageCache.PressedRightEdge.Width;
				width = ButtonImageCache.PressedRightEdge.Width;
                height = (int)(ButtonImageCache.PressedRightEdge.Height * scaleY);
                e.Graphics.DrawImage(ButtonImageCache.PressedRightEdge, x, y, width, height);
				
			}
			else
			{
                // With no LED the normal skin is always used. With an LED, the value field picks
                // the lit or the normal skin.
                left = this._used_led == ButtonLedType.None ? ButtonImageCache.NormalLeftEdge : (this.value ? ButtonImageCache.LitLeftEdge : ButtonImageCache.NormalLeftEdge);
                middle = this._used_led == ButtonLedType.None ? middleBmp : (this.value ? middleLitBmp : middleBmp);
                right = this._used_led == ButtonLedType.None ? ButtonImageCache.NormalRightEdge : (this.value ? ButtonImageCache.LitRightEdge : ButtonImageCache.NormalRightEdge);

				x = 0;
				y = 0;
				width = left.Width;
                height = (int)(left.Height * scaleY);
                e.Graphics.DrawImage(left, x, y, width, height);
				x += width;
				middleX = x;
				width = middle.Width;
				widthMiddle = width;
                height = (int)(middle.Height * scaleY);
                e.Graphics.DrawImage(middle, x, y, width, height);
				x = this.Width - right.Width;
				width = right.Width;
                height = (int)(right.Height * scaleY);
                e.Graphics.DrawImage(right, x, y, width, height);
				// Hover is painted over the base skin, and only when the button is not pressed,
				// hover is allowed and the control is enabled.
				if (_mouseOverFlag && _isHoverEnabled && Enabled)
				{
					x = 0;
					y = 0;
					width = ButtonImageCache.HoverLeftEdge.Width;
                    height = (int)(ButtonImageCache.HoverLeftEdge.Height * scaleY);
					if (_useSmallHoverHighlight)
					{
						e.Graphics.DrawImage(ButtonImageCache.SmallHoverLeftEdge, x, y, width, height);
					}
					else
					{
						e.Graphics.DrawImage(ButtonImageCache.HoverLeftEdge, x, y, width, height);
					}
					x += width;
					width = image.Width;
                    height = (int)(image.Height * scaleY);
                    e.Graphics.DrawImage(image, x, y, width, height);
					x = this.Width - ButtonImageCache.HoverRightEdge.Width;
					width = ButtonImageCache.HoverRightEdge.Width;
                    height = (int)(ButtonImageCache.HoverRightEdge.Height * scaleY);
                    if (_useSmallHoverHighlight)
					{
						e.Graphics.DrawImage(ButtonImageCache.SmallHoverRightEdge, x, y, width, height);
					}
					else
					{
						e.Graphics.DrawImage(ButtonImageCache.HoverRightEdge, x, y, width, height);
					}
				}
			}

			// This sets up the text, clips it if it is too long
			SizeF textSize = e.Graphics.MeasureString(_buttonText, this.Font);
			// The text rectangle's vertical position is half the height minus half the text
			// height, using integer division for the control half: a 40 px control and 14 px text
			// give 20 - 7 = 13.
			PointF textLocation = PointF.Empty;
			// Center text
              
            if (_used_led == ButtonLedType.None)
            {
                textLocation = new PointF(this.Width / 2 - textSize.Width / 2, 
                    this.Height / 2 - textSize.Height / 2);
            }
            else
            {
                //Center text so it does not over lap LED
                textLocation = new PointF((this.Width - ButtonImageCache.RedLedOff.Width) / 2 - textSize.Width / 2 
                    + ButtonImageCache.RedLedOff.Width, this.Height / 2 - textSize.Height / 2);
            }

            //Paint LED

            if (_used_led != ButtonLedType.None)
            {
                // When the button is disabled and the lock option is set, the lock icon takes the
                // LED's place. It is drawn in a box the size of the on-LED image, half that width
                // in from the left.
                if (_showLockImageWhenDisabled && !Enabled)
                {
                    x = (ledRed.Width/2);
                    y = this.Height / 2 - ledRed.Height / 2;
                    width = ledRed.Width;
                    height = ledRed.Height;
                    widthMiddle -= ledRed.Width/2;
                    middleX += ledRed.Width/2;
                    e.Graphics.DrawImage(ButtonImageCache.LockIcon, x, y, width, height);

                    
                }
                else if(this.value)
                {
                    // The LED sits half the pressed left edge width in from the left. middleX
                    // moves right and widthMiddle shrinks by half the LED width so the text clears
                    // it; for example, a 16 px LED moves the text start 8 px right and narrows it
                    // by 8.
                    x = ButtonImageCache.PressedLeftEdge.Width / 2;
                    y = this.Height / 2 - ledRed.Height / 2;
                    width = ledRed.Width;
                    height = ledRed.Height;
                    widthMiddle -= ledRed.Width/2;
                    middleX += ledRed.Width/2;
                    e.Graphics.DrawImage(ledRed, x, y, width, height);
                }
                else
                {
                    // The off image is placed with the same rules, using its own size.
                    x = ButtonImageCache.PressedLeftEdge.Width / 2;
                    y = this.Height / 2 - ledGreen000.Height / 2;
                    width = ledGreen000.Width;
                    height = ledGreen000.Height;
                    widthMiddle -= ledGreen000.Width/2;
                    middleX += ledGreen000.Width/2;
                    e.Graphics.DrawImage(ledGreen000, x, y, width, height);

                }
            }
          

            // Disabled buttons draw their text in DimGray instead of ForeColor.
            SolidBrush brush = null;
			if (this.Enabled)
				brush = new SolidBrush(this.ForeColor);
			else
				brush = new SolidBrush(System.Drawing.Color.DimGray);
			// Centred alignment inside the strip rectangle, with ellipsis trimming, cuts any text
			// that does not fit in widthMiddle.
			StringFormat format = new StringFormat();
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.Alignment = StringAlignment.Center;
			RectangleF drawrect;
			// Text wider than the strip is moved down 1 px. The rectangle always starts at middleX
			// and spans widthMiddle, both already adjusted for the LED above.
			if (textSize.Width > widthMiddle)
				drawrect = new RectangleF(middleX, textLocation.Y + 1, widthMiddle, textSize.Height);
			else
				drawrect = new RectangleF(middleX, textLocation.Y, widthMiddle, textSize.Height);
			e.Graphics.DrawString(_buttonText, this.Font, brush, drawrect, format);
			// The brush and format are created on every paint and disposed here.
			format.Dispose();
			brush.Dispose();
		}

    }
}
