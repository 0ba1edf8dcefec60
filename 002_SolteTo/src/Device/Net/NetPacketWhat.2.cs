using System;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using System.Net;
using SolteTo.Device.Config;

namespace SolteTo.Device.Net
{
	/// <summary>
	/// The what reply packet class
	/// </summary>
	public class NetPacketWhat : NetPacketGenericReply
	{
		/// <summary>
		/// Constructor for WHAT subclass.
		/// </summary>
		/// <param name="bs">Reply packet.</param>
		public NetPacketWhat(byte[] bs) : base(bs)
		{
			if (this._cmdStr != "WHAT")
			{
				throw new Exception("Unexpected packet type in construction.");
            }

            if (this._rxData == null)
            {
                throw new Exception("Null packet length in construction.");
            } // EndIf

            // A WHAT payload is either 57 bytes or 138 bytes, which is 57 plus the 81-byte user
            // hardware name. Any other length throws, which keeps every fixed offset below in
            // range.
            if ((this._rxData.Count != 57) && (this._rxData.Count != 138))
            {
                throw new Exception("Unexpected packet length in construction.");
            } // EndIf
		} // EndMethod

		/// <summary>
		/// Get the major firmware revision number in the reply packet.
		/// </summary>
		public byte VersionMajor
        {
			get
            {
				// Layout: 0-1 major and minor, 2-3 revision, 4-9 MAC, 10-13 IP, 14-17 mask, 18-21
				// gateway, 22 DHCP, 23 type, 24 compatibility, 25-56 name, 57-137 user hardware
				// name.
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
                // The revision is big-endian, with byte 2 as the high byte, so 0x01,0x2C gives
                // 300.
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
                // For example, major 1, minor 4 and revision 300 format as "v1.4.300".
                return (string.Format("v{0}.{1}.{2}",this.VersionMajor,this.VersionMinor,this.VersionRevision));
            }
        } // EndProperty

		/// <summary>
		/// Get the mac address in the reply packet.
		/// </summary>
		public byte[] DevMacAddr
        {
			// A new array is built on each read, so callers may change it without touching the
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
		/// Get the dhcp enabled/disabled flag in the reply packet.
		/// </summary>
		public bool DhcpEnabled
        {
			get
            {
				// Convert.ToBoolean treats any nonzero byte as true.
				bool dhcp = Convert.ToBoolean(this._rxData[22]);
				return (dhcp);
			}
		} // EndProperty

		/// <summary>
		/// Get the amplifier type info in the reply packet.
		/// </summary>
		public byte AmplifierType
        {
			get
            {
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
        /// Get the nv stored name in the reply packet.
        /// </summary>
        public string Name
        {
            get
            {
                string loutput = null;
                StringBuilder sb = new StringBuilder();
                // The name field is the fixed 32 bytes 25-56, and each byte maps to one char.
                for (int i = 25; i < 57; i++)
                {
                    // Zero bytes are skipped wherever they occur, not only as trailing padding.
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
                // Older firmware responses are 57 bytes
                if (_rxData.Count == 57)
                {
                    // A 57-byte reply has no user hardware name field, so this fixed text is
                    // returned instead of a decoded name.
                    return ("Blank User Hardware Name");
                } // EndIf - old firmware

                // Decodes the 81 bytes 57-137, which only the 138-byte reply carries.
                return (NameStringEncodingHelper.Decode(_rxData.ToArray(),57,81));
            }
        } // EndProperty
	} // EndClass
} // End Namespace
