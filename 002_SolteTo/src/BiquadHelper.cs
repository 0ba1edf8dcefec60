/// <summary>
/// Holds shared biquad utilities: scaling a section so its leading denominator coefficient is 1,
/// and building a one-section pass-through.
/// </summary>
internal static class BiquadHelper
{

    public static void Normalize(ref FilterCoefficients model)
    {
        // A zero A leaves the section unchanged rather than dividing by zero. A must be divided
        // into the other five before it is itself set to 1.
        if (model.CoefficientA != 0)
        {
            model.CoefficientB = model.CoefficientB / model.CoefficientA;
            model.CoefficientC = model.CoefficientC / model.CoefficientA;
            model.CoefficientD = model.CoefficientD / model.CoefficientA;
            model.CoefficientE = model.CoefficientE / model.CoefficientA;
            model.CoefficientF = model.CoefficientF / model.CoefficientA;
            model.CoefficientA = 1;
        }
    }

    public static FilterCoefficients[] CreateIdentity()
    {
        FilterCoefficients[] bqArray;
        bqArray = new FilterCoefficients[1];

        bqArray[0].CoefficientA = 1;
        bqArray[0].CoefficientB = 0;
        bqArray[0].CoefficientC = 0;

        bqArray[0].CoefficientD = 1;
        bqArray[0].CoefficientE = 0;
        bqArray[0].CoefficientF = 0;

        return bqArray;
    }

}
