/*
 * Builds a FIPC packet that carries new network settings, a 32-byte device name and, optionally,
 * an 81-byte user hardware name. Callers adjust the properties, which start with defaults from the
 * constructor, and then read ByteStream. ByteStream assembles the payload in one fixed order: a
 * four-byte target address, then each field followed by two check bytes, one from each of the two
 * Crc8 variants computed over that field alone. Reading ByteStream can change NewUserHwName,
 * because a corrected name is written back to the property.
 */
using System;
using System.Collections.Generic;
using System.Net;
using SolteTo.Device.Config;

namespace SolteTo.Device.Net
{
    public class NetPacketFipc : BaseNetPacket
    {
        /// <summary>
        /// Fixed width of the name field; shorter names are padded with zero bytes and longer ones
        /// are cut to this many characters.
        /// </summary>
        public const int NAME_MAX_LENGTH = 32;

        private IPAddress _intendedTargetIp;
        private IPAddress _newIp;
        private IPAddress _newSubnet;
        private IPAddress _newGateway;
        private string _newName;
        private bool _newDhcpFlag;
        /// <summary>
        /// True puts IntendedTargetIp in the first four payload bytes; false sends four zero bytes
        /// there instead.
        /// </summary>
        private bool _isBroadcast = true;
        private string _newUserHwName;
        /// <summary>
        /// When false, the user hardware name and its check bytes are left out and the declared
        /// length stays 63.
        /// </summary>
        private bool _sendWithUserHwName;
        
        /**
		 * <summary>Create and initialize a new NetPacketFipc</summary>
		 */
        public NetPacketFipc()
        {
            _cmdStr = "FIPC";
            // Defaults used until the caller sets the properties; the target and the new address
            // start out equal.
            _intendedTargetIp = IPAddress.Parse("192.168.0.110");
            _newIp = IPAddress.Parse("192.168.0.110");
            _newSubnet = IPAddress.Parse("255.255.255.0");
            _newGateway = IPAddress.Parse("192.168.0.1");
            _newName = "Ixdalin Potentia Hardware";
            _newDhcpFlag = false;
            _newUserHwName = "User Hardware Name";
            _sendWithUserHwName = false;
            _isBroadcast = true;

        }
        public IPAddress IntendedTargetIp
        {
            get
            {
                return _intendedTargetIp;
            }
            set
            {
                _intendedTargetIp = value;
            }
        }

        public IPAddress NewIpAddr
        {
            get
            {
                return _newIp;
            }
            set
            {
                _newIp = value;
            }
        }

        public IPAddress NewSubnet
        {
            get
            {
                return _newSubnet;
            }
            set
            {
                _newSubnet = value;
            }
        }

        public IPAddress NewGateway
        {
            get
            {
                return _newGateway;
            }
            set
            {
                _newGateway = value;
            }
        }

        public string NewName
        {
            get
            {
                return _newName;
            }
            set
            {
                _newName = value;
            }
        }

        public bool NewDhcpFlag
        {
            get
            {
                return _newDhcpFlag;
            }
            set
            {
                _newDhcpFlag = value;
            }
        }

        public bool SendWithUserHwName
        {
            get
            {
                return _sendWithUserHwName;
            }
            set
            {
                _sendWithUserHwName = value;
            }
        }

        public string NewUserHwName
        {
            get
            {
                return _newUserHwName;
            }
            set
            {
                _newUserHwName = value;
            }
        }

