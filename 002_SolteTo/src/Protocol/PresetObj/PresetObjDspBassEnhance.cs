using System;
using System.Diagnostics.CodeAnalysis;
using SolteTo.Device;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Protocol.Config;

namespace SolteTo.Protocol.PresetObj
{
    /// <summary>
    /// The PresetObjDspBassEnhance class describes a bass enhancement DSP
    /// entity.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class PresetObjDspBassEnhance : BasePresetObject
    {
        #region data members

        /// <summary>
        /// default enabled flag.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const bool ENABLED_DEFAULT = false;

        /// <summary>
        /// internal container for the enabled flag.
        /// </summary>
        private bool _enabled;

        #endregion data members

        #region c'tor

        /// <summary>
        /// The class default c'tor.
        /// </summary>
        public PresetObjDspBassEnhance()
        {
            // Starts disabled. The literal equals ENABLED_DEFAULT, which this constructor does not
            // read.
            Enabled = false;
        }

        /// <summary>
        /// Sets Enabled to false via this(), then the preset id and object number.
        /// </summary>
        public PresetObjDspBassEnhance(byte presetId, ushort presetObjNum) :
            this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// The class member overloaded c'tor with arguments needed
        /// to initialize the object.
        /// </summary>
        /// <param name="e">state of the enable flag</param>
        public PresetObjDspBassEnhance(byte presetId, ushort presetObjNum, bool e)
        {
            // This form does not chain to this(); Enabled comes from e.
            Enabled = e;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        #endregion c'tor

        #region properties

        /// <summary>
        /// exposes the object's enabled flag.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        #endregion properties


        #region operation

        /// <summary>
        /// expose the versioned instance assigned with data for the
        /// communication.
        /// </summary>
        public Device.PresetObj.PresetObjDspBassEnhance GetNewVersion()
        {
            // Each call returns a new device object holding a copy of the current Enabled value.
            Device.PresetObj.PresetObjDspBassEnhance newVersion =
                new Device.PresetObj.PresetObjDspBassEnhance();

            newVersion.Enabled = Enabled;
            return newVersion;
        }
        #endregion operation
    }
}
