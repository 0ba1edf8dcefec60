using System;
using System.Windows.Forms;
using System.ComponentModel;
using PotProcessor.Framework.Diagnostics;
using PotProcessor.Framework.Localisation;
using PotProcessor.Framework.Controls;

namespace PotProcessor.Framework.Controls
{
    /// <summary>
    /// A base class for edit controls which adds new rules/properties
    /// allowing the easy management of element validation.
    /// 
    /// Designed to be used in a range of overriden classes that can be used ad-hoc.
    /// 
    /// To overridde the text field that is used in validation messages override the FieldName property
    /// and manually update the value.
    /// 
    /// </summary>
    public class BaseEditControl : TextBox, IValidation
    {       
        /// <summary>
        /// Designer property-grid category shared by every property of these controls.
        /// </summary>
        internal const string DESIGNER_CATEGORY = "PotProcessor.Framework";

        protected bool required = false;

        protected bool editable = true;


        protected string fieldName = String.Empty;


        public BaseEditControl()
        {
        }

        /// <summary>
        /// Either permits editing of the Textbox value or disables editing. Validation is not applied to non-editable controls.
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [Description("Either permits editing of the Textbox value or disables editing. Validation is not applied to non-editable controls.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual bool Editable {
            get {
                return editable;
            }
            // Keeps ReadOnly in step with the flag. Setting ReadOnly directly does not update
            // editable.
            set {
                editable      = value;
                this.ReadOnly = !value;
            }
        }

        /// <summary>
        /// Description of field used when applying any validation rules for the control.
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [Description("Description of field used when applying any validation rules for the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual string FieldName {
            get {
                return fieldName;
            }

            set {
                fieldName = value;
            }
        }

        /// <summary>
        /// Pressing Return raises Validated without moving focus. Handlers of Validated therefore
        /// run on Enter as well as when the field is left.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e) {
            if(e.KeyCode == Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return) {
                this.OnValidated(EventArgs.Empty);
            }
            
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Field is to be considered mandatory when applying rule validations.
        /// </summary>
        [Browsable(true)]
        [Category(BaseEditControl.DESIGNER_CATEGORY)]
        [Description("Field is to be considered mandatory when applying rule validations.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual bool Required {
            get {
                return required;
            }
            set {
                required = value;
            }
        }


        /// <summary>
        /// Applies only the Required check: empty Text fails when Required is set. The message
        /// names fieldName, which stays empty unless FieldName is assigned. errorProvider is
        /// touched only on failure, and an error set earlier is not cleared when the check passes.
        /// </summary>
        public virtual bool ValidateControl(ErrorProvider errorProvider) {   
            if (required && string.IsNullOrEmpty(this.Text)) {
                errorProvider.SetError(this, String.Format(Strings.IdFieldRequired, fieldName));
                return false;
            }
            return true;
        }
    }
}
