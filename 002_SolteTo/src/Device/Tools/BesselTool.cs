/*
 * Builds cascaded biquad sections for Bessel low-pass or high-pass filters of order 2, 3, 4, 6 or
 * 8. Compute looks up a fixed per-section alpha and q for the order and calls FirstOrder or
 * SecondOrder once per section. Both prewarp the corner with tan(pi*freq/rate), dividing by alpha
 * for high-pass and multiplying by it for low-pass, and normalize the result so A0 is 1. When
 * doHighFreqCurveScale is true, every section is designed against eight times sampleRate.
 */
using System;
using System.Collections.Generic;


namespace SolteTo.Device.Tools
{
    internal static class BesselTool
    {
        /// <summary>
        /// One-pole section. Low-pass sets B0 = B1 = a, so gain at DC is exactly 1, and high-pass
        /// puts the zero at DC. Example: freq 1000, rate 48000, alpha 1, low-pass gives a =
        /// tan(pi/48) ≈ 0.06554; after normalizing, B0 = B1 ≈ 0.0615 and A1 ≈ -0.8770, and 0.1230 /
        /// (1 - 0.8770) = 1.
        /// </summary>
        private static BiquadCoeffs FirstOrder(double freq, double alpha, bool isHighPass, double sampleRate, Boolean doHighFreqCurveScale)
        {
            double a;
            double actSampleRate;

            BiquadCoeffs coeffs = new BiquadCoeffs();

            // With the flag set the tangent argument is an eighth as large, so the section behaves
            // as if freq were freq/8 at the given rate.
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
                a = System.Math.Tan(freq * (Math.PI / actSampleRate)) / alpha;
                coeffs.A0 = 1.0 + a;
                coeffs.A1 = a - 1.0;
                coeffs.A2 = 0.0;

                coeffs.B0 = 1.0;
                coeffs.B1 = -1.0;
                coeffs.B2 = 0.0;

                BiquadCoeffsUtility.Normalize(ref coeffs);
            }
            else
            {
                a = System.Math.Tan(freq * (Math.PI / actSampleRate)) * alpha;
                coeffs.A0 = 1.0 + a;
                coeffs.A1 = a - 1.0;
                coeffs.A2 = 0.0;

                coeffs.B0 = a;
                coeffs.B1 = a;
                coeffs.B2 = 0.0;

                BiquadCoeffsUtility.Normalize(ref coeffs);
            }

            return coeffs;
        }

        /// <summary>
        /// Two-pole section with b = a squared and c = a/q. For low-pass, the numerator sum b + 2b
        /// + b and the denominator sum (1+c+b) + (2b-2) + (1-c+b) both equal 4b, so DC gain is 1.
        /// For high-pass, the numerator 1, -2, 1 gives a double zero at DC and unity gain at half
        /// the rate.
        /// </summary>
        private static BiquadCoeffs SecondOrder(double freq, double alpha, double q, bool isHighPass, double sampleRate, Boolean doHighFreqCurveScale)
        {
            double a;
            double b, c;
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
                a = System.Math.Tan(freq * (Math.PI / actSampleRate)) / alpha;
                b = a * a;
                c = a / q;

                coeffs.A0 = 1.0 + c + b;
                coeffs.A1 = 2.0 * b - 2.0;
                coeffs.A2 = 1.0 - c + b;

                coeffs.B0 = 1.0;
                coeffs.B1 = -2.0;
                coeffs.B2 = 1.0;

                BiquadCoeffsUtility.Normalize(ref coeffs);
            }
            else
            {
                a = System.Math.Tan(freq * (Math.PI / actSampleRate)) * alpha;
                b = a * a;
                c = a / q;

                coeffs.A0 = 1.0 + c + b;
                coeffs.A1 = 2.0 * b - 2.0;
                coeffs.A2 = 1.0 - c + b;

                coeffs.B0 = b;
                coeffs.B1 = 2.0 * b;
                coeffs.B2 = b;

                BiquadCoeffsUtility.Normalize(ref coeffs);
            }
            return coeffs;
        }

        /// <summary>
        /// Returns the sections in cascade order: one second-order section per two orders, plus a
        /// leading first-order section for order 3. The same freq goes to every section; they
        /// differ only by their tabled alpha and q.
        /// </summary>
        public static BiquadCoeffs[] Compute(double freq, bool isHighPass, int order, double sampleRate, Boolean doHighFreqCurveScale)
        {
            List<BiquadCoeffs> coeffs = new List<BiquadCoeffs>();
            switch (order)
            {
                case 2:
                    coeffs.Add(SecondOrder(freq, 1.0, 0.5773502692, isHighPass, sampleRate, doHighFreqCurveScale));
                    break;
                case 3:
                    coeffs.Add(FirstOrder(freq, 0.9375044628, isHighPass, sampleRate, doHighFreqCurveScale));
                    coeffs.Add(SecondOrder(freq, 1.023621594, 0.6907282598, isHighPass, sampleRate, doHighFreqCurveScale));
                    break;
                case 4:
                    coeffs.Add(SecondOrder(freq, 0.932877433, 0.522208208, isHighPass, sampleRate, doHighFreqCurveScale));
                    coeffs.Add(SecondOrder(freq, 1.046118213, 0.8051365672, isHighPass, sampleRate, doHighFreqCurveScale));
                    break;
                case 6:
                    coeffs.Add(SecondOrder(freq, 0.907955101, 0.510317315, isHighPass, sampleRate, doHighFreqCurveScale));
                    coeffs.Add(SecondOrder(freq, 0.956210131, 0.61119594, isHighPass, sampleRate, doHighFreqCurveScale));
                    coeffs.Add(SecondOrder(freq, 1.078227361, 1.023313015, isHighPass, sampleRate, doHighFreqCurveScale));
                    break;
                case 8:
                    coeffs.Add(SecondOrder(freq, 0.894131439, 0.50599107, isHighPass, sampleRate, doHighFreqCurveScale));
                    coeffs.Add(SecondOrder(freq, 0.921092487, 0.5596091625, isHighPass, sampleRate, doHighFreqCurveScale));
                    coeffs.Add(SecondOrder(freq, 0.981977622, 0.7108520759, isHighPass, sampleRate, doHighFreqCurveScale));
                    coeffs.Add(SecondOrder(freq, 1.10039159, 1.22566943, isHighPass, sampleRate, doHighFreqCurveScale));
                    break;
                // Orders not listed, including 1, 5 and 7, are rejected with ArgumentException
                // rather than approximated.
                default:
                    throw new System.ArgumentException("BesselCalculator::Process:Order is out of range.");
            }
            return coeffs.ToArray();
        }
    }
}
