/*
 * Keeps the skin pieces for ButtonControl in static fields and exposes each through a read-only
 * property; the first read of any property runs LoadImages to fill them all. Each button look is
 * made of three pieces, a left edge, a center tile and a right edge. ButtonControl draws the edges
 * directly and squeezes the center tile into a strip sized to its own width. The cache also holds
 * on/off LED images in three colours and a lock overlay. Every control receives the same Bitmap
 * references, so none of them may dispose what it gets here.
 */
using System.Drawing;
using AlriVex.Properties;

/// <summary>
/// Button skin images, loaded once on first use and shared by all buttons.
/// </summary>
internal static class ButtonImageCache
{
    /// <summary>
    /// Normal, pressed, lit and alt are separate three-piece skins. ButtonControl draws normal or
    /// lit depending on its LED value, and pressed while the left mouse button is down.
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
    /// <summary>
    /// The hover pieces are drawn over the base skin. The small set is chosen by
    /// ButtonControl.UseSmallHoverHighlight.
    /// </summary>
    private static Bitmap hoverLeftEdge;
    private static Bitmap hoverCenterTile;
    private static Bitmap hoverRightEdge;
    private static Bitmap smallHoverLeftEdge;
    private static Bitmap smallHoverCenterTile;
    private static Bitmap smallHoverRightEdge;
    /// <summary>
    /// One on/off LED pair per colour. ButtonControl.ButtonLed copies the pair for its colour into
    /// its own fields.
    /// </summary>
    private static Bitmap redLedOn;
    private static Bitmap redLedOff;
    private static Bitmap greenLedOn;
    private static Bitmap greenLedOff;
    private static Bitmap yellowLedOn;
    private static Bitmap yellowLedOff;
    /// <summary>
    /// The three disabled pieces are read from the diffuse LED resources, red, green and yellow in
    /// that order, for the left, center and right slots.
    /// </summary>
    private static Bitmap disabledLeftEdge;
    private static Bitmap disabledCenterTile;
    private static Bitmap disabledRightEdge;
    /// <summary>
    /// Drawn by ButtonControl in place of the LED when the button is disabled and
    /// ShowLockImageWhenDisabled is set.
    /// </summary>
    private static Bitmap lockIcon;

    /// <summary>
    /// Stays false until LoadImages has filled every field, and nothing resets it. After the first
    /// load that completes, the resources are not read again.
    /// </summary>
    private static bool _loaded = false;

    /// <summary>
    /// Reads each Resources property once. If any read throws, _loaded stays false, and the next
    /// property read repeats the whole load.
    /// </summary>
    private static void LoadImages()
    {
        // Within each state the right edge is assigned before the center tile. The order has no
        // effect, because every field is set before _loaded.
        normalLeftEdge = Resources.off_up_left;
        normalRightEdge = Resources.off_up_right;
        normalCenterTile = Resources.off_up_middle;
        pressedLeftEdge = Resources.off_down_left;
        pressedRightEdge = Resources.off_down_right;
        pressedCenterTile = Resources.off_down_middle;
        litLeftEdge = Resources.on_up_left;
        litRightEdge = Resources.on_up_right;
        litCenterTile = Resources.on_up_middle;
        altLeftEdge = Resources.on_down_left;
        altRightEdge = Resources.on_down_right;
        altCenterTile = Resources.on_down_middle;
        hoverLeftEdge = Resources.highlight_left;
        hoverRightEdge = Resources.highlight_right;
        hoverCenterTile = Resources.hightlight_middle;
        smallHoverLeftEdge = Resources.highlight_left_sm;
        smallHoverRightEdge = Resources.highlight_right_sm;
        smallHoverCenterTile = Resources.hightlight_middle_sm;
        redLedOn = Resources.led_red_on;
        redLedOff = Resources.led_red_off;
        greenLedOn = Resources.led_green_on;
        greenLedOff = Resources.led_green_off;
        yellowLedOn = Resources.led_yellow_on;
        yellowLedOff = Resources.led_yellow_off;
        disabledLeftEdge = Resources.led_red_on_diffuse;
        disabledCenterTile = Resources.led_green_on_diffuse;
        disabledRightEdge = Resources.led_yellow_on_diffuse;
        lockIcon = Resources.padlock_overlay;
        _loaded = true;
    }

    /// <summary>
    /// Every getter repeats the same check-then-return pattern, so any property can be the first
    /// one read. ButtonControl draws this edge at x = 0 and subtracts its width when it sizes the
    /// middle strips.
    /// </summary>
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

    /// <summary>
    /// ButtonControl subtracts this width as well, and draws right edges at the control width minus
    /// their own width so they sit flush right.
    /// </summary>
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

    /// <summary>
    /// The pressed pieces replace the base skin completely while the press lasts; no hover is drawn
    /// over them.
    /// </summary>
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

    /// <summary>
    /// For both hover edges, ButtonControl takes the drawn width and height from these normal hover
    /// images, even when the small set is painted.
    /// </summary>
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

    /// <summary>
    /// Besides its LED role, this image's width sets the horizontal offset ButtonControl computes
    /// for the text on LED buttons of any colour.
    /// </summary>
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
    /// ButtonControl draws this icon in a box the size of its current on-LED image.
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
