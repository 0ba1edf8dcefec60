using System;
using System.Collections.Generic;
using System.Linq;
using PotProcessor.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjCpVolLimits.
    /// </summary>
    public class GlobalObjCpVolLimits : BaseGlobalObject
    {
        /// <summary>
        /// The vo l_ ma x_ max
        /// </summary>
        public const byte VOL_MAX_MAX = 221;
        /// <summary>
        /// The vo l_ ma x_ default
        /// </summary>
        public const byte VOL_MAX_DEFAULT = 201;
        /// <summary>
        /// The vo l_ ma x_ min
        /// </summary>
        public const byte VOL_MAX_MIN = 141;

        /// <summary>
        /// Only the stored bytes are kept. The setters do not enforce the VOL_* limits.
        /// </summary>
        private byte _volumeLutMax = VOL_MAX_DEFAULT;

        /// <summary>
        /// The vo l_ ran g e_ max
        /// </summary>
        public const byte VOL_RANGE_MAX = 140;
        /// <summary>
        /// The vo l_ ran g e_ default
        /// </summary>
        public const byte VOL_RANGE_DEFAULT = 60;
        /// <summary>
        /// The vo l_ ran g e_ min
        /// </summary>
        public const byte VOL_RANGE_MIN = 5;

        private byte _volumeRange = VOL_RANGE_DEFAULT;

        /// <summary>
        /// The vo l_ interva l_ max
        /// </summary>
        public const byte VOL_INTERVAL_MAX = 12;
        /// <summary>
        /// The vo l_ interva l_ default
        /// </summary>
        public const byte VOL_INTERVAL_DEFAULT = 6;
        /// <summary>
        /// The vo l_ interva l_ min
        /// </summary>
        public const byte VOL_INTERVAL_MIN = 2;

        private byte _volumeInterval = VOL_INTERVAL_DEFAULT;

        private bool _allowMuteBelowMin;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCpVolLimits"/> class.
        /// </summary>
        public GlobalObjCpVolLimits()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCpVolLimits"/> class.
        /// </summary>
        /// <param name="objId">The obj id.</param>
        public GlobalObjCpVolLimits(ushort objId)
        {
            // Only the object number is set. All limits keep their defaults.
            GlobalObjectNumber = objId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjCpVolLimits"/> class.
        /// </summary>
        /// <param name="pkt">The PKT.</param>
        public GlobalObjCpVolLimits(NetPacketGobj pkt)
        {
            // The change flag from the parse is discarded because the object is new.
            int startIndex = ExtractHeaderFromPacket(pkt);
            ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Gets or sets the vol LUT max.
        /// </summary>
        /// <value>The vol LUT max.</value>
        public byte VolumeLutMax
        {
            get
            {
                return _volumeLutMax;
            }
            set
            {
                _volumeLutMax = value;
            }
        }

        /// <summary>
        /// Gets or sets the volume range.
        /// </summary>
        /// <value>The volume range.</value>
        public byte VolumeRange
        {
            get
            {
                return _volumeRange;
            }
            set
            {
                _volumeRange = value;
            }
        }

        /// <summary>
        /// Gets or sets the volume interval.
        /// </summary>
        /// <value>The volume interval.</value>
        public byte VolumeInterval
        {
            get
            {
                return _volumeInterval;
            }
            set
            {
                _volumeInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow mute below min].
        /// </summary>
        /// <value><c>true</c> if [allow mute below min]; otherwise, <c>false</c>.</value>
        public bool AllowMuteBelowMin
        {
            get
            {
                return _allowMuteBelowMin;
            }
            set
            {
                _allowMuteBelowMin = value;
            }
        }


        /// <summary>
        /// Gets the global object write raw data.
        /// </summary>
        /// <returns></returns>
        public override List<byte> GetGlobalObjectWriteRawData()
        {
            // Layout: byte 0 is the max level, byte 1 the min level, byte 2 is the mute flag, byte
            // 3 is the interval, bytes 4-11 are eight discrete levels, and byte 12 is a CRC-8 over
            // bytes 0-11.
            List<byte> data = new List<byte>();

            // 0. Max vol level
            data.Add(_volumeLutMax);

            // 1. Min vol level
            byte minLevel = (byte)(_volumeLutMax - _volumeRange);
            // The min level is max - range in a byte, which wraps if range exceeds max. Within the
            // published limits (max ≥ 141, range ≤ 140) min stays at 1 or more. The defaults give
            // 201 - 60 = 141.
            data.Add(minLevel);

            // 2. Field 3
            data.Add(_allowMuteBelowMin ? (byte)1 : (byte)0);

            // 3. Volume interval
            data.Add(_volumeInterval);

            // 4-11. Discrete levels
            double quantStep = ((double)_volumeRange / 7.0);
            // Levels rise from min in steps of range / 7, and each offset is truncated. With the
            // defaults the step is about 8.57, so the first levels are 141, 149, 158 and 166.
            for (int i = 0; i < 8; i++)
            {
                byte level = (byte)(minLevel + (byte)((double)i * quantStep));
                data.Add(level);
            }

            // Calculate CRC and add to end
            data.Add(Crc8.GetCrc8Type1FromDataList(data));

            return data;
        }

        /// <summary>
        /// Gets the global object byte length.
        /// </summary>
        /// <returns></returns>
        public override int GetGlobalObjectByteLength()
        {
            // Counts bytes 0-11 only. The CRC byte comes on top.
            return 12;
        }

        /// <summary>
        /// Extracts the data from packet.
        /// </summary>
        /// <param name="bs">The bs.</param>
        /// <param name="startIndex">Start index of the bs.</param>
        /// <returns></returns>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            bool bvaluechanged = false;

            // Max must be taken first, because the range below is derived from it.
            if (bs[startIndex] != VolumeLutMax)
            {
                VolumeLutMax = bs[startIndex];
                bvaluechanged = true;
            }

            // Range is rebuilt as max - min rather than read directly. For example, 201 and 141
            // give 60.
            byte minLevel = bs[startIndex + 1];
            byte volRange = (byte)(VolumeLutMax - minLevel);
            if (volRange != VolumeRange)
            {
                VolumeRange = volRange;
                bvaluechanged = true;
            }

            // Any nonzero byte reads as true.
            bool boolVal = System.Convert.ToBoolean(bs[startIndex + 2]);
            if (boolVal != AllowMuteBelowMin)
            {
                AllowMuteBelowMin = boolVal;
                bvaluechanged = true;
            }

            if (bs[startIndex + 3] != VolumeInterval)
            {
                VolumeInterval = bs[startIndex + 3];
                bvaluechanged = true;
            }

            // The discrete levels at bytes 4-11 and the CRC are not read back.
            return bvaluechanged;
        }

        /// <summary>
        /// Attempts to set the values of indivdual GOBJ class using the supplied raw data
        /// </summary>
        /// <param name="bs">An array of bytes which is the raw data.</param>
        /// <param name="startIndex">Start index of the raw data section</param>
        /// <returns>
        /// Returns 'true' if the GOBJ was changed by the packet data
        /// </returns>
        public override bool AttemptToSet(byte[] bs, int startIndex)
        {
            return ExtractDataFromPacket(bs, startIndex);
        }
    }
}
