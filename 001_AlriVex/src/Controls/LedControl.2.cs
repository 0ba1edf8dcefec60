/*
 * Shows a single bitmap standing for a lamp, choosing between an on image and an off image. The
 * Led setter picks the pair for the chosen colour and takes the lit image from a different source
 * when UseDiffuseGlow is set. UseDiffuseGlow reapplies the current colour to swap that image in or
 * out. LedState only decides which of the two stored images OnPaint draws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AlriVex.Controls
{
    public class LedControl : UserControl
    {
        /// <summary>
        /// Values are numbered explicitly from 0, and each has a matching case in the Led setter.
        /// </summary>
        public enum LedType
        {
            RedLed = 0,
            YellowLed = 1,
            GreenLed = 2,
        }

        #region Declarations

        private Bitmap _bitmapOn; // Bitmap drawn when the LED is lit
        private Bitmap _bitmapOff; // Bitmap drawn when the LED is unlit
        private LedType _ledColour;
        private bool _ledOnState;
        /// <summary>
        /// Read only by the Led setter. Changing it does not re-pick the images by itself, so its
        /// property setter calls Led again.
        /// </summary>
        private bool _useDiffuseGlow = false;
        private IContainer components = null;

        #endregion

        #region Constructor(s)

        // Default constructor, call InitializeComponent for resource tool
        public LedControl()
        {
            InitializeComponent();
            // Loads the red pair so both bitmaps exist before the first paint; LedState is already
            // false, so the next line causes no repaint.
            Led = LedType.RedLed;
            LedState = false;
        }
        #endregion


        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        [Browsable(true)]
        public bool LedState
        {
            get { return _ledOnState; }

            set
            {
                // Repaints only on an actual change, so repeated writes of the same state do
                // nothing.
                if (value != _ledOnState)
                {
                    _ledOnState = value;
                    Invalidate();
                }
            }
        }

        [Category("AlriVex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool UseDiffuseGlow
        {
            get { return _useDiffuseGlow; }

            set
            {
                // Reassigning the current colour reruns the image choice with the new glow
                // setting. Only the lit image differs; the unlit one is the same either way.
                if (value != _useDiffuseGlow)
                {
                    _useDiffuseGlow = value;
                    Led = _ledColour;
                    Invalidate();
                }
            }
        }


        #endregion

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        public LedType Led
        {
            get { return _ledColour; }
            set
            {
                // The colour is stored even when it matches no case, and the previous images then
                // stay in place. For known colours the images are always reloaded and a repaint
                // requested, even when the colour is unchanged.
                _ledColour = value;
                switch (_ledColour)
                {
                    case LedType.RedLed:
                        if (_useDiffuseGlow)
                        {
                            _bitmapOn = ButtonImageCache.DisabledLeftEdge();
                        }
                        else
                        {
                            _bitmapOn = ButtonImageCache.RedLedOn();
                        }
                        _bitmapOff = ButtonImageCache.RedLedOff();
                        break;
                    case LedType.GreenLed:
                        if (_useDiffuseGlow)
                        {
                            _bitmapOn = ButtonImageCache.DisabledCenterTile();
                        }
                        else
                        {
                            _bitmapOn = ButtonImageCache.GreenLedOn();
                        }
                        _bitmapOff = ButtonImageCache.GreenLedOff();
                        break;
                    case LedType.YellowLed:
                        if (_useDiffuseGlow)
                        {
                            _bitmapOn = ButtonImageCache.DisabledRightEdge();
                        }
                        else
                        {
                            _bitmapOn = ButtonImageCache.YellowLedOn();
                        }
                        _bitmapOff = ButtonImageCache.YellowLedOff();
                        break;
                }
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws at the bitmap's own size from the top-left corner, without scaling to the
            // control, whose default size is 18 by 18.
            Bitmap bitmap = _ledOnState ? _bitmapOn : _bitmapOff;
            int bitmapX = 0;
            int bitmapY = 0;
            int bitmapWidth = bitmap.Width;
            int bitmapHeight = bitmap.Height;

            e.Graphics.DrawImage(bitmap, bitmapX, bitmapY, bitmapWidth, bitmapHeight);
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            // Control
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            DoubleBuffered = true;
            Name = "LedControl";
            Size = new System.Drawing.Size(18, 18);
            ResumeLayout(false);
        }
        #endregion

    }
}
