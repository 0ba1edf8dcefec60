namespace SolteTo.Framework.Dialogs
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;

	using SolteTo.Framework.Controls;
	using SolteTo.Framework.Localisation;

	/// <summary>
	/// Base Form dialog.
	/// </summary>
	/// <remarks>
	/// Basic configurable dialog.
	/// </remarks>
	public class BaseConfigDialog : BaseContentDialog
	{
		/// <summary>
		/// Designer components container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Base configuration dialog initialisation method.
		/// </summary>
		public BaseConfigDialog() : base()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Base config dialog building method.
		/// </summary>
		/// <param name="configControl">The config control to use within the form.</param>
		/// <param name="icon">Icon to use.</param>
		/// <param name="title">Form window title.</param>
		/// <param name="promptToSaveChanges">Whether to prompt to save changes when data is modified or not.</param>
		/// <param name="onCloseAction">The action to take when the dialog is closing.</param>
		/// <param name="usesValidation">Whether the contentcontrol uses any validation or not.</param>
		public BaseConfigDialog(BaseConfigControl configControl, Icon icon, string title, bool promptToSaveChanges,
							OnCloseAction onCloseAction, bool usesValidation) : this()
		{
			// this() runs the base constructor and then this InitializeComponent, whose 284 by 264
			// size is replaced below. panelContent comes from the base class.
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.PromptToSaveChanges = promptToSaveChanges;
			this.CloseAction = onCloseAction;
			this.UsesValidation = usesValidation;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			// Only this overload hides the dialog from the taskbar; the other leaves the Form
			// default.
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(configControl.Width, configControl.Height);

			configControl.Dock = DockStyle.Fill;
			this.panelContent.Controls.Add(configControl);
		}

		/// <summary>
		/// Base config dialog building method.
		/// </summary>
		/// <param name="configControl">Config control to attach to form.</param>
		/// <param name="formBorderStyle">Form border style.</param>
		/// <param name="icon">Form icon.</param>
		/// <param name="maximizeBox">Whether to have a maximize box.</param>
		/// <param name="minimizeBox">Whether to have a minimize box.</param>
		/// <param name="title">Form window title.</param>
		/// <param name="promptToSaveChanges">Whether to prompt to save changes when data is modified or not.</param>
		/// <param name="onCloseAction">The action to take when the dialog is closing.</param>
		/// <param name="usesValidation">Whether the contentcontrol uses any validation or not.</param>
		public BaseConfigDialog(BaseConfigControl configControl, FormBorderStyle formBorderStyle, Icon icon, bool maximizeBox, bool minimizeBox,
			string title, bool promptToSaveChanges, OnCloseAction onCloseAction, bool usesValidation) : this()
		{
			this.FormBorderStyle = formBorderStyle;
			this.Icon = icon;
			this.MaximizeBox = maximizeBox;
			this.MinimizeBox = minimizeBox;
			this.PromptToSaveChanges = promptToSaveChanges;
			this.CloseAction = onCloseAction;
			this.UsesValidation = usesValidation;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			this.ClientSize = new Size(configControl.Width, configControl.Height);

			configControl.Dock = DockStyle.Fill;
			this.panelContent.Controls.Add(configControl);
		}

		/// <summary>
		/// Retrieves the configuration control from the panelContent.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BaseConfigControl ChildConfigControl
		{
			get
			{
				BaseConfigControl retval = null;
				// The first BaseConfigControl in panelContent is returned, or null if there is
				// none. OnInitialUpdate and OnUpdate dereference the result.
				for (int i = 0; i < this.panelContent.Controls.Count; i++)
				{
					if (this.panelContent.Controls[i] is BaseConfigControl)
					{
						retval = (BaseConfigControl)this.panelContent.Controls[i];
						break;
					}
				}
				return retval;
			}
		}

		/// <summary>
		/// Initial update on the configuration dialog.
		/// </summary>
		/// <remarks>
		/// Performs default localisation routines.
		/// </remarks>
		public override void OnInitialUpdate()
		{
			// Perform any localisation routine against the container form.
			ApplicationManager.GetApplicationManager().Localise(this);

			// Now perform any localisation routines against selected controls within the child content control.
			BaseConfigControl childContentControl = this.ChildConfigControl;
			// Localisation of the form runs before the child's initial update, matching the base
			// class order.
			childContentControl.OnInitialUpdate();
		}

		/// <summary>
		/// Standard update on dialog.
		/// </summary>
		/// <remarks>
		/// Performs update on child configuration content control.
		/// </remarks>
		public virtual void OnUpdate()
		{
			// Apply any update code to the child config control
			BaseConfigControl childContentControl = this.ChildConfigControl;
			childContentControl.OnUpdate();
		}

		/// <summary>
		/// Public method to show the dialog.
		/// </summary>
		/// <returns>
		/// The standard form dialog result.
		/// </returns>
		public new DialogResult ShowDialog()
		{
			// The initial update and the update both run before showing, and again on every call.
			this.OnInitialUpdate();
			this.OnUpdate();
			// The cast calls Form.ShowDialog directly, so the base class ShowDialog, declared with
			// new, is skipped and OnInitialUpdate does not run a second time.
			return ((Form)this).ShowDialog();  // show the dialog...
		}

		/// <summary>
		/// Show dialog with localisation update forced.
		/// </summary>
		public new void Show()
		{
			this.OnInitialUpdate();
			this.OnUpdate();
			// Show is not modal and returns at once. The updates have already run by then, so the
			// dialog appears populated.
			base.Show();
		}

		/// <summary>
		/// Standard window dispose method.
		/// </summary>
		/// <remarks>
		/// Cleans up any previously allocated resources.
		/// </remarks>
		/// <param name="disposing">True if releasing managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Only this class's own designer components are disposed here; the base class disposes
			// its own.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Windows Form Designer method.
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 264);
			this.DoubleBuffered = true;
			this.Name = "BaseConfigDialog";
			this.Text = "BaseConfigDialog";
			this.ResumeLayout(false);

		}
	}
}
