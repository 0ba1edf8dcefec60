using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Net;

namespace SolteTo.Device.PresetObj
{
    #region PresetObjDspVolumeLut class

    /// <summary>
    /// Class defines the data that is used when configuring the DSP firmware volume and related functions, which are:
    /// 1) Volume
    /// 2) Mute state
    /// 3) Bypass state
    /// The volume is stored as a lookup table index in 0.5dB steps (index 0 = -inf).
    /// Note: unity (0dB) has index VOLUME_INDEX_UNITY.
    /// </summary>
    [Serializable]
    public class PresetObjDspVolumeLut : BasePresetObject
    {
        #region Public Constants

        /// <summary>
        /// Index mapping: index = (dB - VOLUME_MIN) * 2 + 1, with index 0 reserved for minus
        /// infinity. Example: 0 dB gives 100 * 2 + 1 = 201, and 24 dB gives 124 * 2 + 1 = 249.
        /// </summary>
        private const Double VOLUME_MINUSINF = Double.NegativeInfinity;
        private const Double VOLUME_MIN = -100.0;
        private const Double VOLUME_UNITY = 0.0;
        private const Double VOLUME_MAX = 24.0;

        public const Byte VOLUME_INDEX_MAX = 249;
        public const Byte VOLUME_INDEX_MIN = 0;
        /// <summary>
        /// Each named index follows the same mapping. -6 dB gives 94 * 2 + 1 = 189, and +12 dB
        /// gives 112 * 2 + 1 = 225.
        /// </summary>
        public const Byte VOLUME_INDEX_DEFAULT = 201;
        public const Byte VOLUME_INDEX_UNITY = 201;
        public const Byte VOLUME_INDEX_MINUS6 = 189;
        public const Byte VOLUME_INDEX_MINUS12 = 177;
        public const Byte VOLUME_INDEX_PLUS6 = 213;
        public const Byte VOLUME_INDEX_PLUS12 = 225;

        public const Boolean MUTED_DEFAULT = false;
        public const Boolean BYPASSED_DEFAULT = false;

        /// <summary>
        /// Zero: a bitfield with neither mute nor bypass set.
        /// </summary>
        public const Byte ENABLED_MASK = 0x00;
        public const Byte MUTE_MASK = 0x01;
        public const Byte BYPASS_MASK = 0x02;

        #endregion

        #region Private Members

        private Byte _volumeIndex;
        private Boolean _muted;
        private Boolean _bypassed;

        #endregion

        #region Public Functions

        public PresetObjDspVolumeLut()
        {
            VolumeIndex = VOLUME_INDEX_UNITY;
            Muted = MUTED_DEFAULT;
            Bypassed = BYPASSED_DEFAULT;
        }

        public PresetObjDspVolumeLut(Byte presetId, UInt16 presetObjNum) :
            this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        public PresetObjDspVolumeLut(Byte presetId, UInt16 presetObjNum, Byte vi, Boolean m, Boolean b)
        {
            VolumeIndex = vi;
            Muted = m;
            Bypassed = b;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        public PresetObjDspVolumeLut(NetPacketPobj pkt)
        {
            //
            // Extract the header information
            //
            int nextIndex = this.ExtractHeaderFromPacket(pkt);

            //
            // Extract the payload of the volume object
            //
            this.ExtractDataFromPacket(pkt.ReceivedData, nextIndex);
        }

        /// <summary>
        /// Values above 249 are clamped to 249 (24 dB). A Byte cannot fall below 0, so every other
        /// value is kept as given.
        /// </summary>
        public Byte VolumeIndex
        {
            get
            {
                return _volumeIndex;
            }
            set
            {
                if (value > VOLUME_INDEX_MAX)
                {
                    _volumeIndex = VOLUME_INDEX_MAX;
                }
                else if (value < VOLUME_INDEX_MIN)
                {
                    _volumeIndex = VOLUME_INDEX_MIN;
                }
                else
                {
                    _volumeIndex = value;
                }
            }
        }

        public Boolean Muted
        {
            get
            {
                return _muted;
            }
            set
            {
                _muted = value;
            }
        }

        public Boolean Bypassed
        {
            get
            {
                return _bypassed;
            }
            set
            {
                _bypassed = value;
            }
        }


        /**
         * function to get the raw volume data as a byte list
         */
        public override List<byte> GetPresetObjectWriteRawData()
        {
            // Layout: 1 index byte, 1 mute/bypass byte, then 1 CRC byte over the first two. That
            // is 3 bytes in all, matching the NV store length.
            var ret = new List<byte>();

            //
            // Add the volume lookup table index
            //
            ret.Add(VolumeIndex);

            //
            // Create the mute/bypass bitfield
            //
            byte boolBitfield = 0;

            if (this.Muted)
            {
                boolBitfield |= MUTE_MASK;
            }

            if (this.Bypassed)
            {
                boolBitfield |= BYPASS_MASK;
            }

            // The CRC is computed over the list built so far, so it must remain the last byte
            // appended.
            ret.Add(boolBitfield);

            //
            // Append the CRC byte
            //
            ret.Add(Net.Crc8.GetCrc8Type1FromDataList(ret));

            //
            // return the data list created
            //
            return ret;
        }

        /**
         * function to get the expected length when the object is RAM stored
         */
        public override int GetPresetObjectRamStoreByteLength()
        {
            // 1 index byte plus 1 mute/bypass byte. The CRC is not counted.
            return 2;
        }

        /**
         * function to get the expected length when the object is NV stored
         */
        public override int GetPresetObjectNvStoreByteLength()
        {
            return GetPresetObjectRamStoreByteLength() + 1;
        }

        /**
         * function to extract the volume data from the packet data array starting at the provided start index
         */
        private Boolean ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            //
            // Handle the volume
            //
            var vol = bs[startIndex];

            //
            // Handle the volume byte
            //
            var volByte = bs[startIndex + 1];
            // The index comes from bs[startIndex] and the bitfield from bs[startIndex + 1]. A
            // shorter array throws IndexOutOfRangeException. changed becomes true when any field
            // differs from the stored value, and bits other than mute and bypass are ignored.
            Boolean boolVal;
            Boolean changed = false;

            // volume setting
            if (this.VolumeIndex != vol)
            {
                this.VolumeIndex = vol;
                changed = true;
            }

            // mute bit
            boolVal = Convert.ToBoolean(volByte & MUTE_MASK);
            if (this.Muted != boolVal)
            {
                this.Muted = boolVal;
                changed = true;
            }

            // bypass bit
            boolVal = Convert.ToBoolean(volByte & BYPASS_MASK);
            if (this.Bypassed != boolVal)
            {
                this.Bypassed = boolVal;
                changed = true;
            }

            return changed;
        }

