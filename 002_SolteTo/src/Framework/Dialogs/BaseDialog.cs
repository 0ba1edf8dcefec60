/*
 * Base modal dialog. The constructor builds the designer's OK and Cancel buttons, whose
 * DialogResult values close the form, and routes their clicks to the empty virtual hooks
 * OnDialogOK and OnDialogCancel for subclasses to fill. ShowDialog runs OnInitDialog, which
 * localises the whole form through ApplicationManager, before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using SolteTo.Framework;
using SolteTo.Framework.ControlExtenders;

namespace SolteTo.Framework.Dialogs
{
    public partial class BaseDialog : System.Windows.Forms.Form
    {
        public BaseDialog() : base()
        {
            InitializeComponent(); 
            buttonOK.Click += new EventHandler(OnButtonOkClick);
            buttonCancel.Click += new EventHandler(OnButtonCancelClick);
        }

        #region Event handlers

        void OnButtonOkClick(object sender, EventArgs e)
        {
            OnDialogOK();
        }        

        void OnButtonCancelClick(object sender, EventArgs e)
        {
            OnDialogCancel();
        }
        #endregion
       
        public virtual void OnDialogCancel()
        {
        }

        public virtual void OnDialogOK()
        {
        }

        public virtual void OnInitDialog()
        {
            ApplicationManager.Instance.Localise(this);
        }

        /// <summary>
        /// Declared with new rather than override, so OnInitDialog runs only when the call goes
        /// through a BaseDialog-typed reference; a call through a Form variable goes straight to
        /// Form.ShowDialog.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            OnInitDialog();

            return base.ShowDialog();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
