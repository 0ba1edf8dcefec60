/*
 * Converts between a fader position, given as a percentage from 0 to 100, and a value from -100 to
 * 10, using eight linear segments. Both public methods use the same breakpoints in opposite
 * directions, so a value made from a percentage maps back to that percentage unless snapping moved
 * it. GetFaderValueFromPercentage can round its result to the nearest 0.5 through
 * SnapToHalfDbIncrements. The class holds no state.
 */
using System;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// The breakpoints are written out in both conversion methods, so changing a segment means
    /// editing the matching numbers in each.
    /// </summary>
    public static class FaderLut
    {
        /// <summary>
        /// Gets the fader value.
        /// </summary>
        /// <param name="percentage">The percentage.</param>
        /// <param name="halfSteps">if set to <c>true</c> returns fader values with .5 steps.</param>
        /// <returns>
        /// A FaderValue xx.5 if true, else, FaderValue xx.
        /// </returns>
        public static double GetFaderValueFromPercentage(double percentage, bool halfSteps)
        {
            // Zero and negative positions return -101. That value lies below the -100 that the
            // first segment approaches as the percentage nears 0.
            if (percentage <= 0)
            {
                return -101;
            }

            // start and end are reassigned before each later segment, so each range begins where
            // the previous one ended. Ranges are open at the bottom and closed at the top, so a
            // breakpoint such as 12 belongs to the lower segment and gives exactly -60.
            double start = 0;
            double end = 12;

            if (percentage > start && percentage <= end)
            {
                double min = -100;
                double max = -60;

                double diff = max - min;
                // Example: percentage 6 gives (6 - 0) / 12 * 40 = 20, and -100 + 20 = -80.
                double d = (((percentage - start) / (end - start)) * diff);
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            start = end;
            end = 24;
            if (percentage > start && percentage <= end)
            {
                double min = -60;
                double max = -30;

                double diff = max - min;
                double d = (((percentage - start) / (end - start)) * diff);
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            start = end;
            // This segment and the ones after it span about 12.6 percentage points instead of 12.
            // Example with 30: (30 - 24) / 12.6 * 12 ≈ 5.714, giving ≈ -24.286. With halfSteps the
            // result is -24.5, because -48.571 rounds to -49.
            end = 36.6;

            if (percentage > start && percentage <= end)
            {
                double min = -30;
                double max = -18;

                double diff = max - min;
                double d = (((percentage - start) / (end - start)) * diff);
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            start = end;
            end = 49.2;
            if (percentage > start && percentage <= end)
            {
                double min = -18;
                double max = -10;

                double diff = max - min;
                double d = ((percentage - start) / (end - start)) * diff;
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            start = end;
            end = 61.7;
            if (percentage > start && percentage <= end)
            {
                double min = -10;
                double max = -5;

                double diff = max - min;
                double d = ((percentage - start) / (end - start)) * diff;
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            start = end;
            end = 74.3;
            if (percentage > start && percentage <= end)
            {
                double min = -5;
                double max = 0;

                double diff = max - min;
                double d = ((percentage - start) / (end - start)) * diff;
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            start = end;
            end = 86.9;
            if (percentage > start && percentage <= end)
            {
                double min = 0;
                double max = 5;

                double diff = max - min;
                double d = ((percentage - start) / (end - start)) * diff;
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            start = end;
            end = 100;
            if (percentage > start && percentage <= end)
            {
                double min = 5;
                double max = 10;

                double diff = max - min;
                double d = ((percentage - start) / (end - start)) * diff;
                return SnapToHalfDbIncrements(min + d, halfSteps);
            }

            // Reached for percentages above 100, and for NaN because every comparison with NaN is
            // false. Both return the top value 10.
            return 10;
        }

        /// <summary>
        /// Inverse of GetFaderValueFromPercentage: finds the value segment that holds v and
        /// interpolates linearly into the matching percentage range.
        /// </summary>
        public static double ConvertValueToFaderPercentage(double v)
        {
            // Values below -100 map to 0, including the -101 that the forward method returns for a
            // closed fader.
            if (v < -100)
            {
                return 0;
            }

            // Values at or above 10 map to 100 before any segment is searched.
            if (v >= 10)
            {
                return 100;
            }

            double min = -100;
            double max = -60;
            double start = 0;
            double end = 12;

            // Only the first segment is closed at both ends, so -100 itself gives 0. Later
            // segments exclude their lower bound because the previous segment already matched it.
            if (v >= min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            // Each later segment takes the previous max as its min and the previous end as its
            // start. Example: v = -24.5 lies in (-30, -18], giving 24 + (5.5 / 12) * 12.6 =
            // 29.775.
            min = max;
            max = -30;
            start = end;
            end = 24;
            if (v > min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            min = max;
            max = -18;
            start = end;
            end = 36.6;
            if (v > min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            min = max;
            max = -10;
            start = end;
            end = 49.2;
            if (v > min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            min = max;
            max = -5;
            start = end;
            end = 61.7;
            if (v > min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            min = max;
            max = 0;
            start = end;
            end = 74.3;
            if (v > min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            min = max;
            max = 5;
            start = end;
            end = 86.9;
            if (v > min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            min = max;
            max = 10;
            start = end;
            end = 100;
            if (v > min && v <= max)
            {
                double diff = end - start;
                double d = ((v - min) / (max - min)) * diff;
                return start + d;
            }

            // Reached only for NaN, because the earlier checks catch every other v, infinities
            // included.
            return 100;
        }

        /// <summary>
        /// Snaps to half dB increments.
        /// </summary>
        /// <param name="v">The value.</param>
        /// <param name="snap">if set to <c>true</c> returns fader values with .5 steps.</param>
        /// <returns>
        /// A FaderValue xx.5 if snap is true, else, FaderValue xx.
        /// </returns>
        private static double SnapToHalfDbIncrements(double v, bool snap)
        {
            // Without snapping, the interpolated value is returned with its full fractional part.
            if (!snap)
            {
                return v;
            }

            // Doubling, rounding to a whole number and halving gives the nearest multiple of 0.5,
            // so results can be whole numbers as well as xx.5. Ties round away from zero, so
            // -24.25 becomes -24.5 and 2.25 becomes 2.5.
            return Math.Round(v * 2, MidpointRounding.AwayFromZero) / 2;
        }
    }
}
