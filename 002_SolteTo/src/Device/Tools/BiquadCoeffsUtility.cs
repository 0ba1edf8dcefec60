/*
 * Helpers for biquad coefficient sets. Normalize divides every coefficient by A0 in place and sets
 * A0 to 1, and MakeBypassElement returns one pass-through section with B0 = A0 = 1 and all others
 * 0.
 */
namespace SolteTo.Device.Tools
{
    internal static class BiquadCoeffsUtility
    {
        public static void Normalize(ref BiquadCoeffs c)
        {
            // A zero A0 leaves the set untouched instead of dividing by zero.
            if (c.A0 != 0)
            {
                //a1, a2, b0, b1, b2 are normalized with respect to a0
                c.A1 /= c.A0;
                c.A2 /= c.A0;
                c.B0 /= c.A0;
                c.B1 /= c.A0;
                c.B2 /= c.A0;
                c.A0 = 1.0;
            }
        }

        public static BiquadCoeffs[] MakeBypassElement()
        {
            BiquadCoeffs[] coeffs = new BiquadCoeffs[1];

            BiquadCoeffs c = new BiquadCoeffs();
            c.A0 = 1.0;
            c.A1 = 0.0;
            c.A2 = 0.0;

            c.B0 = 1.0;
            c.B1 = 0.0;
            c.B2 = 0.0;

            coeffs[0] = c;

            return coeffs;
        }
    }
}
