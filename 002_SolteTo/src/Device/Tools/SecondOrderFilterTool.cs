/*
 * Builds one biquad coefficient set for a general EQ preset filter and computes the magnitude
 * curve of one such set. Compute picks the working sample rate (8 times the input when
 * doHighFreqCurveScale is set) and pre-computes shared terms for the bell, shelving, notch and
 * all-pass types. It then fills the A (denominator) and B (numerator) coefficients by type,
 * delegates the Butterworth types to ButterworthTool, and gives a unity-gain wire for bypass or
 * any unlisted type. Every path ends in BiquadCoeffsUtility.Normalize, and FilterMagResp evaluates
 * |B|/|A| in dB at each requested frequency.
 */
using System;
using SolteTo.Device.PresetObj;

namespace SolteTo.Device.Tools
{
    /// <summary>
    /// Defines tools to calculate coefficients for a single second-order filter
    /// </summary>
    static class SecondOrderFilterTool
    {
        /// <summary>
        /// QFactor is a divisor in the pre-compute step, so a zero Q gives infinities or NaN in
        /// double arithmetic rather than an exception.
        /// </summary>
        public static BiquadCoeffs Compute(PresetObjDspFilter filter, double sampleRate, bool doHighFreqCurveScale)
        {
            //
            // Various computation coefficients
            //
            double A = 0.0;
            // These start at zero so that types skipping the pre-compute block still compile; none
            // of those types reads them.
            double w0 = 0.0;
            double cosw0 = 0.0;
            double sinw0 = 0.0;
            double alpha = 0.0;
            double beta0 = 0.0;
            double cotan_alpha = 0.0;
            double tan_alpha = 0.0;
            double SRate;

            BiquadCoeffs coeffs = new BiquadCoeffs();

            // Scaling checks
            if (doHighFreqCurveScale)
            {
                //
                // Scale sample rate for large / mid amps
                //
                SRate = sampleRate * 8.0;
            }
            else
            {
                SRate = sampleRate;
            }

            //
            // Pre-compute some commonly used constants
            //
            switch (filter.FilterType)
            {
                // The pre-compute runs for these seven types even when the filter is bypassed; the
                // Butterworth types and unlisted types skip it.
                case PresetObjDspFilter.GeneralFilterType.Bell:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow2:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:
                case PresetObjDspFilter.GeneralFilterType.Notch:
                case PresetObjDspFilter.GeneralFilterType.AllPass2:
                    {
                        double temp1, temp2, temp_quot;

                        // For f = 1000 Hz and SRate = 48000 this is tan(0.06545) ≈ 0.06554. The
                        // first-order shelves reuse this value directly.
                        tan_alpha = Math.Tan(Math.PI * filter.Frequency / SRate);
                        // With Q = 0.7071, temp1 = 2 + 4 = 6 and temp2 = (π/2)·(1/48)·(2.449 −
                        // 1.414) ≈ 0.0339. Then temp_quot ≈ 0.00430/0.0339 ≈ 0.1268, and
                        // cotan_alpha ≈ 0.06554/(0.1268 − 0.0339) ≈ 0.706, close to Q at this
                        // frequency.
                        temp1 = 1.0 / filter.QFactor / filter.QFactor + 4;
                        temp2 = Math.PI * 0.5 * (filter.Frequency / SRate) * (Math.Sqrt(temp1) - (1.0 / filter.QFactor));
                        temp_quot = tan_alpha * tan_alpha / Math.Tan(temp2);
                        cotan_alpha = tan_alpha / (temp_quot - Math.Tan(temp2));

                        // Calculate linear gain
                        A = Math.Pow(10.0, (filter.Gain / 40.0));

                        // Calculate angular frequency
                        w0 = 2.0 * Math.PI * (filter.Frequency / SRate);

                        // A = 10^(Gain/40), so a 6 dB Gain gives A ≈ 1.413. The alpha below uses
                        // cotan_alpha where the cookbook form sin(w0)/(2Q) uses Q.
                        cosw0 = Math.Cos(w0);
                        sinw0 = Math.Sin(w0);

                        // alpha for RBJ cookbook filters
                        alpha = sinw0 / (2.0 * cotan_alpha);

                        // The expression simplifies to sqrt(2A), so A ≈ 1.413 gives beta0 ≈ 1.681;
                        // it depends on Gain only.
                        beta0 = Math.Sqrt(A * A + 1.0 - ((A - 1.0) * (A - 1.0)));
                    }
                    break;
            }

            // Bypass is applied after the pre-compute and sets both A and B to (1, 0, 0), so the
            // ratio is 1 at every frequency; the result still goes through Normalize.
            if (filter.Bypass)
            {
                // Emulate a wire with gain = 1
                coeffs.A0 = 1.0;
                coeffs.A1 = 0.0;
                coeffs.A2 = 0.0;

                coeffs.B0 = 1.0;
                coeffs.B1 = 0.0;
                coeffs.B2 = 0.0;
            }
            else
            {
                switch (filter.FilterType)
                {
                    // The B and A sums are equal at DC and at Nyquist, so the gain there is 0 dB.
                    // At w0 the ratio is A², which is the full Gain.
                    case PresetObjDspFilter.GeneralFilterType.Bell:
                        coeffs.A0 = 1.0 + alpha / A;
                        coeffs.A1 = -2.0 * cosw0;
                        coeffs.A2 = 1.0 - alpha / A;

                        coeffs.B0 = 1.0 + alpha * A;
                        coeffs.B1 = coeffs.A1;
                        coeffs.B2 = 1.0 - alpha * A;
                        break;
                    case PresetObjDspFilter.GeneralFilterType.ShelvingLow1:
                        {
                            // Az is the linear gain, 10^(Gain/20). For cuts (Az < 1) tan_alpha is
                            // divided by Az, so -6 dB gives Az ≈ 0.501 and roughly doubles
                            // tan_alpha. At DC, (B0 + B1)/(A0 + A1) works out to Az, and at
                            // Nyquist, (B0 − B1)/(A0 − A1) works out to 1.
                            double Az = Math.Pow(10, filter.Gain / 20);

                            if (Az < 1.0)
                            {
                                tan_alpha /= Az;
                            }

                            double tt = (tan_alpha - 1) / (tan_alpha + 1);
                            coeffs.A0 = 1.0;
                            coeffs.A1 = tt;
                            coeffs.A2 = 0.0;

                            coeffs.B0 = ((1.0 + tt) / 2.0 * (Az / 4.0) + (1.0 - tt) / 8.0) * 4.0;
                            coeffs.B1 = ((1.0 + tt) / 2.0 * (Az / 4.0) - (1.0 - tt) / 8.0) * 4.0;
                            coeffs.B2 = 0.0;
                        }
                        break;
                    case PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:
                        {
                            // The mirror image of the low shelf: cuts multiply tan_alpha by Az,
                            // the DC gain works out to 1 and the Nyquist gain to Az.
                            double Az = Math.Pow(10, filter.Gain / 20);

                            if (Az < 1.0)
                            {
                                tan_alpha *= Az;
                            }

                            double tt = (tan_alpha - 1) / (tan_alpha + 1);
                            coeffs.A0 = 1.0;
                            coeffs.A1 = tt;
                            coeffs.A2 = 0.0;

                            coeffs.B0 = ((1.0 + tt) / 8.0 + (1.0 - tt) / 2.0 * (Az / 4.0)) * 4.0;
                            coeffs.B1 = ((1.0 + tt) / 8.0 - (1.0 - tt) / 2.0 * (Az / 4.0)) * 4.0;
                            coeffs.B2 = 0.0;
                        }
                        break;

                    // These coefficients use only A, beta0 and the sine and cosine of w0, so
                    // QFactor does not change them. At DC the low shelf's B and A sums give a
                    // ratio of A², the full Gain.
                    case PresetObjDspFilter.GeneralFilterType.ShelvingLow2:
                        coeffs.A0 = A + 1.0 + (A - 1.0) * cosw0 + beta0 * sinw0;
                        coeffs.A1 = -2.0 * (A - 1.0 + (A + 1.0) * cosw0);
                        coeffs.A2 = A + 1.0 + (A - 1.0) * cosw0 - beta0 * sinw0;

                        coeffs.B0 = A * (A + 1.0 - (A - 1.0) * cosw0 + beta0 * sinw0);
                        coeffs.B1 = 2.0 * A * (A - 1.0 - (A + 1.0) * cosw0);
                        coeffs.B2 = A * (A + 1.0 - (A - 1.0) * cosw0 - beta0 * sinw0);
                        break;

                    case PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:
                        coeffs.A0 = A + 1.0 - (A - 1.0) * cosw0 + beta0 * sinw0;
                        coeffs.A1 = 2.0 * (A - 1.0 - (A + 1.0) * cosw0);
                        coeffs.A2 = A + 1.0 - (A - 1.0) * cosw0 - beta0 * sinw0;

                        coeffs.B0 = A * (A + 1.0 + (A - 1.0) * cosw0 + beta0 * sinw0);
                        coeffs.B1 = -2.0 * A * (A - 1.0 + (A + 1.0) * cosw0);
                        coeffs.B2 = A * (A + 1.0 + (A - 1.0) * cosw0 - beta0 * sinw0);
                        break;

                    // The B polynomial 1 − 2cos(w0)z⁻¹ + z⁻² has zeros on the unit circle at w0,
                    // so the magnitude there is exactly zero and FilterMagResp reports -Infinity
                    // dB at that frequency.
                    case PresetObjDspFilter.GeneralFilterType.Notch:
                        coeffs.A0 = 1.0 + alpha;
                        coeffs.A1 = -2.0 * cosw0;
                        coeffs.A2 = 1.0 - alpha;

                        coeffs.B0 = 1.0;
                        coeffs.B1 = -2.0 * cosw0;
                        coeffs.B2 = 1.0;
                        break;

                    // B is A in reverse order, so |B| = |A| at every frequency: the gain is 0 dB
                    // everywhere and only the phase changes.
                    case PresetObjDspFilter.GeneralFilterType.AllPass2:
                        coeffs.A0 = 1.0 + alpha;
                        coeffs.A1 = -2.0 * cosw0;
                        coeffs.A2 = 1.0 - alpha;

                        coeffs.B0 = 1.0 - alpha;
                        coeffs.B1 = -2.0 * cosw0;
                        coeffs.B2 = 1.0 + alpha;
                        break;

                    case PresetObjDspFilter.GeneralFilterType.ButterworthLow1:
                        {
                            // The Butterworth cases pass the unscaled sampleRate together with the
                            // flag rather than SRate, and they ignore Gain and QFactor.
                            BiquadCoeffs[] coeffArr = ButterworthTool.ComputeOdd(filter.Frequency, false, 1, sampleRate, doHighFreqCurveScale);
                            coeffs = coeffArr[0]; // Take just the one
                        }
                        break;
                    case PresetObjDspFilter.GeneralFilterType.ButterworthLow2:
                        {
                            BiquadCoeffs[] coeffArr = ButterworthTool.ComputeEven(filter.Frequency, false, 2, sampleRate, doHighFreqCurveScale);
                            coeffs = coeffArr[0]; // Take just the one
                        }
                        break;
                    case PresetObjDspFilter.GeneralFilterType.ButterworthHigh1:
                        {
                            BiquadCoeffs[] coeffArr = ButterworthTool.ComputeOdd(filter.Frequency, true, 1, sampleRate, doHighFreqCurveScale);
                            coeffs = coeffArr[0]; // Take just the one
                        }
                        break;
                    case PresetObjDspFilter.GeneralFilterType.ButterworthHigh2:
                        {
                            BiquadCoeffs[] coeffArr = ButterworthTool.ComputeEven(filter.Frequency, true, 2, sampleRate, doHighFreqCurveScale);
                            coeffs = coeffArr[0]; // Take just the one
                        }
                        break;

                    // Any type not listed above gets the same unity wire as bypass.
                    default:
                        // Coeffs that result in a wire with gain = 1
                        coeffs.A0 = 1.0;
                        coeffs.A1 = 0.0;
                        coeffs.A2 = 0.0;

                        coeffs.B0 = 1.0;
                        coeffs.B1 = 0.0;
                        coeffs.B2 = 0.0;
                        break;
                }
            }

            // Normalize runs on every path, including bypass and the coefficients taken from
            // ButterworthTool.
            BiquadCoeffsUtility.Normalize(ref coeffs);
            return coeffs;
        }

