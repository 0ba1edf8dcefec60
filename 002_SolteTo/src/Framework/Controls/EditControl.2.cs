using System.Windows.Forms;
using System.ComponentModel;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// Edit control with support for validation.
	/// </summary>
	public class EditControl : BaseEditControl
	{
		/// <summary>
		/// The type of validation rule to apply to the control.
		/// </summary>
		protected EditValidationRule editValidationRule;

		/// <summary>
		/// The validation rule to apply to the control when it is validated.
		/// </summary>
		/// <returns>
		/// NonNull, is the only valid validation type for this control.
		/// </returns>
		/// <remarks>
		/// If the rule is set to non-null then validation will fail if the text property of the control is
		/// empty or null.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("SolteTo.Framework"), Description("Validation rule to apply to the control at runtime."), Browsable(true)]
		virtual public EditValidationRule ValidationRule
		{
			get
			{
				return this.editValidationRule;
			}
			set
			{
				this.editValidationRule = value;
			}
		}

		/// <summary>
		/// Performs validation of a specified control.
		/// </summary>
		/// <remarks>
		/// In the case of the edit box validation equates to ensuring that the text (if required) is not blank.
		/// </remarks>
		/// <param name="errorProvider">The error provider to display any messages on.</param>
		/// <returns>
		/// True if the validation ruleset was met, else false.
		/// </returns>
		public override bool ValidateControl(ErrorProvider errorProvider)
		{
			// The base check is not called, so Required has no effect here; only the NonNull rule
			// fails empty text. Whitespace-only text passes.
			if (this.editValidationRule == EditValidationRule.NonNull && string.IsNullOrEmpty(this.Text))
			{
				errorProvider.SetError(this, string.Format(Strings.RequiredValueMessageFormat, this.fieldName));
				return false;
			}

			return true;
		}
	}
}
