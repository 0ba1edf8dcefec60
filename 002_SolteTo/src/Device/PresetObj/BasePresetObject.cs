using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj 
{
    /// <summary>
    /// Base for per-channel preset objects. Subclasses supply RAM and NV sizes, parsing and
    /// copying. The base builds the read and write packets.
    /// </summary>
    [Serializable()]
    public abstract class BasePresetObject
    {
        protected ushort _objId;
        protected byte _presetId;

        /// <summary>
        /// Parses the object from bs starting at startIndex. The bool reports whether the values
        /// were taken.
        /// </summary>
        public abstract bool AttemptToSet(byte[] bs, int startIndex);
        public abstract bool AttemptToCopy(BasePresetObject src);

        public ushort PresetObjectNumber
        {
            get { return _objId; }
            set { _objId = value; }
        }

        public byte PresetId
        {
            get { return _presetId; }
            set { _presetId = value; }
        }


        /// <summary>
        /// Values are implicit, with 26 per channel. Channel 1 is 1-26, channel 2 is 27-52, channel
        /// 3 is 53-78, channel 4 is 79-104, and NUM_PRESET_OBJECTS is 105. Inserting or reordering
        /// an entry shifts every later value.
        /// </summary>
        public enum PresetObjects
        {
            POBJ_UNDEFINED = 0x0000,
            POBJ_AMPCH1_DSP_BASSENHANCE,
            POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS,
            POBJ_AMPCH1_DSP_CROSSOVER1,
            POBJ_AMPCH1_DSP_CROSSOVER2,
            POBJ_AMPCH1_DSP_DELAY,
            POBJ_AMPCH1_DSP_INVERT,
            POBJ_AMPCH1_DSP_VOLUME,
            POBJ_AMPCH1_DSP_BYPASS_FILTERS,
            POBJ_AMPCH1_DSP_FILTER1,
            POBJ_AMPCH1_DSP_FILTER2,
            POBJ_AMPCH1_DSP_FILTER3,
            POBJ_AMPCH1_DSP_FILTER4,
            POBJ_AMPCH1_DSP_FILTER5,
            POBJ_AMPCH1_DSP_FILTER6,
            POBJ_AMPCH1_DSP_FILTER7,
            POBJ_AMPCH1_DSP_FILTER8,
            POBJ_AMPCH1_DSP_FILTER9,
            POBJ_AMPCH1_DSP_FILTER10,
            POBJ_AMPCH1_DSP_DYNAMICS,
            POBJ_AMPCH1_CB_MIXINPUT1,
            POBJ_AMPCH1_CB_MIXINPUT2,
            POBJ_AMPCH1_CB_MIXINPUT3,
            POBJ_AMPCH1_CB_MIXINPUT4,
            POBJ_AMPCH1_CB_MIXPINKNOISE,
            POBJ_AMPCH1_CB_MIXOVERRIDE,
            POBJ_AMPCH1_CB_OUTPUTLEVEL,

            POBJ_AMPCH2_DSP_BASSENHANCE,
            POBJ_AMPCH2_DSP_BYPASS_CROSSOVERS,
            POBJ_AMPCH2_DSP_CROSSOVER1,
            POBJ_AMPCH2_DSP_CROSSOVER2,
            POBJ_AMPCH2_DSP_DELAY,
            POBJ_AMPCH2_DSP_INVERT,
            POBJ_AMPCH2_DSP_VOLUME,
            POBJ_AMPCH2_DSP_BYPASS_FILTERS,
            POBJ_AMPCH2_DSP_FILTER1,
            POBJ_AMPCH2_DSP_FILTER2,
            POBJ_AMPCH2_DSP_FILTER3,
            POBJ_AMPCH2_DSP_FILTER4,
            POBJ_AMPCH2_DSP_FILTER5,
            POBJ_AMPCH2_DSP_FILTER6,
            POBJ_AMPCH2_DSP_FILTER7,
            POBJ_AMPCH2_DSP_FILTER8,
            POBJ_AMPCH2_DSP_FILTER9,
            POBJ_AMPCH2_DSP_FILTER10,
            POBJ_AMPCH2_DSP_DYNAMICS,
            POBJ_AMPCH2_CB_MIXINPUT1,
            POBJ_AMPCH2_CB_MIXINPUT2,
            POBJ_AMPCH2_CB_MIXINPUT3,
            POBJ_AMPCH2_CB_MIXINPUT4,
            POBJ_AMPCH2_CB_MIXPINKNOISE,
            POBJ_AMPCH2_CB_MIXOVERRIDE,
            POBJ_AMPCH2_CB_OUTPUTLEVEL,


            POBJ_AMPCH3_DSP_BASSENHANCE,
            POBJ_AMPCH3_DSP_BYPASS_CROSSOVERS,
            POBJ_AMPCH3_DSP_CROSSOVER1,
            POBJ_AMPCH3_DSP_CROSSOVER2,
            POBJ_AMPCH3_DSP_DELAY,
            POBJ_AMPCH3_DSP_INVERT,
            POBJ_AMPCH3_DSP_VOLUME,
            POBJ_AMPCH3_DSP_BYPASS_FILTERS,
            POBJ_AMPCH3_DSP_FILTER1,
            POBJ_AMPCH3_DSP_FILTER2,
            POBJ_AMPCH3_DSP_FILTER3,
            POBJ_AMPCH3_DSP_FILTER4,
            POBJ_AMPCH3_DSP_FILTER5,
            POBJ_AMPCH3_DSP_FILTER6,
            POBJ_AMPCH3_DSP_FILTER7,
            POBJ_AMPCH3_DSP_FILTER8,
            POBJ_AMPCH3_DSP_FILTER9,
            POBJ_AMPCH3_DSP_FILTER10,
            POBJ_AMPCH3_DSP_DYNAMICS,
            POBJ_AMPCH3_CB_MIXINPUT1,
            POBJ_AMPCH3_CB_MIXINPUT2,
            POBJ_AMPCH3_CB_MIXINPUT3,
            POBJ_AMPCH3_CB_MIXINPUT4,
            POBJ_AMPCH3_CB_MIXPINKNOISE,
            POBJ_AMPCH3_CB_MIXOVERRIDE,
            POBJ_AMPCH3_CB_OUTPUTLEVEL,


            POBJ_AMPCH4_DSP_BASSENHANCE,
            POBJ_AMPCH4_DSP_BYPASS_CROSSOVERS,
            POBJ_AMPCH4_DSP_CROSSOVER1,
            POBJ_AMPCH4_DSP_CROSSOVER2,
            POBJ_AMPCH4_DSP_DELAY,
            POBJ_AMPCH4_DSP_INVERT,
            POBJ_AMPCH4_DSP_VOLUME,
            POBJ_AMPCH4_DSP_BYPASS_FILTERS,
            POBJ_AMPCH4_DSP_FILTER1,
            POBJ_AMPCH4_DSP_FILTER2,
            POBJ_AMPCH4_DSP_FILTER3,
            POBJ_AMPCH4_DSP_FILTER4,
            POBJ_AMPCH4_DSP_FILTER5,
            POBJ_AMPCH4_DSP_FILTER6,
            POBJ_AMPCH4_DSP_FILTER7,
            POBJ_AMPCH4_DSP_FILTER8,
            POBJ_AMPCH4_DSP_FILTER9,
            POBJ_AMPCH4_DSP_FILTER10,
            POBJ_AMPCH4_DSP_DYNAMICS,
            POBJ_AMPCH4_CB_MIXINPUT1,
            POBJ_AMPCH4_CB_MIXINPUT2,
            POBJ_AMPCH4_CB_MIXINPUT3,
            POBJ_AMPCH4_CB_MIXINPUT4,
            POBJ_AMPCH4_CB_MIXPINKNOISE,
            POBJ_AMPCH4_CB_MIXOVERRIDE,
            POBJ_AMPCH4_CB_OUTPUTLEVEL,
            
            NUM_PRESET_OBJECTS,

            // The names the main screen's channel level faders use for the output level objects.
            POBJ_DSP_CB_EXTENDED_AMP_CH1_OUT_LEVEL_LUT = POBJ_AMPCH1_CB_OUTPUTLEVEL,
            POBJ_DSP_CB_EXTENDED_AMP_CH2_OUT_LEVEL_LUT = POBJ_AMPCH2_CB_OUTPUTLEVEL,
            POBJ_DSP_CB_EXTENDED_AMP_CH3_OUT_LEVEL_LUT = POBJ_AMPCH3_CB_OUTPUTLEVEL,
            POBJ_DSP_CB_EXTENDED_AMP_CH4_OUT_LEVEL_LUT = POBJ_AMPCH4_CB_OUTPUTLEVEL
        }



        /// <summary>
        /// Byte size of the object as held in RAM. It may differ from the NV size below.
        /// </summary>
        public abstract int GetPresetObjectRamStoreByteLength();

        public abstract int GetPresetObjectNvStoreByteLength();

        /// <summary>
        /// The base returns null. GetPresetObjectWritePacket calls ToArray on this result, so any
        /// subclass that is written must override it or the call throws.
        /// </summary>
        public virtual List<byte> GetPresetObjectWriteRawData()
        {
            return null;
        }

        /// <summary>
        /// Snapshots PresetId, PresetObjectNumber and the current raw data when called, so set
        /// those first. forceNvWrite becomes the packet's NvCommit flag.
        /// </summary>
        public BaseNetPacket GetPresetObjectWritePacket(bool forceNvWrite)
        {
            NetPacketPobj pobjPkt = new NetPacketPobj()
            {
                NvCommit = forceNvWrite,
                IsReadRequest = false,
                PresetId = this.PresetId,
                ObjectId = this.PresetObjectNumber,
                Data = GetPresetObjectWriteRawData().ToArray()
            };

            return pobjPkt;
        }

        /// <summary>
        /// Offset into the payload where object data starts. It is always 0 because no header is
        /// used.
        /// </summary>
        protected int ExtractHeaderFromPacket( NetPacketPobj pkt )    //pointer to start of data payload
        {
            int startIndex = 0;

            //no header required for now

            return startIndex;
        }

        /// <summary>
        /// A read request carries only the preset and object ids, with no data and no NvCommit.
        /// </summary>
        public NetPacketPobj GetPresetObjectReadPacket()
        {
            NetPacketPobj pkt = new NetPacketPobj()
            {
                IsReadRequest = true,
                PresetId = this.PresetId,
                ObjectId = this.PresetObjectNumber
            };

            return pkt;
        }
    }
}
