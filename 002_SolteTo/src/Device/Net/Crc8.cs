using System.Collections.Generic;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The two CRC-8 checks of the device protocol. Type 1 is the polynomial x^8 + x^2 + x + 1
    /// (0x07, MSB first); type 2 is x^8 + x^5 + x^4 + 1 (0x31, LSB first). Both start at 0 and
    /// end without a final XOR. Type 1 also closes every datagram and every stored object record.
    /// </summary>
    public static class Crc8
    {
        private const byte TYPE1_POLYNOMIAL = 0x07;
        private const byte TYPE2_POLYNOMIAL_REFLECTED = 0x8C;

        public static byte StartCrc8Type1()
        {
            return 0x00;
        }

        public static byte UpdateCrc8Type1(byte crc, byte data)
        {
            crc ^= data;
            for (int i = 0; i < 8; i++)
            {
                if ((crc & 0x80) != 0)
                    crc = (byte)((crc << 1) ^ TYPE1_POLYNOMIAL);
                else
                    crc = (byte)(crc << 1);
            }
            return crc;
        }

        public static byte UpdateCrc8Type1(byte crc, byte[] data)
        {
            foreach (byte b in data)
            {
                crc = UpdateCrc8Type1(crc, b);
            }
            return crc;
        }

        public static byte EndCrc8Type1(byte crc)
        {
            return crc;
        }

        public static byte StartCrc8Type2()
        {
            return 0x00;
        }

        public static byte UpdateCrc8Type2(byte crc, byte data)
        {
            crc ^= data;
            for (int i = 0; i < 8; i++)
            {
                if ((crc & 0x01) != 0)
                    crc = (byte)((crc >> 1) ^ TYPE2_POLYNOMIAL_REFLECTED);
                else
                    crc = (byte)(crc >> 1);
            }
            return crc;
        }

        public static byte UpdateCrc8Type2(byte crc, byte[] data)
        {
            foreach (byte b in data)
            {
                crc = UpdateCrc8Type2(crc, b);
            }
            return crc;
        }

        public static byte EndCrc8Type2(byte crc)
        {
            return crc;
        }

        /// <summary>
        /// Type 1 CRC over every byte of the list (the object records append it as their last byte).
        /// </summary>
        public static byte GetCrc8Type1FromDataList(List<byte> data)
        {
            return EndCrc8Type1(UpdateCrc8Type1(StartCrc8Type1(), data.ToArray()));
        }
    }
}
