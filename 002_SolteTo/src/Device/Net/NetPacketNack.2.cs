using System;
using System.Net.Sockets;
using System.Linq;

namespace SolteTo.Device.Net
{
	/// <summary>
	/// The nack reply packet class
	/// </summary>
	public class NetPacketNack : NetPacketGenericReply
	{
		/// <summary>
		/// Constructor for NACK subclass.
		/// </summary>
		/// <param name="bs">Reply packet.</param>
		public NetPacketNack(byte[] bs) : base(bs)
		{
			if(this._cmdStr != "NACK")
			{
				throw new Exception("Unexpected packet type in construction.");
			}
		} // EndMethod

        /// <summary>
        /// Known NackCode values. Callers compare them with the first four payload bytes of a NACK
        /// reply.
        /// </summary>
        public static class NackCodes
        {
            public static uint NACK_CODE_FCMD_FLASH_BUSY = 0x00020002;
            public static uint NACK_CODE_FCMD_EPE_FAULT = 0x00020003;
        } // EndClass

        /// <summary>
        /// Get the nack code.
        /// </summary>
        public uint NackCode
        {
            get
            {
                // Decoded from payload bytes 0-3 by ByteCodec, so the byte order follows
                // ByteCodec.ToUInt32.
                return (ByteCodec.ToUInt32(this._rxData.ToArray(), 0));
            }
        } // EndProperty
	} // EndClass
} // EndNamespace
