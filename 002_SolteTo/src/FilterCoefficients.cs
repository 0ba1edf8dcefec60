/// <summary>
/// Plain holder for six double coefficients, A through F, with no behaviour.
/// </summary>
internal struct FilterCoefficients
{
    public double CoefficientA;
    public double CoefficientB;
    public double CoefficientC;
    public double CoefficientD;
    public double CoefficientE;
    public double CoefficientF;
}
