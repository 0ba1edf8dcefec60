/*
 * Loads the four slider images from resources on the first call to any getter, then returns the
 * same cached instances to every caller afterwards.
 */
using System.Drawing;
using AlriVex.Properties;

internal static class SliderImages
{
	private static Bitmap _thumb;
	private static Bitmap _leftCap;
	private static Bitmap _track;
	private static Bitmap _rightCap;
	private static bool _loaded = false;

	/// <summary>
	/// All four images are assigned together before the flag is set, so a single flag covers every
	/// getter.
	/// </summary>
	private static void Load()
	{
		_thumb = Resources.SliderFader();
		_leftCap = Resources.SliderTrackLeft();
		_rightCap = Resources.SliderTrackRight();
		_track = Resources.SliderTrackMiddle();
		_loaded = true;
	}

	public static Bitmap GetThumbImage()
	{
		if (!_loaded)
			Load();
		return _thumb;
	}

	public static Bitmap GetLeftCapImage()
	{
		if (!_loaded)
			Load();
		return _leftCap;
	}

	public static Bitmap GetTrackImage()
	{
		if (!_loaded)
			Load();
		return _track;
	}

	public static Bitmap GetRightCapImage()
	{
		if (!_loaded)
			Load();
		return _rightCap;
	}
}
