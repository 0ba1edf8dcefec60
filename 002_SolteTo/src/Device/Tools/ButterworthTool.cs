/*
 * Builds cascaded biquad sections for Butterworth low-pass or high-pass filters of any order.
 * ComputeEven emits order/2 second-order sections; ComputeOdd emits a first-order section from
 * FirstOrder followed by (order-1)/2 second-order sections. Each second-order section takes its
 * damping term alpha from a sine of the pole index and derives beta, gamma and C from the digital
 * corner wc. A0 is already set to 1, so the later Normalize call changes nothing.
 * doHighFreqCurveScale multiplies the sample rate by eight throughout.
 */
using System;
using System.Collections.Generic;


namespace SolteTo.Device.Tools
{
    internal static class ButterworthTool
    {
        /// <summary>
        /// One-pole section built from g = cos(wc)/(1+sin(wc)). Example: freq 1000 at rate 48000
        /// gives wc ≈ 0.1309, g ≈ 0.8770 and low-pass scale ≈ 0.0615, so B0 = B1 ≈ 0.0615 and A1 ≈
        /// -0.8770, and (B0+B1)/(1+A1) gives DC gain 1. High-pass uses (1+g)/2 with opposite signs,
        /// which places a zero at DC.
        /// </summary>
        private static BiquadCoeffs FirstOrder(double freq, bool isHighPass, double sampleRate, Boolean doHighFreqCurveScale)
        {
            double wc;
            double g;
            double scale;
            double actSampleRate;

            BiquadCoeffs coeffs = new BiquadCoeffs();

            if (doHighFreqCurveScale)
            {
                actSampleRate = sampleRate * 8;
            }
            else
            {
                actSampleRate = sampleRate;
            }
            
            if (isHighPass)
            {
                wc = 2.0 * Math.PI * freq / actSampleRate;
                g = Math.Cos(wc) / (1.0 + Math.Sin(wc));
                scale = (1.0 + g) / 2.0;

                coeffs.A0 = 1.0;
                coeffs.A1 = -g;
                coeffs.A2 = 0.0;

                coeffs.B0 = scale;
                coeffs.B1 = -scale;
                coeffs.B2 = 0.0;

                BiquadCoeffsUtility.Normalize(ref coeffs);
            }
            else
            {
                wc = 2.0 * Math.PI * freq / actSampleRate;
                g = Math.Cos(wc) / (1.0 + Math.Sin(wc));
                scale = (1.0 - g) / 2.0;

                coeffs.A0 = 1.0;
                coeffs.A1 = -g;
                coeffs.A2 = 0.0;

                coeffs.B0 = scale;
                coeffs.B1 = scale;
                coeffs.B2 = 0.0;

                BiquadCoeffsUtility.Normalize(ref coeffs);
            }

            return coeffs;
        }

        public static BiquadCoeffs[] ComputeEven(double freq, bool isHighPass, int order, double sampleRate, Boolean doHighFreqCurveScale)
        {
            // Only parity is checked here; an order of 0 passes and yields an empty array.
            if (order % 2 == 1)
            {
                throw new System.ArgumentException("ButterworthCalculator::Even::Order is not even.");
            }

            double actSampleRate;

            if (doHighFreqCurveScale)
            {
                actSampleRate = sampleRate * 8;
            }
            else
            {
                actSampleRate = sampleRate;
            }

            List<BiquadCoeffs> coeffs = new List<BiquadCoeffs>();

            // The integer division is exact because the order is even; for example, order 4 gives
            // n = 2.
            double n = order / 2;
            double wc = 2.0 * Math.PI * freq / actSampleRate;

            if (isHighPass)
            {
                for (int k = 1; k <= n; ++k)
                {
                    // Pole damping term. With n = 2, k = 1 gives 2*sin(pi/8) ≈ 0.765 and k = 2
                    // gives 2*sin(3*pi/8) ≈ 1.848, so sections come out in increasing alpha.
                    double alpha = 2.0 * Math.Sin(((2.0 * k) - 1.0) * Math.PI / (4.0 * n));
                    double beta = 0.5 * ((1.0 - 0.5 * alpha * Math.Sin(wc)) / (1.0 + 0.5 * alpha * Math.Sin(wc)));
                    double gamma = (0.5 + beta) * Math.Cos(wc);
                    // High-pass gain term. With numerator 2C, -4C, 2C and A1 = -2*gamma, A2 =
                    // 2*beta, the numerator and denominator both sum to 1 + 2*beta + 2*gamma at
                    // half the sample rate, so gain there is 1.
                    double C = (0.5 + beta + gamma) / 4.0;
                    BiquadCoeffs k_coeffs = new BiquadCoeffs();
                    k_coeffs.B0 = 2.0 * C;
                    k_coeffs.B1 = -4.0 * C;
                    k_coeffs.B2 = 2.0 * C;

                    k_coeffs.A0 = 1.0;
                    k_coeffs.A1 = -(2.0 * gamma);
                    k_coeffs.A2 = 2.0 * beta;

                    BiquadCoeffsUtility.Normalize(ref k_coeffs);
                    coeffs.Add(k_coeffs);
                }
            }
            else
            {
                for (int k = 1; k <= n; ++k)
                {
                    double alpha = 2.0 * Math.Sin(((2.0 * k) - 1.0) * Math.PI / (4.0 * n));
                    double beta = 0.5 * ((1.0 - 0.5 * alpha * Math.Sin(wc)) / (1.0 + 0.5 * alpha * Math.Sin(wc)));
                    double gamma = (0.5 + beta) * Math.Cos(wc);
                    // Low-pass flips the sign of gamma, so the numerator sum 8C = 1 + 2*beta -
                    // 2*gamma equals the denominator sum at DC and DC gain is 1.
                    double C = (0.5 + beta - gamma) / 4.0;
                    BiquadCoeffs k_coeffs = new BiquadCoeffs();
                    k_coeffs.B0 = 2.0 * C;
                    k_coeffs.B1 = 4.0 * C;
                    k_coeffs.B2 = 2.0 * C;

                    k_coeffs.A0 = 1.0;
                    k_coeffs.A1 = -(2.0 * gamma);
                    k_coeffs.A2 = 2.0 * beta;

                    BiquadCoeffsUtility.Normalize(ref k_coeffs);
                    coeffs.Add(k_coeffs);
                }
            }
            return coeffs.ToArray();
        }

