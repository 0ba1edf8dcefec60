namespace SolteTo.Framework.Dialogs
{
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using SolteTo.Framework.Localisation;
	using SolteTo.Framework.Controls;

	/// <summary>
	/// Base Form dialog.
	/// </summary>
	public class BaseContentDialog : Form
	{
		/// <summary>
		/// Determines the behaviour to take when the form closing event is triggered.
		/// </summary>
		public enum OnCloseAction
		{
			/// <summary>
			/// Always action the save() method whenever a close event takes place.
			/// </summary>
			CallOnSaveAlways = 0,

			/// <summary>
			/// Only action the save() method when a close event takes place and the control has modified data.
			/// </summary>
			CallOnSaveIfDirty = 1,

			/// <summary>
			/// Never call the save() method when the form is closing.
			/// </summary>
			DontCallOnSave = 2,
		}

		/// <summary>
		/// Designer components container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Container panel into which form controls may be added.
		/// </summary>
		protected System.Windows.Forms.Panel panelContent;

		/// <summary>
		/// Whether to prompt when data is modified and the user is about to close the dialog.
		/// </summary>
		protected bool promptToSaveChanges = true;

		/// <summary>
		/// Optional validation support for the control.
		/// </summary>
		/// <remarks>
		/// Defaults to <c>true</c>.
		/// </remarks>
		protected bool usesValidation = true;

		/// <summary>
		/// The action to take when the form is closing.
		/// </summary>
		/// <see cref="SolteTo.Framework.Dialogs.BaseContentDialog.OnCloseAction"/>
		protected OnCloseAction closeAction = OnCloseAction.CallOnSaveIfDirty;

		/// <summary>
		/// Framework base dialog class for any form.
		/// </summary>
		public BaseContentDialog()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Framework base dialog class for any form.
		/// </summary>
		/// <remarks>
		/// Uses the specified border style for the form.
		/// </remarks>
		/// <param name="contentControl">The content control to host and prepare within the dialog.</param>
		/// <param name="icon">The icon to use.</param>
		/// <param name="title">The title to use for the window.</param>
		/// <param name="promptToSaveChanges">Whether to prompt to save changes when data is modified or not.</param>
		/// <param name="onCloseAction">The action to take when the dialog is closing.</param>
		/// <param name="usesValidation">Whether the contentcontrol uses any validation or not.</param>
		public BaseContentDialog(BaseContentControl contentControl, Icon icon, string title, bool promptToSaveChanges, OnCloseAction onCloseAction, bool usesValidation) : this()
		{
			// These run after this() has called InitializeComponent, so they replace the designer
			// defaults.
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.PromptToSaveChanges = promptToSaveChanges;
			this.CloseAction = onCloseAction;
			this.UsesValidation = usesValidation;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			// The size is read before the control is docked and added, so the dialog opens at the
			// control's own size. After that, Fill makes the control follow the dialog.
			// contentControl is dereferenced here, so it must not be null.
			this.ClientSize = new Size(contentControl.Width, contentControl.Height);

			contentControl.Dock = DockStyle.Fill;
			this.panelContent.Controls.Add(contentControl);
		}

		/// <summary>
		/// Framework base dialog class for any form.
		/// </summary>
		/// <param name="contentControl">The content control to host and prepare within the dialog.</param>
		/// <param name="formBorderStyle">The border style to use for the form.</param>
		/// <param name="icon">The icon to use.</param>
		/// <param name="maximizeBox">Maximize caption box visible or not.</param>
		/// <param name="minimizeBox">Minimize caption box visible or not.</param>
		/// <param name="title">The title to use for the window.</param>
		/// <param name="promptToSaveChanges">Whether to prompt to save changes when data is modified or not.</param>
		/// <param name="onCloseAction">The action to take when the dialog is closing.</param>
		/// <param name="usesValidation">Whether the contentcontrol uses any validation or not.</param>
		public BaseContentDialog(BaseContentControl contentControl, FormBorderStyle formBorderStyle, Icon icon, 
				bool maximizeBox, bool minimizeBox, string title, bool promptToSaveChanges, OnCloseAction onCloseAction, bool usesValidation) : this()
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
			this.ClientSize = new Size(contentControl.Width, contentControl.Height);

			contentControl.Dock = DockStyle.Fill;
			this.panelContent.Controls.Add(contentControl);
		}

		/// <summary>
		/// The child content control being managed by the form. (Always hosted in pane called panelContent).
		/// </summary>
		/// <remarks>
		/// Iterates through the panel control collection to extract the child content control presumed to be within panelContent.
		/// </remarks>
		/// <returns>
		/// Returns the child content control hosted by the form base (if any).
		/// </returns>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BaseContentControl ChildContentControl
		{
			get
			{
				BaseContentControl retval = null;
				// The first BaseContentControl in panelContent is returned, or null if there is
				// none. OnClosing, OnInitialUpdate and OnSave all dereference the result, so a
				// dialog built without a content control throws there.
				for (int i = 0; i < this.panelContent.Controls.Count; i++)
				{
					if (this.panelContent.Controls[i] is BaseContentControl)
					{
						retval = (BaseContentControl)this.panelContent.Controls[i];
						break;
					}
				}
				return retval;
			}
		}

		/// <summary>
		/// Gets or sets the close action to apply when the dialog is closing.
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("SolteTo.Framework")]
		public OnCloseAction CloseAction
		{
			get
			{
				return this.closeAction;
			}
			set
			{
				this.closeAction = value;
			}
		}

		/// <summary>
		/// The standard windows forms onclosing event handler overridden.
		/// </summary>
		/// <remarks>
		/// Details regarding the reasons for the form closing are included within the event argument.
		/// If the close action equates then cancel the close event.  Otherwise pass the base class notification
		/// for closing the form.
		/// </remarks>
		/// <param name="e">Event arguments for the form closing event.</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			// If the Save operation fails, or the user chooses to Cancel, cancel the close operation
			e.Cancel = !this.OnSave();
			// The child is told to close only once the save step has allowed it. base.OnClosing
			// runs afterwards, so Closing handlers can still cancel after the child's OnClose has
			// run.
			if (!e.Cancel)
			{
				this.ChildContentControl.OnClose(e);
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// Initial update virtual method.
		/// </summary>
		public virtual void OnInitialUpdate()
		{
			// Perform any localisation routine against the container form.
			ApplicationManager.GetApplicationManager().Localise(this);

			// Now perform any localisation routines against selected controls within the child content control.
			BaseContentControl childContentControl = this.ChildContentControl;
			// The form is localised before the child, so the child can replace any text the
			// form-level pass set.
			childContentControl.OnInitialUpdate();
		}

		/// <summary>
		/// Standard form OnSave event.
		/// </summary>
		/// <remarks>
		/// Traps the form <see cref="SolteTo.Framework.Controls.BaseContentControl.OnSave"/> method.
		/// If the childcontent control is dirty then save is called and validation is conducted.
		/// </remarks>
		/// <returns>True if the save method has completed, else false.</returns>
		public virtual bool OnSave()
		{
			BaseContentControl childContentControl = this.ChildContentControl;
			DialogResult res = DialogResult.None;

			// Check to see if any data has been modified.
			bool doSave = (this.closeAction != OnCloseAction.DontCallOnSave);
			// CallOnSaveAlways saves on every close, CallOnSaveIfDirty saves only when IsModified,
			// and DontCallOnSave never saves. A prompt can only follow a decision to save.
			if (this.CloseAction == OnCloseAction.CallOnSaveIfDirty)
			{
				doSave = childContentControl.IsModified;
			}

			// If any changes were made, ask the user if they want to save the changes
			if (doSave && this.promptToSaveChanges)
			{
				// Yes saves, No closes without saving, and Cancel keeps the dialog open. With
				// prompting off, the save runs without asking.
				res = ApplicationManager.SystemMessageBox.Show(Strings.SaveChangesMessage, Strings.SaveChangesTitle, MessageBoxButtons.YesNoCancel);
				doSave = (res == DialogResult.Yes);
			}

			// For example, dirty data with the user answering No returns true and discards the
			// changes. DontCallOnSave leaves res as None and also returns true. A failed
			// validation in the child's OnSave returns false and keeps the dialog open.
			if (doSave)
			{
				// If saving changes, and the changes are not valid, cancel the close (and therefore the save operation also)...
				return childContentControl.OnSave(this.usesValidation);
			}
			else if (res == DialogResult.No)
			{
				// User chose to clear changes, so no saving required
				return true;
			}
			else if (res == DialogResult.Cancel)
			{
				// User chose to cancel changes, so cancel the close and the save operation as well..
				return false;
			}
			else
			{
				// No changes made, so there was no saving, but don't cancel the close
				return true;
			}
		}

		/// <summary>
		/// Whether to prompt when close action is Save dirty and changes are made.
		/// </summary>
		[Category("SolteTo.Framework"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
		public bool PromptToSaveChanges
		{
			get
			{
				return this.promptToSaveChanges;
			}
			set
			{
				this.promptToSaveChanges = value;
			}
		}

		/// <summary>
		/// Shows the form as a modal box.
		/// </summary>
		/// <returns>
		/// The form dialog result.
		/// </returns>
		/// <remarks>
		/// Invokes client <see cref="OnInitialUpdate"/> virtual method before showing the window.
		/// </remarks>
		public new DialogResult ShowDialog()
		{
			// This is declared with new, so it runs only when called through this type; a Form
			// reference skips OnInitialUpdate. Each call localises again.
			this.OnInitialUpdate();
			return base.ShowDialog();
		}

		/// <summary>
		/// Validation support for the form.
		/// </summary>
		[Category("SolteTo.Framework"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
		public bool UsesValidation
		{
			get
			{
				return this.usesValidation;
			}
			set
			{
				this.usesValidation = value;
			}
		}

		/// <summary>
		/// Standard Dispose method.
		/// </summary>
		/// <remarks>
		/// Cleans up any resources being used.
		/// </remarks>
		/// <param name="disposing">True if releasing managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Each class disposes only its own components field before handing on to its base.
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
			this.panelContent = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 0);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(284, 264);
			this.panelContent.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 264);
			this.Controls.Add(this.panelContent);
			this.DoubleBuffered = true;
			this.Name = "BaseContentDialog";
			this.Text = "BaseContentDialog";
			this.ResumeLayout(false);
		}
	}
}
