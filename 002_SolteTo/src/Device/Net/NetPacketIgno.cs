/*
 * Parses an IGNO reply from a raw stream, throwing if its command string differs; it adds no
 * fields.
 */
using System;

namespace SolteTo.Device.Net 
{
    public class NetPacketIgno : NetPacketGenericReply
    {
        public NetPacketIgno(byte[] bs) : base(bs)
        {
            if( _cmdStr != "IGNO")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
        }
    }
}
