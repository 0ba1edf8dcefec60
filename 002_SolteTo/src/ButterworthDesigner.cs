/*
 * Designs Butterworth low-pass and high-pass filters as lists of normalized biquads for cascading.
 * Odd orders start with a first-order section from FirstOrderTopology and add (order − 1)/2
 * second-order sections. Even orders use order/2 second-order sections only. Each second-order
 * section gets its own damping term Rn from its index i and then shares one set of formulas based
 * on theta. Theta is the cutoff angle at the working rate, which is EqRate × 8 when eqIsDigital is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;


internal static class ButterworthDesigner
{

    #region ButterworthOddTable

      /// <summary>
      /// s = cos w / (1 + sin w), with w = 2π·FreqCo/rate, becomes the pole term B = −s. Example:
      /// FreqCo 1000 at 48000 gives w ≈ 0.1309 and s ≈ 0.877. The low-pass D = E ≈ 0.0615, and the
      /// DC gain (D + E)/(1 − s) = 1. High pass uses D = (1 + s)/2 and E = −D, which gives zero at
      /// DC and 1 at Nyquist. A is already 1, so Normalize changes nothing.
      /// </summary>
      private static FilterCoefficients FirstOrderTopology(double FreqCo, bool HighPass, double EqRate, bool eqIsDigital)
      {
          //Calculation
          double sCoeff;
          double b1;
          double filterRate;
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
              sCoeff = Math.Cos(2 * Math.PI * FreqCo / filterRate) / (1 + Math.Sin(2 * Math.PI * FreqCo / filterRate));
              b1 = (1.0f + sCoeff) / 2;
              tmpCoeffs.CoefficientA = 1;
              tmpCoeffs.CoefficientB = -sCoeff;
              tmpCoeffs.CoefficientC = 0;
              tmpCoeffs.CoefficientD = b1;
              tmpCoeffs.CoefficientE = -b1;
              tmpCoeffs.CoefficientF = 0;
          }
          else
          {
              sCoeff = Math.Cos(2 * Math.PI * FreqCo / filterRate) / (1 + Math.Sin(2 * Math.PI * FreqCo / filterRate));
              b1 = (1.0f - sCoeff) / 2;
              tmpCoeffs.CoefficientA = 1;
              tmpCoeffs.CoefficientB = -sCoeff;
              tmpCoeffs.CoefficientC = 0;
              tmpCoeffs.CoefficientD = b1;
              tmpCoeffs.CoefficientE = b1;
              tmpCoeffs.CoefficientF = 0;
          }
          BiquadHelper.Normalize(ref tmpCoeffs);
          return (tmpCoeffs);
      }



      /// <summary>
      /// This function can calc orders 1 to infinity but input must be ODD.
      /// </summary>
      public static FilterCoefficients[] DesignOddOrderButterworth(double FreqCo, bool HighPass, int order, double EqRate, bool eqIsDigital)
      {
          double Qbts, Rn, theta, ss, bb, filterRate;
          double pi = System.Math.PI;


          // Any even order, including 0, throws. Order 1 makes zero loop passes and returns the
          // single first-order section.
          if ((order % 2) == 0)
          {
              throw new ArgumentException("ButterworthCalculator::Even::Order is not odd.");
          }

          if (eqIsDigital)
          {
              filterRate = EqRate * 8;
          }
          else
          {
              filterRate = EqRate;
          }


          List<FilterCoefficients> BqList = new List<FilterCoefficients>();

          int secondOrderIterations;
          secondOrderIterations = (int)((order - 1) / 2);

          theta = (2 * System.Math.PI * FreqCo) / filterRate;

          if (HighPass)
          {
              /************ First Order Section ***********/

              BqList.Add(FirstOrderTopology(FreqCo, HighPass, EqRate, eqIsDigital));

              /************ Second Order Sections ***********/

              for (int i = 1; i <= secondOrderIterations; i++)
              {

                  // 4·(secondOrderIterations + 0.5) equals 2·order, so Rn = 2·sin((2i −
                  // 1)π/(2·order)). For order 3, i = 1 gives 2·sin(π/6) = 1; for order 5 the two
                  // passes give about 0.618 and 1.618.
                  Rn = 2 * Math.Sin((2 * i - 1) * pi / (4 * (secondOrderIterations + 0.5)));

                  // Common to both
                  Qbts = 0.5 * ((1 - ((Rn / 2) * Math.Sin(theta))) / (1 + ((Rn / 2) * Math.Sin(theta))));
                  bb = ((0.5) + Qbts) * Math.Cos(theta);
                  // With ss = (0.5 + Qbts + bb)/4 and numerator 2ss, −4ss, 2ss, the Nyquist value
                  // D − E + F = 8ss equals 1 + 2bb + 2Qbts = A − B + C. So each high-pass section
                  // has unity gain at Nyquist, and Normalize has no effect because A is already 1.
                  ss = (Double)(0.5 + Qbts + bb) / 4;


                  FilterCoefficients tmpCoeffs;
                  tmpCoeffs = new FilterCoefficients();

                  tmpCoeffs.CoefficientD = (Double)2 * ss;
                  tmpCoeffs.CoefficientE = -4 * ss;
                  tmpCoeffs.CoefficientF = (Double)2 * ss;
                  tmpCoeffs.CoefficientA = 1;
                  tmpCoeffs.CoefficientB = -(2 * bb);
                  tmpCoeffs.CoefficientC = 2 * Qbts;

                  BiquadHelper.Normalize(ref tmpCoeffs);
                  BqList.Add(tmpCoeffs);

              }

          } // End If
          else
          {

              /************ First Order Section ***********/
              BqList.Add(FirstOrderTopology(FreqCo, HighPass, EqRate, eqIsDigital));


              /************ Second Order Sections ***********/
              for (int i = 1; i <= secondOrderIterations; i++)
              {

                  Rn = 2 * Math.Sin((2 * i - 1) * pi / (4 * (secondOrderIterations + 0.5)));

                  //Calculation starts
                  Qbts = 0.5 * ((1 - ((Rn / 2) * Math.Sin(theta))) / (1 + ((Rn / 2) * Math.Sin(theta))));
                  bb = ((0.5) + Qbts) * Math.Cos(theta);
                  // Here ss subtracts bb, so D + E + F = 8ss = 1 − 2bb + 2Qbts = A + B + C, and
                  // each low-pass section has unity DC gain.
                  ss = (Double)(0.5 + Qbts - bb) / 4;

                  FilterCoefficients tmpCoeffs;
                  tmpCoeffs = new FilterCoefficients();

                  tmpCoeffs.CoefficientD = (Double)2 * (ss);
                  tmpCoeffs.CoefficientE = (Double)4 * (ss);
                  tmpCoeffs.CoefficientF = (Double)2 * (ss);
                  tmpCoeffs.CoefficientA = 1;
                  tmpCoeffs.CoefficientB = -(2 * bb);
                  tmpCoeffs.CoefficientC = 2 * Qbts;

                  BiquadHelper.Normalize(ref tmpCoeffs);
                  BqList.Add(tmpCoeffs);

              }

          }

          return BqList.ToArray();

      }




