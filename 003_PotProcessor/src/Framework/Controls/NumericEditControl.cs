/*
 * Numeric text box: OnKeyDown filters keystrokes, NumericValue turns text into a number and back,
 * and ValidateControl checks the current text against one NumericValidationRule. The NumericValue
 * getter parses Text, while its setter optionally clamps and formats the value, rewrites Text and
 * raises NumericValueChanged. Rules that compare with a dependent field look up a sibling by name
 * in the parent's control collection, so the control must sit on a parent that also holds that
 * named NumericEditControl. Limits reach typed input only through ValidateControl.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using PotProcessor.Framework.Diagnostics;
using PotProcessor.Framework.Localisation;
using PotProcessor.Framework.Controls;


namespace PotProcessor.Framework.Controls
{
    /// <summary>
    /// Right-aligned numeric text box. It filters keystrokes, clamps values assigned in code under
    /// the BetweenMinAndMax rule, and validates against a rule, which may compare it with a sibling
    /// control.
    /// </summary>
    public class NumericEditControl : BaseEditControl
    {
        /// <summary>
        /// Raised at the end of every NumericValue assignment, even when the text does not change;
        /// typing in the box does not raise it.
        /// </summary>
        public event System.EventHandler NumericValueChanged;

        /// <summary>
        /// Limits used only by the BetweenMinAndMax rule, both for clamping in the NumericValue
        /// setter and in ValidateControl.
        /// </summary>
        protected double minValue;

        protected double maxValue;

        /// <summary>
        /// Digits after the decimal point in the N format; used only while applyFormatString is
        /// true.
        /// </summary>
        protected int decimalPlaces;

        /// <summary>
        /// Holds a name, not a reference; the sibling is resolved through Parent.Controls each time
        /// validation runs.
        /// </summary>
        protected string dependentField = string.Empty;

        protected NumericValidationRule rule;

        /// <summary>
        /// When true, NumericValue writes culture-formatted text with group separators; when false,
        /// the plain ToString form.
        /// </summary>
        protected bool applyFormatString = true;

        public NumericEditControl() {
            // Only the alignment is set here, so limits and decimal places start at 0 and the rule
            // at the enum's zero value.
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;      
        }



        /// <summary>
        /// Apply format string to the text field
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [Description("Apply format string to the text field")]       
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual bool ApplyFormatString {
            get {
                return applyFormatString;
            }
            set {
                applyFormatString = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private Control DependentControl {
            get {
                // The string indexer of a control collection looks up by Name; if no child has
                // that name it returns null, which ValidateControl treats as a failed check.
                Control c = this.Parent.Controls[dependentField];
                return c;
            }
        }

        /// <summary>
        /// Number of decimal places applied in the automatic format string.
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [Description("Number of decimal places applied in the automatic format string.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual int DecimalPlaces {
            get {
                return decimalPlaces;
            }
            set {
                decimalPlaces = value;
            }
        }

        /// <summary>
        /// Name of the dependant control this control has for any validation rules that require dependencies.
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [Description("Name of the dependant control this control has for any validation rules that require dependencies.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual string DependentField {
            get {
                return dependentField;
            }
            set {
                dependentField = value;
            }
        }

        /// <summary>
        /// Under the BetweenMinAndMax rule, MaxValue and MinValue bound both the clamping in the
        /// NumericValue setter and the validation. Typed text is never clamped.
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual double MaxValue {
            get {
                return maxValue;
            }
            set {
                maxValue = value;
            }
        }

        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual double MinValue {
            get {
                return minValue;
            }
            set {
                minValue = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double NumericValue {
            get {
                // Empty text and text that double.TryParse rejects in the current culture both
                // read as 0, so the rules cannot tell an invalid entry from zero.
                if (string.IsNullOrEmpty(this.Text)) {
                    return 0;
                } else {
                    double returnValue = 0;
                    if(double.TryParse(this.Text, out returnValue)) {
                        return returnValue;
                    } 
                }
                return 0;
            }
            set {

                // Under the BetweenMinAndMax rule only, clamps to the limits, checking the
                // maximum first. Example: min 0, max 10, assigning 12.5 stores 10.
                double textValue;
                if ((rule == NumericValidationRule.BetweenMinAndMax) && value > maxValue) {
                    textValue = maxValue;
                } else if ((rule == NumericValidationRule.BetweenMinAndMax) && value < minValue) {
                    textValue = minValue;
                } else {
                    textValue = value;
                }                
  
                // Example: decimalPlaces 2 and value 1234.5 give format N2 and, under an English
                // culture, the text 1,234.50, which the getter parses back to 1234.5 because
                // TryParse accepts group separators by default.
                if(applyFormatString) {
                    this.Text = textValue.ToString(String.Format("N{0}", decimalPlaces.ToString()));
                } else {
                    this.Text = textValue.ToString();
                }


                // Fires after Text is set, so handlers that read NumericValue see the new,
                // possibly clamped, value.
                if (NumericValueChanged != null) {
                    NumericValueChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnDoubleClick(EventArgs e) {
            // Selecting everything after a double click lets the whole number be overwritten in
            // one go.
            base.OnDoubleClick (e);
            this.SelectAll();
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            // Whitelist on KeyData, which includes modifier bits: a key passes only with no Alt or
            // Control and when it matches one listed key exactly, so Shift with a digit, Delete,
            // Home, End, Up, Down and the keypad decimal key are all suppressed.
            if (!( 
                (!e.Alt && !e.Control) 
                && (
                    e.KeyData == Keys.D0
                    || e.KeyData == Keys.D1
                    || e.KeyData == Keys.D2 
                    || e.KeyData == Keys.D3                    
                    || e.KeyData == Keys.D4
                    || e.KeyData == Keys.D5
                    || e.KeyData == Keys.D6
                    || e.KeyData == Keys.D7
                    || e.KeyData == Keys.D8
                    || e.KeyData == Keys.D9
                    || e.KeyData == Keys.NumPad0
                    || e.KeyData == Keys.NumPad1
                    || e.KeyData == Keys.NumPad2
                    || e.KeyData == Keys.NumPad3
                    || e.KeyData == Keys.NumPad4
                    || e.KeyData == Keys.NumPad5
                    || e.KeyData == Keys.NumPad6
                    || e.KeyData == Keys.NumPad7
                    || e.KeyData == Keys.NumPad8
                    || e.KeyData == Keys.NumPad9
                    || e.KeyData == Keys.OemMinus
                    || e.KeyData == Keys.OemPeriod
                    || e.KeyData == Keys.Back
                    || e.KeyData == Keys.Left
                    || e.KeyData == Keys.Right)
                )) {
                // SuppressKeyPress stops the KeyPress event and the character, so a rejected key
                // leaves the text unchanged.
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual NumericValidationRule ValidationRule {
            get {
                return rule;
            }
            set {
                rule = value;
            }
        }


        /// <summary>
        /// Validate the control's value against its rule and report any problem to the error provider.
        /// </summary>
        /// <param name="errorProvider">ErrorProvider that receives the validation message.</param>
        public override bool ValidateControl(ErrorProvider errorProvider) {
            // Parsed once here; empty or unparsable text gives 0, which matters for every rule
            // except NonNull.
            double value = this.NumericValue;

            // NonNull compares Text with an empty string directly, so whitespace or non-numeric
            // text passes this rule.
            if (rule == NumericValidationRule.NonNull && this.Text == "") {
                errorProvider.SetError(this, this.fieldName + " must be specified.");
                return false;
            }

            if ((rule == NumericValidationRule.NonNegative) && (value < 0)) {
                errorProvider.SetError(this, this.fieldName + " must be non negative.");
                return false;
            }

            // Example: empty text under GreaterThanZero parses to 0, fails this check and reports
            // that the field must be greater than zero.
            if ((rule == NumericValidationRule.GreaterThanZero) && value <= 0) {
                errorProvider.SetError(this, this.fieldName + " must be greater than zero.");
                return false;
            }

            if ((rule == NumericValidationRule.EqualToZero) && value != 0) {
                errorProvider.SetError(this, this.fieldName + " must be equal to zero.");
                return false;
            }

            // The range is inclusive: with min 0 and max 10, both 0 and 10 pass and 10.01 fails.
            if (rule == NumericValidationRule.BetweenMinAndMax) {
                if (value < this.minValue || value > this.maxValue) {
                    errorProvider.SetError(this, this.fieldName + " must be between " + this.minValue + " and " + this.maxValue + ".");
                    return false;
                }
            } else if (  rule == NumericValidationRule.GreaterThanDependentField 
                      || rule == NumericValidationRule.GreaterThanOrEqualToDependentField 
                      || rule == NumericValidationRule.LessThanDependentField 
                      || rule == NumericValidationRule.LessThanOrEqualToDependentField
                      ) {

                    Control control = this.DependentControl;

                    // A missing sibling, or one that is not a NumericEditControl, makes the check
                    // fail without setting any message on the error provider.
                    if (control is NumericEditControl) {
                        NumericEditControl dependentControl = ((NumericEditControl)control);
                        // Boxing the double as IComparable lets double.CompareTo(object) compare
                        // it; the result is negative, zero or positive as this value is below,
                        // equal to or above the sibling's.
                        IComparable dependentValue = ((NumericEditControl)control).NumericValue;

                        if (rule == NumericValidationRule.GreaterThanOrEqualToDependentField) {
                            if (value.CompareTo(dependentValue) < 0) {
                                errorProvider.SetError(this, this.fieldName + " must be greater than or equal to " + dependentValue.ToString() + ".");
                                return false;
                            }
                        } else if (rule == NumericValidationRule.GreaterThanDependentField) {
                            // Example: this 5 and sibling 5 give CompareTo 0, so
                            // GreaterThanDependentField fails while
                            // GreaterThanOrEqualToDependentField would pass.
                            if (value.CompareTo(dependentValue) <= 0) {
                                errorProvider.SetError(this, this.fieldName + " must be greater than " + dependentValue.ToString() + ".");
                                return false;
                            }
                        } else if (rule == NumericValidationRule.LessThanDependentField) {
                            if (value.CompareTo(dependentValue) >= 0) {
                                errorProvider.SetError(this, this.fieldName + " must be less than " + dependentValue.ToString() + ".");
                                return false;
                            }
                        } else if (rule == NumericValidationRule.LessThanOrEqualToDependentField) {
                            if (value.CompareTo(dependentValue) > 0) {
                                errorProvider.SetError(this, this.fieldName + " must be less than or equal to " + dependentValue.ToString() + ".");
                                return false;
                            }
                        } 

                    } else {
                        return false;
                    }
            }
            // Rules without a check of their own, and values that pass their rule, end here as
            // valid; this method does not clear an error set earlier on the provider.
            return true;
        }
   }

}
