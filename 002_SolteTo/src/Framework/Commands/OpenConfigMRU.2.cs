using System;
using System.IO;
using SolteTo.Framework.Localisation;
using System.Windows.Forms;
namespace SolteTo.Framework.Commands
{
    /// <summary>
    /// Konkrete Aktion zum Öffnen einer zuletzt verwendeten Konfigurationsdatei
    /// </summary>
    public class OpenConfigMRU : BaseAction
    {
        private String mru = String.Empty;

        /// <summary>
        /// Konstruktor mit Dateinamen der Konfigurationsdatei
        /// </summary>
        /// <param name="MRU">Dateiname</param>
        public OpenConfigMRU(String MRU)
        {
            this.mru = MRU;
        }

        /// <summary>
        /// Ausführung der Aktion
        /// </summary>
        /// <returns>Erfolg / Misserfolg der Ausführung</returns>
        public override Boolean Execute()
        {
            // Existence is checked only at click time, so the entry may be stale if the file
            // vanished since the menu was built.
            if (File.Exists(this.mru))
            {
                ApplicationManager.DocumentManager.OpenConfigDocument(this.mru);
            }
            else
            {
                DialogResult result = ApplicationManager.SystemMessageBox.Show(string.Format(Strings.MRUFileNotFound(), Path.GetFileName(this.mru)), Strings.MRUFileNotFoundTitle(), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // Only the in-memory list changes here; the registry is updated when SaveMru
                    // is called.
                    ApplicationManager.DocumentManager.RemoveFromMru(this.mru);
                }
            }
            // Always reports success, whether the file was opened, removed from the list or left
            // alone.
            return true;
        }
    }
}
