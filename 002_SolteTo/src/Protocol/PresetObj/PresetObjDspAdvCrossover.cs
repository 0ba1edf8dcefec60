using System;
using System.Diagnostics.CodeAnalysis;
using SolteTo.Device;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Protocol.Config;

namespace SolteTo.Protocol.PresetObj
{
    /// <summary>
    /// The PresetObjDspAdvCrossover class describes a Crossover DSP
    /// entity.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class PresetObjDspAdvCrossover : BasePresetObject
    {
        #region public enumerators

        /// <summary>
        /// specifies whether the crossover forms a low or high pass
        /// response.
        /// </summary>
        public enum AdvCrossoverFilterPassType
        {
            /// <summary>
            /// Member order fixes the number: LowPass is 0 and HighPass is 1. GetNewVersion
            /// converts through int, so the device-side enum must keep the same order.
            /// </summary>
            LowPass,
            HighPass,
        }

        /// <summary>
        /// specifies the crossover response type.
        /// </summary>
        public enum AdvCrossoverFilterType
        {
            /// <summary>
            /// Values run by position: Butterworth1 is 0 through Butterworth8 at 7. GetNewVersion
            /// passes these numbers to the device enum unchanged, so inserting or reordering a
            /// member shifts every later value.
            /// </summary>
            Butterworth1,
            Butterworth2,
            Butterworth3,
            Butterworth4,
            Butterworth5,
            Butterworth6,
            Butterworth7,
            Butterworth8,

            /// <summary>
            /// Bessel values continue at 8 and stay consecutive though the orders skip 5 and 7.
            /// Bessel6 is 11 and Bessel8 is 12.
            /// </summary>
            Bessel2,
            Bessel3,
            Bessel4,
            Bessel6,
            Bessel8,
            
            /// <summary>
            /// Only even orders exist here; the values continue at 13, ending with LinkwitzRiley8
            /// at 16.
            /// </summary>
            LinkwitzRiley2,
            LinkwitzRiley4,
            LinkwitzRiley6,
            LinkwitzRiley8,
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
        /// mask for the LPF or HPF flag in the attribute bitmask.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private const byte IS_HPF_MASK = 0x40;

        /// <summary>
        /// inverted mask for the LPF or HPF flag in the attribute bitmask.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private const byte IS_HPF_INV_MASK = 0xBF;

        /// <summary>
        /// mask for the crossover filter type identifier in the attribute
        /// bitmask.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private const byte XO_TYPE_MASK = 0x3F;

        /// <summary>
        /// upper limit for the frequency.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double FREQUENCY_MAX = 20000;

        /// <summary>
        /// lower limit for the frequency.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double FREQUENCY_MIN = 20;

        /// <summary>
        /// default value for the crossover frequency.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const double FREQUENCY_DEFAULT = 1000;

        /// <summary>
        /// default crossover field.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const AdvCrossoverFilterType EQTYPE_DEFAULT = AdvCrossoverFilterType.Butterworth2;

        /// <summary>
        /// default crossover placement field.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const AdvCrossoverFilterPassType EQPASSTYPE_DEFAULT = AdvCrossoverFilterPassType.LowPass;

        /// <summary>
        /// default bypass flag.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const bool BYPASS_DEFAULT = true;

        /// <summary>
        /// internal container for the crossover type.
        /// </summary>
        private AdvCrossoverFilterType _crossoverType;

        /// <summary>
        /// internal container for the crossover placement.
        /// </summary>
        private AdvCrossoverFilterPassType _crossoverPassType;

        /// <summary>
        /// internal container for the crossover frequency.
        /// </summary>
        private double _frequency;

        /// <summary>
        /// internal container for the bypass flag.
        /// </summary>
        private bool _bypass;

        #endregion data members

        #region c'tors

        /// <summary>
        /// The class c'tors.
        /// </summary>
        public PresetObjDspAdvCrossover()
        {
            // These literals equal EQTYPE_DEFAULT, EQPASSTYPE_DEFAULT and BYPASS_DEFAULT, but the
            // constants are not read here. Changing a constant therefore does not change how a new
            // object starts.
            AdvCrossoverType = AdvCrossoverFilterType.Butterworth2;
            AdvCrossoverPassType = AdvCrossoverFilterPassType.LowPass;
            Frequency = FREQUENCY_DEFAULT;
            // A new crossover starts bypassed.
            Bypass = true;
        }

        /// <summary>
        /// The defaults are applied first through this(), then the object is tagged with its preset
        /// and its index in the parent list.
        /// </summary>
        public PresetObjDspAdvCrossover(byte presetId, ushort presetObjNum) : this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }
            
        /// <summary>
        /// This constructor does not chain to this(); every field is set below instead. Frequency
        /// still goes through the clamping setter, so f = 30000 is stored as 20000.
        /// </summary>
        public PresetObjDspAdvCrossover(
                byte presetId, 
                ushort presetObjNum,
                AdvCrossoverFilterType type,
                AdvCrossoverFilterPassType p,
                double f,
                bool b)
        {
            AdvCrossoverType = type;
            AdvCrossoverPassType = p;
            Frequency = f;
            Bypass = b;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        #endregion c'tors

        #region properties

        /// <summary>
        /// exposes the crossover type
        /// </summary>
        public AdvCrossoverFilterType AdvCrossoverType
        {
            get
            {
                return _crossoverType;
            }

            set
            {
                _crossoverType = value;
            }
        }

        /// <summary>
        /// The object's crossover placement.
        /// 
        /// <para></para>
        /// This value is being initialized within the c'tor,
        /// which ensures that its state always reflects a valid
        /// crossover placement.
        /// </summary>
        public AdvCrossoverFilterPassType AdvCrossoverPassType
        {
            get
            {
                return _crossoverPassType;
            }

            set
            {
                _crossoverPassType = value;
            }
        }

        /// <summary>
        /// Retrieve or set the crossover frequency.
        ///
        /// Since the crossover object range is limited, assign
        /// incomming values higher than the upper bound to the limit.
        /// Accordingly, assign incomming values less than the lower bound
        /// to the lower limit.
        /// </summary>
        public double Frequency
        {
            get { return _frequency; }

            set
            {
                // Inclusive clamp to [20, 20000] Hz: 25000 becomes 20000, 5 becomes 20 and 1000 is
                // kept. NaN fails both comparisons and is stored unchanged.
                if (value > FREQUENCY_MAX)
                    _frequency = FREQUENCY_MAX;
                else if (value < FREQUENCY_MIN)
                    _frequency = FREQUENCY_MIN;
                else
                    _frequency = value;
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
        /// Indicates whether crossover uses variable Frequency
        /// </summary>
        public static bool IsFrequencyVariable(AdvCrossoverFilterType type)
        {
            // Returns true for every crossover type; the argument does not affect the result.
            return true;
        }

        #endregion properties

        #region public operations

        /// <summary>
        /// retrieve a new versioned object for communication to the unit.
        /// </summary>
        public Device.PresetObj.PresetObjDspAdvCrossover GetNewVersion()
        {
            // Each call builds a separate device object, so later changes to this instance do not
            // reach it.
            Device.PresetObj.PresetObjDspAdvCrossover newVersion = new Device.PresetObj.PresetObjDspAdvCrossover();

            newVersion.Bypass = Bypass;
            newVersion.Frequency = Frequency;

            // The enums convert by number through int. A member here maps to the device member
            // with the same value, not the same name.
            int tmpCrossoverPassType =
                (int)AdvCrossoverPassType;

            newVersion.AdvCrossoverPassType =
                (Device.PresetObj.PresetObjDspAdvCrossover.AdvCrossoverFilterPassType)tmpCrossoverPassType;

            // The same numeric mapping applies to the type: LinkwitzRiley4 (14) becomes device
            // value 14.
            int tmpCrossoverType =
                (int)AdvCrossoverType;

            newVersion.AdvCrossoverType =
                (Device.PresetObj.PresetObjDspAdvCrossover.AdvCrossoverFilterType)tmpCrossoverType;
            
            return newVersion;
        }

        #endregion public operations
    }
}
