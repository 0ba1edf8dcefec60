/*
 * Holds twenty-four signal processing block bitmaps from the project resources in static fields
 * and hands each out through a numbered read-only property. The first read of any property runs
 * LoadImages, which fills every field and then sets _loaded, so every later read simply returns
 * the stored field. Callers need no setup call and can read the properties in any order.
 * Properties 01 to 04 return the on/off up/down block states, 05 the glow, 06 to 23 an off/on pair
 * for each block kind, and 24 the spanner.
 */
using System.Drawing;
using AlriVex.Properties;

/// <summary>
/// Signal processing block images, loaded once on first use and shared.
/// </summary>
internal static class AuxiliaryImageCache
{
    /// <summary>
    /// Each field stays null until LoadImages runs and then keeps that reference. No member of this
    /// class clears or replaces them, so every caller shares the same Bitmap objects, and disposing
    /// one affects all others.
    /// </summary>
    private static Bitmap dspOnUp;
    private static Bitmap dspOffUp;
    private static Bitmap dspOnDown;
    private static Bitmap dspOffDown;
    private static Bitmap dspGlow;
    private static Bitmap dspCrossOff;
    private static Bitmap dspCrossOn;
    private static Bitmap dspDelayOff;
    private static Bitmap dspDelayOn;
    private static Bitmap dspDrcOff;
    private static Bitmap dspDrcOn;
    private static Bitmap dspEqOff;
    private static Bitmap dspEqOn;
    private static Bitmap dspInputOff;
    private static Bitmap dspInputOn;
    private static Bitmap dspOutputOff;
    private static Bitmap dspOutputOn;
    private static Bitmap dspMixOff;
    private static Bitmap dspMixOn;
    private static Bitmap dspSendOff;
    private static Bitmap dspSendOn;
    private static Bitmap dspRetrieveOff;
    private static Bitmap dspRetrieveOn;
    private static Bitmap dspSpanner;

    /// <summary>
    /// Stays false until LoadImages has assigned every field, and no member sets it back. After the
    /// first load that completes, the resources are not read again.
    /// </summary>
    private static bool _loaded = false;

    /// <summary>
    /// Reads each Resources property a single time. If any of those reads throws, _loaded is still
    /// false, so the next property read retries the whole load from the start.
    /// </summary>
    private static void LoadImages()
    {
        dspOnUp = Resources.DspOnUp;
        dspOffUp = Resources.DspOffUp;
        dspOnDown = Resources.DspOnDown;
        dspOffDown = Resources.DspOffDown;
        dspGlow = Resources.DspGlow;
        dspCrossOff = Resources.DspCrossOff;
        dspCrossOn = Resources.DspCrossOn;
        dspDelayOff = Resources.DspDelayOff;
        dspDelayOn = Resources.DspDelayOn;
        dspDrcOff = Resources.DspDrcOff;
        dspDrcOn = Resources.DspDrcOn;
        dspEqOff = Resources.DspEqOff;
        dspEqOn = Resources.DspEqOn;
        dspInputOff = Resources.DspInputOff;
        dspInputOn = Resources.DspInputOn;
        dspOutputOff = Resources.DspOutputOff;
        dspOutputOn = Resources.DspOutputOn;
        dspMixOff = Resources.DspMixOff;
        dspMixOn = Resources.DspMixOn;
        dspSendOff = Resources.DspSendOff;
        dspSendOn = Resources.DspSendOn;
        dspRetrieveOff = Resources.DspRetrieveOff;
        dspRetrieveOn = Resources.DspRetrieveOn;
        dspSpanner = Resources.DspSpanner;
        // Set last, after all twenty-four assignments, so a true flag always means every field has
        // been filled.
        _loaded = true;
    }

    /// <summary>
    /// Every getter below repeats this check-then-return pattern, so whichever property is read
    /// first triggers the load and the rest need no extra call.
    /// </summary>
    public static Bitmap AuxiliaryImage01
    {
        get
        {
            // The check only costs a flag test once loading has happened.
            if (!_loaded)
            {
                LoadImages();
            }
            return dspOnUp;
        }
    }

    public static Bitmap AuxiliaryImage02
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspOffUp;
        }
    }

    public static Bitmap AuxiliaryImage03
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspOnDown;
        }
    }

    public static Bitmap AuxiliaryImage04
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspOffDown;
        }
    }

    /// <summary>
    /// The glow image has no on/off partner, unlike the blocks that follow.
    /// </summary>
    public static Bitmap AuxiliaryImage05
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspGlow;
        }
    }

    /// <summary>
    /// From here to 23 the properties come in pairs, the off image on the even number and the on
    /// image on the odd one: 06/07 cross, 08/09 delay, 10/11 DRC, 12/13 EQ, 14/15 input, 16/17
    /// output, 18/19 mix, 20/21 send, 22/23 retrieve.
    /// </summary>
    public static Bitmap AuxiliaryImage06
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspCrossOff;
        }
    }

    public static Bitmap AuxiliaryImage07
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspCrossOn;
        }
    }

    public static Bitmap AuxiliaryImage08
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspDelayOff;
        }
    }

    public static Bitmap AuxiliaryImage09
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspDelayOn;
        }
    }

    public static Bitmap AuxiliaryImage10
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspDrcOff;
        }
    }

    public static Bitmap AuxiliaryImage11
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspDrcOn;
        }
    }

    public static Bitmap AuxiliaryImage12
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspEqOff;
        }
    }

    public static Bitmap AuxiliaryImage13
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspEqOn;
        }
    }

    public static Bitmap AuxiliaryImage14
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspInputOff;
        }
    }

    public static Bitmap AuxiliaryImage15
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspInputOn;
        }
    }

    public static Bitmap AuxiliaryImage16
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspOutputOff;
        }
    }

    public static Bitmap AuxiliaryImage17
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspOutputOn;
        }
    }

    public static Bitmap AuxiliaryImage18
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspMixOff;
        }
    }

    public static Bitmap AuxiliaryImage19
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspMixOn;
        }
    }

    public static Bitmap AuxiliaryImage20
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspSendOff;
        }
    }

    public static Bitmap AuxiliaryImage21
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspSendOn;
        }
    }

    public static Bitmap AuxiliaryImage22
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspRetrieveOff;
        }
    }

    public static Bitmap AuxiliaryImage23
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspRetrieveOn;
        }
    }

    /// <summary>
    /// The last property; the spanner image has no off/on pair.
    /// </summary>
    public static Bitmap AuxiliaryImage24
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return dspSpanner;
        }
    }
}
