using System;
using System.Diagnostics.CodeAnalysis;
using SolteTo.Device;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Protocol.Config;

namespace SolteTo.Protocol.PresetObj
{
    /// <summary>
    /// The PresetObjDspFilter class describes a Filter DSP
    /// entity.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class PresetObjDspFilter : BasePresetObject
    {
        #region public enumerators

        /// <summary>
        /// The list of filter types.
        /// </summary>
        public enum GeneralFilterType
        {

            /// <summary>
            /// Positional values: Bell is 0, ShelvingLow1 is 1, and so on up to AllPass2 at 10.
            /// GetNewVersion converts by number, so the device filter enum must list the same types
            /// in the same order.
            /// </summary>
            Bell,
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

                
        #endregion public enumerators

        #region data members

        /// <summary>
        /// mask for the enableing flag in the attribute bitmask.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private const byte BYPASS_MASK = 0x80;

        /// <summary>
        /// inverted mask for the enableing flag in the attribute bitmask.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private const byte BYPASS_INV_MASK = 0x7F;

        
        /// <summary>
        /// upper limit for the filter gain.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double GAIN_MAX = 15;

        /// <summary>
        /// lower limit for the filter gain.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double GAIN_MIN = -15;

        /// <summary>
        /// default value for the filter gain.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double GAIN_DEFAULT = 0;

        /// <summary>
        /// upper limit for the filter Q factor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double Q_MAX = 10;

        /// <summary>
        /// lower limit for the filter Q factor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double Q_MIN = 0.1;

        /// <summary>
        /// default value for the filter Q factor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double Q_DEFAULT = 1.41;

        /// <summary>
        /// upper limit for the filter center frequency.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double FREQUENCY_MAX = 20000;

        /// <summary>
        /// lower limit for the filter center frequency.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double FREQUENCY_MIN = 20;

        /// <summary>
        /// default value for the filter center frequency.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double FREQUENCY_DEFAULT = 1000;

        /// <summary>
        /// Not read by the default constructor, which writes GeneralFilterType.Bell directly.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const GeneralFilterType EQTYPE_DEFAULT = GeneralFilterType.Bell;

        /// <summary>
        /// default bypass flag.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const bool BYPASS_DEFAULT = true;

        /// <summary>
        /// internal container for filter type.
        /// </summary>
        private GeneralFilterType _filterType;

        /// <summary>
        /// internal container for the filter gain.
        /// </summary>
        private double _gain;

        /// <summary>
        /// internal container for the filter Q factor.
        /// </summary>
        private double _qFactor;

        /// <summary>
        /// internal container for the filter center frequency.
        /// </summary>
        private double _frequency;

        /// <summary>
        /// internal container for the bypass flag.
        /// </summary>
        private bool _bypass;

        #endregion data members


        #region c'tor

        /// <summary>
        /// The class default c'tor which initializes the prime members
        /// to their defaults.
        /// </summary>
        public PresetObjDspFilter()
        {
            // Defaults are Bell at 1000 Hz, 0 dB, Q 1.41, bypassed. Gain and bypass use literals
            // equal to GAIN_DEFAULT and BYPASS_DEFAULT rather than the constants.
            this.FilterType = GeneralFilterType.Bell;
            this.Frequency = FREQUENCY_DEFAULT;
            this.Gain = 0;
            this.QFactor = Q_DEFAULT;
            Bypass = true;
        }
        
        /// <summary>
        /// The defaults come from this() before the preset id and object number are set.
        /// </summary>
        public PresetObjDspFilter(byte presetId, ushort presetObjNum) :
            this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// The class member overloaded c'tor with arguments needed
        /// to initialize the object.
        /// </summary>
        /// <param name="type">enumerator defining the filter type</param>
        /// <param name="f">filter center frequency</param>
        /// <param name="g">gain setting</param>
        /// <param name="q">corner resonance factor</param>
        /// <param name="b">bypass flag</param>
        public PresetObjDspFilter(
            byte presetId,
            ushort presetObjNum,
            GeneralFilterType type,
            double f,
            double g,
            double q,
            bool b)
        {
            // There is no this() call, and each field is set through its property, so out-of-range
            // arguments are clamped. For example, f 50000 gives 20000, g -20 gives -15 and q 0
            // gives 0.1.
            this.FilterType = type;
            this.Frequency = f;
            this.Gain = g;
            this.QFactor = q;
            this.Bypass = b;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        #endregion c'tor

        #region properties
        /// <summary>
        /// exposes the filter type
        /// </summary>
        public GeneralFilterType FilterType
        {
            get 
            { 
                return _filterType; 
            }

            set 
            { 
                _filterType = value; 
            }
        }

        /// <summary>
        /// Retrieve or set the center frequency.
        ///
        /// Since the parametric EQ object range is limited, assign
        /// incomming values higher than the upper bound to the limit.
        /// Accordingly, assign incomming values less than the lower bound
        /// to the lower limit.
        /// </summary>
        public double Frequency
        {
            get { return _frequency; }

            set
            {
                // Inclusive clamp to [20, 20000] Hz. NaN fails both tests and is kept.
                if (value > FREQUENCY_MAX)
                    _frequency = FREQUENCY_MAX;
                else if (value < FREQUENCY_MIN)
                    _frequency = FREQUENCY_MIN;
                else
                    _frequency = value;
            }
        }

        /// <summary>
        /// Retrieve or set the boost or attenuation.
        ///
        /// Since the parametric EQ object range is limited, assign incomming
        /// values higher than the upper bound to the limit. Accordingly, 
        /// assign incomming values less than the lower bound to the lower
        /// limit.
        /// </summary>
        public double Gain
        {
            get { return _gain; }

            set
            {
                // Inclusive clamp to [-15, 15] dB: 18 stores 15 and -40 stores -15. The range
                // applies to every filter type, including types for which IsGainVariable is false.
                if (value > GAIN_MAX)
                    _gain = GAIN_MAX;
                else if (value < GAIN_MIN)
                    _gain = GAIN_MIN;
                else
                    _gain = value;
            }
        }

        /// <summary>
        /// Retrieve or set the filter Q factor.
        ///
        /// Since the parametric EQ object range is limited, assign
        /// incomming values higher than the upper bound to the limit.
        /// Accordingly, assign incomming values less than the lower bound
        /// to the lower limit.
        /// </summary>
        public double QFactor
        {
            get { return _qFactor; }

            set
            {
                // Inclusive clamp to [0.1, 10]. Zero or any negative value stores 0.1, so a stored
                // Q is never zero.
                if (value > Q_MAX)
                    _qFactor = Q_MAX;
                else if (value < Q_MIN)
                    _qFactor = Q_MIN;
                else
                    _qFactor = value;
            }
        }

        /// <summary>
        /// exposes the bypass flag.
        /// </summary>
        public bool Bypass
        {
            get { return _bypass; }
            set { _bypass = value; }
        }

        /// <summary>
        /// Indicates whether filter uses variable Frequency
        /// </summary>
        public static bool IsFrequencyVariable(GeneralFilterType type)
        {
            // Returns true for every filter type; the argument does not affect the result.
            return true;
        }

        /// <summary>
        /// Indicates whether filter uses variable Gain
        /// </summary>
        public static bool IsGainVariable(GeneralFilterType type)
        {
            // Gain applies only to Bell and the four shelving types. Notch, the Butterworth types
            // and AllPass2 fall to default and report false.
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
        /// Indicates whether filter uses variable Q Factor
        /// </summary>
        public static bool IsQVariable(GeneralFilterType type)
        {
            // This is the same set as IsGainVariable plus Notch, whose Q is adjustable though its
            // gain is not. A new enum member reports false in both switches until it is listed.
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

        #endregion properties

        #region public operations

        /// <summary>
        /// retrieve a new versioned object for communication to the unit.
        /// </summary>
        public Device.PresetObj.PresetObjDspFilter GetNewVersion()
        {
            // Creates a fresh device object; the values set below are copies of this object's
            // current state.
            Device.PresetObj.PresetObjDspFilter newVersion =
                new Device.PresetObj.PresetObjDspFilter();

            newVersion.Bypass = Bypass;

            // Converted through int, so the device type receives the same number, for example
            // Notch 5 stays 5. The two enums must therefore agree by position.
            int tmpFilterType = (int)FilterType;

            newVersion.FilterType =
                (Device.PresetObj.PresetObjDspFilter.GeneralFilterType)tmpFilterType;

            // These values are already inside this class's ranges when copied.
            newVersion.Frequency = Frequency;
            newVersion.Gain = Gain;
            newVersion.QFactor = QFactor;

            return newVersion;
        }
        #endregion public operations
    }
}
