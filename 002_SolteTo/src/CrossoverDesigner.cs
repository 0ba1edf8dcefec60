/*
 * Turns crossover presets into biquad cascades and evaluates their combined magnitude response.
 * DesignCrossover and DesignAdvCrossover map the preset's filter type onto ButterworthDesigner or
 * BesselDesigner. They use the preset's Frequency as the cutoff and the frequency argument as the
 * rate. Linkwitz-Riley types are built by appending two identical Butterworth designs.
 * ComputeMagnitudeResponse takes such an array and adds up the dB response of every section at
 * each requested frequency, using the same rate rule (× 8 when eqIsDigital is set).
 */
using System;
using SolteTo.Device.PresetObj;
using System.Collections.Generic;
using SolteTo.Device;


internal static class CrossoverDesigner
{

    /// <summary>
    /// Returns null for a type the switch does not handle, so callers must check the result before
    /// using it as an array.
    /// </summary>
    public static FilterCoefficients[] DesignCrossover(PresetObjDspCrossover crossover, double frequency, bool eqIsDigital)
    {

        bool highpass = false;

        // Bypass takes priority over every type. It yields one section with A = D = 1 and all
        // other coefficients 0, which adds 0 dB at every frequency.
        if (crossover.Bypass)
        {
            // Flat profile
            FilterCoefficients[] flatcoeffs = new FilterCoefficients[1];
            flatcoeffs[0].CoefficientA = 1;
            flatcoeffs[0].CoefficientB = 0;
            flatcoeffs[0].CoefficientC = 0;
            flatcoeffs[0].CoefficientD = 1;
            flatcoeffs[0].CoefficientE = 0;
            flatcoeffs[0].CoefficientF = 0;
            return flatcoeffs;
        }

        // Any pass type other than HighPass designs a low-pass filter.
        highpass = (crossover.CrossoverPassType == PresetObjDspCrossover.CrossoverFilterPassType.HighPass);
        switch (crossover.CrossoverType)
        {
            case PresetObjDspCrossover.CrossoverFilterType.Butterworth1:
                return ButterworthDesigner.DesignOddOrderButterworth(crossover.Frequency, highpass, 1, frequency, eqIsDigital);
            case PresetObjDspCrossover.CrossoverFilterType.Butterworth2:
                return ButterworthDesigner.DesignEvenOrderButterworth(crossover.Frequency, highpass, 2, frequency, eqIsDigital);
            case PresetObjDspCrossover.CrossoverFilterType.Butterworth3:
                return ButterworthDesigner.DesignOddOrderButterworth(crossover.Frequency, highpass, 3, frequency, eqIsDigital);
            case PresetObjDspCrossover.CrossoverFilterType.Butterworth4:
                return ButterworthDesigner.DesignEvenOrderButterworth(crossover.Frequency, highpass, 4, frequency, eqIsDigital);
            case PresetObjDspCrossover.CrossoverFilterType.Bessel2:
                return BesselDesigner.DesignBessel(crossover.Frequency, highpass, 2, frequency, eqIsDigital);
            case PresetObjDspCrossover.CrossoverFilterType.Bessel3:
                return BesselDesigner.DesignBessel(crossover.Frequency, highpass, 3, frequency, eqIsDigital);
            case PresetObjDspCrossover.CrossoverFilterType.Bessel4:
                return BesselDesigner.DesignBessel(crossover.Frequency, highpass, 4, frequency, eqIsDigital);
            // Linkwitz-Riley 2 is two identical first-order Butterworth sections in series, so the
            // dB response doubles: −3 dB at the cutoff for one section becomes −6 dB for the pair.
            case PresetObjDspCrossover.CrossoverFilterType.LinkwitzRiley2:
                List<FilterCoefficients> lr2Coeffs = new List<FilterCoefficients>();
                lr2Coeffs.AddRange(ButterworthDesigner.DesignOddOrderButterworth(crossover.Frequency, highpass, 1, frequency, eqIsDigital));
                lr2Coeffs.AddRange(ButterworthDesigner.DesignOddOrderButterworth(crossover.Frequency, highpass, 1, frequency, eqIsDigital));
                return lr2Coeffs.ToArray();
            // Linkwitz-Riley 4 appends two second-order Butterworth designs, giving two biquads.
            case PresetObjDspCrossover.CrossoverFilterType.LinkwitzRiley4:
                List<FilterCoefficients> lr4Coeffs = new List<FilterCoefficients>();
                lr4Coeffs.AddRange(ButterworthDesigner.DesignEvenOrderButterworth(crossover.Frequency, highpass, 2, frequency, eqIsDigital));
                lr4Coeffs.AddRange(ButterworthDesigner.DesignEvenOrderButterworth(crossover.Frequency, highpass, 2, frequency, eqIsDigital));
                return lr4Coeffs.ToArray();
        }
        return null;
    }

