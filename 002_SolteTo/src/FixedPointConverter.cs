/*
 * Converts gains and frequencies to and from unsigned fixed-point words scaled by 2^23, so a
 * linear gain of 1.0 becomes 8388608.
 */
using System;
using SolteTo.Device.PresetObj;


/// <summary>
/// Fixed point conversion helpers for gain and frequency values.
/// </summary>
internal static class FixedPointConverter
{
    #region DB CALCULATORS / CONVERTORS

    /// <summary>
    /// 0 dB gives 1.0 and then 8388608; −6.02 dB gives 0.5 and then 4194304. Convert.ToUInt32
    /// rounds to nearest and throws OverflowException when the result falls outside the uint range.
    /// </summary>
    public static uint GainDbToFixed(double xxGain)
    {
        return LinearToFixed(Math.Pow(10, xxGain / 20));
    }

    public static double FixedToGainDb(uint xxGain)
    {
        return 20 * Math.Log10(FixedToLinear(xxGain));
    }
    
    public static uint LinearToFixed(double xxGain)
    {
        return Convert.ToUInt32(xxGain * Math.Pow(2, 23));
    }

    public static double FixedToLinear(uint xxGain)
    {
        return (Convert.ToDouble(xxGain) / Math.Pow(2, 23));
    }

    /// <summary>
    /// Signed value calc.
    /// </summary>
    public static uint LinearToFixedInt(double xxGain)
    {
        // Negative gains go through Int32, and the cast keeps their two's-complement bits: −1.0
        // gives −8388608, which becomes 0xFF800000.
        return (uint)Convert.ToInt32(xxGain * Math.Pow(2, 23));
    }

    public static uint FrequencyToFixed(double xxFreq, Boolean LowPassFc48)
    {
        double LowSampleRate;

        if (LowPassFc48)
        {
            LowSampleRate = 24000.0;
        }
        else
        {
            LowSampleRate = 48000.0;
        }


        // The frequency becomes a fraction of 24000 or 48000, times 2^23; 1000 Hz with the flag
        // false gives 174763.
        return Convert.ToUInt32(((xxFreq / (LowSampleRate)) * Math.Pow(2, 23)));
    }

    public static double FixedToFrequency(uint xxFreq, bool LowPassFc48)
    {
        double tmpVal;
        double LowSampleRate;

        if (LowPassFc48)
        {
            LowSampleRate = 24000.0;
        }
        else
        {
            LowSampleRate = 48000.0;
        }

        tmpVal = Convert.ToDouble(xxFreq / (Math.Pow(2, 23)));
        return (tmpVal * LowSampleRate);
    }


    #endregion
}
