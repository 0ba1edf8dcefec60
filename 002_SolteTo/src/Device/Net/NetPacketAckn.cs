using System;

namespace SolteTo.Device.Net
{
    public class NetPacketAckn : NetPacketGenericReply
    {
        /**
		 * <summary>Create a NetPacketAckn from the given byte array</summary>
		 */
        public NetPacketAckn(byte [] bs)
            : base(bs)
        {
            // Only the packet type is checked, and no fields are read from an ACKN.
            if (_cmdStr != "ACKN")
                throw new Exception("Unexpected packet type in construction.");
        }
    }
}
