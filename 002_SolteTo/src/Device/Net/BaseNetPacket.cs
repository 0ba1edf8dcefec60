using System;
using System.Collections.Generic;
using System.Text;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// Base of every datagram (layout in NetDataStream). A packet built by the program takes the
    /// next sequence number and is marked as coming from the master (this program); the device
    /// (slave) echoes the sequence number in its reply.
    /// </summary>
    public abstract class BaseNetPacket
    {
        public const byte ORIGIN_MASTER = 0x4D;
        public const byte ORIGIN_SLAVE = 0x53;
        public const int COMMAND_LENGTH = 4;

        private const int ORIGIN_INDEX = 4;
        private const int SEQNUM_INDEX = 5;
        private const int LENGTH_INDEX = 7;
        private const int COMMAND_INDEX = 9;
        private const int PAYLOAD_INDEX = 13;

        internal static readonly byte[] ProtocolId = { 0x49, 0x58, 0x44, 0x50 };

        protected string _cmdStr;
        protected List<byte> _rxData = new List<byte>();

        protected BaseNetPacket()
        {
            SeqNum = SequenceNumber.GetSequenceNumber();
        }

        /// <summary>
        /// Parses a whole datagram: header, command string and payload (into _rxData).
        /// </summary>
        protected BaseNetPacket(byte[] stream)
        {
            if (stream == null || stream.Length < PAYLOAD_INDEX + 1)
                throw new Exception("Packet too short in construction.");

            int payloadLength = NetDataStream.ConvertBytesToUInt16(stream, LENGTH_INDEX) - COMMAND_LENGTH;
            if (payloadLength < 0 || PAYLOAD_INDEX + payloadLength + 1 > stream.Length)
                throw new Exception("Unexpected packet length in construction.");

            List<byte> checkedBytes = new List<byte>(stream);
            checkedBytes.RemoveRange(PAYLOAD_INDEX + payloadLength, stream.Length - PAYLOAD_INDEX - payloadLength);
            if (Crc8.GetCrc8Type1FromDataList(checkedBytes) != stream[PAYLOAD_INDEX + payloadLength])
                throw new Exception("Packet checksum mismatch in construction.");

            IsFromSlave = IsPacketFromSlave(stream);
            SeqNum = NetDataStream.ConvertBytesToUInt16(stream, SEQNUM_INDEX);
            _cmdStr = GetCommandTypeFromStream(stream);
            _rxData = checkedBytes.GetRange(PAYLOAD_INDEX, payloadLength);
        }

        public string Command
        {
            get { return _cmdStr; }
        }

        public ushort SeqNum { get; set; }

        /// <summary>
        /// Origin marker written by NetDataStream.StartPacket: false for the program's own packets,
        /// true for packets parsed from (or built as) device replies.
        /// </summary>
        public bool IsFromSlave { get; set; }

        /// <summary>
        /// The payload of a parsed packet (the bytes after the command string).
        /// </summary>
        public byte[] ReceivedData
        {
            get { return _rxData.ToArray(); }
        }

        /// <summary>
        /// Non-zero for packets that replace a queued packet with the same key.
        /// </summary>
        public virtual uint KeyIdentifier
        {
            get { return 0; }
        }

        /// <summary>
        /// The datagram to send; null for packets that are only received.
        /// </summary>
        public virtual byte[] ByteStream
        {
            get { return null; }
        }

        public static bool IsProtocolIdValid(byte[] stream)
        {
            if (stream == null || stream.Length < ProtocolId.Length)
                return false;

            for (int i = 0; i < ProtocolId.Length; i++)
            {
                if (stream[i] != ProtocolId[i])
                    return false;
            }
            return true;
        }

        public static bool IsPacketFromSlave(byte[] stream)
        {
            return stream != null && stream.Length > ORIGIN_INDEX && stream[ORIGIN_INDEX] == ORIGIN_SLAVE;
        }

        public static string GetCommandTypeFromStream(byte[] stream)
        {
            if (stream == null || stream.Length < COMMAND_INDEX + COMMAND_LENGTH)
                return string.Empty;

            return Encoding.ASCII.GetString(stream, COMMAND_INDEX, COMMAND_LENGTH);
        }
    }
}
