using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;
using PotProcessor.Gui.Localisation;

namespace PotProcessor.Gui.Commands
{
    using SolteTo.Framework.Commands;
    using Controls;

    class ViewLabelMakers : BaseAction
    {
        public override bool Enabled
        {
            get
            {
                // Enabled only for a signed-in user, and re-evaluated on every read.
                enabled = SolteTo.Framework.ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
                return enabled;
            }
            set => base.Enabled = value;
        }
        public override bool Execute()
        {
            // The dialog is modal and does not call save on close.
            var form = new BaseConfigDialog(new LabelMakerControl(),
                null,
                Strings.IdLabelMakerTools,
                false,
                BaseContentDialog.OnCloseAction.DontCallOnSave,
                true);
            form.ShowDialog();
            return true;
        }

    }
}
