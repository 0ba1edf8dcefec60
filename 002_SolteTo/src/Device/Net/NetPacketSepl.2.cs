using System;
using System.Net.Sockets;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The seize poll reply packet class.
    /// </summary>
    public class NetPacketSepl : NetPacketGenericReply
    {
        /// <summary>
        /// Constructor for SEPL subclass.
        /// </summary>
        /// <param name="bs">Reply packet.</param>
        public NetPacketSepl(byte[] bs)
            : base(bs)
        {
            if (this._cmdStr != "SEPL")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
        } // EndMethod

        /// <summary>
        /// Get the released state of the seize packet.
        /// </summary>
        public bool IsReleased
        {
            get
            {
                // 0 == aon_ss_SEIZE_OWNER_NONE;
                if (this._rxData[0] != 0)
                {
                    // Any nonzero owner byte means the seize is still held. Only zero reports
                    // released.
                    return (false);
                } // EndIf
                return (true);
            } // EndGet
        } // EndProperty
    } // EndClass
} // EndNamespace
