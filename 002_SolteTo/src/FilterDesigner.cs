/*
 * Designs one biquad for a parametric EQ filter preset and evaluates its magnitude response.
 * DesignFilter first computes shared terms for the bell, shelf, notch and all-pass types, then
 * fills the section for the chosen type. Bypass and unknown types return a flat section, and the
 * first-order and second-order Butterworth types come from ButterworthDesigner. The section is
 * normalized before return. ComputeFilterMagnitudeResponse evaluates one such section over a list
 * of frequencies at the same working rate, EqRate × 8 when eqIsDigital is set.
 */
using System;
using SolteTo.Device.PresetObj;



internal static class FilterDesigner
{

    public static FilterCoefficients DesignFilter(PresetObjDspFilter filter, double frequency, bool eqIsDigital)
    {

        double K = 0;
        double V0 = 0;
        double d0 = 0;
        double d1 = 0;
        double x0 = 0;
        double x1 = 0;
        double FilterRateIn;
        double C;


        FilterCoefficients tmpCoeffs;
        tmpCoeffs = new FilterCoefficients();


        if (eqIsDigital)
        {
            FilterRateIn = frequency * 8;
        }
        else
        {
            FilterRateIn = frequency;
        }

        switch (filter.FilterType)
        {
            // common calc - do once here
            case PresetObjDspFilter.GeneralFilterType.Bell:
            case PresetObjDspFilter.GeneralFilterType.ShelvingLow1:
            case PresetObjDspFilter.GeneralFilterType.ShelvingLow2:
            case PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:
            case PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:
            case PresetObjDspFilter.GeneralFilterType.Notch:
            case PresetObjDspFilter.GeneralFilterType.AllPass2:
                // K is the prewarped cutoff tan(π·f/rate). d1 is computed from K and C while d0
                // still holds K²/C. d1 is then used to divide sin(w) in d0 = sin(w)/(2·d1), so
                // swapping these steps would feed the wrong d0 into d1.
                K = Math.Tan((Math.PI * filter.Frequency) / FilterRateIn);
                C = Math.Tan(Math.PI / 2 * filter.Frequency / FilterRateIn * (Math.Sqrt(1 / filter.QFactor / filter.QFactor + 4) - 1 / filter.QFactor));
                d0 = K * K / C;
                d1 = K / (d0 - C);

                // V0 = 10^(Gain/40) is the square root of the linear gain: +6 dB gives V0 ≈ 1.41
                // and 0 dB gives 1.
                V0 = System.Math.Pow(10, filter.Gain / 40);
                x0 = (2 * System.Math.PI * (filter.Frequency / FilterRateIn));
                // x0 starts as the angle w, x1 takes cos w, and x0 is then replaced by sin w. The
                // sine must be taken before x0 is reused in d0.
                x1 = System.Math.Cos(x0);
                x0 = System.Math.Sin(x0);
                d0 = x0 / (2 * d1);
                // This expression simplifies to √(2·V0), for example √2 at 0 dB gain.
                d1 = Math.Sqrt((V0 * V0) + 1 - (V0 - 1) * (V0 - 1));
                break;

        }

        // The shared terms above are computed even when bypassed; bypass then replaces them with a
        // flat section.
        if (filter.Bypass)
        {
            // byp response
            tmpCoeffs.CoefficientA = 1;
            tmpCoeffs.CoefficientB = 0;
            tmpCoeffs.CoefficientC = 0;

            tmpCoeffs.CoefficientD = 1;
            tmpCoeffs.CoefficientE = 0;
            tmpCoeffs.CoefficientF = 0;
        }
        else
        {
            switch (filter.FilterType)
            {


                case PresetObjDspFilter.GeneralFilterType.Bell:

                    // The poles use d0/V0 and the zeros d0·V0 around the same cos term. At the
                    // center frequency the ratio is V0², the linear gain, and at 0 dB (V0 = 1)
                    // numerator and denominator match, so the section is flat.
                    tmpCoeffs.CoefficientA = 1 + d0 / V0;
                    tmpCoeffs.CoefficientB = -2 * x1;
                    tmpCoeffs.CoefficientC = 1 - d0 / V0;
                    tmpCoeffs.CoefficientD = 1 + d0 * V0;
                    tmpCoeffs.CoefficientE = tmpCoeffs.CoefficientB;
                    tmpCoeffs.CoefficientF = 1 - d0 * V0;
                    break;

                case PresetObjDspFilter.GeneralFilterType.ShelvingLow1:

                    double tmpVal1;
                    // tmpVal1 is the linear gain 10^(Gain/20). For a cut (gain below 1), K is
                    // divided by it and so grows.
                    tmpVal1 = System.Math.Pow(10, filter.Gain / 20);
                    if (tmpVal1 < 1)
                    {
                        K = K / tmpVal1;
                    }
                    double tmpVal2 = ((K - 1) / (K + 1));

                    tmpCoeffs.CoefficientA = 1;
                    tmpCoeffs.CoefficientB = tmpVal2;
                    tmpCoeffs.CoefficientC = 0;

                    // These simplify to D = (1 + t)·g/2 + (1 − t)/2 and E = (1 + t)·g/2 − (1 −
                    // t)/2, with t = tmpVal2 and g the linear gain. So the DC gain (D + E)/(1 + t)
                    // = g and the Nyquist gain (D − E)/(1 − t) = 1; +6 dB lifts the lows by about
                    // 2×.
                    tmpCoeffs.CoefficientD = (((1 + tmpVal2) / 2 * (tmpVal1 / 4) + (1 - tmpVal2) / 8) * 4);
                    tmpCoeffs.CoefficientE = (((1 + tmpVal2) / 2 * (tmpVal1 / 4) - (1 - tmpVal2) / 8) * 4);
                    tmpCoeffs.CoefficientF = 0;
                    break;

                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:

                    double tmpVall1;
                    tmpVall1 = System.Math.Pow(10, filter.Gain / 20);
                    if (tmpVall1 < 1)
                    {
                        K = K * tmpVall1;
                    }
                    double tmpValu2 = ((K - 1) / (K + 1));

                    tmpCoeffs.CoefficientA = 1;
                    tmpCoeffs.CoefficientB = tmpValu2;
                    tmpCoeffs.CoefficientC = 0;

                    // This mirrors the low shelf: the DC gain (D + E)/(1 + t) is 1, and the
                    // Nyquist gain (D − E)/(1 − t) equals the linear gain. For a cut, K is
                    // multiplied by the gain instead of divided.
                    tmpCoeffs.CoefficientD = (((1 + tmpValu2) / 8 + (1 - tmpValu2) / 2 * (tmpVall1 / 4)) * 4);
                    tmpCoeffs.CoefficientE = (((1 + tmpValu2) / 8 - (1 - tmpValu2) / 2 * (tmpVall1 / 4)) * 4);
                    tmpCoeffs.CoefficientF = 0;
                    break;

                // Uses V0, x1 = cos w, x0 = sin w and d1 = √(2·V0). Evaluated at DC the gain works
                // out to V0², the full linear gain, and at Nyquist to 1. The high shelf below
                // swaps these, giving 1 at DC and V0² at Nyquist.
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow2:

                    tmpCoeffs.CoefficientA = V0 + 1 + (V0 - 1) * x1 + d1 * x0;
                    tmpCoeffs.CoefficientB = -2 * (V0 - 1 + (V0 + 1) * x1);
                    tmpCoeffs.CoefficientC = V0 + 1 + (V0 - 1) * x1 - d1 * x0;
                    tmpCoeffs.CoefficientD = V0 * (V0 + 1 - (V0 - 1) * x1 + d1 * x0);
                    tmpCoeffs.CoefficientE = 2 * V0 * (V0 - 1 - (V0 + 1) * x1);
                    tmpCoeffs.CoefficientF = V0 * (V0 + 1 - (V0 - 1) * x1 - d1 * x0);


                    break;

                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:

                    tmpCoeffs.CoefficientA = V0 + 1 - (V0 - 1) * x1 + d1 * x0;
                    tmpCoeffs.CoefficientB = 2 * (V0 - 1 - (V0 + 1) * x1);
                    tmpCoeffs.CoefficientC = V0 + 1 - (V0 - 1) * x1 - d1 * x0;
                    tmpCoeffs.CoefficientD = V0 * (V0 + 1 + (V0 - 1) * x1 + d1 * x0);
                    tmpCoeffs.CoefficientE = -2 * V0 * (V0 - 1 + (V0 + 1) * x1);
                    tmpCoeffs.CoefficientF = V0 * (V0 + 1 + (V0 - 1) * x1 - d1 * x0);

                    break;


                case PresetObjDspFilter.GeneralFilterType.Notch:

                    // The numerator 1, −2·cos w, 1 puts zeros on the unit circle at angle w, so
                    // the response at the center frequency falls to zero; d0 sets the notch width
                    // through the poles.
                    tmpCoeffs.CoefficientA = 1 + d0;
                    tmpCoeffs.CoefficientB = -2 * x1;
                    tmpCoeffs.CoefficientC = 1 - d0;
                    tmpCoeffs.CoefficientD = 1;
                    tmpCoeffs.CoefficientE = -2 * x1;
                    tmpCoeffs.CoefficientF = 1;
                    break;

                case PresetObjDspFilter.GeneralFilterType.AllPass2:

                    // The numerator is the denominator in reverse order, which gives magnitude 1
                    // at every frequency and changes only phase.
                    tmpCoeffs.CoefficientA = 1 + d0;
                    tmpCoeffs.CoefficientB = -2 * x1;
                    tmpCoeffs.CoefficientC = 1 - d0;
                    tmpCoeffs.CoefficientD = 1 - d0;
                    tmpCoeffs.CoefficientE = -2 * x1;
                    tmpCoeffs.CoefficientF = 1 + d0;
                    break;


                // 1st and 2nd order BQ old skool butterworth
                // Use the butterworth designer functions
                case PresetObjDspFilter.GeneralFilterType.ButterworthLow1:
                    // These cases design at the frequency argument (x8 when eqIsDigital) and
                    // keep only section [0]. Orders 1 and 2 produce
                    // exactly one section.
                    FilterCoefficients[] butterworth1 = ButterworthDesigner.DesignOddOrderButterworth(filter.Frequency, false, 1, frequency, eqIsDigital);
                    tmpCoeffs = butterworth1[0];
                    break;

                case PresetObjDspFilter.GeneralFilterType.ButterworthLow2:
                    FilterCoefficients[] butterworth2 = ButterworthDesigner.DesignEvenOrderButterworth(filter.Frequency, false, 2, frequency, eqIsDigital);
                    tmpCoeffs = butterworth2[0];

                    break;

                case PresetObjDspFilter.GeneralFilterType.ButterworthHigh1:
                    FilterCoefficients[] butterworth3 = ButterworthDesigner.DesignOddOrderButterworth(filter.Frequency, true, 1, frequency, eqIsDigital);
                    tmpCoeffs = butterworth3[0];
                    break;

                case PresetObjDspFilter.GeneralFilterType.ButterworthHigh2:
                    FilterCoefficients[] butterworth4 = ButterworthDesigner.DesignEvenOrderButterworth(filter.Frequency, true, 2, frequency, eqIsDigital);
                    tmpCoeffs = butterworth4[0];
                    break;



                default:
                    // If it did not match a known enum, just put in a flat response
                    tmpCoeffs.CoefficientA = 1;
                    tmpCoeffs.CoefficientB = 0;
                    tmpCoeffs.CoefficientC = 0;
                    tmpCoeffs.CoefficientD = 1;
                    tmpCoeffs.CoefficientE = 0;
                    tmpCoeffs.CoefficientF = 0;
                    break;
            }
        }

        // normalize the biquad relative to its a0
        BiquadHelper.Normalize(ref tmpCoeffs);
        return tmpCoeffs;

    }

