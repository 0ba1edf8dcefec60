using System;

namespace SolteTo.Protocol.PresetObj
{
    [Serializable]
    public abstract class BasePresetObject
    {

        /// <summary>
        /// NUM_PRESET_OBJECTS follows the last real entry, so its value equals the number of
        /// entries before it (here 1). New entries go above it.
        /// </summary>
        public enum PresetObjects : int
        {
            POBJ_UNDEFINED,
            NUM_PRESET_OBJECTS,
        }

        //========================================
        // local variables
        protected UInt16 _objId;
        /// <summary>
        /// PresetObjectNumber (16 bits) and PresetId (8 bits) are independent. Both setters store
        /// the value without any range check.
        /// </summary>
        protected byte _presetId;

        //========================================
        // properties
        // object id is different from preset id

        /// <summary>
        /// Gets/sets the Preset Object Number.
        /// </summary>
        /// <remarks></remarks>
        public UInt16 PresetObjectNumber
        {
            get
            {
                return _objId;
            }
            set
            {
                _objId = value;
            }
        }

        /// <summary>
        /// Gets/sets the Preset Number this object belongs to.
        /// </summary>
        /// <remarks></remarks>
        public byte PresetId
        {
            get
            {
                return _presetId;
            }
            set
            {
                _presetId = value;
            }
        }

        //========================================
        // constructors
        protected BasePresetObject()
        {
        }
    }
}
