#region

using System;

#endregion

namespace PotProcessor.Protocol.PresetObj
{
    /// <summary>
    /// This class is a wrapper on top of DE-SERIALIZED data (it's a traditional C# class as opposed
    /// to an unsafe data structure declared with Binary Reader/Writer commands)
    /// </summary>
    [Serializable]
    public class PresetObjDspFilter : BasePresetObject
    {
        /// <summary>
        /// GetNewVersion casts this enum to the device enum by numeric value. Insert new types only
        /// at the end and keep both enums in the same order. IsGainVariable and IsQVariable also
        /// list members by name.
        /// </summary>
        public enum GeneralFilterType
        {
            Bell = 0,
            ShelvingLow1,
            ShelvingLow2,
            ShelvingHigh1,
            ShelvingHigh2,
            Notch,
            ButterworthLow1,
            ButterworthHigh1,
            ButterworthLow2,
            ButterworthHigh2,
            AllPass2
        }

        /// <summary>
        /// The maximum gain allowed by firmware API for optimization 
        /// </summary>
        public const double GAIN_MAX = 15.0;

        /// <summary>
        /// The minimum gain allowed by firmware API for optimization 
        /// </summary>
        public const double GAIN_MIN = -15.0;

        /// <summary>
        /// The gain on a filter after factory reset
        /// </summary>
        public const double GAIN_DEFAULT = 0.0;

        /// <summary>
        /// The maximum q-factor allowed by firmware API for optimization 
        /// </summary>
        public const double Q_MAX = 10.0;

        /// <summary>
        /// The minimum q-factor allowed by firmware API for optimization 
        /// </summary>
        public const double Q_MIN = 0.1;

        /// <summary>
        /// The default q-factor of a biquad after factory reset
        /// </summary>
        public const double Q_DEFAULT = 1.41;

        /// <summary>
        /// The maximum frequency supported by the firmware API for optimization
        /// </summary>
        public const double FREQUENCY_MAX = 20e3;

        /// <summary>
        /// The minimum frequency supported by the firmware API for optimization
        /// </summary>
        public const double FREQUENCY_MIN = 20;

        /// <summary>
        /// The frequency of a biquad after the factory reset.
        /// </summary>
        public const double FREQUENCY_DEFAULT = 1e3;

        /// <summary>
        /// The default filter type (after factory reset) the low-impact filter will configure its interface to and send to preset-object
        /// after a clean power cycle
        /// </summary>
        public const GeneralFilterType EQTYPE_DEFAULT = GeneralFilterType.Bell;

        /// <summary>
        /// The default bypass setting (after factory reset) for the each low-impact filter
        /// </summary>
        public const bool BYPASS_DEFAULT = true;

        private const byte BYPASS_MASK = 128; // Bit 7
        private const byte BYPASS_INV_MASK = 127; //!BYPASS_MASK


        private GeneralFilterType _filterType;
        private double _gain;
        private double _qFactor;
        private double _frequency;
        private bool _bypass;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It starts from factory-reset
        /// values, and each one passes through the clamping setters.
        /// </summary>
        public PresetObjDspFilter()
        {
            FilterType = GeneralFilterType.Bell;
            Frequency = FREQUENCY_DEFAULT;
            Gain = GAIN_DEFAULT;
            QFactor = Q_DEFAULT;
            Bypass = BYPASS_DEFAULT;
        }

        public PresetObjDspFilter(byte presetId, ushort presetObjNum)
            : this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// This does not chain to this(), so every field must be assigned here. Out-of-range f, g
        /// and q are clamped, not rejected.
        /// </summary>
        public PresetObjDspFilter(byte presetId, ushort presetObjNum, GeneralFilterType type, double f, double g, double q,
                                  bool b)
        {
            FilterType = type;
            Frequency = f;
            Gain = g;
            QFactor = q;
            Bypass = b;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        public GeneralFilterType FilterType
        {
            get { return _filterType; }
            set { _filterType = value; }
        }

        public double Frequency
        {
            get { return _frequency; }
            set
            {
                // Clamped to 20 Hz..20 kHz, e.g. 25000 becomes 20000 and 10 becomes 20. NaN fails
                // both comparisons and is stored unchanged.
                if (value > FREQUENCY_MAX)
                    _frequency = FREQUENCY_MAX;
                else if (value < FREQUENCY_MIN)
                    _frequency = FREQUENCY_MIN;
                else
                    _frequency = value;
            }
        }

        public double Gain
        {
            get { return _gain; }
            set
            {
                // Clamped to ±15, e.g. 18 becomes 15 and -20 becomes -15. The clamp ignores
                // FilterType, so a gain is kept even where IsGainVariable is false.
                if (value > GAIN_MAX)
                    _gain = GAIN_MAX;
                else if (value < GAIN_MIN)
                    _gain = GAIN_MIN;
                else
                    _gain = value;
            }
        }

        public double QFactor
        {
            get { return _qFactor; }
            set
            {
                // Clamped to 0.1..10, e.g. 0.05 becomes 0.1 and 12 becomes 10. The default of 1.41
                // lies inside the range.
                if (value > Q_MAX)
                    _qFactor = Q_MAX;
                else if (value < Q_MIN)
                    _qFactor = Q_MIN;
                else
                    _qFactor = value;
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
        /// <returns>True if the filter type has a variable frequency</returns>
        public static bool IsFrequencyVariable(GeneralFilterType type)
        {
            // Returns true for every filter type, so callers always treat Frequency as adjustable.
            return true;
        }

        /// <summary>
        /// Helper to determine whether or not a specific filter type has a variable
        /// gain or may have a constant gain.  It is expected that there are filter 
        /// types that have fixed gain.  In these cases, the Gain property is meaningless
        /// and should be set to ignored where appropriate.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>True if the filter type has a variable gain</returns>
        public static bool IsGainVariable(GeneralFilterType type)
        {
            // Only bell and shelving types use gain. Notch, Butterworth and all-pass return false,
            // and so does any new enum member not added here.
            switch (type)
            {
                case GeneralFilterType.Bell:
                case GeneralFilterType.ShelvingLow1:
                case GeneralFilterType.ShelvingLow2:
                case GeneralFilterType.ShelvingHigh1:
                case GeneralFilterType.ShelvingHigh2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Helper to determine if the Q factor is variable or constant.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>True if Q is variable, false otherwise.</returns>
        public static bool IsQVariable(GeneralFilterType type)
        {
            // This is the gain list plus Notch. Butterworth and all-pass types fall to false, as
            // does any new enum member not added here.
            switch (type)
            {
                case GeneralFilterType.Bell:
                case GeneralFilterType.ShelvingLow1:
                case GeneralFilterType.ShelvingLow2:
                case GeneralFilterType.ShelvingHigh1:
                case GeneralFilterType.ShelvingHigh2:
                case GeneralFilterType.Notch:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Return the latest version of the preset object (using device formats)
        /// Up-convert if necessary
        /// </summary>
        /// <returns>the latest version</returns>
        public Device.PresetObj.PresetObjDspFilter GetNewVersion()
        {
            // Only the five filter settings are copied. PresetId and PresetObjectNumber are not
            // set on the returned object.
            Device.PresetObj.PresetObjDspFilter currentVersion = new Device.PresetObj.PresetObjDspFilter();
            currentVersion.Bypass = Bypass;
            currentVersion.FilterType = (Device.PresetObj.PresetObjDspFilter.GeneralFilterType)FilterType;
            currentVersion.Frequency = Frequency;
            currentVersion.Gain = Gain;
            currentVersion.QFactor = QFactor;

            return currentVersion;
        }
    }
}