        public bool IsBroadcast
        {
            get { return _isBroadcast; }
            set { _isBroadcast = value; }
        }
        /**
		 * <summary>Return the packet as a byte array</summary>
		 */
        public override byte[] ByteStream
        {
            get
            {
                byte crc;
                byte crc2;
                // tempList holds one field at a time and is cleared before each field; messageList
                // collects the whole payload.
                List<byte> tempList = new List<byte>();
                List<byte> messageList = new List<byte>();
                NetDataStream tempStream = new NetDataStream();

                tempStream.StartPacket(this);
                // Length of ALL the bytes put into the packet following the .StartPacket
                tempStream.AddData((UInt16)(63 + (_sendWithUserHwName ? NetPacketNvcf.USER_HW_NAME_LENGTH + 2 : 0)));

                // Add the character string that began text command
                tempStream.AddCommandString(_cmdStr);
                if (_isBroadcast)
                {
                    //if its a broadcast, then we want to put in the previous device IP we pinged
                    messageList.AddRange(_intendedTargetIp.GetAddressBytes());
                }
                else
                {
                    //If it's not a broadcast, we still have to send the intended device Ip (assuming the Fipc is going to the gateway)
                    messageList.Add(0x00);
                    messageList.Add(0x00);
                    messageList.Add(0x00);
                    messageList.Add(0x00);
                }
               
                // Both checks are restarted for every field, so a pair of check bytes covers only
                // the field just before it, never earlier fields or the target address.
                crc = Crc8.StartCrc8Type1();
                crc2 = Crc8.StartCrc8Type2();
                tempList.Clear();
                // The declared length assumes each address yields four bytes, so the three
                // addresses must be IPv4.
                tempList.AddRange(_newIp.GetAddressBytes());
                crc = Crc8.UpdateCrc8Type1(crc, tempList.ToArray());
                crc2 = Crc8.UpdateCrc8Type2(crc2, tempList.ToArray());
                crc = Crc8.EndCrc8Type1(crc);
                crc2 = Crc8.EndCrc8Type2(crc2);

                // The field bytes are appended before their two check bytes, type 1 first, then
                // type 2.
                messageList.AddRange(tempList);
                messageList.Add(crc);
                messageList.Add(crc2);

                crc = Crc8.StartCrc8Type1();
                crc2 = Crc8.StartCrc8Type2();
                tempList.Clear();
                tempList.AddRange(_newSubnet.GetAddressBytes());
                crc = Crc8.UpdateCrc8Type1(crc, tempList.ToArray());
                crc2 = Crc8.UpdateCrc8Type2(crc2, tempList.ToArray());
                crc = Crc8.EndCrc8Type1(crc);
                crc2 = Crc8.EndCrc8Type2(crc2);

                messageList.AddRange(tempList);
                messageList.Add(crc);
                messageList.Add(crc2);

                crc = Crc8.StartCrc8Type1();
                crc2 = Crc8.StartCrc8Type2();
                tempList.Clear();
                tempList.AddRange(_newGateway.GetAddressBytes());
                crc = Crc8.UpdateCrc8Type1(crc, tempList.ToArray());
                crc2 = Crc8.UpdateCrc8Type2(crc2, tempList.ToArray());
                crc = Crc8.EndCrc8Type1(crc);
                crc2 = Crc8.EndCrc8Type2(crc2);

                messageList.AddRange(tempList);
                messageList.Add(crc);
                messageList.Add(crc2);

                crc = Crc8.StartCrc8Type1();
                crc2 = Crc8.StartCrc8Type2();
                tempList.Clear();
                // Each char is cast to one byte. A 40-character name keeps its first 32
                // characters, and a 10-character name gets 22 zero bytes.
                for (int i = 0; i < NAME_MAX_LENGTH; i++)
                {
                    if (i < _newName.Length)
                        tempList.Add((byte)_newName[i]);
                    else
                        tempList.Add(0x00);
                }
                crc = Crc8.UpdateCrc8Type1(crc, tempList.ToArray());
                crc2 = Crc8.UpdateCrc8Type2(crc2, tempList.ToArray());
                crc = Crc8.EndCrc8Type1(crc);
                crc2 = Crc8.EndCrc8Type2(crc2);

                messageList.AddRange(tempList);
                messageList.Add(crc);
                messageList.Add(crc2);

                crc = Crc8.StartCrc8Type1();
                crc2 = Crc8.StartCrc8Type2();
                tempList.Clear();
                // DHCP is one byte, 1 for enabled and 0 for disabled, followed by its own two
                // check bytes.
                tempList.Add(Convert.ToByte(_newDhcpFlag));
                crc = Crc8.UpdateCrc8Type1(crc, tempList.ToArray());
                crc2 = Crc8.UpdateCrc8Type2(crc2, tempList.ToArray());
                crc = Crc8.EndCrc8Type1(crc);
                crc2 = Crc8.EndCrc8Type2(crc2);

                messageList.AddRange(tempList);
                messageList.Add(crc);
                messageList.Add(crc2);

                if (_sendWithUserHwName)
                {
                    crc = Crc8.StartCrc8Type1();
                    crc2 = Crc8.StartCrc8Type2();
                    tempList.Clear();

                    //encode/sanitize the user hw name
                    bool didCorrectionOccur = false;
                    // The helper returns the name to send and sets didCorrectionOccur when it had
                    // to change it; the check is against the 81-byte field width.
                    string checkedUserHwName = NameStringEncodingHelper.CheckStringToEncode(_newUserHwName, NetPacketNvcf.USER_HW_NAME_LENGTH, ref didCorrectionOccur);
                    if (didCorrectionOccur) //make sure to update the underlying string so the user knows it was corrected
                        _newUserHwName = checkedUserHwName;

                    //encode the checked string
                    byte[] tempByteArray = NameStringEncodingHelper.Encode(checkedUserHwName);
                    
                    //fill rest of 81 byte string field with zeros to ensure a full length send
                    for (int i = 0; i < NetPacketNvcf.USER_HW_NAME_LENGTH; i++)
                    {
                        // Bytes past the encoded length become zeros. If the encoding were longer
                        // than 81 bytes only the first 81 would be kept, since the loop stops at
                        // the field width.
                        if (i > tempByteArray.Length - 1)
                            tempList.Add(0x00);
                        else
                            tempList.Add(tempByteArray[i]);
                    }

                    crc = Crc8.UpdateCrc8Type1(crc, tempList.ToArray());
                    crc2 = Crc8.UpdateCrc8Type2(crc2, tempList.ToArray());
                    crc = Crc8.EndCrc8Type1(crc);
                    crc2 = Crc8.EndCrc8Type2(crc2);

                    messageList.AddRange(tempList);
                    messageList.Add(crc);
                    messageList.Add(crc2); 
                }


                // The whole payload is added in one call after all fields and checks are
                // assembled, so its size must agree with the length written after StartPacket.
                tempStream.AddData(messageList.ToArray());

                tempStream.EndPacket();

                return tempStream.ToByteStream();
            }
        }
    }
}
