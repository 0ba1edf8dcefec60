using System;
using System.Windows.Forms;
using System.ComponentModel;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// Basic validation editbox.
	/// </summary>
	/// <remarks>
	/// Provides support for basic non-NULL validation on the Textbox field.
	/// </remarks>
	/// <see cref="SolteTo.Framework.Controls.EditControl"/>
	public class BaseEditControl : TextBox, IValidation
	{
		/// <summary>
		/// Editable member variable, defaults to <c>true</c>.
		/// </summary>
		protected bool editable = true;

		/// <summary>
		/// Field name to use in any validation messages, defaults to empty string.
		/// </summary>
		protected string fieldName = string.Empty;

		/// <summary>
		/// Required member variable, defaults to <c>false</c>.
		/// </summary>
		protected bool required = false;

		/// <summary>
		/// Determines whether the edit control is editable.
		/// </summary>
		/// <remarks>
		/// When disabled, applies the underlying Textbox ReadOnly mechanism.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Either permits editing of the Textbox value or disables editing. Validation is not applied to non-editable controls."), Category("SolteTo.Framework")]
		virtual public bool Editable
		{
			get
			{
				return this.editable;
			}
			set
			{
				this.editable = value;
				// The field and ReadOnly are kept in step only through this setter; setting
				// ReadOnly directly leaves Editable reporting the old value.
				this.ReadOnly = !value;
			}
		}

		/// <summary>
		/// Field name to use in any validation messages.
		/// </summary>
		[Browsable(true), Description("Description of field used when applying any validation rules for the control."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("SolteTo.Framework")]
		virtual public string FieldName
		{
			get
			{
				return this.fieldName;
			}
			set
			{
				this.fieldName = value;
			}
		}

		/// <summary>
		/// Whether the control value is required or not.
		/// </summary>
		/// <remarks>
		/// When validating the control, the value must not be blank if this is set to <c>true</c>.
		/// </remarks>
		[Browsable(true), Category("SolteTo.Framework"), Description("Field is to be considered mandatory when applying rule validations."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		virtual public bool Required
		{
			get
			{
				return this.required;
			}
			set
			{
				this.required = value;
			}
		}

		/// <summary>
		/// OnKeyUp virtual method overridden.
		/// </summary>
		/// <param name="e">The key event arguments with details of the key which has been pressed.</param>
		/// <remarks>
		/// For return and enter key press events this invokes the validation process for the control.
		/// </remarks>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Keys.Return and Keys.Enter share one value, so both tests match the same key.
			// OnValidated is raised directly, without a Validating step, so there is nothing to
			// cancel and CausesValidation is not consulted.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
			{
				//change to validated hook so any subclasses should map validation to this event process only.
				//this stops unintended problems with different validation mechanisms from being considered.
				//subclasses overriding onvalidated will have to call base.OnValidated call the parent version.
				this.OnValidated(EventArgs.Empty);
			}
			
			// The base call comes after validation, so KeyUp handlers run after Validated has
			// already fired for Enter.
			base.OnKeyUp(e);
		}
		
		/// <summary>
		/// Base control field validation virtual method.
		/// </summary>
		/// <param name="errorProvider">The control errorprovider to use for displaying any validation messages.</param>
		/// <returns>True if the validation succeeded, else false.</returns>
		virtual public bool ValidateControl(ErrorProvider errorProvider)
		{
			// Only null or empty text fails; whitespace passes. The provider is written only on
			// failure, so clearing an earlier message is left to the caller.
			if (this.required && string.IsNullOrEmpty(this.Text))
			{
				errorProvider.SetError(this, string.Format(Strings.RequiredValueMessageFormat, this.fieldName));
				return false;
			}

			return true;
		}
	}
}
