using System.Windows.Forms;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Dialogs;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;

namespace PotProcessor.Gui.Commands
{
    /// <summary>
    /// Command - limits the zone controls a user who is not signed in as admin may change on the
    /// main page.
    /// </summary>
    internal class AdminLimitZoneAccess : BaseAction
    {
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        public override bool Execute()
        {
            BaseConfigDialog dlg = new BaseConfigDialog(new ZoneAccessControl(), null, Strings.IdLimitZoneAccess, false,
                BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
            return dlg.ShowDialog() == DialogResult.OK;
        }
    }
}
