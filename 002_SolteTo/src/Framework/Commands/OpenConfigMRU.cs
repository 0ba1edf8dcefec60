/*
 * Command tied to one recent-file path given at construction. If the file exists it is opened;
 * otherwise the user is asked whether to drop that path from the recent-file list. Execute reports
 * true in every case, whatever the outcome of the open or the user's answer.
 */
using System.IO;
using System.Windows.Forms;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Commands
{
    public class OpenConfigMRU : BaseAction
    {
        string MRU = string.Empty;

        public OpenConfigMRU(string MRU)
        {
            this.MRU = MRU;
        }
        public override bool Execute()
        {
            if (File.Exists(MRU))
            {
                ApplicationManager.DocumentManager.OpenConfigDocument(MRU);
            }
            else
            {
                DialogResult result = ApplicationManager.SystemMessageBox.Show(string.Format(Strings.IdRemoveFromMRU, Path.GetFileName(MRU)), Strings.IdFileNotFound, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    ApplicationManager.DocumentManager.RemoveFromMenuRecentlyUsedList(MRU);
                }
            }
            return true;
        }
    }
}
