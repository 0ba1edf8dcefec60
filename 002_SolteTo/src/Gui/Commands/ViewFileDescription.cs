using SolteTo.Device.Config;
using SolteTo.Framework;
using SolteTo.Gui.Windows;
using System;
using System.Windows.Forms;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Commands
{
    using Framework.Commands;

    class ViewFileDescription : BaseAction
    {
        public override bool Enabled
        {
            get
            {
                // Only signed-in users may edit the annotation; re-evaluated on every read.
                enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
                return enabled;
            }
            set => base.Enabled = value;
        }


        public override bool Execute()
        {
            MultiLineTextFieldForm tempForm = new MultiLineTextFieldForm();

            tempForm.Text = Localisation.Strings.IdEditFileAnnotation;
            // Caps the annotation at 512 characters.
            tempForm.MaxTextLength = 512;
            tempForm.LabelText = Localisation.Strings.IdFileAnnotationNotSavedToHardware;

            // A missing document, or one of another type, yields null and takes the error path
            // below.
            SolteToCfgDoc tempdoc = ApplicationManager.DocumentManager.ConfigDocument as SolteToCfgDoc;

            if (tempdoc == null)
            {
                MessageBox.Show(Localisation.Strings.IdConfigFileInvalid, Localisation.Strings.IdError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Still reports the command as handled after showing the error.
                return true;
            }

            tempForm.EditBoxText = tempdoc.UserFileDescription;

            if (tempForm.ShowDialog() == DialogResult.OK)
            {
                // Only a changed text marks the document modified, so OK without edits leaves no
                // pending-save state.
                if (!tempForm.EditBoxText.Equals(tempdoc.UserFileDescription))
                {
                    tempdoc.UserFileDescription = tempForm.EditBoxText;
                    tempdoc.IsModified = true;
                }
            }
            return true;
        }
    }
}
