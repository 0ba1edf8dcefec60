using System;
using SolteTo.Device.PresetObj;
namespace SolteTo.Protocol.PresetObj
{
    //======================================================================
    /// <summary>
    /// class PresetObjDspFilter - Preset object for an equaliser filter.
    /// </summary>
    /// <remarks></remarks>
    [Serializable]
    public class PresetObjDspFilter : BasePresetObject
    {
        
        //========================================
        // data structures
        public enum GeneralFilterType : int
        {
            /// <summary>
            /// Values run from 0 (Bell) to 10 (AllPass2). GetNewVersion converts them by integer,
            /// so the device enum must keep the same order.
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

        //========================================
        // constants
        public const double GAIN_MAX       = 15;
        /// <summary>
        /// The Gain setter clamps to ±15 dB rather than rejecting.
        /// </summary>
        public const double GAIN_MIN       = -15;
        public const double GAIN_DEFAULT   = 0;
        public const double Q_MAX          = 10;
        /// <summary>
        /// The Q setter clamps to 0.1..10. The default of 1.41 lies inside that range.
        /// </summary>
        public const double Q_MIN          = 0.1;
        public const double Q_DEFAULT = 1.41;
        public const double FREQUENCY_MAX  = 20000;
        public const double FREQUENCY_MIN  = 20;
        public const double FREQUENCY_DEFAULT = 1000;
        /// <summary>
        /// The default constructor writes Bell as a literal, so changing this constant alone does
        /// not change that constructor.
        /// </summary>
        public const GeneralFilterType EQTYPE_DEFAULT = GeneralFilterType.Bell;
        public const bool BYPASS_DEFAULT=true;

        /// <summary>
        /// Bit 7 marks bypass. Its inverse, ~0x80 &amp; 0xFF, is 0x7F.
        /// </summary>
        private const byte BYPASS_MASK = 0x80;

        /// <summary>
        /// Inverted BY-PASS mask.
        /// </summary>
        private const byte BYPASS_INV_MASK = (byte)(~BYPASS_MASK & 0xFF);

        


        //========================================
        // local variables

        private GeneralFilterType _filterType;
        private double _gain;
        private double _qFactor;
        private double _frequency;
        private bool _bypass; 


        //========================================
        // constructors

        
        
        /// <summary>
        /// Default - Sets the structure to default values - done regardless of any value passed for Preset Number.
        /// </summary>
        /// <remarks></remarks>
        public PresetObjDspFilter() : base()
        {
            // Every value goes through its setter, so each one is clamped. PresetId and
            // PresetObjectNumber stay 0.
            FilterType = GeneralFilterType.Bell;
            Frequency = FREQUENCY_DEFAULT;
            Gain = GAIN_DEFAULT;
            QFactor = Q_DEFAULT;
            Bypass = BYPASS_DEFAULT;
        }

        /// <summary>
        /// Sets the default filter preset object on the specified Preset Number.
        /// </summary>
        /// <param name="presetId">The Preset Number to set.</param>
        /// <param name="presetObjNum">The Preset Object Number to set.</param>
        /// <remarks></remarks>
        public PresetObjDspFilter(byte presetId, UInt16 presetObjNum) : this()
        {
            // These are assigned after this(), so the filter defaults are kept.
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// Sets this filter preset object on the specified Preset Number with the specifed data.
        /// </summary>
        /// <param name="presetId">The Preset Number to set.</param>
        /// <param name="type">The Filter type to set.</param>
        /// <param name="f">The Frequency to set.</param>
        /// <param name="g">The Gain to set.</param>
        /// <param name="q">The Q Factor to set.</param>
        /// <param name="b">The Bypass status to set.</param>
        /// <param name="presetObjNum">The Preset Object Number it is set into in the Preset Number.</param>
        /// <remarks></remarks>
        public PresetObjDspFilter(byte presetId, UInt16 presetObjNum, GeneralFilterType type, double f, double g, double q, bool b)
        {
            // This constructor does not chain to this(). Out-of-range arguments are clamped by the
            // setters: q = 20 is stored as 10 and g = -20 as -15.
            FilterType = type;
            Frequency = f;
            Gain = g;
            QFactor = q;
            Bypass = b;
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }

        //========================================
        // properties
        // object id is different from preset id

        /// <summary>
        /// Gets/sets the Filter Type.
        /// </summary>
        /// <remarks></remarks>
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
        /// Gets/sets the Filter Frequency in Hz.
        /// </summary>
        /// <remarks></remarks>
        public double Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                // Example: 30000 becomes 20000 and 5 becomes 20. NaN fails both tests and is
                // stored.
                if (value > FREQUENCY_MAX) { _frequency = FREQUENCY_MAX; return; }
                if (value < FREQUENCY_MIN) { _frequency = FREQUENCY_MIN; return; }
                _frequency = value;
            }
        }

