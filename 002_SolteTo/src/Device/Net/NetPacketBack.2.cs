using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The backslave packet class.
    /// </summary>
    public class NetPacketBack : NetPacketGenericReply
    {
        /// <summary>
        /// Constructor for BACK subclass.
        /// </summary>
        /// <param name="bs">Reply packet.</param>
        public NetPacketBack(byte[] bs) : base(bs)
        {
            // Only a BACK reply is accepted. A packet of any other command type throws before any
            // payload is read.
            if (this._cmdStr != "BACK")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
        } // EndMethod

        /// <summary>
        /// Get the intended target ip address from the reply packet, 
        /// for use in backslave scan detection.
        /// </summary>
        public IPAddress IntendedTargetIpAddr
        {
            get
            {
                // Payload bytes 0-3 hold the address in network order, the order IPAddress(byte[])
                // expects. For example, 192,168,0,110 gives 192.168.0.110.
                byte[] ipAddrBytes = new byte[] 
                { 
                    _rxData[0], _rxData[1], _rxData[2], _rxData[3] 
                }; // Safe stack length.

                IPAddress foundIpAddr = new IPAddress(ipAddrBytes);
                return foundIpAddr;
            }
        } // EndProperty
    } // EndClass
} // EndNamespace