/// <summary>
/// This function can calc orders 1 to infinity but input must be even
/// </summary>
public static FilterCoefficients[] DesignEvenOrderButterworth(double FreqCo, bool HighPass, int order, double EqRate, bool eqIsDigital)
{
    double Qbts, Rn, theta, ss, bb, filterRate;
    double pi = System.Math.PI;

    // Odd orders throw. Order 0 passes this check and returns an empty array, because no loop pass
    // runs.
    if ((order % 2) == 1)
    {
        throw new ArgumentException("ButterworthCalculator::Even::Order is not even.");
    }

    if (eqIsDigital)
    {
        filterRate = EqRate * 8;
    }
    else
    {
        filterRate = EqRate;
    }


    List<FilterCoefficients> BqList = new List<FilterCoefficients>();

    int secondOrderIterations;
    secondOrderIterations = (int)((order ) / 2);
    theta = (2 * System.Math.PI * FreqCo) / filterRate;

    if (HighPass)
    {

          /************ Second Order Sections ***********/
        for (int i = 1; i <= secondOrderIterations; i++)
        {

            // 4·secondOrderIterations equals 2·order. Order 2 gives Rn = 2·sin(π/4) ≈ 1.414, and
            // order 4 gives about 0.765 and 1.848. The high-pass and low-pass loops differ only in
            // the sign of bb inside ss and the sign of E.
            Rn = 2 * Math.Sin((2 * i - 1) * pi / (4 * (secondOrderIterations)));

            Qbts = 0.5 * ((1 - ((Rn / 2) * Math.Sin(theta))) / (1 + ((Rn / 2) * Math.Sin(theta))));
            bb = ((0.5) + Qbts) * Math.Cos(theta);
            ss = (Double)(0.5 + Qbts + bb) / 4;

            FilterCoefficients tmpCoeffs;
            tmpCoeffs = new FilterCoefficients();

            tmpCoeffs.CoefficientD = (Double)2 * ss;
            tmpCoeffs.CoefficientE = -4 * ss;
            tmpCoeffs.CoefficientF = (Double)2 * ss;
            tmpCoeffs.CoefficientA = 1;
            tmpCoeffs.CoefficientB = -(2 * bb);
            tmpCoeffs.CoefficientC = 2 * Qbts;

            BiquadHelper.Normalize(ref tmpCoeffs);
            BqList.Add(tmpCoeffs);

        } // End for loop


    } // End If
    else
    {
        // Low pass

        for (int i = 1; i <= secondOrderIterations; i++)
        {

            Rn = 2 * Math.Sin((2 * i - 1) * pi / (4 * (secondOrderIterations)));

            Qbts = 0.5 * ((1 - ((Rn / 2) * Math.Sin(theta))) / (1 + ((Rn / 2) * Math.Sin(theta))));
            bb = ((0.5) + Qbts) * Math.Cos(theta);
            ss = (Double)(0.5 + Qbts - bb) / 4;

            FilterCoefficients tmpCoeffs;
            tmpCoeffs = new FilterCoefficients();

            tmpCoeffs.CoefficientD = (Double)2 * (ss);
            tmpCoeffs.CoefficientE = (Double)4 * (ss);
            tmpCoeffs.CoefficientF = (Double)2 * (ss);
            tmpCoeffs.CoefficientA = 1;
            tmpCoeffs.CoefficientB = -(2 * bb);
            tmpCoeffs.CoefficientC = 2 * Qbts;

            BiquadHelper.Normalize(ref tmpCoeffs);
            BqList.Add(tmpCoeffs);

        }

    }

    return BqList.ToArray();
}

#endregion
}
