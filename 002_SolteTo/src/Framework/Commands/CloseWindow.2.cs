namespace SolteTo.Framework.Commands
{
    /// <summary>
    /// Aktion zum Schließen des Hauptfensters
    /// </summary>
    public class CloseWindow : BaseAction
    {
        /// <summary>
        /// Ausführung der Aktion
        /// </summary>
        /// <returns>Erfolg / Misserfolg der Ausführung</returns>
        public override bool Execute()
        {
            ApplicationManager.FrameWindow.Close();
            return true;
        }
    }
}
