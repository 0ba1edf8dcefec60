/*
 * Holds fixed audio settings: sample rate, input and output counts, preset numbering and a curve
 * scale, plus a struct for six biquad coefficients.
 */
namespace PotProcessor.Device.Tools
{
    struct BiquadCoeffs
    {
        public double A0, A1, A2, B0, B1, B2;
    };

    static class AudioSysConstants
    {
        public const double SystemSampleRate = 48000.0;

        public const int NumMicLineInputs = 4;
        public const int NumBgmInputs = 3;
        public const int NumZoneOutputs = 8;

        public const bool UseStoredPresets = true;

        public const int LivePreset = 0;
        public const int MinStoredPreset = 1;
        public const int MaxStoredPreset = 5;
        /// <summary>
        /// Works out to 5 + 1 = 6, one past the stored presets 1 to 5, so it matches neither a
        /// stored slot nor the live preset 0.
        /// </summary>
        public const int LivePresetCopyRef = MaxStoredPreset + 1;

        public const double HighFreqCurveScale = 8.0;
    }
}
