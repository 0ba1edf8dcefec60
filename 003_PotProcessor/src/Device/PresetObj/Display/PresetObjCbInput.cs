namespace PotProcessor.Device.PresetObj.Display
{
	/// <summary>
	/// Values of a zone's input select object (PObjZ*CbInputSelect.Selection). The value is also
	/// the index in the DSP page's zone route combos.
	/// </summary>
	public static class PresetObjCbInput
	{
		public enum ZoneInput
		{
			ZONE_INPUT_MIC_LINE_1 = 0,
			ZONE_INPUT_MIC_LINE_2 = 1,
			ZONE_INPUT_MIC_LINE_3 = 2,
			ZONE_INPUT_MIC_LINE_4 = 3,
			ZONE_INPUT_BGM_1 = 4,
			ZONE_INPUT_BGM_2 = 5,
			ZONE_INPUT_BGM_3 = 6,
			ZONE_INPUT_PA = 7
		}
	}
}
