using SolteTo.Framework.Config;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;
using PotProcessor.Gui.Localisation;

namespace PotProcessor.Gui.Commands
{
    using SolteTo.Framework.Commands;
    using Controls;
    using System.Windows.Forms;

    /// <summary>
    /// Opens the connected-unit information dialog, or the service view when Ctrl and Shift are
    /// both held.
    /// </summary>
    class ViewConnectedDeviceInfo : BaseAction
    {
        public override bool Enabled
        {
            get
            {
                // Recomputed from the live device status on every read, so a value passed to the
                // setter holds only until the next read.
                enabled = SolteTo.AppTasks.DevCommsStatusData.DeviceInfoSet.DeviceStatus == SolteTo.AppTasks.DeviceStatus.Online;
                return enabled;
            }
            set => base.Enabled = value;
        }

        public override bool Execute()
        {
            // Both Ctrl and Shift must be down; other modifiers held as well do not block the
            // service view.
            if ((Control.ModifierKeys & (Keys.Shift | Keys.Control)) == (Keys.Shift | Keys.Control))
            {
                var form = new BaseConfigDialog(
                    new ConnectedDevServiceInfoControl(),
                    null,
                    Strings.IdConnectedDeviceInfo,
                    false,
                    BaseContentDialog.OnCloseAction.DontCallOnSave,
                    true);
                form.ShowDialog();
            }
            else
            {
                var form = new BaseConfigDialog(new ConnectedDevInfoControl(), null, Strings.IdConnectedDeviceInfo,
                    false,
                    BaseContentDialog.OnCloseAction.DontCallOnSave, true);
                form.ShowDialog();
            }
            return true;
        }
    }
}
