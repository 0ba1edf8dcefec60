/*
 * Loads the three lit-segment bitmaps from the resources on the first request to any getter, then
 * hands out the cached objects. Both meter controls therefore share the same Bitmap instances
 * instead of reading the resources again.
 */
using System.Drawing;

internal static class SegmentImages
{
	private static bool s_resourcesInitialized = false;

	private static Bitmap _meter_Green;
	private static Bitmap _meter_Red;
	private static Bitmap _meter_Yellow;

	private static void resources_init()
	{
		_meter_Green = AlriVex.Properties.Resources.MeterSqGreenOn;
		_meter_Red = AlriVex.Properties.Resources.MeterSqRedOn;
		_meter_Yellow = AlriVex.Properties.Resources.MeterSqYellowOn;
		s_resourcesInitialized = true;
	}

	public static Bitmap GetGreenImage()
	{
		if (!s_resourcesInitialized)
		{
			resources_init();
		}
		return _meter_Green;
	}

	public static Bitmap GetRedImage()
	{
		if (!s_resourcesInitialized)
		{
			resources_init();
		}
		return _meter_Red;
	}

	public static Bitmap GetYellowImage()
	{
		if (!s_resourcesInitialized)
		{
			resources_init();
		}
		return _meter_Yellow;
	}
}
