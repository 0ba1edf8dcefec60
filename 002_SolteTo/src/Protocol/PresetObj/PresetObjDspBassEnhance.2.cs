using System;

namespace SolteTo.Protocol.PresetObj
{
    //======================================================================
    /// <summary>
    /// Preset object for Bass Enhancement
    /// 
    /// (flag that determines whether Bass Enhancement should be)
    /// (enabled or bypassed in the Plenamatrix Amplifier)
    /// </summary>
    /// <remarks></remarks>
    [Serializable]
    public class PresetObjDspBassEnhance : BasePresetObject
    {
        
        //========================================
        // constants

        public const bool ENABLED_DEFAULT = false;


        //========================================
        // local variables

        private bool _enabled;


        //========================================
        // constructors

        /// <summary>
        /// Default - Sets the structure to default values - done regardless of any value passed for Preset Number.
        /// </summary>
        /// <remarks></remarks>
        public PresetObjDspBassEnhance()
            : base()
        {
            // The default is ENABLED_DEFAULT, which is false.
            Enabled = ENABLED_DEFAULT;
        }

        /// <summary>
        /// Chaining to this() sets Enabled to its default before the numbers are assigned.
        /// </summary>
        public PresetObjDspBassEnhance(byte presetId, UInt16 presetObjNum)
            : this()
        {
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// This constructor does not chain to this(). Enabled comes only from e.
        /// </summary>
        public PresetObjDspBassEnhance(byte presetId, UInt16 presetObjNum, bool e)
        {
            Enabled = e;
            this.PresetId = presetId;
            this.PresetObjectNumber = presetObjNum;
        }


        //========================================
        // properties

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// Only Enabled is copied. PresetId and PresetObjectNumber are not carried over to the new
        /// object.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspBassEnhance GetNewVersion()
        {
            SolteTo.Device.PresetObj.PresetObjDspBassEnhance newItem = new SolteTo.Device.PresetObj.PresetObjDspBassEnhance()
            {
                Enabled = this.Enabled,

            };
            return newItem;
        }
    }
}
