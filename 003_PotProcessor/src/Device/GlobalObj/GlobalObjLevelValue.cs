using System;
using System.Collections.Generic;
using System.Linq;
using PotProcessor.Device.Net;
using PotProcessor.Device.Tools;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.Tools;

namespace PotProcessor.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjLevelValue.
    /// </summary>
    public class GlobalObjLevelValue : BaseGlobalObject
    {
        /// <summary>
        /// The level of ma x_ max
        /// </summary>
        public const double LEVEL_MAX = 12.0;
        /// <summary>
        /// The level of ma x_ min
        /// </summary>
        public const double LEVEL_MIN = -100.0;
        /// <summary>
        /// The level value default
        /// </summary>
        public const double LEVEL_DEFAULT = -12.0;
        /// <summary>
        /// Level in dB, held in -100..12 by the Level setter.
        /// </summary>
        private double _level = LEVEL_DEFAULT;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjLevelValue"/> class.
        /// </summary>
        public GlobalObjLevelValue()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjLevelValue"/> class.
        /// </summary>
        /// <param name="objId">The obj id.</param>
        public GlobalObjLevelValue(ushort objId)
        {
            GlobalObjectNumber = objId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjLevelValue"/> class.
        /// </summary>
        /// <param name="pkt">The PKT.</param>
        public GlobalObjLevelValue(NetPacketGobj pkt)
        {
            int startIndex = ExtractHeaderFromPacket(pkt);
            ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        /// <value>The level.</value>
        public double Level
        {
            get
            {
                return _level;
            }
            set
            {
                // Clamped, not rejected: -120 becomes -100 and 15 becomes 12.
                if (value < LEVEL_MIN)
                {
                    _level = LEVEL_MIN;
                    return;
                }
                if (value > LEVEL_MAX)
                {
                    _level = LEVEL_MAX;
                    return;
                }
                _level = value;
            }
        }

        /// <summary>
        /// Gets the global object write raw data.
        /// </summary>
        /// <returns></returns>
        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();

            // Rounded to two decimals before conversion, matching the two-decimal compare on read.
            uint val = FixedPointConversion.DecibelsToFixed(Math.Round(Level, 2));

            data.AddRange(NetDataStream.ConvertUInt32ToBytes(val));

            data.Add(Crc8.GetCrc8Type1FromDataList(data));

            return data;
        }

        /// <summary>
        /// Gets the global object byte length.
        /// </summary>
        /// <returns></returns>
        public override int GetGlobalObjectByteLength()
        {
            // Counts the four fixed-point bytes only. The CRC byte is not included.
            return 4;
        }

        /// <summary>
        /// Extracts the data from packet.
        /// </summary>
        /// <param name="bs">The bs.</param>
        /// <param name="startIndex">Start index of the bs.</param>
        /// <returns></returns>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            uint val = NetDataStream.ConvertBytesToUInt32(bs, startIndex);
            // FixedToDecibels pairs with the DecibelsToFixed used on write. GlobalObjMonLevelValue
            // uses the Mon pair instead.
            double level0 = FixedPointConversion.FixedToDecibels(val);

            // Compared at two decimals so conversion round-off does not count as a change. A
            // decoded level outside -100..12 is clamped by the setter.
            if (Math.Round(level0, 2) != Math.Round(Level, 2))
            {
                Level = level0;
                return true;
            }
            return false;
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
