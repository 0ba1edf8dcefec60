/*
 * Draws a round button from layered bitmaps: a base orb chosen by the selected and pressed state,
 * a symbol overlay chosen by ButtonType, and an optional hover glow. Mouse and enable handlers
 * keep private pressed and hover flags and request a repaint when they change. OnPaint reads those
 * flags together with IsSelected and Enabled to pick the images, and scales them by factors that
 * OnSizeChanged derives from the control size. Clicking does not toggle IsSelected; the selected
 * state only changes when the property is set from outside.
 */
namespace AlriVex.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DspButtonControl : UserControl
    {
        /// <summary>
        /// Symbols the button can show. The lower-case and alternative names are aliases with the
        /// same underlying values, so setting ButtonType to Dynamics or drc reaches the Drc case in
        /// the setter. None has no case of its own and falls to default.
        /// </summary>
        public enum DspButtonType
        {
            None,
            Cross,
            Delay,
            Drc,
            Eq,
            Input,
            Output,
            Mix,
            Send,
            Retrieve,
            Spanner,
            // names the apps use for the same symbols
            Crossover = Cross, crossover = Cross, delay = Delay, Dynamics = Drc, drc = Drc, Filter = Eq, filterIn = Eq,
            pivotIn = Input, InputMix = Mix, output = Output, Changes = Send, Refresh = Retrieve
        }
        #region Attribute
        /// <summary>
        /// Drawing state: _isSelected picks the "On" images and _buttonDown the "Down" orb, while
        /// _buttonHover adds the glow layer.
        /// </summary>
        private bool _isSelected = false;    // Is this button toggle 'on'?
        private bool _buttonDown = false;    // Is this button pressed?
        private bool _buttonHover = false;   // Is the mouse hovering over this button?
        private DspButtonType _buttonType;

        /// <summary>
        /// Until ButtonType selects a symbol, the overlay layer holds the plain up-state orb
        /// images, so the button draws as a bare orb.
        /// </summary>
        private Bitmap _bitmapSymbolOn          = DspButtonControlImageHelper.DspOnUp;
        private Bitmap _bitmapSymbolOff         = DspButtonControlImageHelper.DspOffUp;

        private bool _isHoverEnabled = true;

        /// <summary>
        /// Both factors stay at 1 until the first OnSizeChanged, so bitmaps draw at their native
        /// size until then.
        /// </summary>
        private float _scaleX = 1.0f;
        private float _scaleY = 1.0f;
        #endregion
        #region Constructors

        public DspButtonControl()
        {
            // Required by the Visual Studio UI Designer
            this.InitializeComponent();
        }
        #endregion
        #region Properties


        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public DspButtonType ButtonType
        {
            get 
            {
                return this._buttonType;
            }

            set
            {
                this._buttonType = value;
                // None and any unlisted value keep whichever symbol bitmaps were set before. The
                // setter does not invalidate, so a new symbol appears only at the next repaint.
                switch (_buttonType)
                {
                    default: break;

                    case DspButtonType.Cross:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspCrossOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspCrossOn;
                            break;
                        }
                    case DspButtonType.Delay:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspDelayOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspDelayOn;
                            break;
                        }
                    case DspButtonType.Drc:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspDrcOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspDrcOn;
                            break;
                        }
                    case DspButtonType.Eq:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspEqOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspEqOn;
                            break;
                        }
                    case DspButtonType.Input:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspInputOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspInputOn;
                            break;
                        }
                    case DspButtonType.Output:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspOutputOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspOutputOn;
                            break;
                        }
                    case DspButtonType.Mix:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspMixOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspMixOn;
                            break;
                        }
                    case DspButtonType.Send:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspSendOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspSendOn;
                            break;
                        }
                    case DspButtonType.Retrieve:
                        {
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspRetrieveOff;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspRetrieveOn;
                            break;
                        }
                    case DspButtonType.Spanner:
                        {
                            // The spanner uses one bitmap for both states, so selecting this
                            // button changes only the orb underneath it.
                            this._bitmapSymbolOff = DspButtonControlImageHelper.DspSpanner;
                            this._bitmapSymbolOn = DspButtonControlImageHelper.DspSpanner;
                            break;
                        }
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        public bool IsHoverEnabled
        {
            get { return this._isHoverEnabled; }
            set
            {
                // Assigning the current value returns early and skips the repaint.
                if (value == this._isHoverEnabled)
                {
                    return;
                }

                this._isHoverEnabled = value;
                this.Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("AlriVex")]
        public bool IsSelected
        {
            set
            {
                if (value == this._isSelected)
                    return;
                this._isSelected = value;
                this.Invalidate();
            }
            get
            {
                return this._isSelected;
            }
        }
        #endregion
    	#region Event handlers

        /// <summary>
        /// Clears the pressed and hover flags when a drag leaves the control, because the normal
        /// mouse-up and mouse-leave handling may not run during a drag. Refresh repaints at once,
        /// whereas the other handlers only invalidate.
        /// </summary>
        public void DragDropExitedControl()
        {
            this._buttonHover = false;
    		this._buttonDown = false;
            this.Refresh();
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);

            // To fix problem with mouse enter events not firing when disabling/enabling - reset experienced variables
            this._buttonHover = false;
            this._buttonDown = false;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button presses the control, and a second down while already pressed is
            // ignored. Either case avoids a redundant invalidate.
            if (this._buttonDown || e.Button != MouseButtons.Left)
            {
                return;
            }

            this._buttonDown = true;
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The early returns in the enter and leave handlers invalidate only when the hover
            // flag actually changes.
            if (this._buttonHover)
                return;

            this._buttonHover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!this._buttonHover)
                return;

            this._buttonHover = false;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // A release is ignored unless a left-button press was recorded, so a right-click
            // release or a release after OnEnabledChanged cleared the flag does not repaint.
            if (!this._buttonDown || e.Button != MouseButtons.Left)
            {
                return;
            }

            this._buttonDown = false;
            this.Invalidate();
        }

        #endregion
        #region Overrides 

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Both factors divide by the height of the up-state orb bitmap. For example, an orb 71
            // pixels high in a control 142 wide and 71 high gives _scaleX 2.0 and _scaleY 1.0, so
            // later images draw twice as wide.
            this._scaleX = (float)this.Width / (float)DspButtonControlImageHelper.DspOnUp.Height;
            this._scaleY = (float)this.Height / (float)DspButtonControlImageHelper.DspOnUp.Height;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int x, y, w, h;
            Bitmap imgB = null;
            Bitmap imgC = null;

            // Always draw the orb in either it's 'down' or 'up' state
            if (this._buttonDown && this.Enabled)
            {
                // The pressed look is used only while enabled. A disabled control falls to the
                // up-state branch even if _buttonDown was left set.
                imgB = this._isSelected ? DspButtonControlImageHelper.DspOnDown : DspButtonControlImageHelper.DspOffDown;
                imgC = this._isSelected ? this._bitmapSymbolOn : this._bitmapSymbolOff;

                // Both layers start at the origin and are scaled by the size factors. The int
                // casts truncate, so 71 × 1.5 = 106.5 draws 106 pixels wide. Because this branch
                // returns, the hover glow is never drawn while the button is held down.
                x = 0;
                y = 0;
                w = (int)(imgB.Width * this._scaleX);
                h = (int)(imgB.Height * this._scaleY);

                e.Graphics.DrawImage(imgB, x, y, w, h);

                w = (int)(imgC.Width * this._scaleX);
                h = (int)(imgC.Height * this._scaleY);

                e.Graphics.DrawImage(imgC, x, y, w, h);
                return;
            }
            else
            {
                // This branch covers the released state and every disabled state. A disabled
                // button still shows its selected or unselected orb and symbol.
                imgB = this._isSelected ? DspButtonControlImageHelper.DspOnUp : DspButtonControlImageHelper.DspOffUp;
                imgC = this._isSelected ? this._bitmapSymbolOn : this._bitmapSymbolOff;

                x = 0;
                y = 0;
                w = (int)(imgB.Width * this._scaleX);
                h = (int)(imgB.Height * this._scaleY);

                e.Graphics.DrawImage(imgB, x, y, w, h);

                w = (int)(imgC.Width * this._scaleX);
                h = (int)(imgC.Height * this._scaleY);

                e.Graphics.DrawImage(imgC, x, y, w, h);
            }

            // Draw a outer-glow when the mouse hovers over us
            // Only draw this over the button itself, as it is transparent elsewhere so the
            // background would show through
            if (this._buttonHover && this._isHoverEnabled && this.Enabled)
            {
                // The glow is drawn last, over the orb and symbol, and only when hovering, hover
                // is enabled and the control is enabled. OnEnabledChanged also clears the hover
                // flag, so re-enabling does not show a stale glow.
                x = 0;
                y = 0;
                w = (int)(DspButtonControlImageHelper.DspGlow.Width * this._scaleX);
                h = (int)(DspButtonControlImageHelper.DspGlow.Height * this._scaleY);
                e.Graphics.DrawImage(DspButtonControlImageHelper.DspGlow, x, y, w, h);
            }
        }

        #endregion
    }
}