    /// <summary>
    /// Unlike CrossoverDesigner.ComputeMagnitudeResponse, this handles one section and overwrites
    /// each responseArray[j] instead of adding to it, so nothing needs clearing first.
    /// responseArray must be at least as long as frequencyArray.
    /// </summary>
    public static void ComputeFilterMagnitudeResponse(double[] frequencyArray, double[] responseArray, FilterCoefficients coeff, double eqFrequency, bool eqIsDigital)
    {
        double C29_Result = 0;
        double H29_Result = 0;
        double K29_Result = 0;
        double L29_Result = 0;
        double I29_Result = 0;
        double J29_Result = 0;
        double NN29_Result = 0;
        double OO29_Result = 0;
        double SS29_Result = 0;
        double MM29_Result = 0;
        double Frequency;
        double EQRate;

        if (eqIsDigital)
        {
            EQRate = (eqFrequency * 8);
        }
        else
        {
            EQRate = (eqFrequency);
        }



        // Do for Each Frequency
        for (int j = 0; j < frequencyArray.Length; j++)
        {
            Frequency = frequencyArray[j];

            C29_Result = (2 * System.Math.PI * Frequency) / EQRate;             //2*PI()*C$2/$I$2");
            H29_Result = System.Math.Cos(C29_Result);                           //COS(C29)");
            K29_Result = System.Math.Cos(2 * C29_Result);                       // COS(2*C29)");
            L29_Result = System.Math.Sin(C29_Result);                           // SIN(C29)");
            I29_Result = System.Math.Sin(2 * C29_Result);                       //SIN(2*C29)");

            J29_Result = coeff.CoefficientA + (coeff.CoefficientB * H29_Result) + (coeff.CoefficientC * K29_Result);     //=$F29+($L29*H29)+($M29*K29)");
            NN29_Result = (coeff.CoefficientB * L29_Result) + (coeff.CoefficientC * I29_Result);                      // =($L29*L29)+($M29*I29)");
            OO29_Result = coeff.CoefficientD + (coeff.CoefficientE * H29_Result) + (coeff.CoefficientF * K29_Result);
            SS29_Result = (coeff.CoefficientE * L29_Result) + (coeff.CoefficientF * I29_Result);                      //"=($Q29*L29)+($R29*I29)");

            MM29_Result = System.Math.Sqrt((J29_Result * J29_Result) + (NN29_Result * NN29_Result));            //=SQRT((J29*J29)+(NN29*NN29))");
            SS29_Result = System.Math.Sqrt((OO29_Result * OO29_Result) + (SS29_Result * SS29_Result));          // =SQRT((OO29*OO29)+(SS29*SS29))");


            // Example: a bell at its center frequency with +6 dB gain gives a ratio of about 2, so
            // the entry is about 6 dB.
            responseArray[j] = 20 * System.Math.Log10(SS29_Result / MM29_Result);

        }

    }


}
