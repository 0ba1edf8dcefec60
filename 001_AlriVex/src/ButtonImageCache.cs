using System.Drawing;
using AlriVex.Properties;

/// <summary>
/// Button skin images, loaded once on first use and shared by all buttons.
/// </summary>
internal static class ButtonImageCache
{
    /// <summary>
    /// Every field here is a shared instance. Callers must not dispose these images, because every
    /// button draws from them.
    /// </summary>
    private static Bitmap normalLeftEdge;
    private static Bitmap normalCenterTile;
    private static Bitmap normalRightEdge;
    private static Bitmap pressedLeftEdge;
    private static Bitmap pressedCenterTile;
    private static Bitmap pressedRightEdge;
    private static Bitmap litLeftEdge;
    private static Bitmap litCenterTile;
    private static Bitmap litRightEdge;
    private static Bitmap altLeftEdge;
    private static Bitmap altCenterTile;
    private static Bitmap altRightEdge;
    private static Bitmap hoverLeftEdge;
    private static Bitmap hoverCenterTile;
    private static Bitmap hoverRightEdge;
    private static Bitmap smallHoverLeftEdge;
    private static Bitmap smallHoverCenterTile;
    private static Bitmap smallHoverRightEdge;
    private static Bitmap redLedOn;
    private static Bitmap redLedOff;
    private static Bitmap greenLedOn;
    private static Bitmap greenLedOff;
    private static Bitmap yellowLedOn;
    private static Bitmap yellowLedOff;
    private static Bitmap disabledLeftEdge;
    private static Bitmap disabledCenterTile;
    private static Bitmap disabledRightEdge;
    private static Bitmap lockIcon;

    /// <summary>
    /// This flag has no lock, and every getter checks it, so the first read of any property loads
    /// the whole set.
    /// </summary>
    private static bool _loaded = false;

    /// <summary>
    /// Each read of a generated Resources image property builds a new Bitmap. Holding them here
    /// keeps one copy for all buttons.
    /// </summary>
    private static void LoadImages()
    {
        // Normal is the off-up art, pressed is off-down, lit is on-up and alt is on-down.
        normalLeftEdge = Resources.OffUpLeft;
        normalRightEdge = Resources.OffUpRight;
        normalCenterTile = Resources.OffUpMiddle;
        pressedLeftEdge = Resources.OffDownLeft;
        pressedRightEdge = Resources.OffDownRight;
        pressedCenterTile = Resources.OffDownMiddle;
        litLeftEdge = Resources.OnUpLeft;
        litRightEdge = Resources.OnUpRight;
        litCenterTile = Resources.OnUpMiddle;
        altLeftEdge = Resources.OnDownLeft;
        altRightEdge = Resources.OnDownRight;
        altCenterTile = Resources.OnDownMiddle;
        hoverLeftEdge = Resources.HighlightLeft;
        hoverRightEdge = Resources.HighlightRight;
        // The hover centre tiles come from the resources named HightlightMiddle and
        // HightlightMiddleSm, spelled as they stand.
        hoverCenterTile = Resources.HightlightMiddle;
        smallHoverLeftEdge = Resources.HighlightLeftSm;
        smallHoverRightEdge = Resources.HighlightRightSm;
        smallHoverCenterTile = Resources.HightlightMiddleSm;
        redLedOn = Resources.LedRedOn;
        redLedOff = Resources.LedRedOff;
        greenLedOn = Resources.LedGreenOn;
        greenLedOff = Resources.LedGreenOff;
        yellowLedOn = Resources.LedYellowOn;
        yellowLedOff = Resources.LedYellowOff;
        // The three Disabled properties return the diffuse LED images, not edge tiles.
        disabledLeftEdge = Resources.LedRedOnDiffuse;
        disabledCenterTile = Resources.LedGreenOnDiffuse;
        disabledRightEdge = Resources.LedYellowOnDiffuse;
        lockIcon = Resources.PadlockOverlay;
        // The flag is set last, so a failure partway leaves it false and the next read retries the
        // whole load.
        _loaded = true;
    }

    public static Bitmap NormalLeftEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return normalLeftEdge;
        }
    }

    public static Bitmap NormalCenterTile
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return normalCenterTile;
        }
    }

    public static Bitmap NormalRightEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return normalRightEdge;
        }
    }

    public static Bitmap PressedLeftEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return pressedLeftEdge;
        }
    }

    public static Bitmap PressedCenterTile
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return pressedCenterTile;
        }
    }

    public static Bitmap PressedRightEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return pressedRightEdge;
        }
    }

    public static Bitmap LitLeftEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return litLeftEdge;
        }
    }

    public static Bitmap LitCenterTile
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return litCenterTile;
        }
    }

    public static Bitmap LitRightEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return litRightEdge;
        }
    }

    public static Bitmap AltLeftEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return altLeftEdge;
        }
    }

    public static Bitmap AltCenterTile
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return altCenterTile;
        }
    }

    public static Bitmap AltRightEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return altRightEdge;
        }
    }

    public static Bitmap HoverLeftEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return hoverLeftEdge;
        }
    }

    public static Bitmap HoverCenterTile
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return hoverCenterTile;
        }
    }

    public static Bitmap HoverRightEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return hoverRightEdge;
        }
    }

    public static Bitmap SmallHoverLeftEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return smallHoverLeftEdge;
        }
    }

    public static Bitmap SmallHoverCenterTile
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return smallHoverCenterTile;
        }
    }

    public static Bitmap SmallHoverRightEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return smallHoverRightEdge;
        }
    }

    /// <summary>
    /// ButtonControl picks an on/off pair from these by LED colour. RedLedOff's width is also used
    /// to shift the text for every colour.
    /// </summary>
    public static Bitmap RedLedOn
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return redLedOn;
        }
    }

    public static Bitmap RedLedOff
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return redLedOff;
        }
    }

    public static Bitmap GreenLedOn
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return greenLedOn;
        }
    }

    public static Bitmap GreenLedOff
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return greenLedOff;
        }
    }

    public static Bitmap YellowLedOn
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return yellowLedOn;
        }
    }

    public static Bitmap YellowLedOff
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return yellowLedOff;
        }
    }

    public static Bitmap DisabledLeftEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return disabledLeftEdge;
        }
    }

    public static Bitmap DisabledCenterTile
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return disabledCenterTile;
        }
    }

    public static Bitmap DisabledRightEdge
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return disabledRightEdge;
        }
    }

    /// <summary>
    /// Drawn in place of the LED, at the LED image's size, when a disabled button has the lock
    /// option on.
    /// </summary>
    public static Bitmap LockIcon
    {
        get
        {
            if (!_loaded)
            {
                LoadImages();
            }
            return lockIcon;
        }
    }
}
