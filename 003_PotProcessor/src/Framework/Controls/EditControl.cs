using System;
using System.Windows.Forms;
using System.ComponentModel;
using PotProcessor.Framework.Diagnostics;

namespace PotProcessor.Framework.Controls
{
    /// <summary>
    /// A validating control with custom rules applicable on a per control bases
    /// </summary>
    public class EditControl : BaseEditControl
    {
        protected EditValidationRule editValidationRule;




        /// <summary>
        /// Validation rule to apply to the control at runtime.
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [Description("Validation rule to apply to the control at runtime.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual EditValidationRule ValidationRule {
            get {
                return editValidationRule;
            }
            set {
                editValidationRule = value;
            }
        }

        /// <summary>
        /// Only ValidationRule is consulted here; the Required flag of the base class plays no
        /// part. NonNull fails on empty Text with the localised message, and every other rule
        /// passes.
        /// </summary>
        public override bool ValidateControl(ErrorProvider errorProvider) { 
            if (editValidationRule == EditValidationRule.NonNull) {
                if (string.IsNullOrEmpty(this.Text)) {
                    errorProvider.SetError(this, String.Format(Localisation.Strings.IdFieldRequired, fieldName));
                    return false;
                }
            }  
            return true;
        }
    }

}