        /**
         * function to attempt to set the object state based on the data the object contains
         * note: since the object name and number are assumed to be OK, they are not checked
         */
        public override Boolean AttemptToSet(byte[] bs, int startIndex)
        {
            // startIndex must point at the payload, not at the header.
            return ExtractDataFromPacket(bs, startIndex);
        }

        #endregion


        #region Public Functions

        /// <summary>
        /// Converts a lut index into a floating point number (dB-VOLUME), NOT a percentage.
        /// </summary>
        /// <param name="lutIndex"></param>
        /// <returns></returns>
        public static double ConvertLutIndexToDouble(Byte lutIndex)
        {
            //
            // Index 0 = -inf
            //
            if (lutIndex == 0)
            {
                return VOLUME_MINUSINF;
            }

            //
            // Index >= VOLUME_INDEX_MAX = 24dB [dB]
            //
            if (lutIndex >= VOLUME_INDEX_MAX)
            {
                // Index 249 and above all read as 24 dB, the same value the mapping gives for 249
                // itself (248 / 2 - 100).
                return VOLUME_MAX;
            }

            //
            // For all other values, compute the interval
            //
            double value = (double)(lutIndex - 1);   // 0.5dB steps
            value /= 2.0;         // convert 0.5dB steps to 1.0dB steps
            value += VOLUME_MIN;

            // Example: index 189 gives 188 / 2 - 100 = -6.0 dB. Index 1 gives -100 dB, the lowest
            // finite value.
            return value;
        }

        /// <summary>
        /// Converts volume that is in dB [VOLUME] to the appropriate lut index.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte ConvertDoubleToLutIndex(double value)
        {
            // Anything below -100 dB, minus infinity included, maps to index 0, so it round-trips
            // with ConvertLutIndexToDouble(0). Exactly -100 dB maps to index 1.
            if (value < VOLUME_MIN)
            {
                return VOLUME_INDEX_MIN;
            }
            else if (value > VOLUME_MAX)
            {
                return VOLUME_INDEX_MAX;
            }

            double tmp;

            //
            // value is between VOLUME_MIN and 24, so convert it back
            //
            tmp = value - VOLUME_MIN;
            tmp *= 2.0;                 // convert to 0.5dB steps
            // Convert.ToByte rounds to the nearest integer, with halves going to even. For
            // example, -5.75 dB gives 188.5, which rounds to 188, plus 1 = 189 (-6 dB). The
            // largest tmp is 248, so the +1 never exceeds 249. NaN passes both range checks above
            // and makes Convert.ToByte throw OverflowException.
            byte retVal = (Byte)(Convert.ToByte(tmp) + 1);    // add 1 to get offset because index=0 is -inf

            return retVal;
        }

        #endregion

        #region Public Functions: Pot Comm Objects

        public override bool AttemptToCopy(BasePresetObject src)
        {
            bool ret = false;
            // src must be a PresetObjDspVolumeLut. Any other type makes src_p null, and the first
            // property access throws NullReferenceException.
            PresetObjDspVolumeLut src_p = src as PresetObjDspVolumeLut;

            if (src_p.Bypassed != this.Bypassed)
            {
                this.Bypassed = src_p.Bypassed;
                ret = true;
            }

            if (src_p.VolumeIndex != this.VolumeIndex)
            {
                this.VolumeIndex = src_p.VolumeIndex;
                ret = true;
            }

            if (src_p.Muted != this.Muted)
            {
                this.Muted = src_p.Muted;
                ret = true;
            }

            return ret;
        }

        #endregion

    }

    #endregion

}
