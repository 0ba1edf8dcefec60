/*
 * Loads the green, red and yellow "on" meter bitmaps from the project resources on first use, then
 * hands back the stored references. One shared flag guards all three fields, so the first read of
 * any property fills every field and later reads skip the resource lookup.
 */
using System.Drawing;
using AlriVex.Properties;

namespace AlriVex.Controls
{
    internal static class MeterControlImageHelper
    {
        private static bool _accessed = false;
        private static Bitmap _greenOn;
        private static Bitmap _redOn;
        private static Bitmap _yellowOn;

        private static void Build()
        {
            _greenOn = Resources.meter_sq_green_on;
            _redOn = Resources.meter_sq_red_on;
            _yellowOn = Resources.meter_sq_yellow_on;
            // The flag is set only after all three assignments, so every getter called afterwards
            // returns the stored bitmaps without calling Build again.
            _accessed = true;
        }

        public static Bitmap GreenOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }
                return _greenOn;
            }
        }

        public static Bitmap RedOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }
                return _redOn;
            }
        }

        public static Bitmap YellowOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }
                return _yellowOn;
            }
        }
    }
}
