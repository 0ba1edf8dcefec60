using System;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using System.Net;
using SolteTo.Device.Config;

namespace SolteTo.Device.Net
{
	/// <summary>
	/// The expl reply packet class
	/// </summary>
	public class NetPacketExpl : NetPacketGenericReply
	{
        #region constructors
		/// <summary>
		/// Constructor for EXPL subclass.
		/// </summary>
		/// <param name="bs">Reply packet.</param>
		public NetPacketExpl(byte[] bs) : base(bs)
		{
			if (this._cmdStr != "EXPL")
			{
				throw new Exception("Unexpected packet type in construction.");
            }

            if (this._rxData == null)
            {
                throw new Exception("Null packet length in construction.");
            } // EndIf

            // An EXPL payload is 61 bytes or 142 bytes. The 61 bytes are the WHAT layout through
            // byte 56 plus the intended target IP at 57-60. The 142 bytes add the 81-byte user
            // hardware name. Any other length throws.
            if ((this._rxData.Count != 61) && (this._rxData.Count != 142))
            {
                throw new Exception("Unexpected packet length in construction.");
            } // EndIf
        } // EndMethod
        #endregion constructors

        #region helpers
		/// <summary>
		/// Get the major firmware revision number in the reply packet.
		/// </summary>
		public byte VersionMajor
        {
			get
            {
				return (this._rxData[0]);
			}
		} // EndProperty

        /// <summary>
        /// Get the minor firmware revision number in the reply packet.
        /// </summary>
        public byte VersionMinor
        {
            get
            {
                return (this._rxData[1]);
            }
        } // EndProperty

        /// <summary>
        /// Get the revision number in the reply packet.
        /// </summary>
        public UInt16 VersionRevision
        {
            get
            {
                // The revision is big-endian as in WHAT, so 0x01,0x2C gives 300.
                return ((UInt16)((ushort)this._rxData[2] << 8 | (ushort)this._rxData[3]));
            }
        } // EndProperty

        /// <summary>
        /// Get a formatted version string in vX.Y.Z form.
        /// </summary>
        public string VersionString
        {
            get
            {
                // For example, major 1, minor 4 and revision 300 give "v1.4.300".
                return (string.Format("v{0}.{1}.{2}",this.VersionMajor,this.VersionMinor,this.VersionRevision));
            }
        } // EndProperty

		/// <summary>
		/// Get the mac address in the reply packet.
		/// </summary>
		public byte[] DevMacAddr
        {
			// A new array is built on each read, so changes made by the caller never reach the
			// packet.
			get
            {
				// Safe stack length.
				return (new	byte[] 
				{
					this._rxData[4], this._rxData[5], this._rxData[6],
					this._rxData[7], this._rxData[8], this._rxData[9]
				});
			}
		} // EndProperty

		/// <summary>
		/// Get the ip address in the reply packet.
		/// </summary>
		public IPAddress DevIpAddr
        {
			get
            {
				byte[] ipAddrBytes = new byte[] 
				{ 
					this._rxData[10], this._rxData[11], this._rxData[12], this._rxData[13] 
				}; // Safe stack length.

				IPAddress foundIpAddr = new IPAddress(ipAddrBytes);
				return (foundIpAddr);
			}
		} // EndProperty

		/// <summary>
		/// Get the subnet in the reply packet.
		/// </summary>
		public IPAddress DevNetMask 
        {
			get
            {
				byte[] netMaskBytes = new byte[] 
				{
					this._rxData[14], this._rxData[15], 
					this._rxData[16], this._rxData[17]
				}; // Safe stack length.

				IPAddress foundNetMask = new IPAddress(netMaskBytes);
				return (foundNetMask);
			}
		} // EndProperty

		/// <summary>
		/// Get the gateway in the reply packet.
		/// </summary>
		public IPAddress DefGateway 
        {
			get
            {
				byte[] gwBytes = new byte[] 
				{ 
					this._rxData[18], this._rxData[19], 
					this._rxData[20], this._rxData[21] 
				}; // Safe stack length.

				IPAddress foundGateway = new IPAddress(gwBytes);
				return (foundGateway);
			}
		} // EndProperty

        /// <summary>
        /// Get the nv stored name in the reply packet.
        /// </summary>
        public string Name
        {
            get
            {
                string loutput = null;
                StringBuilder sb = new StringBuilder();
                // The name is bytes 25-56, and the target IP starts at byte 57. The loop must stop
                // at 57 or it would read address bytes as name characters.
                for (int i = 25; i < 57; i++)
                {
                    // Zero bytes are dropped anywhere in the field, not only at its end.
                    char next = (char)_rxData[i];
                    // Drop character null.
                    if (next != (char)0) // Defect289
                    {
                        sb.Append((char)_rxData[i]);
                    }
                }
                loutput = sb.ToString();
                return (loutput);
            }
        } // EndProperty

        /// <summary>
        /// Get the nv stored user hardware name in the reply packet.
        /// </summary>
        public string UserHardwareName
        {
            get
            {
                // Older firmware responses are 61 bytes
                if (_rxData.Count == 61)
                {
                    // A 61-byte reply carries no user hardware name, so fixed text is returned.
                    return ("Blank User Hardware Name");
                } // EndIf - old firmware

                // Reads bytes 61-141, which follow the target IP. Only a 142-byte reply has them.
                return (NameStringEncodingHelper.Decode(_rxData.ToArray(),61,81));
            }
        } // EndProperty

		/// <summary>
		/// Get the dhcp enabled/disabled flag in the reply packet.
		/// </summary>
		public bool DhcpEnabled
        {
			get
            {
				// Any nonzero byte reads as true.
				bool dhcp = Convert.ToBoolean(this._rxData[22]);
				return (dhcp);
			}
		} // EndProperty

		/// <summary>
		/// Get the build state info in the reply packet.
		/// </summary>
		public byte BuildStateInfo
        {
			get
            {
				// In an EXPL reply byte 23 holds the build state. In a WHAT reply the same byte
				// holds the amplifier type.
				byte retVal = this._rxData[23];
				return (retVal);
			}
		} // EndProperty

        /// <summary>
        /// Get the GUI compatibility info in the reply packet.
        /// </summary>
        public bool CanThisGuiCommunicateWithTheHardware
        {
            get
            {
                // Any nonzero byte reads as true.
                bool retVal = Convert.ToBoolean(this._rxData[24]);
                return (retVal);
            }
        } // EndProperty

        /// <summary>
        /// Get the backslave visibility ip address in the reply packet.
        /// </summary>
        public IPAddress IntendedTargetIpAddr
        {
            get
            {
                // Bytes 57-60 are read in network order. Both accepted lengths include them, so
                // this read is always in range.
                byte[] ipAddrBytes = new byte[] 
				{ 
					this._rxData[57], this._rxData[58], this._rxData[59], this._rxData[60]
				}; // Safe stack length.

                IPAddress foundIpAddr = new IPAddress(ipAddrBytes);
                return (foundIpAddr);
            }
        } // EndProperty
        #endregion helpers
	} // EndClass
} // End Namespace