        /// <summary>
        /// Given a set of coeffs and corresponding frequency points, compute magnitudes at given
        /// frequency points.
        /// </summary>
        /// <param name="xPoints"></param>
        /// <param name="yPoints"></param>
        /// <param name="coeffs"></param>
        /// <param name="sampleRate"></param>
        public static void FilterMagResp(double[] xPoints, double[] yPoints, BiquadCoeffs coeffs, double sampleRate, bool doHighFreqCurveScale)
        {
            // Uses the same per-point maths as CrossoverTool.FilterMagResp for a single set, but
            // each entry is assigned rather than added. No pre-zeroing is needed and earlier
            // contents are overwritten; yPoints must be at least as long as xPoints.
            double N_numL, N_numR, D_numL, D_numR;
            double cos, cos2, sin, sin2;
            double xPoint, w;
            double SRate;

            // Special consideration in case of MA/LA
            if (doHighFreqCurveScale)
            {
                SRate = sampleRate * 8.0;
            }
            else
            {
                SRate = sampleRate;
            }

            //
            // For each pt
            //
            for (int i = 0; i < xPoints.Length; i++)
            {
                double len;
                double val;

                xPoint = xPoints[i];
                // At SRate = 48000 a 12000 Hz point gives w = π/2; with the flag set, the same
                // point gives w = π/16.
                w = 2 * Math.PI * xPoint / SRate;

                cos = Math.Cos(w);
                cos2 = Math.Cos(2 * w);
                sin = Math.Sin(w);
                sin2 = Math.Sin(2 * w);

                N_numL = (coeffs.A0 + coeffs.A1 * cos + coeffs.A2 * cos2);
                N_numR = (coeffs.A1 * sin + coeffs.A2 * sin2);

                D_numL = (coeffs.B0 + coeffs.B1 * cos + coeffs.B2 * cos2);
                D_numR = (coeffs.B1 * sin + coeffs.B2 * sin2);

                len = Math.Sqrt(N_numL * N_numL + N_numR * N_numR);
                val = Math.Sqrt(D_numL * D_numL + D_numR * D_numR);

                // For the wire coefficients both magnitudes are 1 at every w, so every point comes
                // out as 0 dB.
                yPoints[i] = (20.0 * Math.Log10(val / len));
            }
        }
    }
}
