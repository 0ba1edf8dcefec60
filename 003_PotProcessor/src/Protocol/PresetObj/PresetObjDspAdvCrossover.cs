using System;

namespace PotProcessor.Protocol.PresetObj
{
    [Serializable]
    public class PresetObjDspAdvCrossover : BasePresetObject
    {
        /// <summary>
        /// GetNewVersion casts this enum to the device enum by numeric value. Add new types only at
        /// the end, and keep both enums in the same order, or a stored type maps to a different
        /// one.
        /// </summary>
        public enum AdvCrossoverFilterType
        {
            Butterworth1 = 0,
            Butterworth2,
            Butterworth3,
            Butterworth4,
            Butterworth5,
            Butterworth6,
            Butterworth7,
            Butterworth8,
            Bessel2,
            Bessel3,
            Bessel4,
            Bessel6,
            Bessel8,
            LinkwitzRiley2,
            LinkwitzRiley4,
            LinkwitzRiley6,
            LinkwitzRiley8
        }

        /// <summary>
        /// LowPass is 0 and HighPass is 1. GetNewVersion also casts these by value.
        /// </summary>
        public enum AdvCrossoverFilterPassType
        {
            LowPass,
            HighPass
        }

        public const double FREQUENCY_MAX = 20e3;
        public const double FREQUENCY_MIN = 20;

        public const double FREQUENCY_DEFAULT = 1e3;
        public const AdvCrossoverFilterType EQTYPE_DEFAULT = AdvCrossoverFilterType.Butterworth2;
        public const AdvCrossoverFilterPassType EQPASSTYPE_DEFAULT = AdvCrossoverFilterPassType.LowPass;
        public const bool BYPASS_DEFAULT = true;

        private const byte BYPASS_MASK = 128;           // Bit 7
        private const byte BYPASS_INV_MASK = 127;       // !BYPASS_MASK
        private const byte IS_HPF_MASK = 64;            // Bit 6 (if set, filter is a High Pass; if cleared, filter is a Low Pass
        private const byte IS_HPF_INV_MASK = 191;       // !IS_HPF_MASK
        private const byte XO_TYPE_MASK = 63;           // Bits 0-5

        private AdvCrossoverFilterType _crossoverType;
        private AdvCrossoverFilterPassType _crossoverPassType;
        private double _frequency;
        private bool _bypass;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. The defaults pass through the
        /// property setters, so Frequency goes through the same clamp.
        /// </summary>
        public PresetObjDspAdvCrossover()
        {
            AdvCrossoverType = AdvCrossoverFilterType.Butterworth2;
            AdvCrossoverPassType = AdvCrossoverFilterPassType.LowPass;
            Frequency = FREQUENCY_DEFAULT;
            Bypass = BYPASS_DEFAULT;
        }

        public PresetObjDspAdvCrossover(byte presetId, ushort presetObjNum)
            : this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// This does not chain to this(), so every field must be set here. An out-of-range f is
        /// clamped by the Frequency setter rather than rejected.
        /// </summary>
        public PresetObjDspAdvCrossover(byte presetId, ushort presetObjNum, AdvCrossoverFilterType type, AdvCrossoverFilterPassType p, double f, bool b)
        {
            AdvCrossoverType = type;
            AdvCrossoverPassType = p;
            Frequency = f;
            Bypass = b;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        public AdvCrossoverFilterType AdvCrossoverType
        {
            get { return _crossoverType; }
            set { _crossoverType = value; }
        }

        public AdvCrossoverFilterPassType AdvCrossoverPassType
        {
            get { return _crossoverPassType; }
            set { _crossoverPassType = value; }
        }

        public double Frequency
        {
            get { return _frequency; }
            set
            {
                // Clamped to 20 Hz..20 kHz, e.g. 25000 becomes 20000 and 5 becomes 20. NaN fails
                // both comparisons and is stored unchanged.
                if (value > FREQUENCY_MAX)
                    _frequency = FREQUENCY_MAX;
                else if (value < FREQUENCY_MIN)
                    _frequency = FREQUENCY_MIN;
                else
                    _frequency = value;
            }
        }

        public bool Bypass
        {
            get { return _bypass; }
            set { _bypass = value; }
        }

        /// <summary>
        /// Helper to determine whether or not a specific filter type has a variable
        /// cutoff frequency or a fixed cutoff frequency.  It is expected that there 
        /// are filter types that have fixed cutoff frequencies.  In these cases, the
        /// Frequency property is meaningless and should be set to ignored where  
        /// appropriate
        /// </summary>
        /// <param name="type"></param>
        /// <returns>True if the crossover type has a variable frequency</returns>
        public static bool IsFrequencyVariable(AdvCrossoverFilterType type)
        {
            // Returns true for every crossover type, so Frequency is always treated as adjustable.
            return true;
        }

        /// <summary>
        /// Return the latest version of the preset object (using device formats)
        /// Up-convert if necessary
        /// </summary>
        /// <returns>the latest version</returns>
        public Device.PresetObj.PresetObjDspAdvCrossover GetNewVersion()
        {
            // Only the four crossover settings are copied. PresetId and PresetObjectNumber are not
            // set on the returned object.
            Device.PresetObj.PresetObjDspAdvCrossover currentVersion = new Device.PresetObj.PresetObjDspAdvCrossover();
            currentVersion.Bypass = Bypass;
            currentVersion.Frequency = Frequency;
            currentVersion.AdvCrossoverPassType = (Device.PresetObj.PresetObjDspAdvCrossover.AdvCrossoverFilterPassType)AdvCrossoverPassType;
            currentVersion.AdvCrossoverType = (Device.PresetObj.PresetObjDspAdvCrossover.AdvCrossoverFilterType)AdvCrossoverType;
            return currentVersion;
        }
    }
}
