using System;
using System.Windows.Forms;
using System.ComponentModel;
using SolteTo.Framework.Localisation;
using SolteTo.Framework.Diagnostics;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// EditControl is specialised from the TextBox control for allowing entry of text
	/// whilst being able to specify a custom validation rule to apply prior to saving the
	/// data.
	/// </summary>
	public class EditControl : BaseEditControl
	{
		
		/// <summary>
		/// The validation rule that applies to this control.
		/// Used at save time.
		/// </summary>
		protected EditValidationRule editValidationRule;
				
		#region Properties
		
		/// <summary>
		/// The validation rule to apply when evaluating the value entered.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		[Description("Validation rule to apply to the control at runtime.")]
		public virtual EditValidationRule ValidationRule {
			// Only the NonNull value of this rule is acted on, in ValidateControl.
			get {return editValidationRule;}
			set {editValidationRule = value;}
		}
		
		#endregion
		
        #region IValidation methods
        /// <summary>
        /// Replaces the base check entirely. Required is not consulted here. Only the NonNull rule
        /// rejects null or empty text, and every other rule value passes.
        /// </summary>
        public override bool ValidateControl(ErrorProvider errorProvider)
        {
            if (editValidationRule == EditValidationRule.NonNull && String.IsNullOrEmpty(Text))
            {
                errorProvider.SetError(this, String.Format(Strings.IdFieldRequired, fieldName));
                return false;
            }
            return true;
        }
        #endregion
    }
}
