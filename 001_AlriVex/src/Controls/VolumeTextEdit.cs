using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
    /// <summary>
    /// A textbox for entering volume values
    /// </summary>
    public class VolumeTextEdit : TextBox
    {
        #region Fields

        /// <summary>
        /// Event raised when the Volume is changed
        /// </summary>
        public event EventHandler VolumeChanged;

        /// <summary>
        /// String representing an "off" state for volume
        /// </summary>
        private const string OFF_STRING = "Off";

        /// <summary>
        /// With these defaults, 0 is the loudest value and anything entered below -100 becomes Off.
        /// </summary>
        private double minValue = -100.0;
        private double maxValue = 0.0;
        private double realValue = 0.0;

        private bool disposeFontWhenClosing = true;

        private string units = "%";
        private string decimalPointsString = "N1";

        #endregion

        /// <summary>
        /// Creates a new Volume Control
        /// </summary>
        public VolumeTextEdit() {
            // Values are taken, and VolumeChanged raised, only on Return or loss of focus.
            // Property setters never raise the event.
            KeyDown += new KeyEventHandler(OnEditKeyDown);
            LostFocus += new EventHandler(OnEditLostFocus);

            // Runs the initial 0.0 through ValidateText, so the text starts as "0.0%".
            Volume = realValue;
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();

            // Look through my parents
            Control control;
            bool done = false;

            control = this;
            // Stops at the first Form among the ancestors. Without a Form ancestor at creation
            // time, Cleanup is never hooked up.
            while (!done) {
                control = control.Parent;
                if (control == null) {
                    break;
                }

                if (control is Form) {
                    Form form = control as Form;
                    form.FormClosed += (sender, e) => Cleanup();
                    break;
                }
            }
        }
        
        private void Cleanup() {
            // Turn this off when the Font instance is shared, or other controls would be left with
            // a disposed font.
            if (this.disposeFontWhenClosing && !ReferenceEquals(this.Font, Control.DefaultFont)
                && (this.Parent == null || !ReferenceEquals(this.Font, this.Parent.Font))) {
                this.Font.Dispose();
                this.Font = null;
            }
        }

        /// <summary>
        /// The Dispose Font When this control closes. Leave the default (true) to Dispose, or
        /// set it to false if the font is also being used elsewhere outside of this control.
        /// </summary>
        public bool DisposeFontWhenClosing {
            get { return this.disposeFontWhenClosing; }
            set { this.disposeFontWhenClosing = value; }
        }

        /// <summary>
        /// The Minimum Value for the Volume
        /// </summary>
        public double MinValue {
            get { return this.minValue; }
            set {
                this.minValue = value;

                // Re-checks the current text against the new limit. A value may become Off or be
                // clamped, without raising an event.
                ValidateText(false);
            }
        }

        /// <summary>
        /// The Maximum value for the Volume
        /// </summary>
        public double MaxValue {
            get { return this.maxValue; }
            set {
                this.maxValue = value;

                ValidateText(false);
            }
        }

        /// <summary>
        /// The Decimal Points String is the "N_" value 
        /// that is used to format the output 
        /// </summary>
        public string DecimalPointsString {
            get { return this.decimalPointsString; }
            set {
                this.decimalPointsString = value;

                ValidateText(false);
            }
        }

        /// <summary>
        /// The Units Displayed in the window, i.e., %, dB, etc...
        /// </summary>
        public string Units {
            get { return this.units; }
            set {
                this.units = value;

                ValidateText(false);
            }
        }

        /// <summary>
        /// Sets the TextBox.Text to the proper display string
        /// </summary>
        /// <param name="value">The value to convert to a string</param>
        private void FormatTextString(double value) {
            if (value == double.NegativeInfinity) {
                this.Text = OFF_STRING;
            } else {
                this.Text = string.Format("{0}{1}", value.ToString(this.decimalPointsString), this.units);
            }
        }

        /// <summary>
        /// Sets the Volume
        /// </summary>
        public double Volume {
            get { return this.realValue; }
            set {
                if (value == double.NegativeInfinity) {
                    this.Text = OFF_STRING;
                } else {
                    try {
                        // The value is written as text with one decimal and parsed back. The final
                        // display then uses DecimalPointsString and Units.
                        this.Text = value.ToString("N1");
                    } catch {
                        this.Text = this.realValue.ToString("N1");
                    }
                }

                ValidateText(false);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            this.SelectAll();
        }

        /// <summary>
        /// Handles when the user presses certain keys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                ValidateText(true);
            }
        }

        /// <summary>
        /// Handles when this control looses focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditLostFocus(object sender, EventArgs e) {
            ValidateText(true);
        }

        /// <summary>
        /// Parses the text, limits it to the allowed range and updates the displayed value
        /// </summary>
        private void ValidateText(bool enableEvents) {
            // Empty text is left as it is, and Volume keeps its previous value.
            if (this.Text != string.Empty) {
                bool hasProcessed = false;

                // Special Case
                try {
                    // Any casing of "off" is accepted and shown as "Off".
                    string tempString = this.Text.ToUpper();
                    if (tempString == OFF_STRING.ToUpper()) {
                        this.Text = OFF_STRING;
                        this.realValue = double.NegativeInfinity;
                        if (enableEvents) {
                            OnVolumeChanged();
                        }
                        hasProcessed = true;
                    }
                } catch {
                    hasProcessed = false;
                }

                // Normal Case
                if (hasProcessed == false) {
                    try {
                        StringBuilder sb = new StringBuilder();
                        foreach (char c in this.Text) {
                            // Drops units and spaces, so "-6.5%" and "-6.5 dB" both parse as -6.5.
                            // Commas are kept, so grouped "N" output such as "-1,234.5" still
                            // parses.
                            if (char.IsDigit(c) || c == '-' || c == '.' || c == ',') {
                                sb.Append(c);
                            }
                        }
                        // Text with no digits leaves an empty string, which throws. The catch
                        // below then restores the last valid value.
                        double temp = double.Parse(sb.ToString());

                        // A value below the minimum is switched off rather than clamped. With the
                        // defaults, "-120" gives Off.
                        if (temp < minValue) {
                            this.realValue = double.NegativeInfinity;
                            this.Text = OFF_STRING;

                            // Raised on every accepted entry, even when the value did not change.
                            if (enableEvents) {
                                OnVolumeChanged();
                            }
                        } else if (temp > maxValue) {
                            this.realValue = maxValue;
                            FormatTextString(maxValue);

                            if (enableEvents) {
                                OnVolumeChanged();
                            }
                        } else {
                            this.realValue = CalculateHalfIncrement(temp);
                            FormatTextString(this.realValue);

                            if (enableEvents) {
                                OnVolumeChanged();
                            }
                        }
                    } catch {
                        // Also covers an empty or invalid DecimalPointsString. The text returns to
                        // the last accepted value.
                        FormatTextString(this.realValue);
                    }
                }
            }

            // Reselecting the text lets the next keystroke replace the whole value.
            if (this.Focused) {
                this.SelectAll();
            }
        }

        /// <summary>
        /// Fires VolumeChanged
        /// </summary>
        private void OnVolumeChanged() {
            if (VolumeChanged != null) {
                // Plain EventArgs carry no value, so handlers read Volume from the sender.
                VolumeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Rounds the value to the closest half step (X.0 or X.5).
        /// </summary>
        private double CalculateHalfIncrement(double value) {
            // -6.3 * 2 = -12.6, which rounds to -13, giving -6.5. For -6.25, the tie -12.5 rounds
            // away from zero to -13, also giving -6.5.
            double temp = Math.Round(value * 2, MidpointRounding.AwayFromZero);
            return temp / 2;
        }

    }   // End of VolumeTextEdit
}
