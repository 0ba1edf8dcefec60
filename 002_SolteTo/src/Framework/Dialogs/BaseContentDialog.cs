/*
 * Hosts one content panel in a dialog and ties closing to that panel's save logic. A constructor
 * sizes the dialog to the panel and docks the panel into the content area. ShowDialog first
 * localises the dialog and lets the panel run its initial update. On close, the close action, the
 * panel's modified flag and an optional yes/no/cancel prompt decide whether the panel saves, with
 * or without validation. A failed save or a Cancel answer keeps the dialog open.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Dialogs
{
    public partial class BaseContentDialog : Form
    {

        #region Constants

        /// <summary>
        /// This groups the three behaviour properties under one category in the designer's property
        /// grid.
        /// </summary>
        internal const string DESIGNER_CATEGORY = "SolteTo.Framework";
	
		#endregion

        #region Types

        /// <summary>
        /// Chooses when closing saves: always, only when the panel reports changes, or never.
        /// </summary>
        public enum OnCloseAction
		{
			CallOnSaveAlways = 0,
			CallOnSaveIfDirty,
			DontCallOnSave,
		}
		#endregion
	
        #region Variables

        protected bool promptToSaveChanges = true;

        protected bool usesValidation = true;

        protected OnCloseAction closeAction = OnCloseAction.CallOnSaveIfDirty;

		#endregion

        #region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BaseContentControl ChildContentControl
        {
            get
            {
                BaseContentControl childContentControl = null;
                // Returns the first content control in the panel, or null when there is none.
                for (int i = 0; i < panelContent.Controls.Count; i++)
                {
                    if (panelContent.Controls[i] is BaseContentControl)
                    {
                        childContentControl = (BaseContentControl) panelContent.Controls[i];
                        break;
                    }
                }
                return childContentControl;
            }
        }

    [Category(DESIGNER_CATEGORY)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public OnCloseAction CloseAction
        {
            get { return closeAction; }
            set { closeAction = value; }
        }

		[Category(DESIGNER_CATEGORY)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool UsesValidation
        {
            get { return usesValidation; }
            set { usesValidation = value;}
        }

		[Category(DESIGNER_CATEGORY)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	    public bool PromptToSaveChanges
	    {
            get { return promptToSaveChanges; }
            set { promptToSaveChanges = value; }
	    }

		#endregion

        #region Dialog constructors

        public BaseContentDialog()
		{
			this.InitializeComponent();
		}
			
		public BaseContentDialog(BaseContentControl contentControl,
                                 Icon icon,
                                 string title,
                                 bool promptToSaveChanges,
                                 OnCloseAction onCloseAction,
                                 bool usesValidation) :
			 this()
		{
			// This gives a fixed dialog without maximise or minimise boxes. The this() call has
			// already built panelContent, which the content control is added to below.
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = icon;
			MaximizeBox = false;
			MinimizeBox = false;
		    PromptToSaveChanges = promptToSaveChanges;
		    CloseAction = onCloseAction;
		    UsesValidation = usesValidation;
			StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			// The client area takes the panel's size before the panel is docked to fill, so the
			// dialog opens at the panel's size.
			ClientSize = new Size(contentControl.Width, contentControl.Height);
			contentControl.Dock = DockStyle.Fill;
			panelContent.Controls.Add(contentControl);
		}

		public BaseContentDialog(BaseContentControl contentControl,
		                                          FormBorderStyle formBorderStyle,
		                                          Icon icon,
		                                          bool maximizeBox,
		                                          bool minimizeBox,
		                                          string title,
                                                  bool promptToSaveChanges,
		                                          OnCloseAction onCloseAction,
                                                  bool usesValidation) :
			 this()
		{
			// This matches the other constructor, except that the caller chooses the border style
			// and the boxes.
			FormBorderStyle = formBorderStyle;
			Icon = icon;
			MaximizeBox = maximizeBox;
			MinimizeBox = minimizeBox;
		    PromptToSaveChanges = promptToSaveChanges;
		    CloseAction = onCloseAction;
		    UsesValidation = usesValidation;
			StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			ClientSize = new Size(contentControl.Width, contentControl.Height);
			contentControl.Dock = DockStyle.Fill;
			panelContent.Controls.Add(contentControl);
		}

        #endregion

        #region Overrides

        protected override void OnClosing(CancelEventArgs e)
        {
            // A false save cancels the close. Only when closing goes ahead does the panel's
            // OnClose receive the same event args, which it may still cancel.
            e.Cancel = !OnSave();
            if (!e.Cancel)
            {
                ChildContentControl.OnClose(e);
            }
            base.OnClosing(e);
        }

        public virtual void OnInitialUpdate()
		{
			ApplicationManager.LocalisationProvider.Localise(this);
			BaseContentControl baseContentControl = ChildContentControl;
			// This runs after the dialog's own localisation, so the panel localises and validates
			// itself next.
			baseContentControl.OnInitialUpdate();
		}

		public virtual bool OnSave()
		{
			BaseContentControl baseContentControl = ChildContentControl;
            DialogResult dialogResult = DialogResult.None;
			// For example, DontCallOnSave gives false and CallOnSaveAlways gives true. For
			// CallOnSaveIfDirty, the value is then replaced by the panel's IsModified.
			bool performOnSave = !(closeAction == OnCloseAction.DontCallOnSave);

			if (closeAction == OnCloseAction.CallOnSaveIfDirty)
			{
				performOnSave = baseContentControl.IsModified;
			}

            if (performOnSave && promptToSaveChanges)
            {
                // With prompting on, only a Yes answer leads to saving. No and Cancel fall through
                // to the checks below.
                dialogResult = ApplicationManager.SystemMessageBox.Show(Strings.IdAskToSaveChanges,
                                                                        Strings.IdSaveChanges,
                                                                        MessageBoxButtons.YesNoCancel);
                performOnSave = dialogResult == DialogResult.Yes;
	        }
			if (performOnSave)
			{
				// The panel's result decides the close: false keeps the dialog open, for example
				// when validation fails.
				return baseContentControl.OnSave(usesValidation);
			} 
            // No closes the dialog without saving, and Cancel keeps it open.
            if (dialogResult == DialogResult.No)
            {
                return true;
            }
            if (dialogResult == DialogResult.Cancel)
            {
                return false;
            }
            // This is reached when there was nothing to save and no prompt, or on any other
            // answer, and the dialog closes.
            return true;
		}	
		
        #endregion

        #region Override hiding methods

		/// <summary>
		/// This hides rather than overrides Form.ShowDialog, so a call through a Form reference
		/// skips OnInitialUpdate.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			OnInitialUpdate();
			return base.ShowDialog();
		}
		
        #endregion
    }
}
