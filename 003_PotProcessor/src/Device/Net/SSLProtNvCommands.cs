namespace PotProcessor.Device.Net
{
	/// <summary>
	/// FCMD programming commands for the bulk EEPROM pages.
	/// </summary>
	public enum SSLProtNvCommands
	{
		FCMD_READ = 18,
		FCMD_PROGRAM_AND_RENEW_INIT = 53
	}
}
