/*
 * Defines the common base for preset objects, each identified by a preset id and an object number
 * and able to turn itself into POBJ packets. Subclasses supply parsing from a byte array
 * (AttemptToSet), copying from another object, their RAM and NV byte lengths, and the raw bytes to
 * write. The base wraps those bytes into a write packet, or builds a read request for the same
 * preset and object. The nested PresetObjects enum lists object numbers in two schemes that share
 * values: a sequential four-channel list and an explicitly numbered list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj 
{
    /// <summary>
    /// Serializable lets formatters that honour the attribute store _objId and _presetId; the
    /// attribute is not inherited, so each subclass needs it too in order to be serialisable.
    /// </summary>
    [Serializable()]
    public abstract class BasePresetObject
    {
        /// <summary>
        /// Sent as ObjectId in both write and read packets; it is a ushort, so values above 255,
        /// such as 256, fit.
        /// </summary>
        protected ushort _objId;
        /// <summary>
        /// Preset slot sent with every packet this class builds.
        /// </summary>
        protected byte _presetId;

        /// <summary>
        /// Subclasses parse their fields from bs starting at startIndex and return a bool.
        /// </summary>
        public abstract bool AttemptToSet(byte[] bs, int startIndex);
        /// <summary>
        /// Takes another BasePresetObject and returns a bool; the rules are left wholly to
        /// subclasses.
        /// </summary>
        public abstract bool AttemptToCopy(BasePresetObject src);

        /// <summary>
        /// Holds a raw ushort rather than a PresetObjects value, so numbers from either enum scheme
        /// can be stored.
        /// </summary>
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
        /// Unnumbered members count up from POBJ_UNDEFINED = 0, and each amplifier channel block
        /// has 26 members: channel 1 runs 1 to 26, channel 2 27 to 52, channel 3 53 to 78 and
        /// channel 4 79 to 104.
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

            /// <summary>
            /// The four channel blocks keep the same member order, so a channel's object is the
            /// channel 1 value plus 26 times (channel minus 1); for example, channel 3 DELAY is 5 +
            /// 52 = 57.
            /// </summary>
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
            
            /// <summary>
            /// Equals 105, one past the last channel object, so it counts the sequential members 0
            /// to 104. Every member after it is an alias or explicitly numbered, so none of them
            /// changes it. The four output level aliases that follow equal 26, 52, 78 and 104.
            /// </summary>
            NUM_PRESET_OBJECTS,

            // The names the main screen's channel level faders use for the output level objects.
            POBJ_DSP_CB_EXTENDED_AMP_CH1_OUT_LEVEL_LUT = POBJ_AMPCH1_CB_OUTPUTLEVEL,
            POBJ_DSP_CB_EXTENDED_AMP_CH2_OUT_LEVEL_LUT = POBJ_AMPCH2_CB_OUTPUTLEVEL,
            POBJ_DSP_CB_EXTENDED_AMP_CH3_OUT_LEVEL_LUT = POBJ_AMPCH3_CB_OUTPUTLEVEL,
            POBJ_DSP_CB_EXTENDED_AMP_CH4_OUT_LEVEL_LUT = POBJ_AMPCH4_CB_OUTPUTLEVEL,

            // PotProcessor objects, numbered as 003's MasterPresetObjectsBlock builds them
            POBJ_ML1_DSP_DRC = 4,
            /// <summary>
            /// The explicit values from 4 upward reuse numbers already held by channel members; 4
            /// is also POBJ_AMPCH1_DSP_CROSSOVER2. C# permits this, but Enum.ToString or
            /// Enum.GetName on a shared value may return either name, so compare numeric values
            /// rather than names.
            /// </summary>
            POBJ_ML1_DSP_BYPASS_FILTERS = 5,
            POBJ_ML1_DSP_FILTER1 = 6,
            POBJ_ML1_DSP_FILTER2 = 7,
            POBJ_ML1_DSP_FILTER3 = 8,
            POBJ_ML1_DSP_FILTER4 = 9,
            POBJ_ML1_DSP_FILTER5 = 10,
            POBJ_ML2_DSP_PREAMP = 11,
            POBJ_ML2_DSP_TRIM = 12,
            POBJ_ML2_DSP_HPF = 13,
            POBJ_ML2_DSP_DRC = 14,
            POBJ_ML2_DSP_BYPASS_FILTERS = 15,
            POBJ_ML2_DSP_FILTER1 = 16,
            POBJ_ML2_DSP_FILTER2 = 17,
            POBJ_ML2_DSP_FILTER3 = 18,
            POBJ_ML2_DSP_FILTER4 = 19,
            POBJ_ML2_DSP_FILTER5 = 20,
            POBJ_ML3_DSP_PREAMP = 21,
            POBJ_ML3_DSP_TRIM = 22,
            POBJ_ML3_DSP_HPF = 23,
            POBJ_ML3_DSP_DRC = 24,
            POBJ_ML3_DSP_BYPASS_FILTERS = 25,
            POBJ_ML3_DSP_FILTER1 = 26,
            POBJ_ML3_DSP_FILTER2 = 27,
            POBJ_ML3_DSP_FILTER3 = 28,
            POBJ_ML3_DSP_FILTER4 = 29,
            POBJ_ML3_DSP_FILTER5 = 30,
            POBJ_ML4_DSP_PREAMP = 31,
            POBJ_ML4_DSP_TRIM = 32,
            POBJ_ML4_DSP_HPF = 33,
            POBJ_ML4_DSP_DRC = 34,
            POBJ_ML4_DSP_BYPASS_FILTERS = 35,
            POBJ_ML4_DSP_FILTER1 = 36,
            POBJ_ML4_DSP_FILTER2 = 37,
            POBJ_ML4_DSP_FILTER3 = 38,
            POBJ_ML4_DSP_FILTER4 = 39,
            POBJ_ML4_DSP_FILTER5 = 40,
            POBJ_BG1_DSP_TRIM = 41,
            POBJ_BG1_DSP_DRC = 42,
            POBJ_BG1_DSP_BYPASS_FILTERS = 43,
            POBJ_BG1_DSP_FILTER1 = 44,
            POBJ_BG1_DSP_FILTER2 = 45,
            POBJ_BG1_DSP_FILTER3 = 46,
            POBJ_BG2_DSP_TRIM = 47,
            POBJ_BG2_DSP_DRC = 48,
            POBJ_BG2_DSP_BYPASS_FILTERS = 49,
            POBJ_BG2_DSP_FILTER1 = 50,
            POBJ_BG2_DSP_FILTER2 = 51,
            POBJ_BG2_DSP_FILTER3 = 52,
            POBJ_BG3_DSP_TRIM = 53,
            POBJ_BG3_DSP_DRC = 54,
            POBJ_BG3_DSP_BYPASS_FILTERS = 55,
            POBJ_BG3_DSP_FILTER1 = 56,
            POBJ_BG3_DSP_FILTER2 = 57,
            POBJ_BG3_DSP_FILTER3 = 58,
            POBJ_OV1_DSP_TRIM = 59,
            POBJ_PS1_DSP_TRIM = 60,
            POBJ_PS1_DSP_DRC = 61,
            POBJ_PS1_DSP_BYPASS_FILTERS = 62,
            POBJ_PS1_DSP_FILTER1 = 63,
            POBJ_PS1_DSP_FILTER2 = 64,
            /// <summary>
            /// Each zone occupies a stride of 23 numbers in the same member order: Z1 65 to 87, Z2
            /// 88 to 110, Z3 111 to 133. A Z2 object is therefore its Z1 value plus 23.
            /// </summary>
            POBJ_Z1_CB_INPUT_SELECT = 65,
            POBJ_Z1_DSP_BYPASS_CROSSOVERS = 66,
            POBJ_Z1_DSP_CROSSOVER1 = 67,
            POBJ_Z1_DSP_CROSSOVER2 = 68,
            POBJ_Z1_DSP_BYPASS_FILTERS = 69,
            POBJ_Z1_DSP_FILTER1 = 70,
            POBJ_Z1_DSP_FILTER2 = 71,
            POBJ_Z1_DSP_FILTER3 = 72,
            POBJ_Z1_DSP_FILTER4 = 73,
            POBJ_Z1_DSP_FILTER5 = 74,
            POBJ_Z1_DSP_FILTER6 = 75,
            POBJ_Z1_DSP_FILTER7 = 76,
            POBJ_Z1_DSP_DELAY = 77,
            POBJ_Z1_DSP_DRC = 78,
            POBJ_Z1_DSP_INVERT = 79,
            POBJ_Z1_DSP_TRIM = 80,
            POBJ_Z1_CB_ML1_LEVEL = 81,
            POBJ_Z1_CB_ML2_LEVEL = 82,
            POBJ_Z1_CB_ML3_LEVEL = 83,
            POBJ_Z1_CB_ML4_LEVEL = 84,
            POBJ_Z1_CB_BGM_MUTEX = 85,
            POBJ_Z1_CB_MASTER_LEVEL = 86,
            POBJ_Z1_CB_PAGING_LEVEL = 87,
            POBJ_Z2_CB_INPUT_SELECT = 88,
            POBJ_Z2_DSP_BYPASS_CROSSOVERS = 89,
            POBJ_Z2_DSP_CROSSOVER1 = 90,
            POBJ_Z2_DSP_CROSSOVER2 = 91,
            POBJ_Z2_DSP_BYPASS_FILTERS = 92,
            POBJ_Z2_DSP_FILTER1 = 93,
            POBJ_Z2_DSP_FILTER2 = 94,
            POBJ_Z2_DSP_FILTER3 = 95,
            POBJ_Z2_DSP_FILTER4 = 96,
            POBJ_Z2_DSP_FILTER5 = 97,
            POBJ_Z2_DSP_FILTER6 = 98,
            POBJ_Z2_DSP_FILTER7 = 99,
            POBJ_Z2_DSP_DELAY = 100,
            POBJ_Z2_DSP_DRC = 101,
            POBJ_Z2_DSP_INVERT = 102,
            POBJ_Z2_DSP_TRIM = 103,
            POBJ_Z2_CB_ML1_LEVEL = 104,
            POBJ_Z2_CB_ML2_LEVEL = 105,
            POBJ_Z2_CB_ML3_LEVEL = 106,
            POBJ_Z2_CB_ML4_LEVEL = 107,
            POBJ_Z2_CB_BGM_MUTEX = 108,
            POBJ_Z2_CB_MASTER_LEVEL = 109,
            POBJ_Z2_CB_PAGING_LEVEL = 110,
            POBJ_Z3_CB_INPUT_SELECT = 111,
            POBJ_Z3_DSP_BYPASS_CROSSOVERS = 112,
            POBJ_Z3_DSP_CROSSOVER1 = 113,
            POBJ_Z3_DSP_CROSSOVER2 = 114,
            POBJ_Z3_DSP_BYPASS_FILTERS = 115,
            POBJ_Z3_DSP_FILTER1 = 116,
            POBJ_Z3_DSP_FILTER2 = 117,
            POBJ_Z3_DSP_FILTER3 = 118,
            POBJ_Z3_DSP_FILTER4 = 119,
            POBJ_Z3_DSP_FILTER5 = 120,
            POBJ_Z3_DSP_FILTER6 = 121,
            POBJ_Z3_DSP_FILTER7 = 122,
            POBJ_Z3_DSP_DELAY = 123,
            POBJ_Z3_DSP_DRC = 124,
            POBJ_Z3_DSP_INVERT = 125,
            POBJ_Z3_DSP_TRIM = 126,
            POBJ_Z3_CB_ML1_LEVEL = 127,
            POBJ_Z3_CB_ML2_LEVEL = 128,
            POBJ_Z3_CB_ML3_LEVEL = 129,
            POBJ_Z3_CB_ML4_LEVEL = 130,
            POBJ_Z3_CB_BGM_MUTEX = 131,
            POBJ_Z3_CB_MASTER_LEVEL = 132,
            POBJ_Z3_CB_PAGING_LEVEL = 133,
            POBJ_Z4_CB_INPUT_SELECT = 134,
            POBJ_Z4_DSP_BYPASS_CROSSOVERS = 135,
            POBJ_Z4_DSP_CROSSOVER1 = 136,
            POBJ_Z4_DSP_CROSSOVER2 = 137,
            POBJ_Z4_DSP_BYPASS_FILTERS = 138,
            POBJ_Z4_DSP_FILTER1 = 139,
            POBJ_Z4_DSP_FILTER2 = 140,
            POBJ_Z4_DSP_FILTER3 = 141,
            POBJ_Z4_DSP_FILTER4 = 142,
            POBJ_Z4_DSP_FILTER5 = 143,
            POBJ_Z4_DSP_FILTER6 = 144,
            POBJ_Z4_DSP_FILTER7 = 145,
            POBJ_Z4_DSP_DELAY = 146,
            POBJ_Z4_DSP_DRC = 147,
            /// <summary>
            /// Z4 defines no INVERT (148) and no level or mutex members (150 to 156), but keeps the
            /// 23 stride, so Z5 still starts at 157 = 65 + 4 × 23.
            /// </summary>
            POBJ_Z4_DSP_TRIM = 149,
            POBJ_Z5_CB_INPUT_SELECT = 157,
            POBJ_Z5_DSP_BYPASS_CROSSOVERS = 158,
            POBJ_Z5_DSP_CROSSOVER1 = 159,
            POBJ_Z5_DSP_CROSSOVER2 = 160,
            POBJ_Z5_DSP_BYPASS_FILTERS = 161,
            POBJ_Z5_DSP_FILTER1 = 162,
            POBJ_Z5_DSP_FILTER2 = 163,
            POBJ_Z5_DSP_FILTER3 = 164,
            POBJ_Z5_DSP_FILTER4 = 165,
            POBJ_Z5_DSP_FILTER5 = 166,
            POBJ_Z5_DSP_FILTER6 = 167,
            POBJ_Z5_DSP_FILTER7 = 168,
            POBJ_Z5_DSP_DELAY = 169,
            POBJ_Z5_DSP_DRC = 170,
            POBJ_Z5_DSP_INVERT = 171,
            POBJ_Z5_DSP_TRIM = 172,
            POBJ_Z5_CB_ML1_LEVEL = 173,
            POBJ_Z5_CB_ML2_LEVEL = 174,
            POBJ_Z5_CB_ML3_LEVEL = 175,
            POBJ_Z5_CB_ML4_LEVEL = 176,
            POBJ_Z5_CB_BGM_MUTEX = 177,
            POBJ_Z5_CB_MASTER_LEVEL = 178,
            POBJ_Z5_CB_PAGING_LEVEL = 179,
            POBJ_Z6_CB_INPUT_SELECT = 180,
            POBJ_Z6_DSP_BYPASS_CROSSOVERS = 181,
            POBJ_Z6_DSP_CROSSOVER1 = 182,
            POBJ_Z6_DSP_CROSSOVER2 = 183,
            POBJ_Z6_DSP_BYPASS_FILTERS = 184,
            POBJ_Z6_DSP_FILTER1 = 185,
            POBJ_Z6_DSP_FILTER2 = 186,
            POBJ_Z6_DSP_FILTER3 = 187,
            POBJ_Z6_DSP_FILTER4 = 188,
            POBJ_Z6_DSP_FILTER5 = 189,
            POBJ_Z6_DSP_FILTER6 = 190,
            POBJ_Z6_DSP_FILTER7 = 191,
            POBJ_Z6_DSP_DELAY = 192,
            POBJ_Z6_DSP_DRC = 193,
            /// <summary>
            /// Z6 likewise skips 194 and 196 to 202, and Z8 skips 240 and 242 to 248, which puts
            /// the first noise gate at 249.
            /// </summary>
            POBJ_Z6_DSP_TRIM = 195,
            POBJ_Z7_CB_INPUT_SELECT = 203,
            POBJ_Z7_DSP_BYPASS_CROSSOVERS = 204,
            POBJ_Z7_DSP_CROSSOVER1 = 205,
            POBJ_Z7_DSP_CROSSOVER2 = 206,
            POBJ_Z7_DSP_BYPASS_FILTERS = 207,
            POBJ_Z7_DSP_FILTER1 = 208,
            POBJ_Z7_DSP_FILTER2 = 209,
            POBJ_Z7_DSP_FILTER3 = 210,
            POBJ_Z7_DSP_FILTER4 = 211,
            POBJ_Z7_DSP_FILTER5 = 212,
            POBJ_Z7_DSP_FILTER6 = 213,
            POBJ_Z7_DSP_FILTER7 = 214,
            POBJ_Z7_DSP_DELAY = 215,
            POBJ_Z7_DSP_DRC = 216,
            POBJ_Z7_DSP_INVERT = 217,
            POBJ_Z7_DSP_TRIM = 218,
            POBJ_Z7_CB_ML1_LEVEL = 219,
            POBJ_Z7_CB_ML2_LEVEL = 220,
            POBJ_Z7_CB_ML3_LEVEL = 221,
            POBJ_Z7_CB_ML4_LEVEL = 222,
            POBJ_Z7_CB_BGM_MUTEX = 223,
            POBJ_Z7_CB_MASTER_LEVEL = 224,
            POBJ_Z7_CB_PAGING_LEVEL = 225,
            POBJ_Z8_CB_INPUT_SELECT = 226,
            POBJ_Z8_DSP_BYPASS_CROSSOVERS = 227,
            POBJ_Z8_DSP_CROSSOVER1 = 228,
            POBJ_Z8_DSP_CROSSOVER2 = 229,
            POBJ_Z8_DSP_BYPASS_FILTERS = 230,
            POBJ_Z8_DSP_FILTER1 = 231,
            POBJ_Z8_DSP_FILTER2 = 232,
            POBJ_Z8_DSP_FILTER3 = 233,
            POBJ_Z8_DSP_FILTER4 = 234,
            POBJ_Z8_DSP_FILTER5 = 235,
            POBJ_Z8_DSP_FILTER6 = 236,
            POBJ_Z8_DSP_FILTER7 = 237,
            POBJ_Z8_DSP_DELAY = 238,
            POBJ_Z8_DSP_DRC = 239,
            POBJ_Z8_DSP_TRIM = 241,
            /// <summary>
            /// The noise gates sit at 249 to 256, after the last zone slot; 256 no longer fits in a
            /// byte but fits the ushort PresetObjectNumber.
            /// </summary>
            POBJ_ML1_DSP_NOISE_GATE = 249,
            POBJ_ML2_DSP_NOISE_GATE = 250,
            POBJ_ML3_DSP_NOISE_GATE = 251,
            POBJ_ML4_DSP_NOISE_GATE = 252,
            POBJ_BG1_DSP_NOISE_GATE = 253,
            POBJ_BG2_DSP_NOISE_GATE = 254,
            POBJ_BG3_DSP_NOISE_GATE = 255,
            POBJ_PS1_DSP_NOISE_GATE = 256
        }



        /// <summary>
        /// Neither this nor the NV length below is called by the base class; each subclass gives
        /// its own byte count.
        /// </summary>
        public abstract int GetPresetObjectRamStoreByteLength();

        public abstract int GetPresetObjectNvStoreByteLength();

        /// <summary>
        /// Returns null unless overridden. GetPresetObjectWritePacket calls ToArray on the result,
        /// so any subclass whose write packet is requested must override this to return a list.
        /// </summary>
        public virtual List<byte> GetPresetObjectWriteRawData()
        {
            return null;
        }

        /// <summary>
        /// Builds a write request carrying PresetId, the object number and the subclass's raw
        /// bytes, with forceNvWrite passed straight to NvCommit. The return type is BaseNetPacket,
        /// while the object built is a NetPacketPobj.
        /// </summary>
        public BaseNetPacket GetPresetObjectWritePacket(bool forceNvWrite)
        {
            // Object initialiser values are assigned after the NetPacketPobj constructor runs, so
            // they override any defaults it sets; ToArray copies the list, so later changes to it
            // do not reach the packet.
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
        /// Always returns 0, so callers read the object data from index 0 of the payload.
        /// </summary>
        protected int ExtractHeaderFromPacket( NetPacketPobj pkt )    //pointer to start of data payload
        {
            int startIndex = 0;

            //no header required for now

            return startIndex;
        }

        /// <summary>
        /// Builds a read request for this object: only IsReadRequest, PresetId and ObjectId are
        /// set, and no Data is attached.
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
