using System;

namespace PotProcessor.Protocol.PresetObj
{
    /// <summary>
    /// This class is an abstraction of different object types that
    /// can be part of a preset.
    /// </summary>
    [Serializable]
    public abstract class BasePresetObject
    {
        /// <summary>
        /// NUM_PRESET_OBJECTS is 1, the count of members before it, so it must stay the last
        /// member.
        /// </summary>
        public enum PresetObjects
        {
            POBJ_UNDEFINED = 0,
            NUM_PRESET_OBJECTS
        }

        protected BasePresetObject() {}

        /// <summary>
        /// The object number is a ushort (0 to 65535) and the preset id a byte (0 to 255).
        /// </summary>
        protected ushort _objId;
        /// <summary>
        /// Object ID
        /// </summary>
        public ushort PresetObjectNumber
        {
            get { return _objId; }
            set { _objId = value; }
        }

        protected byte _presetId;
        /// <summary>
        /// Preset Id
        /// </summary>
        public byte PresetId
        {
            get { return _presetId; }
            set { _presetId = value; }
        }
    }
}
