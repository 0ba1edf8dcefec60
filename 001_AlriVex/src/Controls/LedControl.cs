/*
 * Draws an on/off indicator using one of a fixed set of bitmaps from ButtonControlImageHelper. The
 * Led setter picks the on and off bitmaps for the chosen colour. UseDiffuseGlow re-runs that
 * choice through the Led setter, LedState selects which bitmap of the pair is shown, and OnPaint
 * draws it. Each setter calls Invalidate, so a change appears on the next paint without raising
 * any event. The constructor sets Led, so both bitmaps are assigned before OnPaint can first run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
    public class LedControl : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Set only by the Led setter: the on bitmap depends on UseDiffuseGlow, while the off
        /// bitmap depends on the colour alone.
        /// </summary>
        private Bitmap _bitmapLedOn;
        private Bitmap _bitmapLedOff;

        private LedType _ledType;
        private bool _ledState;
        private bool _useDiffuseGlow;

        private IContainer components;

        #endregion

        #region Constructors

        public LedControl()
        {
            InitializeComponent();

            // Loads the red bitmaps. The LedState = false on the next line equals the field's
            // default, so that setter returns at its early check and changes nothing.
            this.Led = LedType.RedLed;
            this.LedState = false;
        }

        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        [Browsable(true)]
        public bool LedState
        {
            get
            {
                return _ledState;
            }

            set
            {
                // Skips the repaint when the state is unchanged.
                if (value == _ledState) return;

                //Safe to write the new value
                _ledState = value;

                //State is written without events being generated; force an UI repaint
                this.Invalidate();
            }
        }

        [Category("AlriVex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool UseDiffuseGlow
        {
            get
            {
                return _useDiffuseGlow;
            }

            set
            {
                if (value == _useDiffuseGlow) return;

                _useDiffuseGlow = value;
                // The field must be written first, because re-running the Led setter with the
                // current type reloads the on bitmap for the new glow setting.
                this.Led = _ledType;

                //Force an UI repaint
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        public LedType Led
        {
            get
            {
                return _ledType;
            }

            set
            {
                _ledType = value;

                // A value that matches none of the three cases, such as an int cast to LedType,
                // leaves both bitmaps as they were. The aliases Red, Yellow, Amber and Green share
                // the numbers of the named members, so they reach these same cases.
                switch (_ledType)
                {
                    case LedType.RedLed:
                        if (_useDiffuseGlow)
                        {
                            _bitmapLedOn = ButtonControlImageHelper.LedRedOnDiffuse;
                        }
                        else
                        {
                            _bitmapLedOn = ButtonControlImageHelper.LedRedOn;
                        }

                        _bitmapLedOff = ButtonControlImageHelper.LedRedOff;
                        break;
                    case LedType.GreenLed:
                        if (_useDiffuseGlow)
                        {
                            _bitmapLedOn = ButtonControlImageHelper.LedGreenOnDiffuse;
                        }
                        else
                        {
                            _bitmapLedOn = ButtonControlImageHelper.LedGreenOn;
                        }

                        _bitmapLedOff = ButtonControlImageHelper.LedGreenOff;
                        break;
                    case LedType.YellowLed:
                        if (_useDiffuseGlow)
                        {
                            _bitmapLedOn = ButtonControlImageHelper.LedYellowOnDiffuse;
                        }
                        else
                        {
                            _bitmapLedOn = ButtonControlImageHelper.LedYellowOn;
                        }

                        _bitmapLedOff = ButtonControlImageHelper.LedYellowOff;
                        break;
                }

                this.Invalidate();
            }
        }

        #endregion

        #region Control Events

        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap draw_bitmap;
            

            //Select the State BMP
            draw_bitmap = (_ledState) ? _bitmapLedOn : _bitmapLedOff;

            //Draw
            int x, y, w, h;
            x = 0;
            y = 0;
            // The bitmap is drawn at its own pixel size from the top-left corner and is not scaled
            // to the control's Size.
            w = draw_bitmap.Width;
            h = draw_bitmap.Height;
            e.Graphics.DrawImage(draw_bitmap, x, y, w, h);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns on double buffering for the Invalidate-driven repaints and sets an 18 x 18 default
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "LedControl";
            this.Size = new Size(18, 18);
            this.ResumeLayout(false);
        }

        #endregion

        #region Enumerations

        public enum LedType
        {
            RedLed = 0,
            YellowLed = 1,
            GreenLed = 2,
            /// <summary>
            /// Aliases only: Yellow and Amber are both the value 1, the same as YellowLed, so they
            /// cannot be told apart once set.
            /// </summary>
            Red = RedLed, Yellow = YellowLed, Amber = YellowLed, Green = GreenLed,
        }

        #endregion
    }
}
