using System;
using System.Windows.Forms;
using System.ComponentModel;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// Numeric edit control with default formatting, and validation support.
	/// </summary>
	public class NumericEditControl : BaseEditControl
	{
		/// <summary>
		/// Raised whenever the NumericValue changes.
		/// </summary>
		public event EventHandler NumericValueChanged;

		/// <summary>
		/// The lower bound on the value this control can display under the BetweenMinAndMax rule.
		/// </summary>
		protected double minValue = 0.0;

		/// <summary>
		/// The upper bound on the value this control can display under the BetweenMinAndMax rule.
		/// </summary>
		protected double maxValue = 0.0;

		/// <summary>
		/// The number of decimal places to use in the format string of this control.
		/// </summary>
		protected int decimalPlaces = 0;

		/// <summary>
		/// The numeric validation rule to enforce for this control.
		/// </summary>
		protected NumericValidationRule rule;

		/// <summary>
		/// The name of any dependent field, typically the minimum or maximum field.
		/// </summary>
		protected string dependentField = string.Empty;

		/// <summary>
		/// If to apply a format string to any data the control displays.
		/// </summary>
		/// <remarks>
		/// Defaults to <c>true</c>.
		/// </remarks>
		protected bool applyFormatString = true;

		/// <summary>
		/// Numeric edit control with default formatting, and validation support.
		/// </summary>
		public NumericEditControl()
			: base()
		{
			// Right alignment is applied once at construction; a designer value set later replaces
			// it.
			this.TextAlign = HorizontalAlignment.Right;
		}

		/// <summary>
		/// Apply format string to the text field.
		/// </summary>
		/// <returns>
		/// True if the format string will be applied, else false.
		/// </returns>
		[Category("SolteTo.Framework"), Description("Apply format string to the text field"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		virtual public bool ApplyFormatString
		{
			get
			{
				return this.applyFormatString;
			}
			set
			{
				this.applyFormatString = value;
			}
		}
		
		/// <summary>
		/// The dependent field for this control.
		/// </summary>
		/// <remarks>
		/// The dependent field is taken from the parent control which is assumed to be the content control in which this control
		/// is hosted.  The name of the field should match exactly with its name in the host content control.
		/// </remarks>
		private Control DependentFieldControl
		{
			get
			{
				// A parent is required. The lookup searches only the parent's direct children by
				// Name, ignoring case. An empty or unmatched name gives null.
				Control retval = this.Parent.Controls[this.dependentField];
				return retval;
			}
		}

		/// <summary>
		/// The number of decimal places to display in the format string.
		/// </summary>
		/// <remarks>
		/// The decimal places will only be applied if the control has the ApplyFormatString member set
		/// to <c>true</c>.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Number of decimal places applied in the automatic format string."), Browsable(true), Category("SolteTo.Framework")]
		virtual public int DecimalPlaces
		{
			get
			{
				return this.decimalPlaces;
			}
			set
			{
				this.decimalPlaces = value;
			}
		}

		/// <summary>
		/// The dependent field for this control.
		/// </summary>
		/// <remarks>
		/// The dependent field is taken from the parent control which is assumed to be the content control in which this control
		/// is hosted.  The name of the field should match exactly with its name in the host content control.
		/// </remarks>
		[Browsable(true), Category("SolteTo.Framework"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Name of the dependant control this control has for any validation rules that require dependencies.")]
		virtual public string DependentField
		{
			get
			{
				return this.dependentField;
			}
			set
			{
				this.dependentField = value;
			}
		}

		/// <summary>
		/// The maximum bounding value this control allows under the BetweenMinAndMax rule.
		/// </summary>
		[Category("SolteTo.Framework"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		virtual public double MaxValue
		{
			get
			{
				return this.maxValue;
			}
			set
			{
				this.maxValue = value;
			}
		}

		/// <summary>
		/// The minimum bounding value this control allows under the BetweenMinAndMax rule.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("SolteTo.Framework")]
		virtual public double MinValue
		{
			get
			{
				return this.minValue;
			}
			set
			{
				this.minValue = value;
			}
		}

		/// <summary>
		/// The current value held within the edit box.
		/// </summary>
		/// <remarks>
		/// Ensures that the value being set conforms to the bounds for this control under the BetweenMinAndMax rule and then applies the formatstring into the edit box.
		/// Under that rule, if the value passed is empty or zero, then the control will show a formatted string using the minimum value as the
		/// numeric value behind it.
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double NumericValue
		{
			get
			{
				// Empty and unparseable text both read as 0.0, so "", "-" and "abc" all give zero.
				// Parsing uses the current culture and accepts group separators, so text written
				// by the N format reads back.
				if (string.IsNullOrEmpty(this.Text))
				{
					return 0.0;
				}

				double val = 0.0;
				if (double.TryParse(this.Text, out val))
				{
					return val;
				}

				return 0.0;
			}
			set
			{
				double newValue = 0.0;
				// Bounds apply under the BetweenMinAndMax rule only. They are inclusive, and max is
				// tested first, so max wins if min exceeds max. With min 0 and max 10, 12.5 becomes
				// 10 and -3 becomes 0.
				if (this.rule == NumericValidationRule.BetweenMinAndMax && value > this.maxValue)
				{
					newValue = this.maxValue;
				}
				else if (this.rule == NumericValidationRule.BetweenMinAndMax && value < this.minValue)
				{
					newValue = minValue;
				}
				else
				{
					newValue = value;
				}

				//apply default format to text box
				if (this.applyFormatString)
				{
					// DecimalPlaces 2 gives format "N2", so 1234.5 shows as "1,234.50" under an
					// en-US culture; separators follow the current culture.
					this.Text = newValue.ToString(string.Format("N{0}", this.decimalPlaces.ToString()));
				}
				else
				{
					// Without the format the shortest default text is used, e.g. 1234.5 shows as
					// "1234.5".
					this.Text = newValue.ToString();
				}

				// Raised on every assignment, even when the value is unchanged. Typing into the
				// box changes Text without raising it.
				if (this.NumericValueChanged != null)
				{
					this.NumericValueChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// OnDoubleClick event handler overriden.
		/// </summary>
		/// <remarks>
		/// Simply selects all of the text for the control.
		/// </remarks>
		/// <param name="e">The event arguments (not used).</param>
		protected override void OnDoubleClick(EventArgs e)
		{
			// Base handlers run before the text is selected.
			base.OnDoubleClick(e);

			// Select all if you double click the box...
			this.SelectAll();
		}

		/// <summary>
		/// OnKeyDown event handler overridden.
		/// </summary>
		/// <remarks>
		/// Prevents any text being applied within the text box, which is not numeric or backspace.
		/// </remarks>
		/// <param name="e">The keyboard event.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			//ensure alt key is not pressed, return explicitly - (Alt+Return) pressed
			//ensure control key is not pressed - (Ctrl+Return) pressed
			//if no modifiers pressed
			if (e.Alt == false
				&& e.Control == false
				&& e.KeyData != Keys.D0
				&& e.KeyData != Keys.D1
				&& e.KeyData != Keys.D2
				&& e.KeyData != Keys.D3
				&& e.KeyData != Keys.D4
				&& e.KeyData != Keys.D5
				&& e.KeyData != Keys.D6
				&& e.KeyData != Keys.D7
				&& e.KeyData != Keys.D8
				&& e.KeyData != Keys.D9
				&& e.KeyData != Keys.NumPad0
				&& e.KeyData != Keys.NumPad1
				&& e.KeyData != Keys.NumPad2
				&& e.KeyData != Keys.NumPad3
				&& e.KeyData != Keys.NumPad4
				&& e.KeyData != Keys.NumPad5
				&& e.KeyData != Keys.NumPad6
				&& e.KeyData != Keys.NumPad7
				&& e.KeyData != Keys.NumPad8
				&& e.KeyData != Keys.NumPad9
				&& e.KeyData != Keys.OemMinus
				&& e.KeyData != Keys.OemPeriod
				&& e.KeyData != Keys.Back
				&& e.KeyData != Keys.Left
				&& e.KeyData != Keys.Right)
			{
				// KeyData includes modifiers, so Shift with a digit matches no entry and is
				// suppressed. Any Alt or Ctrl combination passes, which keeps shortcuts and lets
				// pasted text in unchecked. Only the main-keyboard minus and period are listed;
				// the keypad Subtract and Decimal keys are suppressed.
				e.SuppressKeyPress = true;
			}

			// SuppressKeyPress is set before the base call, so KeyDown handlers already see it.
			base.OnKeyDown(e);
		}

		/// <summary>
		/// The rules to apply during validation of the content of this control.
		/// </summary>
		[Category("SolteTo.Framework"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		virtual public NumericValidationRule ValidationRule
		{
			get
			{
				return this.rule;
			}
			set
			{
				this.rule = value;
			}
		}

		/// <summary>
		/// Performs validation of a specified control.
		/// </summary>
		/// <param name="errorProvider">The error provider to display any validation errors on.</param>
		/// <returns>
		/// True if validation was a success, else false.
		/// </returns>
		public override bool ValidateControl(ErrorProvider errorProvider)
		{
			// Read once so every rule sees the same value. Unparseable text counts as 0.0, so
			// "abc" passes NonNegative and fails GreaterThanZero.
			double tmp = this.NumericValue;

			// First test: Are they trying to input a null control value 
			if (this.rule == NumericValidationRule.NonNull && this.Text == "")
			{
				// Only one rule is active at a time. These messages are built in English rather
				// than taken from Strings.
				errorProvider.SetError(this, this.fieldName + " must be specified.");
				return false;
			}

			// Second test: check for minimum value
			if (this.rule == NumericValidationRule.NonNegative && tmp < 0.0)
			{
				errorProvider.SetError(this, this.fieldName + " must be non negative.");
				return false;
			}

			// Third test: check for >0 set only
			if (this.rule == NumericValidationRule.GreaterThanZero && tmp <= 0.0)
			{
				errorProvider.SetError(this, this.fieldName + " must be greater than zero.");
				return false;
			}

			if (this.rule == NumericValidationRule.EqualToZero && tmp != 0.0)
			{
				errorProvider.SetError(this, this.fieldName + " must be equal to zero.");
				return false;
			}

			// Both bounds are inclusive: with min 1 and max 10, 10 passes and 10.5 fails. The
			// message uses plain ToString, not the N format.
			if (this.rule == NumericValidationRule.BetweenMinAndMax)
			{
				if ((tmp < this.minValue) || (tmp > this.maxValue))
				{
					errorProvider.SetError(this, this.fieldName + " must be between " + minValue.ToString() + " and " + maxValue.ToString() + ".");
					return false;
				}
			}
			else if (this.rule == NumericValidationRule.GreaterThanDependentField || this.rule == NumericValidationRule.GreaterThanOrEqualToDependentField ||
					 this.rule == NumericValidationRule.LessThanDependentField || this.rule == NumericValidationRule.LessThanOrEqualToDependentField)
			{
				// below test requires that content control - needs to be able to include the other field.

				Control control = this.DependentFieldControl;
				// If the dependent control is missing or is not a NumericEditControl, the
				// comparison is skipped and validation passes.
				if (control is NumericEditControl)
				{
					NumericEditControl depControl = ((NumericEditControl)control);
					object _depFieldValue = depControl.NumericValue;

					if ((this.rule == NumericValidationRule.GreaterThanOrEqualToDependentField && tmp.CompareTo(_depFieldValue) < 0.0))
					{
						errorProvider.SetError(this, this.fieldName + " must be greater than or equal to " + _depFieldValue.ToString() + ".");
						return false;
					}
					else if ((this.rule == NumericValidationRule.GreaterThanDependentField && tmp.CompareTo(_depFieldValue) <= 0.0))
					{
						errorProvider.SetError(this, this.fieldName + " must be greater than " + _depFieldValue.ToString() + ".");
						return false;
					}

					// Equal values fail LessThan and pass LessThanOrEqual: 5 against 5 fails only
					// the first.
					if ((this.rule == NumericValidationRule.LessThanDependentField && tmp.CompareTo(_depFieldValue) >= 0.0))
					{
						errorProvider.SetError(this, this.fieldName + " must be less than " + _depFieldValue.ToString() + ".");
						return false;
					}
					else if ((this.rule == NumericValidationRule.LessThanOrEqualToDependentField && tmp.CompareTo(_depFieldValue) > 0.0))
					{
						errorProvider.SetError(this, this.fieldName + " must be less than or equal to " + _depFieldValue.ToString() + ".");
						return false;
					}					
				}

				// Dependent rules end here whether they were checked or skipped.
				return true;
			}

			return true;
		}
	}
}
