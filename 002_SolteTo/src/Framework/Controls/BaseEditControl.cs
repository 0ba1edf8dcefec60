using System.Windows.Forms;
using System.ComponentModel;
using SolteTo.Framework.Localisation;
using SolteTo.Framework.Diagnostics;
using System;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// BaseEditControl is specialised from the TextBox control for allowing entry of text
	/// whilst being able to specify a custom validation rule to apply prior to saving the
	/// data.
	/// </summary>
	public class BaseEditControl : TextBox, IValidation
	{
		/// <summary>
		/// The Designer category the properties sit in.
		/// </summary>
		internal const string DESIGNER_CATEGORY = "SolteTo.Framework";
		
		/// <summary>
		/// Whether the field is to be validated as not being null
		/// </summary>
		protected bool required = false;
		
		/// <summary>
		/// Whether the field is editable or not.
		/// When making the control non-editable, the base TextBox.ReadOnly property is
		/// toggled accordingly.
		/// </summary>
		protected bool editable = true;
		/// <summary>
		/// Used only to fill in error messages. It stays empty until set.
		/// </summary>
		protected string fieldName = String.Empty;
		
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public BaseEditControl() : base ()
		{
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Acts as a return key hook when entering text into this
		/// control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Releasing Return raises Validated directly, so Validated handlers run without the
			// control losing focus.
			if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
			{
				this.OnValidated(EventArgs.Empty);
			}
			
			base.OnKeyUp(e);
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Determines whether the field is editable.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		[Description("Either permits editing of the Textbox value or disables editing. " +
		            "Validation is not applied to non-editable controls.")]
		public virtual bool Editable {
			get { return editable; }
			set { editable = value; 
				// Editable drives TextBox.ReadOnly. Setting ReadOnly directly afterwards leaves
				// the two values out of step.
				this.ReadOnly = !value;}
		}
		
		/// <summary>
		/// Determines whether the field value is required.
		/// 
		/// <b>Semantics</b>
		/// A required field is not permitted to be null upon permformaning validation when
		/// saving.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		[Description("Field is to be considered mandatory when applying rule validations.")]
		public virtual bool Required {
			get{ return required; }
			set{ required = value;}
		}
		
		/// <summary>
		/// Field name used in the construction of error messages. The field name identifies the field
		/// within the rule validation message when the rule is broken.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category(DESIGNER_CATEGORY)]
		[Description("Description of field used when applying any validation rules for the control.")]
		public virtual string FieldName
		{
			get { return fieldName;}
			set { fieldName = value;}
		}
		
		#endregion

		#region IValidation methods
		/// <summary>
		/// Validates the control based on its type, enumeration and 
		/// current value.
		/// </summary>
		/// <param name="errorProvider">The provider to assign the event to if errors were found.</param>
        /// <returns>Whether this field is valid or not.</returns>
        public virtual bool ValidateControl(ErrorProvider errorProvider)
        {
            // Null or empty Text fails only when Required is set. Any non-empty text passes,
            // including whitespace only.
            if (required && String.IsNullOrEmpty(Text))
            {
                // The message comes from the localised IdFieldRequired template with FieldName
                // substituted. This method never clears the error on success, so callers must
                // reset the provider before validating again.
                errorProvider.SetError(this, String.Format(Strings.IdFieldRequired, fieldName));
                return false;
            }
            return true;
        }
        #endregion
    }
}
