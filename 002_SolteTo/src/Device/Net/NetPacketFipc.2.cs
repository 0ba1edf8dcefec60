/*
 * Builds the outgoing FIPC packet that assigns a new IP address, subnet mask, gateway, name, DHCP
 * flag and, optionally, a user hardware name to the device addressed by IntendedTargetIp. The
 * constructor fills every setting with a default, the properties replace them, and ByteStream
 * serializes them in a fixed order. The target address is sent bare. Each new setting is followed
 * by two CRC-8 bytes, one of each Crc8 type, computed over that setting's bytes alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using SolteTo.Device.Config;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The fipc class
    /// </summary>
    public class NetPacketFipc : BaseNetPacket
    {
        /// <summary>
        /// Fixed size of the name field on the wire. Shorter names are zero-padded and longer ones
        /// are cut to this many characters.
        /// </summary>
        public const int NAME_MAX_LENGTH = 32;

        private IPAddress _intendedTargetIp;
        private IPAddress _newIpAddr;
        private IPAddress _newSubnet;
        private IPAddress _newGateway;
        private string _newName;
        private bool _newDhcpFlag;

        private string _newUserHw;
        /// <summary>
        /// When true, ByteStream appends an 81-byte user hardware name field with its own CRC pair
        /// and raises the packet length to match.
        /// </summary>
        private bool _sendWithUserHwName;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetPacketFipc()
        {
            // Every setting starts with a default so that ByteStream can run before any property
            // is set. SendWithUserHwName starts false, so the user hardware name is left out
            // unless requested.
            this._cmdStr = "FIPC";
            this._intendedTargetIp = IPAddress.Parse("192.168.0.110");
            this._newIpAddr = IPAddress.Parse("192.168.0.110");
            this._newSubnet = IPAddress.Parse("255.255.255.0");
            this._newGateway = IPAddress.Parse("192.168.0.1");
            this._newName = "Ixdalin Potentia Hardware";
            this._newDhcpFlag = false;

            this._newUserHw = "User Hardware Name";
            this._sendWithUserHwName = false;
        }

        /// <summary>
        /// Address the device is reached on now. It is sent without CRC, ahead of the new settings.
        /// </summary>
        public IPAddress IntendedTargetIp
        {
            get
            {
                return (this._intendedTargetIp);
            }
            set
            {
                this._intendedTargetIp = value;
            }
        }

        public IPAddress NewIpAddr
        {
            get
            {
                return (this._newIpAddr);
            }
            set
            {
                this._newIpAddr = value;
            }
        }

        public IPAddress NewSubnet
        {
            get
            {
                return (this._newSubnet);
            }
            set
            {
                this._newSubnet = value;
            }
        }

        public IPAddress NewGateway
        {
            get
            {
                return (this._newGateway);
            }
            set
            {
                this._newGateway = value;
            }
        }

        public string NewName
        {
            get
            {
                return (this._newName);
            }
            set
            {
                this._newName = value;
            }
        }

        public bool NewDhcpFlag
        {
            get
            {
                return (this._newDhcpFlag);
            }
            set
            {
                this._newDhcpFlag = value;
            }
        }

        public bool SendWithUserHwName
        {
            get
            {
                return (this._sendWithUserHwName);
            }
            set
            {
                this._sendWithUserHwName = value;
            }
        }

        public string NewUserHwName
        {
            get
            {
                return (this._newUserHw);
            }
            set
            {
                this._newUserHw = value;
            }
        }

        public override byte[] ByteStream
        {
            get
            {
                byte crcVal1;
                byte crcVal2;

                List<byte> lBytes = new List<byte>();
                List<byte> bytesToBeXmit = new List<byte>();
                ByteCodec bsm = new ByteCodec();
                bsm.AddProtocolId(this);

                // Length is the payload plus 4. The payload is 4 target bytes, three addresses of
                // 4 + 2 CRC bytes, 32 + 2 name bytes and 1 + 2 DHCP bytes, which gives 59, so 63.
                // The optional name field adds 81 + 2.
                bsm.AddPacketLength(this._sendWithUserHwName ? 63 + 81 + 2 : 63);

                bsm.AddCommandType(this._cmdStr);

                // No crc.
                bytesToBeXmit.AddRange(this._intendedTargetIp.GetAddressBytes());

                // Crc.
                crcVal1 = Crc8.StartCrc8Type1();
                crcVal2 = Crc8.StartCrc8Type2();
                // lBytes is reused for every field and cleared first so that each CRC pair covers
                // only that field's bytes. For each field the steps are: start both CRCs, update
                // them over the field, finish them, then append the field, the type-1 CRC and the
                // type-2 CRC.
                lBytes.Clear();
                lBytes.AddRange(this._newIpAddr.GetAddressBytes());
                crcVal1 = Crc8.UpdateCrc8Type1(crcVal1, lBytes.ToArray());
                crcVal2 = Crc8.UpdateCrc8Type2(crcVal2, lBytes.ToArray());
                crcVal1 = Crc8.EndCrc8Type1(crcVal1);
                crcVal2 = Crc8.EndCrc8Type2(crcVal2);
                // Next Three Lines: [None][Yes][Yes]
                bytesToBeXmit.AddRange(lBytes);
                bytesToBeXmit.Add(crcVal1);
                bytesToBeXmit.Add(crcVal2);

                // Crc.
                crcVal1 = Crc8.StartCrc8Type1();
                crcVal2 = Crc8.StartCrc8Type2();
                lBytes.Clear();
                // Subnet and gateway repeat the same four-byte-plus-CRC pattern as the IP address.
                lBytes.AddRange(this._newSubnet.GetAddressBytes());
                crcVal1 = Crc8.UpdateCrc8Type1(crcVal1, lBytes.ToArray());
                crcVal2 = Crc8.UpdateCrc8Type2(crcVal2, lBytes.ToArray());
                crcVal1 = Crc8.EndCrc8Type1(crcVal1);
                crcVal2 = Crc8.EndCrc8Type2(crcVal2);
                // Next Three Lines: [None][Yes][Yes]
                bytesToBeXmit.AddRange(lBytes);
                bytesToBeXmit.Add(crcVal1);
                bytesToBeXmit.Add(crcVal2);

                // Crc.
                crcVal1 = Crc8.StartCrc8Type1();
                crcVal2 = Crc8.StartCrc8Type2();
                lBytes.Clear();
                lBytes.AddRange(this._newGateway.GetAddressBytes());
                crcVal1 = Crc8.UpdateCrc8Type1(crcVal1, lBytes.ToArray());
                crcVal2 = Crc8.UpdateCrc8Type2(crcVal2, lBytes.ToArray());
                crcVal1 = Crc8.EndCrc8Type1(crcVal1);
                crcVal2 = Crc8.EndCrc8Type2(crcVal2);
                bytesToBeXmit.AddRange(lBytes);
                bytesToBeXmit.Add(crcVal1);
                bytesToBeXmit.Add(crcVal2);

                // Crc
                crcVal1 = Crc8.StartCrc8Type1();
                crcVal2 = Crc8.StartCrc8Type2();
                lBytes.Clear();
                // Each character becomes one byte by a plain cast. For example, a 5-character name
                // gives 5 character bytes then 27 zero bytes, and characters past index 31 are
                // dropped.
                for (int i = 0; i < NetPacketFipc.NAME_MAX_LENGTH; i++)
                {
                    if (i < this._newName.Length)
                    {
                        lBytes.Add((byte)this._newName[i]);
                    }
                    else
                    {
                        // The memory on the target is initialized to zero.  Need to tell any other target to write so.
                        lBytes.Add((byte)0);
                    }
                }
                crcVal1 = Crc8.UpdateCrc8Type1(crcVal1, lBytes.ToArray());
                crcVal2 = Crc8.UpdateCrc8Type2(crcVal2, lBytes.ToArray());
                crcVal1 = Crc8.EndCrc8Type1(crcVal1);
                crcVal2 = Crc8.EndCrc8Type2(crcVal2);
                bytesToBeXmit.AddRange(lBytes);
                bytesToBeXmit.Add(crcVal1);
                bytesToBeXmit.Add(crcVal2);

                // Crc
                crcVal1 = Crc8.StartCrc8Type1();
                crcVal2 = Crc8.StartCrc8Type2();
                lBytes.Clear();
                // The DHCP flag goes out as a single byte: 1 when enabled, 0 when not.
                lBytes.Add(Convert.ToByte(this._newDhcpFlag));
                crcVal1 = Crc8.UpdateCrc8Type1(crcVal1, lBytes.ToArray());
                crcVal2 = Crc8.UpdateCrc8Type2(crcVal2, lBytes.ToArray());
                crcVal1 = Crc8.EndCrc8Type1(crcVal1);
                crcVal2 = Crc8.EndCrc8Type2(crcVal2);
                bytesToBeXmit.AddRange(lBytes);
                bytesToBeXmit.Add(crcVal1);
                bytesToBeXmit.Add(crcVal2);

                if (this._sendWithUserHwName)
                {
                // Crc
                crcVal1 = Crc8.StartCrc8Type1();
                crcVal2 = Crc8.StartCrc8Type2();
                lBytes.Clear();
                string toEncode = this._newUserHw;
                bool modified = false;
                // CheckStringToEncode is given the 81-byte limit and returns the string to encode,
                // reporting through modified whether it changed the input.
                toEncode = NameStringEncodingHelper.CheckStringToEncode(toEncode, 81, ref modified);
                // A changed string is stored back, so reading ByteStream can alter NewUserHwName
                // as a side effect.
                if (modified)
                {
                    this._newUserHw = toEncode;
                }
                byte[] toSend = NameStringEncodingHelper.Encode(toEncode);
                // The encoded bytes are fitted to exactly 81: shorter output is padded with zeros
                // and bytes past index 80 are dropped.
                for (int i = 0; i < 81; i++)
                {
                    if (i > (toSend.Length - 1))
                    {
                        lBytes.Add((byte)0);
                    }
                    else
                    {
                        lBytes.Add(toSend[i]);
                    }
                }
                crcVal1 = Crc8.UpdateCrc8Type1(crcVal1, lBytes.ToArray());
                crcVal2 = Crc8.UpdateCrc8Type2(crcVal2, lBytes.ToArray());
                crcVal1 = Crc8.EndCrc8Type1(crcVal1);
                crcVal2 = Crc8.EndCrc8Type2(crcVal2);
                bytesToBeXmit.AddRange(lBytes);
                bytesToBeXmit.Add(crcVal1);
                bytesToBeXmit.Add(crcVal2);
                } // EndIf - have user hw name
                // The target address and every field with its CRC pair are added as one block
                // after the command type.
                bsm.AddStreamBytes(bytesToBeXmit.ToArray());

                bsm.AddCommandTerminator();
                return (bsm.GetStream());
            }
        }
    }
}
