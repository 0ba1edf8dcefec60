/*
 * Parses a SEPL reply; IsReleased is true only when the first payload byte is 0, and false for any
 * other value.
 */
using System;

namespace SolteTo.Device.Net 
{
    public class NetPacketSepl : NetPacketGenericReply
    {
        public NetPacketSepl(byte[] bs) : base(bs)
        {
            if( _cmdStr != "SEPL")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
        }

        public bool IsReleased
        {
            get {
                    if( _rxData[0] == 0 )
                    {
                        return true;
                    }

                    return false;
                }
        }
    }
}
