/*
 * Converts between doubles and the unsigned fixed-point words used for device values. Gains,
 * fractions and filter coefficients scale by 2^23, so 1.0 becomes 8388608. Monitoring levels scale
 * by 524287, and frequencies are stored as a fraction of a 48000 or 24000 rate times 2^23.
 */
using System;


namespace SolteTo.Device.Tools
{
    internal static class FixedPointConversion
    {
        public static uint DecibelsToFixed(double dbfs)
        {
            // Convert.ToUInt32 rounds to nearest: -20 dB gives 0.1 * 8388608 = 838860.8, stored as
            // 838861.
            return FracToFixed(Math.Pow(10.0, dbfs / 20.0));
        }

        public static double FixedToDecibels(uint vol)
        {
            // A word of 0 makes Log10 return negative infinity.
            return 20.0 * Math.Log10(FixedToFrac(vol));
        }

        /// <summary>
        /// Monitoring levels (thresholds compared with SMON readbacks) use the SMON scale: 0 dB is
        /// 524287.
        /// </summary>
        public static uint DecibelsToFixedMon(double dbfs)
        {
            return Convert.ToUInt32(Math.Pow(10.0, dbfs / 20.0) * 524287.0);
        }

        public static double FixedMonToDecibels(uint vol)
        {
            return 20.0 * Math.Log10(Convert.ToDouble(vol) / 524287.0);
        }

        public static uint FracToFixed(double frac)
        {
            return Convert.ToUInt32(frac * Math.Pow(2.0, 23.0));
        }
        public static double FixedToFrac(uint fp)
        {
            return Convert.ToDouble(fp) / Math.Pow(2.0, 23.0);
        }
        public static uint FilterCoeffToFixed(double coeff)
        {
            // Going through Int32 keeps negative coefficients as two's complement bits: -0.5
            // becomes -4194304, returned as 4290772992.
            return unchecked((uint)Convert.ToInt32(coeff * Math.Pow(2.0, 23.0)));
        }
        public static uint FrequencyToFixed(double frequency, bool halfSampleRate)
        {
            double sampleRate;
            if (halfSampleRate == true)
            {
                sampleRate = 24000.0; 
            }
            else
            {
                sampleRate = 48000.0;
            }

            // Example: 1000 Hz at the 48000 rate gives 1000/48000 * 8388608 ≈ 174762.7, stored as
            // 174763.
            return Convert.ToUInt32((frequency / sampleRate) * Math.Pow(2.0, 23.0));
        }

        public static double FixedToFrequency(uint frequency, bool halfSampleRate)
        {
            double f = Convert.ToDouble(frequency / Math.Pow(2.0, 23.0));

            if (halfSampleRate == true)
            {
                double sampleRate = 24000.0;
                return f * sampleRate;
            }
            else
            {
                double sampleRate = 48000.0;
                return f * sampleRate;
            }
        }
    }
}
