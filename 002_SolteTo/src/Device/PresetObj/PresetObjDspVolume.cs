using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Net;
using SolteTo.Device.Tools;

namespace SolteTo.Device.PresetObj
{
    #region PresetObjDspVolume class

    /// <summary>
    /// Class defines the data that is used when configuring the DSP firmware volume and related functions, which are:
    /// 1) Volume
    /// 2) Mute state
    /// 3) Bypass state
    /// The volume is a floating point number represented in dB (20*log10(x))
    /// Note: unity has value of 0db.
    /// </summary>
    [Serializable]
    public class PresetObjDspVolume : BasePresetObject
    {
        #region Public Constants

        public const double TRIM_MAX = 12.0;
        public const double TRIM_MIN = -48.0;
        public const double TRIM_DEFAULT = 0.0;

        /// <summary>
        /// The Volume setter clamps every assignment, including decoded and copied values, to
        /// VOLUME_MIN..VOLUME_MAX dB.
        /// </summary>
        public const double VOLUME_MAX = 24.0;
        public const double VOLUME_MIN = -100.0;
        public const double VOLUME_DEFAULT = 0.0;
        public const bool MUTED_DEFAULT = false;
        public const bool BYPASSED_DEFAULT = false;

        #endregion

        #region Private Constants

        /// <summary>
        /// Bit 0 carries mute and bit 1 carries bypass, so both set gives 0x03. The writer and the
        /// reader use the same masks, so changing one changes the byte layout on both sides.
        /// </summary>
        private const byte MUTE_MASK = 0x01;
        private const byte BYPASS_MASK = 0x02;

        #endregion

        #region Private Members

        private double _volume;
        private Boolean _muted;
        private Boolean _bypassed;

        #endregion

        #region Public Functions

        public PresetObjDspVolume()
        {
            Volume = VOLUME_DEFAULT;
            Muted = MUTED_DEFAULT;
            Bypassed = BYPASSED_DEFAULT;
        }

        /// <summary>
        /// Chains to the parameterless constructor so volume, mute and bypass hold their defaults
        /// before the ids are set.
        /// </summary>
        public PresetObjDspVolume(Byte presetId, UInt16 presetObjNum) :
            this()
        {
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        public PresetObjDspVolume(Byte presetId, UInt16 presetObjNum, double v, Boolean m, Boolean b)
        {
            Volume = v;
            Muted = m;
            Bypassed = b;
            PresetId = presetId;
            PresetObjectNumber = presetObjNum;
        }

        /// <summary>
        /// The header is read first because it returns the index where the volume payload begins.
        /// </summary>
        public PresetObjDspVolume(NetPacketPobj pkt)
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

        public double Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                if (value > VOLUME_MAX)
                {
                    _volume = VOLUME_MAX;
                }
                else if (value < VOLUME_MIN)
                {
                    _volume = VOLUME_MIN;
                }
                else
                {
                    _volume = value;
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
            // Layout: a 4-byte fixed-point volume, 1 mute/bypass byte, then 1 CRC byte. That is 6
            // bytes in all, the NV store length.
            var ret = new List<byte>();

            //
            // Create the fixed-point volume from the double representation
            //
            UInt32 vol_fixedPoint = FixedPointConversion.DecibelsToFixed(this.Volume);
            ret.AddRange(NetDataStream.ConvertUInt32ToBytes(vol_fixedPoint));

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

            // The CRC is computed over the list as built so far, so it must be appended last. Any
            // byte added after it would fall outside the checksum.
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
            // 4 bytes of fixed-point volume plus 1 mute/bypass byte. The CRC is not counted.
            return 5;
        }

        /**
         * function to get the expected length when the object is NV stored
         */
        public override int GetPresetObjectNvStoreByteLength()
        {
            // One extra byte for the CRC appended by GetPresetObjectWriteRawData.
            return GetPresetObjectRamStoreByteLength() + 1;
        }

        /**
         * function to extract the volume data from the packet data array starting at the provided start index
         */
        private Boolean ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            // Reads 5 bytes from startIndex (4 volume, 1 bitfield), and a shorter array throws
            // IndexOutOfRangeException. Returns true when any of the three fields differs from the
            // stored value. Bits other than mute and bypass are ignored.
            double volume;
            Boolean boolVal;
            Boolean changed = false;

            //
            // Handle the volume
            //
            var vol_fixedPoint = NetDataStream.ConvertBytesToUInt32(bs, startIndex);
            // Rounded to 0.01 dB before the exact comparison below, so values that differ only
            // past the second decimal count as unchanged.
            volume = Math.Round(FixedPointConversion.FixedToDecibels(vol_fixedPoint), 2);

            if (this.Volume != volume)
            {
                this.Volume = volume;
                changed = true;
            }

            //
            // Handle the volume byte
            //
            var volByte = bs[startIndex + 4];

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

        #region Public Functions: Pot Comm Objects

        public override bool AttemptToCopy(BasePresetObject src)
        {
            bool ret = false;
            // src must be a PresetObjDspVolume. Any other type makes src_p null, and the first
            // property access throws NullReferenceException.
            PresetObjDspVolume src_p = src as PresetObjDspVolume;

            if (src_p.Bypassed != this.Bypassed)
            {
                this.Bypassed = src_p.Bypassed;
                ret = true;
            }

            if (src_p.Volume != this.Volume)
            {
                this.Volume = src_p.Volume;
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
