/*
 * Parses an EXPL reply into device identity and network settings read at fixed payload offsets.
 * The constructor accepts only payloads of exactly 61 or 142 bytes, so every fixed offset below
 * index 61 exists in both forms, and only UserHardwareName reaches past it. Each property reads
 * the stored bytes again on every call, with no caching.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using SolteTo.Device.Config;

namespace SolteTo.Device.Net
{
    public class NetPacketExpl : NetPacketGenericReply
    {
        /// <summary>
        /// The two accepted lengths differ by 81 bytes, the user hardware name field: 61 + 81 =
        /// 142.
        /// </summary>
        private const int EXPL_DATA_LENGTH_OLD = 61; //Older gateway returns this length worth of data.
        private const int EXPL_DATA_LENGTH = 142; //Newer reply has at least this much data plus maybe more.
        /**
		 * <summary>Create a NetPacketExpl from the given byte array</summary>
		 */
        public NetPacketExpl(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "EXPL")
                throw new Exception("Unexpected packet type in construction.");

            if (_rxData == null)
                throw new Exception("Null packet length in construction.");

            //Check that we have either version, but don't check for more, as this EXPL gets build upon in the future.
            if (_rxData.Count != EXPL_DATA_LENGTH_OLD && _rxData.Count != EXPL_DATA_LENGTH)
                throw new Exception("Unexpected packet length in construction.");
        }

        public byte VersionMajor
        {
            get
            {
                return _rxData[0];
            }
        }

        public byte VersionMinor
        {
            get
            {
                return _rxData[1];
            }
        }

        public UInt16 VersionRevision
        {
            get
            {
                // Revision is big-endian: bytes 0x01 and 0x02 give 258.
                return (UInt16)((_rxData[2] << 8) | _rxData[3]);
            }
        }

        public string VersionString
        {
            get
            {
                // With major 1, minor 4 and revision 258 this gives "v1.4.258".
                return "v" + VersionMajor + "." + VersionMinor + "." + VersionRevision;
            }
        }

        public byte[] DevMacAddr
        {
            get
            {
                // MAC address bytes 4 to 9, in received order.
                return new byte[] { _rxData[4], _rxData[5], _rxData[6], _rxData[7], _rxData[8], _rxData[9] };
            }
        }

        public IPAddress DevIpAddr
        {
            get
            {
                // Address, mask and gateway take four bytes each, starting at 10, 14 and 18.
                return new IPAddress(new byte[] { _rxData[10], _rxData[11], _rxData[12], _rxData[13] });
            }
        }

        public IPAddress DevNetMask
        {
            get
            {
                return new IPAddress(new byte[] { _rxData[14], _rxData[15], _rxData[16], _rxData[17] });
            }
        }

        public IPAddress DefGateway
        {
            get
            {
                return new IPAddress(new byte[] { _rxData[18], _rxData[19], _rxData[20], _rxData[21] });
            }
        }

        public string Name
        {
            get
            {

                StringBuilder sb = new StringBuilder();

                // The name occupies bytes 25 to 56. Every zero byte is dropped wherever it
                // appears, so text after a zero is still appended, and each byte maps to the char
                // with the same code.
                for (int i = 25; i < 25 + 32; i++)
                {
                    char tempChar = (char)_rxData[i];
                    if (tempChar != (char)0)
                        sb.Append((char)_rxData[i]);
                }

                return sb.ToString();
            }
        }

        public bool DhcpEnabled
        {
            get
            {
                // Any nonzero byte reads as true.
                return Convert.ToBoolean(_rxData[22]);
            }
        }

        public byte BuildStateInfo
        {
            get
            {
                return _rxData[23];
            }
        }

        public bool CanThisGuiCommunicateWithTheHardware
        {
            get
            {
                return Convert.ToBoolean(_rxData[24]);
            }
        }

        public IPAddress IntendedTargetIpAddr
        {
            get
            {
                // The target address follows the 32-byte name, at bytes 57 to 60.
                return new IPAddress(new byte[] { _rxData[57], _rxData[58], _rxData[59], _rxData[60] });
            }
        }

        public string UserHardwareName
        {
            get
            {
                //Handle gateway for when _rxData doesn't go out this far. The length will always be exactly EXPL_DATA_LENGTH_OLD
                if (_rxData.Count == EXPL_DATA_LENGTH_OLD)
                    return "Blank User Hardware Name";

                //decode the 81 byte string from the end of EXPL
                return NameStringEncodingHelper.Decode(_rxData.ToArray(), EXPL_DATA_LENGTH_OLD, NetPacketNvcf.USER_HW_NAME_LENGTH);
            }
        }
    }
}
