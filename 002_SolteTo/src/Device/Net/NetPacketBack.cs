/*
 * Parses a BACK reply, throwing when the command string differs, and reads the first four payload
 * bytes as an IPv4 address.
 */
using System;
using System.Net;

namespace SolteTo.Device.Net
{
    public class NetPacketBack : NetPacketGenericReply
    {

        /**
		 * <summary>Create a NetPacketBack from the given byte array</summary>
		 */
        public NetPacketBack(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "BACK")
                throw new Exception("Unexpected packet type in construction.");
        }

        public IPAddress IntendedTargetIpAddr
        {
            get
            {
                // Needs at least four received bytes; byte 0 becomes the first octet.
                return new IPAddress(new byte[] { _rxData[0], _rxData[1], _rxData[2], _rxData[3] });
            }
        }
    }
}
