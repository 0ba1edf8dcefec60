/*
 * Hands out sequence numbers 1 to 65535 in turn; the start value 0xffff makes the first call
 * return 1, and the wrap from 0xffff to 1 means 0, the invalid value, is never returned.
 */
namespace SolteTo.Device.Net 
{
    public static class SequenceNumber
    {
        public const ushort InvalidSequenceNumber = 0x0000;
        private static ushort _seqNumber = 0xffff;


        public static ushort GetSequenceNumber()
        {
            if (_seqNumber == 0xffff)
            {
                _seqNumber = 0x0001;
            }
            else
            {
                _seqNumber++;
            }

            return _seqNumber;
            
        }
    }
}
