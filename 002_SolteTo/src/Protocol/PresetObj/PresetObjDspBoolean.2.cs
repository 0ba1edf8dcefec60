using System;
namespace SolteTo.Protocol.PresetObj
{
    //======================================================================
    /// <summary>
    /// class PresetObjDspBoolean - Preset object for a Boolean type configuration flag.
    /// </summary>
    /// <remarks></remarks>
    [Serializable]
    public class PresetObjDspBoolean : BasePresetObject
    {
        
        //========================================
        // constants

        public const bool BOOLEAN_DEFAULT = false;

        //========================================
        // local variables

        private bool _flag;

        //========================================
        // constructors
        /// <summary>
        /// Default - Sets the structure to default values - done regardless of any value passed for Preset Number.
        /// </summary>
        /// <remarks></remarks>
        public PresetObjDspBoolean() : base()
        {
            // The flag starts at BOOLEAN_DEFAULT, which is false, and PresetId and
            // PresetObjectNumber stay 0.
            Flag = BOOLEAN_DEFAULT;
        }

        /// <summary>
        /// Sets the default boolean preset object on the specified Preset Number.
        /// </summary>
        /// <param name="presetId">The Preset Number to set.</param>
        /// <param name="presetObjNum">The Preset Object Number to set.</param>
        /// <remarks></remarks>
        public PresetObjDspBoolean(byte presetId, UInt16 presetObjNum) : this()
        {
            // These are assigned after this() has run, so the default flag is kept and only the
            // numbers change.
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// Sets this boolean preset object on the specified Preset Number with the specifed flag value.
        /// </summary>
        /// <param name="presetId">The Preset Number to set.</param>
        /// <param name="f">The boolean flag to set.</param>
        /// <param name="presetObjNum">The Preset Object Number it is set into in the Preset Number.</param>
        /// <remarks></remarks>
        public PresetObjDspBoolean(byte presetId, UInt16 presetObjNum, bool f)
        {
            // This constructor does not chain to this(). The flag is taken from f alone, with no
            // default applied first.
            Flag = f;
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }

        //========================================
        // properties
        // object id is different from preset id

        /// <summary>
        /// Gets/sets the boolean flag.
        /// </summary>
        /// <remarks></remarks>
        public bool Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }

        /// <summary>
        /// The copy holds only Flag. PresetId and PresetObjectNumber are not copied, so callers
        /// must set them on the new object if they are needed.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspBoolean GetNewVersion()
        {
            SolteTo.Device.PresetObj.PresetObjDspBoolean newItem = new SolteTo.Device.PresetObj.PresetObjDspBoolean() 
            {
                Flag = this.Flag,
            
            };
            return newItem;
        }
    }
}
