using System;
using System.Xml.Serialization;
using SolteTo.Device.PresetObj;

namespace SolteTo.Protocol.PresetObj
{
    /// <summary>
    /// The class BasePresetObject is the root class for all DSP objects
    /// transferred between the environment and the unit for real-time
    /// control.
    /// </summary>
    [Serializable]
    public abstract class BasePresetObject
    {
        #region public enumerators

        /// <summary>
        /// list of supported static DSP Preset Object types
        /// </summary>
        public enum PresetObjects
        {
            /// <summary/>
            POBJ_UNDEFINED = 0,
            /// <summary/>
            NUM_PRESET_OBJECTS = 1,
        };

        #endregion public enumerators

        #region data members

        /// <summary>
        /// Preset object identifier, should reflect the index of the object
        /// within the parent collection.
        /// </summary>
        protected ushort _objId;

        /// <summary>
        /// unique preset number of the preset memory. If not assigned, zero
        /// denoting the LIVE preset.
        /// </summary>
        protected byte _presetId;
        #endregion data members

        #region properties

        /// <summary>
        /// Preset object identifier, reflecting the index of the object
        /// within the parent collection.
        /// </summary>
        public ushort PresetObjectNumber
        {
            // Plain store with no range check. The field note expects it to equal the object's
            // index in its parent collection, and the setter does not enforce that.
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
        /// unique preset ID of the preset memory. If not assigned, zero
        /// denoting the Live preset.
        /// </summary>
        public byte PresetId
        {
            get
            {
                return _presetId;
            }

            // Zero means the live preset. Any byte is accepted, because nothing here checks the
            // value against the stored preset range.
            set
            {
                _presetId = value;
            }
        }

        #endregion properties
    }
}
