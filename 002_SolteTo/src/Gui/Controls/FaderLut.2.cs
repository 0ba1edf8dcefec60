/*
 * Converts a fader position in percent to a level in dB and back, using the eight linear segments
 * listed in the table below, so within a segment each method undoes the other.
 * GetFaderValueFromPercentage can snap its result to 0.5 dB through RoundToHalfStep, while the
 * reverse conversion is never snapped. Inputs outside the table get fixed results: 0% or less
 * gives -101, any level under -100 gives 0%, and the top end gives 10 dB or 100%.
 */
using System;

namespace SolteTo.Gui.Controls
{
  public static class FaderLut
  {
    /*    100% -> 10dB
          86,9% -> 5dB
          74,3% -> 0dB
          61,7% -> -5dB
          49,2% -> -10dB
          36,6% -> -18dB
          24,1% -> -30dB
          12% -> -60dB
          0,1% -> -100dB*/

    public static double GetFaderValueFromPercentage(double percentage, bool halfSteps)
    {
      // Zero or negative positions return -101, which lies below every level the segments can
      // produce; ConvertValueToFaderPercentage maps it back to 0%.
      if (percentage <= 0.0)
        return -101;

      // Each block below sets the segment's percent bounds (lowP, highP) and dB bounds (low, high)
      // and interpolates linearly between them. The lower percent bound is exclusive and the upper
      // inclusive, so a boundary such as 12% belongs to the segment below it.
      double val, low, high, diff;
      double lowP = 0.0;
      double highP = 12.0;

      if (percentage > lowP && percentage <= highP)
      {
        low = -100;
        high = -60;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }

      lowP = 12.0;
      highP = 24.0;
      if (percentage > lowP && percentage <= highP)
      {
        low = -60;
        high = -30;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }

      lowP = 24.0;
      highP = 36.6;
      if (percentage > lowP && percentage <= highP)
      {
        low = -30;
        high = -18;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }

      lowP = 36.6;
      highP = 49.2;
      if (percentage > lowP && percentage <= highP)
      {
        low = -18;
        high = -10;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }


      lowP = 49.2;
      highP = 61.7;
      // Example: 50% gives (50 - 49.2) / 12.5 * 5 = 0.32, so -10 + 0.32 = -9.68 dB, or -9.5 with
      // halfSteps.
      if (percentage > lowP && percentage <= highP)
      {
        low = -10;
        high = -5;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }


      lowP = 61.7;
      highP = 74.3;
      if (percentage > lowP && percentage <= highP)
      {
        low = -5;
        high = 0;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }

      lowP = 74.3;
      highP = 86.9;
      if (percentage > lowP && percentage <= highP)
      {
        low = 0;
        high = 5;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }
      lowP = 86.9;
      highP = 100.0;
      if (percentage > lowP && percentage <= highP)
      {
        low = 5;
        high = 10;
        diff = high - low;
        val = ((percentage - lowP) / (highP - lowP)) * diff;
        return RoundToHalfStep(low + val, halfSteps);
      }

      // Reached for anything above 100%, and also for NaN, because every comparison with NaN is
      // false.
      return 10;
    }


    /// <summary>
    /// Walks the same segments upwards from dB to percent; each block reuses the previous high as
    /// its new low, so neighbouring segments share their boundary.
    /// </summary>
    public static double ConvertValueToFaderPercentage(double v)
    {
      // Levels under -100, including the -101 returned for a closed fader, give 0%; 10 dB and
      // above give 100%.
      if (v < -100)
        return 0;
      else if (v >= 10)
        return 100;

      double low = -100; double high = -60; double real;
      double lowP; double highP; double interval; double res;

      // Only this first segment includes its lower end, so exactly -100 dB gives 0%.
      if (v >= low && v <= high)
      {
        lowP = 0.0; highP = 12; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      low = high; high = -30;
      if (v > low && v <= high)
      {
        lowP = 12.0; highP = 24.0; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      low = high; high = -18;
      if (v > low && v <= high)
      {
        lowP = 24.0; highP = 36.6; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      low = high; high = -10;
      if (v > low && v <= high)
      {
        lowP = 36.6; highP = 49.2; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      low = high; high = -5;
      // Example: -9.68 dB gives (0.32 / 5) * 12.5 = 0.8, so 49.2 + 0.8 = 50%, undoing the
      // unrounded example in GetFaderValueFromPercentage.
      if (v > low && v <= high)
      {
        lowP = 49.2; highP = 61.7; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      low = high; high = 0;
      if (v > low && v <= high)
      {
        lowP = 61.7; highP = 74.3; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      low = high; high = 5;
      if (v > low && v <= high)
      {
        lowP = 74.3; highP = 86.9; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      low = high; high = 10;
      if (v > low && v <= high)
      {
        lowP = 86.9; highP = 100; interval = highP - lowP;
        res = ((v - low) / (high - low)) * interval;
        real = lowP + res;
        return real;
      }

      // Reached only for NaN, since every other value is caught by an earlier check.
      return 100;
    }

    /// <summary>
    /// Doubling, rounding to an integer and halving snaps to the nearest 0.5: -9.68 becomes -19.36,
    /// then -19, then -9.5. Exact quarter points go away from zero, so -9.75 becomes -10 rather
    /// than -9.5.
    /// </summary>
    private static double RoundToHalfStep(double val, bool halfSteps)
    {
      if (halfSteps)
        return Math.Round(val * 2.0, MidpointRounding.AwayFromZero) / 2.0;
      else
        return val;
    }
  }
}
