namespace SolteTo.Device.Net
{
    /// <summary>
    /// Byte encodings of values carried in packet data, in the byte order NetDataStream uses.
    /// </summary>
    public static class ByteCodec
    {
        public static byte[] EncodeUInt16(ushort value)
        {
            return NetDataStream.ConvertUInt16ToBytes(value);
        }
    }
}
