using System;
using SolteTo.Device.PresetObj;
namespace SolteTo.Protocol.PresetObj
{
    //======================================================================
    /// <summary>
    /// class PresetObjDspAdvCrossover - Preset object for an Advanced Crossover filter.
    /// </summary>
    /// <remarks></remarks>
    [Serializable]
    public class PresetObjDspAdvCrossover : BasePresetObject
    {
        
        //========================================
        // data structures
        public enum AdvCrossoverFilterPassType : int
        {
            /// <summary>
            /// GetNewVersion converts this enum to the device enum by integer value. The two must
            /// list their members in the same order.
            /// </summary>
            LowPass,
            HighPass
        }

        /// <summary>
        /// Values run from 0 (Butterworth1) to 16 (LinkwitzRiley8). They are converted by integer
        /// in GetNewVersion, so reordering or inserting changes the device type.
        /// </summary>
        public enum AdvCrossoverFilterType : int
        {

            Butterworth1,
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
        //========================================
        // constants
       
        public const double FREQUENCY_MAX = 20000;
        /// <summary>
        /// The Frequency setter clamps values outside this range instead of rejecting them.
        /// </summary>
        public const double FREQUENCY_MIN = 20;
        public const double FREQUENCY_DEFAULT = 1000;

        /// <summary>
        /// The default constructor writes these values as literals, so changing a constant here
        /// does not change what that constructor sets.
        /// </summary>
        public const PresetObjDspAdvCrossover.AdvCrossoverFilterType EQTYPE_DEFAULT = AdvCrossoverFilterType.Butterworth2;
        public const PresetObjDspAdvCrossover.AdvCrossoverFilterPassType EQPASSTYPE_DEFAULT = AdvCrossoverFilterPassType.LowPass;
        public const bool BYPASS_DEFAULT = true;
        
        /// <summary>
        /// Bit layout: 0x80 is bypass, 0x40 is high-pass, and the low six bits hold the type.
        /// </summary>
        private const byte BYPASS_MASK = 0x80;
        /// <summary>
        /// ~0x80 is a negative int. Masking with 0xFF keeps the low byte, 0x7F, so the constant
        /// fits a byte.
        /// </summary>
        private const byte BYPASS_INV_MASK = (byte)(~BYPASS_MASK & 0xFF);
        private const byte IS_HPF_MASK = 0x40;
        private const byte IS_HPF_INV_MASK = (byte)(~IS_HPF_MASK & 0xFF);
        /// <summary>
        /// The six bits give 0..63, which holds all 17 filter types (0..16).
        /// </summary>
        private const byte XO_TYPE_MASK = 0x3f;

        //========================================
        // local variables

        private AdvCrossoverFilterType _crossoverType;
        private AdvCrossoverFilterPassType _crossoverPassType;
        private double _frequency;
        private bool _bypass;

        //========================================
        // constructors

        
        /// <summary>
        /// Default - Sets the structure to default values - done regardless of any value passed for Preset Number.
        /// </summary>
        /// <remarks></remarks>
        public PresetObjDspAdvCrossover() : base()
        {
            // Values go through the property setters, so Frequency passes the clamp. PresetId and
            // PresetObjectNumber stay 0.
            AdvCrossoverType = AdvCrossoverFilterType.Butterworth2;
            AdvCrossoverPassType = AdvCrossoverFilterPassType.LowPass;
            Frequency = FREQUENCY_DEFAULT;
            Bypass = BYPASS_DEFAULT;
        }

        /// <summary>
        /// Sets the default crossover preset object on the specified Preset Number.
        /// </summary>
        /// <param name="presetId">The Preset Number to set.</param>
        /// <param name="presetObjNum">The Preset Object Number to set.</param>
        /// <remarks></remarks>
        public PresetObjDspAdvCrossover(byte presetId, UInt16 presetObjNum) : this()
        {
            // These are assigned after this() has set the defaults, so the defaults do not
            // overwrite them.
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// Sets this Advanced Crossover preset object on the specified Preset Number with the specifed data.
        /// </summary>
        /// <param name="presetId">The Preset Number to set.</param>
        /// <param name="type">The Filter type to set.</param>
        /// <param name="p">The Filter Pass to set.</param>
        /// <param name="f">The Frequency to set.</param>
        /// <param name="b">The Bypass status to set.</param>
        /// <param name="presetObjNum">The Preset Object Number it is set into in the Preset Number.</param>
        /// <remarks></remarks>
        public PresetObjDspAdvCrossover(byte presetId, UInt16 presetObjNum,
            AdvCrossoverFilterType type, AdvCrossoverFilterPassType p, double f, bool b)
        {
            // This constructor does not chain to this(), so every field is set here. A frequency
            // of 25000 is stored as 20000, and 5 as 20.
            AdvCrossoverType = type;
            AdvCrossoverPassType = p;
            Frequency = f;
            Bypass = b;
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }

        //========================================
        // properties
        // object id is different from preset id

        /// <summary>
        /// Gets/sets the Advanced Crossover Filter Type.
        /// </summary>
        /// <remarks></remarks>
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
        /// Gets/sets the Advanced Crossover Filter Pass Type.
        /// </summary>
        /// <remarks></remarks>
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
        /// Gets/sets the Advanced Crossover Filter Frequency in Hz.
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
                // Example: 25000 becomes 20000 and 10 becomes 20. NaN fails both comparisons and
                // is stored as is.
                if (value > FREQUENCY_MAX) { _frequency = FREQUENCY_MAX; return; }
                if (value < FREQUENCY_MIN) { _frequency = FREQUENCY_MIN; return; }
                _frequency = value;
            }
        }

        /// <summary>
        /// Gets/sets whether the Advanced Crossover Filter should be Bypassed.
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
        public static bool IsFrequencyVariable(AdvCrossoverFilterType type)
        {
            // Returns true for every type, and the argument is not read.
            return true;
        }

        /// <summary>
        /// Only Bypass, Frequency and the two enums are copied. PresetId and PresetObjectNumber are
        /// not carried over.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspAdvCrossover GetNewVersion()
        {
            SolteTo.Device.PresetObj.PresetObjDspAdvCrossover newItem = new SolteTo.Device.PresetObj.PresetObjDspAdvCrossover();
            newItem.Bypass = this.Bypass;
            newItem.Frequency = this.Frequency;
            // Conversion is by integer value, not by name.
            newItem.AdvCrossoverPassType =(SolteTo.Device.PresetObj.PresetObjDspAdvCrossover.AdvCrossoverFilterPassType)((int) this.AdvCrossoverPassType);
            newItem.AdvCrossoverType = (SolteTo.Device.PresetObj.PresetObjDspAdvCrossover.AdvCrossoverFilterType)((int) this.AdvCrossoverType);
           
            return newItem;
        }

    }
}
