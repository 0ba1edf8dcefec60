using System.Windows.Forms;
using System.ComponentModel;
using SolteTo.Framework.Localisation;
using SolteTo.Framework.Diagnostics;
using System;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// NumericEditControl is specialised from the TextBox control for allowing entry of numbers
	/// whilst being able to specify a custom validation rule to apply prior to saving the
	/// data.
	/// </summary>
	public class NumericEditControl : BaseEditControl
	{
		
		/// <summary>
		/// The name of the control this control's value is compared against (numeric only fields).
		/// </summary>
		protected string dependentField = String.Empty;
		
		/// <summary>
		/// The constraint rule that applies to the value specified in this field.
		/// </summary>
		protected NumericValidationRule rule;
		
		/// <summary>
		/// The minimum value the field is constrained to if applying the BetweenMinAndMax rule.
		/// </summary>
		protected double minValue;
		/// <summary>
		/// The maximum value the field is constrained to if applying the BetweenMinAndMax rule.
		/// </summary>
		protected double maxValue;
		/// <summary>
		/// Used as the N format precision. The default of 0 gives whole numbers, for example 3.7
		/// shows as "4".
		/// </summary>
		protected int decimalPlaces;
				
		protected bool applyFormatString = true;

		#region Constructors and Destructors
		public NumericEditControl() : base ()
		{
			// Numbers are right-aligned so their digits line up.
			this.TextAlign = HorizontalAlignment.Right;
		}
		#endregion

		#region Events
		
		/// <summary>
		/// Raised only by the NumericValue setter, never by typing.
		/// </summary>
		public event EventHandler NumericValueChanged;
		#endregion
		
		#region Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private Control DependentControl {
			get{
				Control con;
                // Finds a sibling by its Name and returns null when no sibling has that name. The
                // control must have a parent, otherwise this throws NullReferenceException.
                con = Parent.Controls[dependentField];
				return con;
			}
		}
		
		/// <summary>
		/// Whether to format the string using the decimal places property when this number
		/// changes.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		[Description("Apply format string to the text field")]
		public virtual bool ApplyFormatString {
			get{return applyFormatString;}
			set{applyFormatString = value;}
		}		
		
		/// <summary>
		/// The number of decimal places to restrict the data to when formatting the string of
		/// this numeric control.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		[Description("Number of decimal places applied in the automatic format string.")]
		public virtual int DecimalPlaces {
			get {return decimalPlaces;}
			set{decimalPlaces = value;} 
		}
		
		/// <summary>
		/// The name fo the field this control is dependent on if it requires comparing values
		/// for validation purposes.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		[Description("Name of the dependant control this control has for any validation rules that require dependencies.")]
		public virtual string DependentField{
			get {return dependentField;}
			set {dependentField = value;}
		}

		/// <summary>
		/// Gets or sets the maximum value acceptable to this control for BetweenMinAndMax constraints.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		public virtual double MaxValue {
			get { return maxValue; }
			set { maxValue = value;}
		}
		
		/// <summary>
		/// Gets or sets the minimum value acceptable to this control for BetweenMinAndMax constraints.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		public virtual double MinValue {
			get { return minValue; }
			set { minValue = value;}
		}	
		
		/// <summary>
		/// Gets the current value of the control as a floating point value.
		/// If it fails to parse the number, then it returns 0.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double NumericValue
		{
			get {
                // Null, empty and unparsable text all read as 0, so this value cannot tell a blank
                // field from zero.
                if (String.IsNullOrEmpty(Text))
                {
                    return 0;
                }

                double val = 0d;
                // Parses with the current culture and accepts group separators, so text produced
                // by the N format parses back.
                if (Double.TryParse(Text, out val))
                {
                    return val;
                } 
                return 0;
			}
			set	{
				double newValue;
				
					// Clamps to MinValue..MaxValue under the BetweenMinAndMax rule only. With min 0
					// and max 10, setting 12.5 stores 10. The max check runs first, so it wins when
					// max is below min.
					if ((rule == NumericValidationRule.BetweenMinAndMax) && (value > maxValue))
					{
						newValue = maxValue;
					}
					else  if ((rule == NumericValidationRule.BetweenMinAndMax) && (value < minValue))
					{
						newValue = minValue;
					}
					else
					{
						newValue = value;
					}
					
					if (applyFormatString)
					{
						// Example: with DecimalPlaces 2 and a value of 1234.5, this produces
						// "1,234.50" under a culture that groups with commas.
						this.Text = newValue.ToString(String.Format("N{0}", decimalPlaces.ToString()));
					}
					else
					{
						this.Text = newValue.ToString();
					}
					
					// Raised on every set, even when the text is unchanged.
					if(NumericValueChanged != null)
					{
						NumericValueChanged(this, EventArgs.Empty);
					}
			}
		}
		
		#endregion
		
		#region Overridden methods
		protected override void OnKeyDown(KeyEventArgs e)
		{
            // Any key outside the allowed list is suppressed. KeyData includes modifiers, so
            // Shift+digit is blocked. Delete, Home, End and the numpad minus and decimal keys are
            // also blocked. Alt and Ctrl combinations pass, so pasted text is not filtered.
            if (!e.Alt && !e.Control &&
                (e.KeyData != Keys.D0) && (e.KeyData != Keys.D1) && (e.KeyData != Keys.D2) && (e.KeyData != Keys.D3) &&
                (e.KeyData != Keys.D4) && (e.KeyData != Keys.D5) && (e.KeyData != Keys.D6) && (e.KeyData != Keys.D7) &&
                (e.KeyData != Keys.D8) && (e.KeyData != Keys.D9) &&
                (e.KeyData != Keys.NumPad0) && (e.KeyData != Keys.NumPad1) && (e.KeyData != Keys.NumPad2) && (e.KeyData != Keys.NumPad3) &&
                (e.KeyData != Keys.NumPad4) && (e.KeyData != Keys.NumPad5) && (e.KeyData != Keys.NumPad6) && (e.KeyData != Keys.NumPad7) &&
                (e.KeyData != Keys.NumPad8) && (e.KeyData != Keys.NumPad9) &&
                (e.KeyData != Keys.OemMinus) && (e.KeyData != Keys.OemPeriod) &&
                (e.KeyData != Keys.Back) && (e.KeyData != Keys.Left) && (e.KeyData != Keys.Right))
            {
                e.SuppressKeyPress = true;
			}
            
			base.OnKeyDown(e);
		}
		
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			// Runs after the DoubleClick handlers, so the whole value ends up selected.
			SelectAll();
		}
		#endregion
	    
	    #region Rule Properties
		/// <summary>
		/// The validation rule to apply when evaluating the value entered.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		public virtual NumericValidationRule ValidationRule {
			get {return rule;}
			set {rule = value;}
		}
					
		#endregion
	    
	    #region IValidation methods
	    /// <summary>
	    /// Validates the control based on its type, enumeration and 
	    /// current value.
        /// </summary>
        /// <param name="errorProvider">The provider to assign the event to if errors were found.</param>
        /// <returns>Whether this field is valid or not.</returns>
        public override bool ValidateControl(ErrorProvider errorProvider)
        {
            // Read before any rule check. A blank field counts as 0, so it passes NonNegative and
            // fails GreaterThanZero.
            double textValue = NumericValue;
            // This is the only check that tells a blank field from a typed zero.
            if (rule == NumericValidationRule.NonNull && (Text == ""))
            {
                errorProvider.SetError(this, fieldName + " must be specified.");
                return false;
            }

            if ((rule == NumericValidationRule.NonNegative) && (textValue < 0))
            {
                errorProvider.SetError(this, fieldName + " must be non negative.");
                return false;
            }

            if ((rule == NumericValidationRule.GreaterThanZero) && (textValue <= 0))
            {
                errorProvider.SetError(this, fieldName + " must be greater than zero.");
                return false;
            }

            if ((rule == NumericValidationRule.EqualToZero) && (textValue != 0))
            {
                errorProvider.SetError(this, fieldName + " must be equal to zero.");
                return false;
            }

            // Both bounds are inclusive. With min 1 and max 10, 10 passes and 10.01 fails.
            if (rule == NumericValidationRule.BetweenMinAndMax)
            {
                if ((textValue < minValue) || (textValue > maxValue))
                {
                    errorProvider.SetError(this, fieldName + " must be between " + minValue.ToString() + " and " + maxValue.ToString() + ".");
                    return false;
                }
            }
            else if ((rule == NumericValidationRule.GreaterThanDependentField) || (rule == NumericValidationRule.GreaterThanOrEqualToDependentField)
                     || (rule == NumericValidationRule.LessThanDependentField) || (rule == NumericValidationRule.LessThanOrEqualToDependentField))
            {
                // If DependentField does not name a NumericEditControl sibling, the comparison is
                // skipped and the control passes.
                Control con = DependentControl;
                if (con is NumericEditControl)
                {
                    NumericEditControl ctl = (NumericEditControl)con;
                    // Unparsable sibling text compares as 0.
                    object dependentValue = ctl.NumericValue;
                    if ((rule == NumericValidationRule.GreaterThanOrEqualToDependentField) && textValue.CompareTo(dependentValue) < 0)
                    {
                        errorProvider.SetError(this, fieldName + " must be greater than or equal to " + dependentValue.ToString() + ".");
                        return false;
                    }
                    if ((rule == NumericValidationRule.GreaterThanDependentField) && textValue.CompareTo(dependentValue) <= 0)
                    {
                        errorProvider.SetError(this, fieldName + " must be greater than " + dependentValue.ToString() + ".");
                        return false;
                    }
                    if ((rule == NumericValidationRule.LessThanDependentField) && textValue.CompareTo(dependentValue) >= 0)
                    {
                        errorProvider.SetError(this, fieldName + " must be less than " + dependentValue.ToString() + ".");
                        return false;
                    }
                    if ((rule == NumericValidationRule.LessThanOrEqualToDependentField) && textValue.CompareTo(dependentValue) > 0)
                    {
                        errorProvider.SetError(this, fieldName + " must be less than or equal to " + dependentValue.ToString() + ".");
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
