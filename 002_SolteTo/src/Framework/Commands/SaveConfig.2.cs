namespace SolteTo.Framework.Commands
{
	/// <summary>
	/// Konkrete Aktion zum Speichern einer Amplifier-Konfiguration
	/// </summary>
	public class SaveConfig : BaseAction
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
			// Returns false when the window or document refuses the save.
			return ApplicationManager.DocumentManager.OnFileSave();
		}
	}
}
