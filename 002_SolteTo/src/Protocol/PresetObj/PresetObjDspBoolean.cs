using System;
using System.Diagnostics.CodeAnalysis;
using SolteTo.Device;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Protocol.Config;

namespace SolteTo.Protocol.PresetObj
{
    /// <summary>
    /// The PresetObjDspBoolean class describes a Boolean DSP
    /// entity.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class PresetObjDspBoolean : BasePresetObject
    {
        #region data members

        /// <summary>
        /// default boolean value accepted.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public const bool BOOLEAN_DEFAULT = false;

        /// <summary>
        /// internal container for the boolean value.
        /// </summary>
        private bool _flag;

        #endregion data members

        #region c'tor

        /// <summary>
        /// The class default c'tor.
        /// </summary>
        public PresetObjDspBoolean()
        {
            // Starts false. The literal equals BOOLEAN_DEFAULT, which is not read here.
            Flag = false;
        }

        /// <summary>
        /// The default flag is set via this(), then the preset id and object number.
        /// </summary>
        public PresetObjDspBoolean(byte presetId, ushort presetObjNum) :
            this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// The class member overloaded c'tor with arguments needed
        /// to initialize the object.
        /// </summary>
        /// <param name="f">state of the boolean value</param>
        public PresetObjDspBoolean(byte presetId, ushort presetObjNum, bool f)
        {
            // This form does not chain to this(); the flag comes from f.
            Flag = f;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        #endregion c'tor

        #region properties

        /// <summary>
        /// exposes the object's boolean value.
        /// </summary>
        public bool Flag
        {
            // In SpeakerTuningsAXF this flag carries the filter and crossover bypass switches.
            get { return _flag; }
            set { _flag = value; }
        }

        #endregion properties


        #region operation

        /// <summary>
        /// expose the versioned instance assigned with data for the
        /// communication.
        /// </summary>
        public Device.PresetObj.PresetObjDspBoolean GetNewVersion()
        {
            // Each call returns a new device object carrying the current Flag.
            Device.PresetObj.PresetObjDspBoolean newVersion =
                new Device.PresetObj.PresetObjDspBoolean();

            newVersion.Flag = Flag;
            return newVersion;
        }
        #endregion operation
    }
}
