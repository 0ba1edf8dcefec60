/*
 * Turns crossover preset objects into arrays of biquad coefficient sets and computes the combined
 * magnitude curve of such an array. Compute and AdvCompute follow the same path: a bypassed filter
 * returns the bypass element at once; otherwise the pass type becomes a high-pass flag and the
 * filter type picks a Butterworth or Bessel helper with an order. Linkwitz-Riley types are built
 * by appending two identical Butterworth results. FilterMagResp takes the resulting array and sums
 * each section's gain in dB into yPoints. The doHighFreqCurveScale flag is forwarded to the
 * helpers by Compute and AdvCompute, and in FilterMagResp it multiplies the sample rate by 8.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.PresetObj;

namespace SolteTo.Device.Tools
{
    /// <summary>
    /// A class that abstracts away the different crossover types, such as latest-generation and advanced-crossover.
    /// </summary>
    static class CrossoverTool
    {
        #region Public Functions

        /// <summary>
        /// Computes the array of biquads for the provided filter
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="sampleRate"></param>
        /// <returns></returns>
        public static BiquadCoeffs[] Compute(PresetObjDspCrossover filter, double sampleRate, bool doHighFreqCurveScale)
        {
            Boolean highPass = false;

            //
            // If the filter is a bypass, return appropriately
            //
            if (filter.Bypass)
            {
                // Bypass is tested before the type switch, so a bypassed filter gets the bypass
                // element whatever its type, frequency or pass type.
                return BiquadCoeffsUtility.MakeBypassElement();
            }

            //
            // Determine pass type
            //
            highPass = filter.CrossoverPassType == PresetObjDspCrossover.CrossoverFilterPassType.HighPass;

            //
            // We return the correct computed crossover depending upon the filter type
            //
            switch (filter.CrossoverType)
            {
                // Any pass type other than HighPass is passed on as low-pass. Odd Butterworth
                // orders go to ComputeOdd and even ones to ComputeEven, with the order itself as
                // the count argument.
                case PresetObjDspCrossover.CrossoverFilterType.Butterworth1:
                    return ButterworthTool.ComputeOdd(filter.Frequency, highPass, 1, sampleRate, doHighFreqCurveScale);
                case PresetObjDspCrossover.CrossoverFilterType.Butterworth2:
                    return ButterworthTool.ComputeEven(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale);
                case PresetObjDspCrossover.CrossoverFilterType.Butterworth3:
                    return ButterworthTool.ComputeOdd(filter.Frequency, highPass, 3, sampleRate, doHighFreqCurveScale);
                case PresetObjDspCrossover.CrossoverFilterType.Butterworth4:
                    return ButterworthTool.ComputeEven(filter.Frequency, highPass, 4, sampleRate, doHighFreqCurveScale);
                // All Bessel orders share one helper, which receives the order as an argument.
                case PresetObjDspCrossover.CrossoverFilterType.Bessel2:
                    return BesselTool.Compute(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale);
                case PresetObjDspCrossover.CrossoverFilterType.Bessel3:
                    return BesselTool.Compute(filter.Frequency, highPass, 3, sampleRate, doHighFreqCurveScale);
                case PresetObjDspCrossover.CrossoverFilterType.Bessel4:
                    return BesselTool.Compute(filter.Frequency, highPass, 4, sampleRate, doHighFreqCurveScale);
                case PresetObjDspCrossover.CrossoverFilterType.LinkwitzRiley2:
                    {
                        // Linkwitz-Riley 2 is two first-order Butterworth results appended into
                        // one array, so the sections are cascaded. Because FilterMagResp adds the
                        // dB gain of each section, the curve is exactly twice that of one
                        // first-order result; for example, -3 dB per copy becomes -6 dB.
                        List<BiquadCoeffs> list = new List<BiquadCoeffs>();
                        list.AddRange(ButterworthTool.ComputeOdd(filter.Frequency, highPass, 1, sampleRate, doHighFreqCurveScale));
                        list.AddRange(ButterworthTool.ComputeOdd(filter.Frequency, highPass, 1, sampleRate, doHighFreqCurveScale));
                        return list.ToArray();
                    }
                case PresetObjDspCrossover.CrossoverFilterType.LinkwitzRiley4:
                    {
                        // Built the same way from two second-order Butterworth results, so the
                        // array is twice as long as one such result.
                        List<BiquadCoeffs> list = new List<BiquadCoeffs>();

                        list.AddRange(ButterworthTool.ComputeEven(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale));
                        list.AddRange(ButterworthTool.ComputeEven(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale));
                        return list.ToArray();
                    }
                default:
                    // A type with no case yields null rather than an empty array. FilterMagResp
                    // reads coeffs.Length, so such a result must be checked before it is passed
                    // there.
                    return null;
            }
        }

        /// <summary>
        /// Computes the array of biquads for the provided Advanced Crossover filter
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="sampleRate"></param>
        /// <returns></returns>
        public static BiquadCoeffs[] AdvCompute(PresetObjDspAdvCrossover filter, double sampleRate, bool doHighFreqCurveScale)
        {
            // Mirrors Compute for the advanced type set, which adds Butterworth 5 to 8, Bessel 6
            // and 8, and Linkwitz-Riley 6 and 8; bypass again wins over every other setting.
            Boolean highPass = false;

            //
            // If the filter is a bypass, return appropriately
            //
            if (filter.Bypass)
            {
                return BiquadCoeffsUtility.MakeBypassElement();
            }

            //
            // Determine pass type
            //
            highPass = filter.AdvCrossoverPassType == PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;

            //
            // We return the correct computed crossover depending upon the filter type
            //
            switch (filter.AdvCrossoverType)
            {
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth1:
                    return ButterworthTool.ComputeOdd(filter.Frequency, highPass, 1, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth2:
                    return ButterworthTool.ComputeEven(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth3:
                    return ButterworthTool.ComputeOdd(filter.Frequency, highPass, 3, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4:
                    return ButterworthTool.ComputeEven(filter.Frequency, highPass, 4, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth5:
                    return ButterworthTool.ComputeOdd(filter.Frequency, highPass, 5, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth6:
                    return ButterworthTool.ComputeEven(filter.Frequency, highPass, 6, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth7:
                    return ButterworthTool.ComputeOdd(filter.Frequency, highPass, 7, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth8:
                    return ButterworthTool.ComputeEven(filter.Frequency, highPass, 8, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel2:
                    return BesselTool.Compute(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel3:
                    return BesselTool.Compute(filter.Frequency, highPass, 3, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel4:
                    return BesselTool.Compute(filter.Frequency, highPass, 4, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel6:
                    return BesselTool.Compute(filter.Frequency, highPass, 6, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel8:
                    return BesselTool.Compute(filter.Frequency, highPass, 8, sampleRate, doHighFreqCurveScale);
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley2:
                    {
                        List<BiquadCoeffs> list = new List<BiquadCoeffs>();
                        list.AddRange(ButterworthTool.ComputeOdd(filter.Frequency, highPass, 1, sampleRate, doHighFreqCurveScale));
                        list.AddRange(ButterworthTool.ComputeOdd(filter.Frequency, highPass, 1, sampleRate, doHighFreqCurveScale));
                        return list.ToArray();
                    }
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley4:
                    {
                        List<BiquadCoeffs> list = new List<BiquadCoeffs>();

                        list.AddRange(ButterworthTool.ComputeEven(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale));
                        list.AddRange(ButterworthTool.ComputeEven(filter.Frequency, highPass, 2, sampleRate, doHighFreqCurveScale));
                        return list.ToArray();
                    }
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley6:
                    {
                        List<BiquadCoeffs> list = new List<BiquadCoeffs>();
                        // Linkwitz-Riley 6 appends two third-order Butterworth results through the
                        // odd-order path.
                        list.AddRange(ButterworthTool.ComputeOdd(filter.Frequency, highPass, 3, sampleRate, doHighFreqCurveScale));
                        list.AddRange(ButterworthTool.ComputeOdd(filter.Frequency, highPass, 3, sampleRate, doHighFreqCurveScale));
                        return list.ToArray();
                    }
                case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley8:
                    {
                        List<BiquadCoeffs> list = new List<BiquadCoeffs>();

                        // Linkwitz-Riley 8 appends two fourth-order results through the even-order
                        // path, doubling the dB curve of one of them.
                        list.AddRange(ButterworthTool.ComputeEven(filter.Frequency, highPass, 4, sampleRate, doHighFreqCurveScale));
                        list.AddRange(ButterworthTool.ComputeEven(filter.Frequency, highPass, 4, sampleRate, doHighFreqCurveScale));
                        return list.ToArray();
                    }
                default:
                    // Unmatched types return null, as in Compute.
                    return null;
            }
        }

        /// <summary>
        /// Given an array of set of coefficients, computes the magnitude response
        /// NOTE: yPoints must already be allocated to the correct length
        /// </summary>
        /// <param name="xPoints"></param>
        /// <param name="yPoints"></param>
        /// <param name="coeffs"></param>
        /// <param name="sampleRate"></param>
        public static void FilterMagResp(double[] xPoints, double[] yPoints, BiquadCoeffs[] coeffs, double sampleRate, bool doHighFreqCurveScale)
        {
            // The N terms are built from the A coefficients and the D terms from the B
            // coefficients. The ratio taken below is |B| / |A|, so B acts as the numerator of each
            // section.
            double N_numL, N_numR, D_numL, D_numR;
            double cos, cos2, sin, sin2;
            double xPoint, w;
            double SRate;

            //
            // In large amp / mid amp mode, scale observed sample rate 
            // to match reality
            // 
            if (doHighFreqCurveScale)
            {
                // At a 48000 Hz rate the flag gives SRate = 384000. A 1000 Hz point then maps to w
                // = 2π·1000/384000 ≈ 0.0164 rad instead of ≈ 0.1309 rad, one eighth of the
                // unscaled angle.
                SRate = sampleRate * 8.0;
            }
            else
            {
                SRate = sampleRate;
            }

            // Results are accumulated with += below, so every entry must start at zero, or values
            // from an earlier use of the array would be added in. yPoints is indexed by the
            // xPoints loop, so it must be at least as long as xPoints; any extra tail entries stay
            // 0.
            for (int j = 0; j < yPoints.Length; j++)
            {
                yPoints[j] = 0.0;
            }

            // Sections form the outer loop and each one adds its full curve. An empty coeffs array
            // leaves a flat 0 dB result.
            for (int k = 0; k < coeffs.Length; k++)
            {
                for (int i = 0; i < xPoints.Length; i++)
                {
                    double len;
                    double val;

                    xPoint = xPoints[i];
                    // Normalized angular frequency in radians per sample: a point at SRate/2 gives
                    // w = π.
                    w = 2.0 * System.Math.PI * xPoint / SRate;

                    cos = Math.Cos(w);
                    cos2 = Math.Cos(2.0 * w);
                    sin = Math.Sin(w);
                    sin2 = Math.Sin(2.0 * w);

                    // These are the real and imaginary parts of A0 + A1·e^(-jw) + A2·e^(-2jw). The
                    // sign of the imaginary part is dropped because only the magnitude is used.
                    N_numL = coeffs[k].A0 + coeffs[k].A1 * cos + coeffs[k].A2 * cos2;
                    N_numR = coeffs[k].A1 * sin + coeffs[k].A2 * sin2;

                    D_numL = coeffs[k].B0 + coeffs[k].B1 * cos + coeffs[k].B2 * cos2;
                    D_numR = coeffs[k].B1 * sin + coeffs[k].B2 * sin2;

                    // A zero A magnitude makes the ratio infinite and the dB value +Infinity, and
                    // a zero B magnitude gives -Infinity. Either value carries through the later
                    // sums.
                    len = Math.Sqrt(N_numL * N_numL + N_numR * N_numR);
                    val = Math.Sqrt(D_numL * D_numL + D_numR * D_numR);

                    // Adding dB values equals multiplying the linear gains of cascaded sections:
                    // sections at -3 dB and +1 dB leave -2 dB at that point.
                    yPoints[i] += (20.0 * Math.Log10(val / len));
                }
            }
        }
        #endregion
    }
}