        public static BiquadCoeffs[] ComputeOdd(double freq, bool isHighPass, int order, double sampleRate, Boolean doHighFreqCurveScale)
        {
            if (order % 2 == 0)
            {
                throw new System.ArgumentException("ButterworthCalculator::Even::Order is not odd.");
            }

            double actSampleRate;

            if (doHighFreqCurveScale)
            {
                actSampleRate = sampleRate * 8;
            }
            else
            {
                actSampleRate = sampleRate;
            }

            List<BiquadCoeffs> coeffs = new List<BiquadCoeffs>();

            // The integer division happens before conversion: order 5 gives n = 2 second-order
            // sections besides the first-order one, and order 1 gives none.
            double n = (order - 1) / 2;
            double wc = 2.0 * Math.PI * freq / actSampleRate;

            if (isHighPass)
            {
                //first-order biquad high-pass
                coeffs.Add(FirstOrder(freq, true, sampleRate, doHighFreqCurveScale));

                for (int k = 1; k <= n; ++k)
                {
                    // Dividing by 4*(n + 0.5), which is twice the full order, spaces the poles for
                    // an odd order; order 3 gives n = 1 and alpha = 2*sin(pi/6) = 1.
                    double alpha = 2.0 * Math.Sin(((2.0 * k) - 1.0) * Math.PI / (4.0 * (n + 0.5)));
                    double beta = 0.5 * ((1.0 - 0.5 * alpha * Math.Sin(wc)) / (1.0 + 0.5 * alpha * Math.Sin(wc)));
                    double gamma = (0.5 + beta) * Math.Cos(wc);
                    double C = (0.5 + beta + gamma) / 4.0;

                    BiquadCoeffs k_coeffs = new BiquadCoeffs();
                    k_coeffs.B0 = 2.0 * C;
                    k_coeffs.B1 = -4.0 * C;
                    k_coeffs.B2 = 2.0 * C;

                    k_coeffs.A0 = 1.0;
                    k_coeffs.A1 = -(2.0 * gamma);
                    k_coeffs.A2 = 2.0 * beta;

                    BiquadCoeffsUtility.Normalize(ref k_coeffs);
                    coeffs.Add(k_coeffs);
                }
            }
            else
            {
                //first-order biquad low-pass
                coeffs.Add(FirstOrder(freq, false, sampleRate, doHighFreqCurveScale));

                for (int k = 1; k <= n; ++k)
                {
                    double alpha = 2.0 * Math.Sin(((2.0 * k) - 1.0) * Math.PI / (4.0 * (n + 0.5)));
                    double beta = 0.5 * ((1.0 - 0.5 * alpha * Math.Sin(wc)) / (1.0 + 0.5 * alpha * Math.Sin(wc)));
                    double gamma = (0.5 + beta) * Math.Cos(wc);
                    double C = (0.5 + beta - gamma) / 4.0;

                    BiquadCoeffs k_coeffs = new BiquadCoeffs();
                    k_coeffs.B0 = 2.0 * C;
                    k_coeffs.B1 = 4.0 * C;
                    k_coeffs.B2 = 2.0 * C;

                    k_coeffs.A0 = 1.0;
                    k_coeffs.A1 = -(2.0 * gamma);
                    k_coeffs.A2 = 2.0 * beta;

                    BiquadCoeffsUtility.Normalize(ref k_coeffs);
                    coeffs.Add(k_coeffs);
                }
            }
            return coeffs.ToArray();
        }
    }
}
