namespace PotProcessor.Device.PresetObj.Control
{
	/// <summary>
	/// Values of a zone's BGM mutex object (PObjZ*CbBgmMutex.MutexValue): 0 is off, and BGM
	/// source n is BGM_MUTEX_TOP_PRIORITY + n.
	/// </summary>
	public static class PresetObjCbBgmMutex
	{
		public enum BgmMutex
		{
			BGM_MUTEX_TOP_PRIORITY = 0
		}
	}
}
