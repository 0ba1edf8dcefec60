/*
 * Loads six fader bitmaps from the application resources the first time any accessor is called,
 * then returns the same stored references on later calls. Each accessor checks the shared _loaded
 * flag and calls Load if it is not set, so whichever accessor runs first fills all six fields at
 * once.
 */
using System.Drawing;
using AlriVex.Properties;

/// <summary>
/// Loads and holds the images used to draw the fader control.
/// </summary>
internal static class FaderImages
{
    private static Bitmap _plainHousing;
    private static Bitmap _screwedHousing;
    private static Bitmap _whiteKnob;
    private static Bitmap _blackKnob;
    private static Bitmap _brassKnob;
    private static Bitmap _disabledKnobOverlay;
    /// <summary>
    /// Set only at the end of Load, after all six bitmap fields have been assigned.
    /// </summary>
    private static bool _loaded = false;

    public static Bitmap PlainHousing()
    {
        if (!_loaded)
        {
            Load();
        }
        return _plainHousing;
    }

    public static Bitmap ScrewedHousing()
    {
        if (!_loaded)
        {
            Load();
        }
        return _screwedHousing;
    }

    public static Bitmap WhiteKnob()
    {
        if (!_loaded)
        {
            Load();
        }
        return _whiteKnob;
    }

    public static Bitmap BlackKnob()
    {
        if (!_loaded)
        {
            Load();
        }
        return _blackKnob;
    }

    public static Bitmap BrassKnob()
    {
        if (!_loaded)
        {
            Load();
        }
        return _brassKnob;
    }

    public static Bitmap DisabledKnobOverlay()
    {
        if (!_loaded)
        {
            Load();
        }
        return _disabledKnobOverlay;
    }

    /// <summary>
    /// Each run reassigns all six fields before raising the flag.
    /// </summary>
    private static void Load()
    {
        _plainHousing = Resources.FaderTrackNoscrew();
        _screwedHousing = Resources.FaderTrack();
        _whiteKnob = Resources.RidgeSliderWhite();
        _blackKnob = Resources.RidgeSlider();
        _brassKnob = Resources.RidgeSliderBrass();
        _disabledKnobOverlay = Resources.PadlockOverlay();
        _loaded = true;
    }
}
