namespace SolteTo.Framework.Commands
{
    /// <summary>
    /// Konkrete Aktion zum Öffnen einer Amplifier-Konfiguration
    /// </summary>
    public class OpenConfig : BaseAction
    {
        /// <summary>
        /// Ausführung der Aktion
        /// </summary>
        /// <returns>Erfolg / Misserfolg der Ausführung</returns>
        public override bool Execute()
        {
            return (ApplicationManager.DocumentManager.OpenConfigDocument() != null);
        }
    }
}