    /// <summary>
    /// Follows the same rules as DesignCrossover with orders up to 8. Butterworth 5 to 8 and Bessel
    /// 6 and 8 add more sections; for example, Butterworth 7 returns one first-order plus three
    /// second-order biquads.
    /// </summary>
    public static FilterCoefficients[] DesignAdvCrossover(PresetObjDspAdvCrossover advCrossover, double frequency, bool eqIsDigital)
    {

        bool highpass = false;

        if (advCrossover.Bypass)
        {
            // Flat profile
            FilterCoefficients[] flatcoeffs = new FilterCoefficients[1];
            flatcoeffs[0].CoefficientA = 1;
            flatcoeffs[0].CoefficientB = 0;
            flatcoeffs[0].CoefficientC = 0;
            flatcoeffs[0].CoefficientD = 1;
            flatcoeffs[0].CoefficientE = 0;
            flatcoeffs[0].CoefficientF = 0;
            return flatcoeffs;
        }

        highpass = (advCrossover.AdvCrossoverPassType == PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass);
        switch (advCrossover.AdvCrossoverType)
        {
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth1:
                return ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 1, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth2:
                return ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 2, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth3:
                return ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 3, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4:
                return ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 4, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth5:
                return ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 5, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth6:
                return ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 6, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth7:
                return ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 7, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth8:
                return ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 8, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel2:
                return BesselDesigner.DesignBessel(advCrossover.Frequency, highpass, 2, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel3:
                return BesselDesigner.DesignBessel(advCrossover.Frequency, highpass, 3, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel4:
                return BesselDesigner.DesignBessel(advCrossover.Frequency, highpass, 4, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel6:
                return BesselDesigner.DesignBessel(advCrossover.Frequency, highpass, 6, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.Bessel8:
                return BesselDesigner.DesignBessel(advCrossover.Frequency, highpass, 8, frequency, eqIsDigital);
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley2:
                List<FilterCoefficients> lr2Coeffs = new List<FilterCoefficients>();
                lr2Coeffs.AddRange(ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 1, frequency, eqIsDigital));
                lr2Coeffs.AddRange(ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 1, frequency, eqIsDigital));
                return lr2Coeffs.ToArray();
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley4:
                List<FilterCoefficients> lr4Coeffs = new List<FilterCoefficients>();
                lr4Coeffs.AddRange(ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 2, frequency, eqIsDigital));
                lr4Coeffs.AddRange(ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 2, frequency, eqIsDigital));
                return lr4Coeffs.ToArray();
            // Linkwitz-Riley 6 appends two third-order Butterworth designs of two sections each,
            // four biquads in all. Linkwitz-Riley 8 likewise gives four biquads from two
            // fourth-order designs.
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley6:
                List<FilterCoefficients> lr6Coeffs = new List<FilterCoefficients>();
                lr6Coeffs.AddRange(ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 3, frequency, eqIsDigital));
                lr6Coeffs.AddRange(ButterworthDesigner.DesignOddOrderButterworth(advCrossover.Frequency, highpass, 3, frequency, eqIsDigital));
                return lr6Coeffs.ToArray();
            case PresetObjDspAdvCrossover.AdvCrossoverFilterType.LinkwitzRiley8:
                List<FilterCoefficients> lr8Coeffs = new List<FilterCoefficients>();
                lr8Coeffs.AddRange(ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 4, frequency, eqIsDigital));
                lr8Coeffs.AddRange(ButterworthDesigner.DesignEvenOrderButterworth(advCrossover.Frequency, highpass, 4, frequency, eqIsDigital));
                return lr8Coeffs.ToArray();

        }
        return null;
    }

    /// <summary>
    /// responseArray must be at least as long as frequencyArray. All its entries are zeroed first.
    /// The first frequencyArray.Length entries then receive the sum over all sections of
    /// 20·log10(|numerator| / |denominator|). An empty coeffArray leaves every entry at 0 dB.
    /// </summary>
    public static void ComputeMagnitudeResponse(double[] frequencyArray, double[] responseArray, FilterCoefficients[] coeffArray,
                                                   double eqFrequency,
                                                   bool eqIsDigital)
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


        // Clear response.
        for (int i = 0; i < responseArray.Length; i++)
        {
            responseArray[i] = 0;
        }

        // Do for Each Biquad and Frequency
        for (int k = 0; k < coeffArray.Length; k++)
        {
            for (int j = 0; j < frequencyArray.Length; j++)
            {

                Frequency = frequencyArray[j];

                // C29 is the angle w of the evaluated frequency at the working rate; 1000 Hz at
                // 48000 gives about 0.1309 rad.
                C29_Result = (2 * System.Math.PI * Frequency) / EQRate;             //2*PI()*C$2/$I$2");
                H29_Result = System.Math.Cos(C29_Result);                           //COS(C29)");
                K29_Result = System.Math.Cos(2 * C29_Result);                       // COS(2*C29)");
                L29_Result = System.Math.Sin(C29_Result);                           // SIN(C29)");
                I29_Result = System.Math.Sin(2 * C29_Result);                       //SIN(2*C29)");

                // J29 and NN29 are the real part and the negated imaginary part of the denominator
                // A + B·e^(−jw) + C·e^(−2jw). OO29 and SS29 do the same for the numerator D, E, F.
                // Only magnitudes are used, so the sign of the imaginary part does not matter.
                J29_Result = coeffArray[k].CoefficientA + (coeffArray[k].CoefficientB * H29_Result) + (coeffArray[k].CoefficientC * K29_Result);     //=$F29+($L29*H29)+($M29*K29)");
                NN29_Result = (coeffArray[k].CoefficientB * L29_Result) + (coeffArray[k].CoefficientC * I29_Result);                      // =($L29*L29)+($M29*I29)");
                OO29_Result = coeffArray[k].CoefficientD + (coeffArray[k].CoefficientE * H29_Result) + (coeffArray[k].CoefficientF * K29_Result);
                SS29_Result = (coeffArray[k].CoefficientE * L29_Result) + (coeffArray[k].CoefficientF * I29_Result);                      //"=($Q29*L29)+($R29*I29)");

                MM29_Result = System.Math.Sqrt((J29_Result * J29_Result) + (NN29_Result * NN29_Result));            //=SQRT((J29*J29)+(NN29*NN29))");
                // SS29 is reused. It held the numerator's imaginary part and is read here before
                // being overwritten with the numerator magnitude.
                SS29_Result = System.Math.Sqrt((OO29_Result * OO29_Result) + (SS29_Result * SS29_Result));          // =SQRT((OO29*OO29)+(SS29*SS29))");

                // Example: a flat section gives magnitudes 1 and 1 and adds 0 dB, while a
                // first-order Butterworth section adds about −3 dB at its cutoff.
                responseArray[j] = responseArray[j] + (20 * (System.Math.Log10(SS29_Result / MM29_Result)));

            }
        }
        /* Original Excel formulae broken down
        
         * "Y H G F E D C B A X W V U T S R Q P O N M L K J I 
            =Freq 2*PI()*C$2/$I$2 COS(C29) =$F29+($L29*H29)+($M29*K29) COS(2*C29) =($L29*L29)+($M29*I29) SIN(C29) =$Q29+($R29*H29)+($S29*K29) SIN(2*C29) =($R29*L29)+($S29*I29) =SQRT((J29*J29)+(NN29*NN29)) =SQRT((OO29*OO29)+(SS29*SS29)) =20*(LOG10(SS29/MM29))"
            
         */
    }
}
