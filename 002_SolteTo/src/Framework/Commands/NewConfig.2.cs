namespace SolteTo.Framework.Commands
{
    /// <summary>
    /// Konkrete Aktion zum Anlegen einer neuen Amplifier-Konfiguration
    /// </summary>
    public class NewConfig : BaseAction
    {
        /// <summary>
        /// Statusinformation, ob die Aktion ausgeführt werden kann
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Execution enabled, if the user is logged in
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
            else
            {
                // An empty path means "create a new, untitled document" rather than open a file.
                return (ApplicationManager.DocumentManager.OpenConfigDocument(string.Empty) != null);
            }
        }
    }
}
