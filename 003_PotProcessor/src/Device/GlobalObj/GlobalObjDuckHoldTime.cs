using System;
using System.Collections.Generic;
using System.Linq;
using PotProcessor.Device.Net;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace PotProcessor.Device.GlobalObj
{
    /// <summary>
    /// Summary description for GlobalObjDuckHoldTime.
    /// </summary>
    public class GlobalObjDuckHoldTime : BaseGlobalObject
    {
        /// <summary>
        /// The duc k_ tim e_ max
        /// </summary>
        public const double TIME_MAX = 20.0;
        /// <summary>
        /// The duc k_ tim e_ min
        /// </summary>
        public const double TIME_MIN = 0.0;
        /// <summary>
        /// The duc k_ tim e_ default
        /// </summary>
        public const double TIME_DEFAULT = 3.0;
        /// <summary>
        /// Seconds, held in 0..20 by the Time setter.
        /// </summary>
        private double _time = TIME_DEFAULT;

        // Stored as an int 0-2000 so as to have 2 decimal places
        private const double TIME_MULTIPLIER = 100;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjDuckHoldTime"/> class.
        /// </summary>
        public GlobalObjDuckHoldTime()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjDuckHoldTime"/> class.
        /// </summary>
        /// <param name="objId">The obj id.</param>
        public GlobalObjDuckHoldTime(ushort objId)
        {
            GlobalObjectNumber = objId;
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalObjDuckHoldTime"/> class.
        /// </summary>
        /// <param name="pkt">The PKT.</param>
        public GlobalObjDuckHoldTime(NetPacketGobj pkt)
        {
            int startIndex = ExtractHeaderFromPacket(pkt);
            ExtractDataFromPacket(pkt.ReceivedData, startIndex);
        }

        /// <summary>
        /// Gets or sets the duck hold time in seconds.
        /// </summary>
        /// <value>The time.</value>
        public double Time
        {
            get
            {
                return _time;
            }
            set
            {
                // Out-of-range values are clamped, not rejected: -1 becomes 0 and 25 becomes 20.
                if (value < TIME_MIN)
                {
                    _time = TIME_MIN;
                    return;
                }
                if (value > TIME_MAX)
                {
                    _time = TIME_MAX;
                    return;
                }
                _time = value;
            }
        }


        /// <summary>
        /// Gets the global object write raw data.
        /// </summary>
        /// <returns></returns>
        public override List<byte> GetGlobalObjectWriteRawData()
        {
            List<byte> data = new List<byte>();

            // Hundredths of a second in a 16-bit value: 3.0 s gives 300 and 20.0 s gives 2000.
            // Convert.ToUInt16 rounds to the nearest integer (ties to even) rather than
            // truncating, so 3.004 gives 300 and 3.006 gives 301.
            ushort val = System.Convert.ToUInt16(Time * TIME_MULTIPLIER);
            data.AddRange(NetDataStream.ConvertUInt16ToBytes(val));

            data.Add(Crc8.GetCrc8Type1FromDataList(data));

            return data;
        }

        /// <summary>
        /// Gets the global object byte length.
        /// </summary>
        /// <returns></returns>
        public override int GetGlobalObjectByteLength()
        {
            // Counts the two data bytes only. The CRC byte is not included.
            return 2;
        }

        /// <summary>
        /// Extracts the data from packet.
        /// </summary>
        /// <param name="bs">The bs.</param>
        /// <param name="startIndex">Start index of the bs.</param>
        /// <returns></returns>
        private bool ExtractDataFromPacket(byte[] bs, int startIndex)
        {
            ushort val = NetDataStream.ConvertBytesToUInt16(bs, startIndex);
            // A raw 2500 gives 25.0 s, which the setter stores as 20.
            double time0 = (double)val / TIME_MULTIPLIER;

            // Compared at two decimals so that noise from the division does not count as a change.
            if (Math.Round(time0, 2) != Math.Round(Time, 2))
            {
                Time = time0;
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
