/*
 * Builds Bessel low-pass or high-pass filters as cascades of normalized biquad sections.
 * DesignBessel looks up a fixed table of per-section frequency scales and Q values for the
 * requested order. It passes each entry to FirstOrderSection or SecondOrderSection. Both prewarp
 * the cutoff with tan, apply the bilinear transform and then call BiquadHelper.Normalize. The
 * returned sections are meant to run in series; order 3 gets one first-order section followed by
 * one second-order section.
 */
using System;
using System.Collections.Generic;


internal static class BesselDesigner
{

    /// <summary>
    /// Coefficients A, B, C form the denominator and D, E, F the numerator; C and F stay 0, so the
    /// biquad acts as a first-order filter. When eqIsDigital is set the working rate is EqRate × 8.
    /// Low pass multiplies the prewarped k by freqScale and high pass divides by it, which moves
    /// the corner by the same factor in opposite directions. At DC the low-pass gain is (k + k) /
    /// ((1 + k) + (k − 1)) = 1.
    /// </summary>
    private static FilterCoefficients FirstOrderSection(double FreqCo, double freqScale, bool HighPass, double EqRate, bool eqIsDigital)
    {
        double filterRate;
        double k;
        FilterCoefficients tmpCoeffs;
        tmpCoeffs = new FilterCoefficients();

        if (eqIsDigital)
        {
            filterRate = EqRate * 8;
        }
        else
        {
            filterRate = EqRate;
        }

        if (HighPass)
        {
            k = Math.Tan(FreqCo * (Math.PI / filterRate)) / freqScale;
            tmpCoeffs.CoefficientA = 1 + k;
            tmpCoeffs.CoefficientB = k - 1;
            tmpCoeffs.CoefficientC = 0;
            tmpCoeffs.CoefficientD = 1;
            tmpCoeffs.CoefficientE = -1;
            tmpCoeffs.CoefficientF = 0;
        }
        else
        {
            k = Math.Tan(FreqCo * (Math.PI / filterRate)) * freqScale;
            tmpCoeffs.CoefficientA = 1 + k;
            tmpCoeffs.CoefficientB = k - 1;
            tmpCoeffs.CoefficientC = 0;
            tmpCoeffs.CoefficientD = k;
            tmpCoeffs.CoefficientE = k;
            tmpCoeffs.CoefficientF = 0;
        }
        BiquadHelper.Normalize(ref tmpCoeffs);
        return tmpCoeffs;
    }


    /// <summary>
    /// Worked low-pass example: FreqCo 1000, EqRate 48000 analog, scale 1, Q 0.57735 gives k =
    /// tan(π/48) ≈ 0.0655, A ≈ 1.118, B ≈ −1.991, C ≈ 0.891, D ≈ 0.0043, E ≈ 0.0086, F ≈ 0.0043.
    /// The numerator and denominator sums are both ≈ 0.0172, so the DC gain is 1 before and after
    /// normalizing.
    /// </summary>
    private static FilterCoefficients SecondOrderSection(double FreqCo, double freqScale, double qFactor, bool HighPass, double EqRate, bool eqIsDigital)
    {
        double filterRate;
        double k;
        double kSquared;
        double kOverQ;
        FilterCoefficients tmpCoeffs;
        tmpCoeffs = new FilterCoefficients();

        if (eqIsDigital)
        {
            filterRate = EqRate * 8;
        }
        else
        {
            filterRate = EqRate;
        }

        // High pass keeps 1, −2, 1 in the numerator, so DC is blocked. At Nyquist the numerator
        // gives 4 and A − B + C also works out to 4, so the gain there is 1.
        if (HighPass)
        {
            k = Math.Tan(FreqCo * (Math.PI / filterRate)) / freqScale;
            kSquared = k * k;
            kOverQ = k / qFactor;
            tmpCoeffs.CoefficientA = 1 + kOverQ + kSquared;
            tmpCoeffs.CoefficientB = 2 * kSquared - 2;
            tmpCoeffs.CoefficientC = 1 - kOverQ + kSquared;
            tmpCoeffs.CoefficientD = 1;
            tmpCoeffs.CoefficientE = -2;
            tmpCoeffs.CoefficientF = 1;
        }
        else
        {
            k = Math.Tan(FreqCo * (Math.PI / filterRate)) * freqScale;
            kSquared = k * k;
            kOverQ = k / qFactor;
            tmpCoeffs.CoefficientA = 1 + kOverQ + kSquared;
            tmpCoeffs.CoefficientB = 2 * kSquared - 2;
            tmpCoeffs.CoefficientC = 1 - kOverQ + kSquared;
            tmpCoeffs.CoefficientD = kSquared;
            tmpCoeffs.CoefficientE = 2 * kSquared;
            tmpCoeffs.CoefficientF = kSquared;
        }
        BiquadHelper.Normalize(ref tmpCoeffs);
        return tmpCoeffs;
    }


    /// <summary>
    /// Supports orders 2, 3, 4, 6 and 8.
    /// </summary>
    public static FilterCoefficients[] DesignBessel(double FreqCo, bool HighPass, int order, double EqRate, bool eqIsDigital)
    {
        List<FilterCoefficients> BqList = new List<FilterCoefficients>();

        // Each case lists a (frequency scale, Q) pair per section, and the section count is
        // order/2 rounded up. Orders not listed, such as 5 or 7, throw ArgumentException instead
        // of returning an empty array.
        switch (order)
        {
            case 2:
                BqList.Add(SecondOrderSection(FreqCo, 1, 0.5773502692, HighPass, EqRate, eqIsDigital));
                break;
            case 3:
                BqList.Add(FirstOrderSection(FreqCo, 0.9375044628, HighPass, EqRate, eqIsDigital));
                BqList.Add(SecondOrderSection(FreqCo, 1.023621594, 0.6907282598, HighPass, EqRate, eqIsDigital));
                break;
            case 4:
                BqList.Add(SecondOrderSection(FreqCo, 0.932877433, 0.522208208, HighPass, EqRate, eqIsDigital));
                BqList.Add(SecondOrderSection(FreqCo, 1.046118213, 0.8051365672, HighPass, EqRate, eqIsDigital));
                break;
            case 6:
                BqList.Add(SecondOrderSection(FreqCo, 0.907955101, 0.510317315, HighPass, EqRate, eqIsDigital));
                BqList.Add(SecondOrderSection(FreqCo, 0.956210131, 0.61119594, HighPass, EqRate, eqIsDigital));
                BqList.Add(SecondOrderSection(FreqCo, 1.078227361, 1.023313015, HighPass, EqRate, eqIsDigital));
                break;
            case 8:
                BqList.Add(SecondOrderSection(FreqCo, 0.894131439, 0.50599107, HighPass, EqRate, eqIsDigital));
                BqList.Add(SecondOrderSection(FreqCo, 0.921092487, 0.5596091625, HighPass, EqRate, eqIsDigital));
                BqList.Add(SecondOrderSection(FreqCo, 0.981977622, 0.7108520759, HighPass, EqRate, eqIsDigital));
                BqList.Add(SecondOrderSection(FreqCo, 1.10039159, 1.22566943, HighPass, EqRate, eqIsDigital));
                break;
            default:
                throw new ArgumentException("BesselCalculator::Process:Order is out of range.");
        }

        return BqList.ToArray();
    }
}
