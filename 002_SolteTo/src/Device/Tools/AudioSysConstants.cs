using System.Diagnostics.CodeAnalysis;

namespace SolteTo.Device.Tools {
    /// <summary>
    /// Class provides global values which need to be in sync between the C# and C++
    /// libraries. The values are specific to the current hardware release.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    internal static class AudioSysConstants
    {
        #region data members

        /// <summary>
        /// sample rate.
        /// </summary>
        public const double SystemSampleRate = 48000F;

        /// <summary>
        /// number of amplifier channels.
        /// </summary>
        public const int NumAmpChannels = 4;

        /// <summary>
        /// live preset identification
        /// </summary>
        public const int LivePreset = 0;

        /// <summary>
        /// minimum stored preset
        /// </summary>
        public const int MinStoredPreset = 1;

        /// <summary>
        /// maximum stored preset
        /// </summary>
        public const int MaxStoredPreset = 5;

        /// <summary>
        /// reference of the copy of the live preset
        /// </summary>
        public const int LivePresetCopyRef = 6;

        /// <summary>
        /// Ratio between display plotting and actual frequency
        /// response for high frequencies.
        /// </summary>
        public const double HighFreqCurveScale = 8F;
        #endregion data members

        /// <summary>
        /// Describes USer Presets and Factory Plugins as these are different applications.
        /// </summary>
        public const bool UseStoredPresets = true;
    }

    /// <summary>
    /// The struct BiquadCoeffs holds the floating point coefficients for an IIR biquad filter stage.
    /// </summary>
    internal struct BiquadCoeffs
    {
        #region data members

        /// <summary>
        /// feedback factor
        /// </summary>
        public double A0;

        /// <summary>
        /// feedback factor
        /// </summary>
        public double A1;

        /// <summary>
        /// feedback factor
        /// </summary>
        public double A2;

        /// <summary>
        /// forward factor
        /// </summary>
        public double B0;

        /// <summary>
        /// forward factor
        /// </summary>
        public double B1;

        /// <summary>
        /// forward factor
        /// </summary>
        public double B2;
        #endregion data members
    }

}    // end of namespace SolteTo.Device.Tools