        /// <summary>
        /// Gets/sets the Filter Gain in dB.
        /// GAIN_MIN - GAIN_MAX
        /// </summary>
        /// <remarks></remarks>
        public double Gain
        {
            get
            {
                return _gain;
            }
            set
            {
                // Gain is stored for every filter type. Whether it applies is a separate check in
                // IsGainVariable.
                if (value > GAIN_MAX) { _gain = GAIN_MAX; return; }
                if (value < GAIN_MIN) { _gain = GAIN_MIN; return; }
                _gain = value;
            }
        }

        /// <summary>
        /// Gets/sets the Filter QFactor.
        /// Q_MIN - Q_MAX
        /// </summary>
        /// <remarks></remarks>
        public double QFactor
        {
            get
            {
                return _qFactor;
            }
            set
            {
                // Example: 0.05 becomes 0.1 and 12 becomes 10.
                if (value > Q_MAX) { _qFactor = Q_MAX; return; }
                if (value < Q_MIN) { _qFactor = Q_MIN; return; }
                _qFactor = value;
            }
        }

        /// <summary>
        /// Gets/sets whether the Filter is Bypassed.
        /// </summary>
        /// <remarks></remarks>
        public bool Bypass
        {
            get
            {
                return _bypass;
            }
            set
            {
                _bypass = value;
            }
        }

        //========================================
        // helper functions


        /// <summary>
        /// Static Method - Checks if Filter Type has a modifiable Frequency.
        /// </summary>
        /// <param name="type">Filter type to check.</param>
        /// <returns>True if modifiable.</returns>
        /// <remarks></remarks>
        public static bool IsFrequencyVariable(GeneralFilterType type)
        {
            // Returns true for every type, and the argument is not read.
            return true;
        }

        /// <summary>
        /// Static Method - Checks if Filter Type has a modifiable Gain.
        /// </summary>
        /// <param name="type">Filter type to check.</param>
        /// <returns>True if modifiable.</returns>
        /// <remarks></remarks>
        public static bool IsGainVariable(GeneralFilterType type)
        {
            // Only Bell and the four shelving types report true. Notch, the Butterworth types,
            // AllPass2 and any member added later fall to false.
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
        /// Static Method - Checks if Filter Type has a modifiable QFactor.
        /// </summary>
        /// <param name="type">Filter type to check.</param>
        /// <returns>True if modifiable.</returns>
        /// <remarks></remarks>
        public static bool IsQVariable(GeneralFilterType type)
        {
            // This is the same set as IsGainVariable plus Notch. The Butterworth types and
            // AllPass2 report false.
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
        /// Bypass, type, frequency, gain and Q are copied. PresetId and PresetObjectNumber are not
        /// carried over.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspFilter GetNewVersion()
        {
            SolteTo.Device.PresetObj.PresetObjDspFilter newItem = new SolteTo.Device.PresetObj.PresetObjDspFilter();
            newItem.Bypass = this.Bypass;
            // Conversion is by integer value, so both enums must match member for member.
            newItem.FilterType =(SolteTo.Device.PresetObj.PresetObjDspFilter.GeneralFilterType)((int) this.FilterType);
            newItem.Frequency = this.Frequency;
            newItem.Gain = this.Gain;
            newItem.QFactor = this.QFactor;
           
            return newItem;
        }


    }
}
