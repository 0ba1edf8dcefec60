using System;
using System.Collections.Generic;
using System.Text;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// Builds one datagram:
    /// protocol id (4) | origin (1) | sequence number (2) | length (2) | command (4) | payload | CRC-8 type 1 (1).
    /// The length word counts the command characters and the payload; the CRC covers every byte
    /// before it. Multi-byte values are big-endian.
    /// </summary>
    public class NetDataStream
    {
        private readonly List<byte> _stream = new List<byte>();

        public void StartPacket(BaseNetPacket packet)
        {
            _stream.Clear();
            _stream.AddRange(BaseNetPacket.ProtocolId);
            _stream.Add(packet.IsFromSlave ? BaseNetPacket.ORIGIN_SLAVE : BaseNetPacket.ORIGIN_MASTER);
            _stream.AddRange(ConvertUInt16ToBytes(packet.SeqNum));
        }

        public void AddCommandString(string cmd)
        {
            _stream.AddRange(Encoding.ASCII.GetBytes(cmd.PadRight(BaseNetPacket.COMMAND_LENGTH).Substring(0, BaseNetPacket.COMMAND_LENGTH)));
        }

        public void AddData(bool value)
        {
            _stream.Add(Convert.ToByte(value));
        }

        public void AddData(byte value)
        {
            _stream.Add(value);
        }

        public void AddData(ushort value)
        {
            _stream.AddRange(ConvertUInt16ToBytes(value));
        }

        public void AddData(uint value)
        {
            _stream.AddRange(ConvertUInt32ToBytes(value));
        }

        public void AddData(byte[] value)
        {
            _stream.AddRange(value);
        }

        public void EndPacket()
        {
            _stream.Add(Crc8.GetCrc8Type1FromDataList(_stream));
        }

        public byte[] ToByteStream()
        {
            return _stream.ToArray();
        }

        public static ushort ConvertBytesToUInt16(byte[] bs, int startIndex)
        {
            return (ushort)((bs[startIndex] << 8) | bs[startIndex + 1]);
        }

        public static uint ConvertBytesToUInt32(byte[] bs, int startIndex)
        {
            return ((uint)bs[startIndex] << 24) | ((uint)bs[startIndex + 1] << 16) |
                   ((uint)bs[startIndex + 2] << 8) | bs[startIndex + 3];
        }

        public static uint ConvertBytesToUInt32(List<byte> bs, int startIndex)
        {
            return ((uint)bs[startIndex] << 24) | ((uint)bs[startIndex + 1] << 16) |
                   ((uint)bs[startIndex + 2] << 8) | bs[startIndex + 3];
        }

        public static byte[] ConvertUInt16ToBytes(ushort value)
        {
            return new byte[] { (byte)(value >> 8), (byte)value };
        }

        public static byte[] ConvertUInt32ToBytes(uint value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
