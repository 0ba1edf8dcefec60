/*
 * Stores one on/off preset setting along with the base class's preset id and object number.
 * GetNewVersion turns it into the device-format type by copying only the flag.
 */
using System;

namespace PotProcessor.Protocol.PresetObj
{
    [Serializable]
    public class PresetObjDspBoolean : BasePresetObject
    {
        public const bool BOOLEAN_DEFAULT = false;

        private bool _flag;

        /// <summary>
        /// Sets Flag to false, so a new object starts in the off state.
        /// </summary>
        public PresetObjDspBoolean()
        {
            Flag = BOOLEAN_DEFAULT;
        }

        /// <summary>
        /// Calls the default constructor first, so Flag is false before the two ids are set.
        /// </summary>
        public PresetObjDspBoolean(byte presetId, ushort presetObjNum)
            : this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// Does not call the default constructor, because it sets Flag straight from f.
        /// </summary>
        public PresetObjDspBoolean(byte presetId, ushort presetObjNum, bool f)
        {
            Flag = f;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;

        }

        public bool Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// Return the latest version of the preset object (using device formats)
        /// Up-convert if necessary
        /// </summary>
        /// <returns>the latest version</returns>
        public Device.PresetObj.PresetObjDspBoolean GetNewVersion()
        {
            // Copies only Flag into the new object and does not pass on PresetId or
            // PresetObjectNumber.
            Device.PresetObj.PresetObjDspBoolean currentVersion = new Device.PresetObj.PresetObjDspBoolean();
            currentVersion.Flag = Flag;
            return currentVersion;
        }
    }
}
