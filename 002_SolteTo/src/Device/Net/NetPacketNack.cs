/*
 * Parses a NACK reply and exposes its reason as a 32-bit code read from the first four payload
 * bytes, which callers can compare with the values in NackCodes.
 */
using System;

namespace SolteTo.Device.Net
{
    public class NetPacketNack : NetPacketGenericReply
    {
        public static class NackCodes
        {
            public static UInt32 NACK_CODE_FCMD_FLASH_BUSY = 0x00020002;
            public static UInt32 NACK_CODE_FCMD_EPE_FAULT = 0x00020003;
        };

        /**
		 * <summary>Create a NetPacketNack from the given byte array</summary>
		 */
        public NetPacketNack(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "NACK")
                throw new Exception("Unexpected packet type in construction.");
        }


        public UInt32 NackCode
        {
            get
            {

            	// Needs at least four received bytes.
            	return NetDataStream.ConvertBytesToUInt32(_rxData.ToArray(),0);

            }
        }
    }
}
