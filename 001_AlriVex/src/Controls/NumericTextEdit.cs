/*
 * A text box holding a number that is kept within MinValue..MaxValue and shown formatted with
 * DecimalPointsString followed by Units. Every change to the value goes through ValidateText,
 * which strips the text down to digits, '-', ',' and '.', parses it, clamps it, stores realValue
 * and rewrites the text. Programmatic changes through Value and the range and format properties
 * validate without events, while Return and loss of focus validate and raise ValueChanged. When
 * the control is created it searches its parent chain for a Form and, on that form's FormClosed,
 * may dispose its own font.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlriVex.Controls
{
    public class NumericTextEdit : System.Windows.Forms.TextBox
    {
        #region Constructors
        public NumericTextEdit()
        {
            // Defaults are a range of 0 to 100, a value of 50, one decimal place and a '%' suffix.
            // Setting Value below turns these into the text 50.0%, with the decimal separator
            // taken from the current culture.
            this.minValue = 0.0;
            this.maxValue = 100.0;
            this.realValue = 50.0;
            this.units = "%";
            this.decimalPointsString = "N1";

            this.KeyDown += new KeyEventHandler(OnEditKeyDown);
            this.LostFocus += new EventHandler(OnEditLostFocus);

            //Update the content display
            this.Value = this.realValue;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Subscribes only if a Form is already an ancestor when the control is created; the
            // handler is a local delegate held only by the form's event.
            bool found_form = false;
            Control parent = this;

            //Search up until we find a form
            while (false == found_form)
            {
                // Moves one level up per pass. The loop ends with break at the top of the chain or
                // with return once a form is found.
                parent = parent.Parent;

                //Only proceed if the parent isn't null
                if (null == parent)
                {
                    break;
                }
                else
                {
                    //Test if we found our windows form
                    if (parent is Form)
                    {
                        //Got it; subscribe to the form closed event handler
                        Form f = (parent as Form);

                        FormClosedEventHandler handler =
                            delegate(object sender, FormClosedEventArgs e)
                            {
                                this.Cleanup();
                                return;
                            };

                        // Returns at the nearest Form, so any outer form that contains it is not
                        // subscribed.
                        f.FormClosed += handler;
                        return;
                    }
                }
            }
        }

        private void Cleanup()
        {
            // Disposes the control's own Font when the form closes. This happens unless
            // DisposeFontWhenClosing is set to false or the font is inherited or the default.
            if (this.disposeFontWhenClosing
                && !Object.ReferenceEquals(this.Font, Control.DefaultFont)
                && (this.Parent == null || !Object.ReferenceEquals(this.Font, this.Parent.Font)))
            {
                //Release any resources for fonts
                this.Font.Dispose();
                // Setting Font to null lets the control fall back to its ambient font instead of
                // holding on to the disposed object.
                this.Font = null;
            }
        }

        #endregion

        #region Properties
        public bool DisposeFontWhenClosing
        {
            get
            {
                return this.disposeFontWhenClosing;
            }
            set
            {
                this.disposeFontWhenClosing = value;
            }
        }

        public double MinValue
        {
            get
            {
                return this.minValue;
            }
            set
            {
                this.minValue = value;
                // Re-validates the current text against the new limit without raising
                // ValueChanged. If the text shows 80.0% and MaxValue is set to 50, both the stored
                // value and the text become 50.
                this.ValidateText(false);
            }
        }

        public double MaxValue
        {
            get
            {
                return this.maxValue;
            }
            set
            {
                this.maxValue = value;
                this.ValidateText(false);
            }
        }

        public string DecimalPointsString
        {
            get
            {
                return this.decimalPointsString;
            }
            set
            {
                // Used as a numeric format string by both Value and FormatTextString, and the text
                // is reformatted immediately.
                this.decimalPointsString = value;
                this.ValidateText(false);
            }
        }

        public string Units
        {
            get
            {
                return this.units;
            }
            set
            {
                this.units = value;
                this.ValidateText(false);
            }
        }

        private void FormatTextString(double value)
        {
            // Writes the number first and then the unit with no separator; for example, 12.5 with
            // N1 and % gives 12.5%.
            this.Text = String.Format("{0}{1}",
                value.ToString(this.decimalPointsString),
                this.units);
        }

        public double Value
        {
            get
            {
                return this.realValue;
            }
            // The value is written as text and re-parsed by ValidateText, so it is rounded to the
            // display format: 12.34 with N1 stores 12.3. ValidateText adds the units, not this
            // setter.
            set
            {
                try
                {
                    //First formatted pass
                    this.Text = value.ToString(this.decimalPointsString);
                }
                catch
                {
                    // Used only if formatting the new value throws; the text is then rebuilt from
                    // the last stored value.
                    this.Text = this.realValue.ToString(this.decimalPointsString);
                }
                this.ValidateText(false);
            }
        }
        #endregion

        #region Control Events

        //Select all the text when the control is double-clicked
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            this.SelectAll();
        }

        //Validate the text value when Return is pressed
        private void OnEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ValidateText(true);
            }
        }

        //Validate the text value when the control loses focus
        private void OnEditLostFocus(object sender, EventArgs e)
        {
            // Leaving the control commits whatever was typed, so a value entered without pressing
            // Return still raises ValueChanged once focus moves away.
            this.ValidateText(true);
        }

        // Additional events
        public event EventHandler ValueChanged;

        #endregion

        #region Text Validation

        private void ValidateText(bool enableEvents)
        {
            // Empty text is left empty and realValue keeps its previous value; only the select-all
            // step at the end runs.
            if (this.Text != String.Empty)
            {
                try
                {
                    //1. Remove all invalid characters
                    StringBuilder sb = new StringBuilder();
                    // Keeps digits, '-', ',' and '.' in their order and drops everything else:
                    // '-12.5 dB' becomes '-12.5', and '1a2' becomes '12'.
                    foreach (char c in this.Text)
                    {
                        if (Char.IsDigit(c) || c == '-' || c == ',' || c == '.')
                        {
                            sb.Append(c);
                        }
                    }

                    //2. Convert to a valid number
                    double new_n = double.Parse(sb.ToString());
                    // Out-of-range input is replaced by the nearest limit; for example, 150 with
                    // the default range stores 100 and shows 100.0%.
                    if (new_n < this.minValue)
                    {
                        this.realValue = this.minValue;
                        this.FormatTextString(this.minValue);
                        if (enableEvents)
                        {
                            // Raised on every committed parse, even when the stored value did not
                            // change, so pressing Return twice raises it twice.
                            this.OnValueChanged();
                        }

                    }
                    else if (new_n > this.maxValue)
                    {
                        this.realValue = this.maxValue;
                        this.FormatTextString(this.maxValue);
                        if (enableEvents)
                        {
                            this.OnValueChanged();
                        }
                    }
                    else
                    {
                        this.realValue = new_n;
                        this.FormatTextString(this.realValue);
                        if (enableEvents)
                        {
                            this.OnValueChanged();
                        }
                    }
                }
                catch
                {
                    //Use the original value
                    this.FormatTextString(this.realValue);
                }
            }

            //Select the content
            if (this.Focused)
            {
                // Selecting all the text after reformatting lets the next keystroke replace the
                // whole value.
                this.SelectAll();
            }
        }

        // Raises the ValueChanged event.
        private void OnValueChanged()
        {
            // Raises nothing when there are no subscribers.
            if (this.ValueChanged != null)
                this.ValueChanged(this, new EventArgs());
        }
        #endregion

        #region Internal variables
        /// <summary>
        /// On by default, so the font is disposed when the form closes unless
        /// DisposeFontWhenClosing is set to false.
        /// </summary>
        private bool disposeFontWhenClosing = true;
        private double minValue;
        private double maxValue;
        /// <summary>
        /// The last accepted value, returned by Value. After construction, only a successful parse
        /// in ValidateText changes it.
        /// </summary>
        private double realValue;
        private string units;
        private string decimalPointsString;
        #endregion
    }
}
