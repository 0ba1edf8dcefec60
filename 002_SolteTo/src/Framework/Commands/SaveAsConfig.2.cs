namespace SolteTo.Framework.Commands
{
    /// <summary>
    /// Konkrete Aktion zum "Speichern Unter" einer Amplifier-Konfiguration
    /// </summary>
    public class SaveAsConfig : SaveConfig
    {
        /// <summary>
        /// Statusinformation, ob die Aktion ausgeführt werden kann
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Execution enabled, if the user is authenticated
                enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
                return enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Ausführung der Aktion
        /// </summary>
        /// <returns>Erfolg / Misserfolg der Ausführung</returns>
        public override bool Execute()
        {
            if (!Enabled) 
            {
                return false;
            }
            // Returns false if the user cancels or the window or document refuses.
            return ApplicationManager.DocumentManager.OnFileSaveAs();
        }
    }
}
