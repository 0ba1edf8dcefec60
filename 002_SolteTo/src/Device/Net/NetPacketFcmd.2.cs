/*
 * Builds and parses FCMD packets that carry flash and EEPROM programming commands. The byte-array
 * constructor hands a received reply to the base class, then pulls the command byte, start address
 * and read length out of its payload. The default constructor prepares an outgoing packet that a
 * caller fills through the properties before reading ByteStream. ByteStream lays out the command
 * byte, a 4-byte address with option flags folded into its top bits, a 2-byte length and any data
 * bytes.
 */
using System;
using System.Linq;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The fcmd class
    /// </summary>
    public class NetPacketFcmd : NetPacketGenericReply
    {
        /// <summary>
        /// Command byte values placed first in the payload. ByteStream treats the two READ values
        /// as reads and every other value, including polls and erases, as a write-style packet
        /// sized from Data.
        /// </summary>
        public const byte PROG_CMD_FL_POLL = 0x01;
        public const byte PROG_CMD_FL_READ = 0x11;
        public const byte PROG_CMD_FL_WRITE = 0x23;
        public const byte PROG_CMD_FL_ERASE32 = 0x44;
        public const byte PROG_CMD_FL_ERASE64 = 0x77;
        public const byte PROG_CMD_EE_POLL = 0x02;
        public const byte PROG_CMD_EE_READ = 0x12;
        public const byte PROG_CMD_EE_WRITE = 0x35;
        public const byte PROG_CMD_EE_ERASESEC = 0x71;
        public const byte PROG_CMD_EE_ERASEPAGE = 0x51;
        /// <summary>
        /// Size limits in bytes. The Data setter rejects arrays longer than
        /// MAXIMUM_FL_WRITE_LENGTH.
        /// </summary>
        public const int MAXIMUM_FL_WRITE_LENGTH = 256;
        public const int MAXIMUM_EE_WRITE_LENGTH = 128;
        public const int MAXIMUM_DATA_READ_LENGTH = 256;

        private byte _progCmd;
        private uint _startAddress;
        private ushort _readLength;
        private byte[] _data;
        private bool _forceWait;
        private bool _writeRenewSeize;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetPacketFcmd()
        {
            // Outgoing packets default to a flash write with no data, address 0 and both flags
            // off.
            this._progCmd = NetPacketFcmd.PROG_CMD_FL_WRITE;
            this._cmdStr = "FCMD";
        }

        /// <summary>
        /// Constructor for FCMD subclass.
        /// </summary>
        /// <param name="bs">Reply packet.</param>
        public NetPacketFcmd(byte[] bs) : base(bs)
        {
            if (this._cmdStr != "FCMD")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            // Parse the packet contents.
            byte[] bytes = this._rxData.ToArray();
            // Payload layout: byte 0 is the command, bytes 1-4 the start address, bytes 5-6 the
            // read length, and data from index 7 onward (ReadDataStartIndex).
            this._progCmd = bytes[0];

            this._startAddress = ByteCodec.ToUInt32(bytes, 1);
            // Bit 31 is cleared because outgoing packets use it as the force-wait flag, so it is
            // not treated as part of the address.
            this._startAddress &= 0x7FFFFFFF;
            this._readLength = ByteCodec.ToUInt16(bytes, 5);
        }


        public byte ProgrammingCommand
        {
            get
            {
                return (this._progCmd);
            }
            set
            {
                this._progCmd = value;
            }
        }

        public uint StartAddress
        {
            get
            {
                return (this._startAddress);
            }
            set
            {
                this._startAddress = value;
            }
        }

        public ushort ReadLength
        {
            get
            {
                return (this._readLength);
            }
            set
            {
                this._readLength = value;
            }
        }

        public byte[] Data
        {
            get
            {
                return (this._data);
            }
            set
            {
                // Null clears the data, and an array of 0 to 256 bytes is stored as the same
                // reference. Anything longer throws and leaves the previous data in place.
                if (value == null)
                {
                    this._data = null;
                    return;
                }
                else if (value.Length <= NetPacketFcmd.MAXIMUM_FL_WRITE_LENGTH)
                {
                    this._data = value;
                    return;
                }
                else
                {
                    throw new ArgumentException("NetPacketFcmd::Data::Array length too long.");
                }
            }
        }

        public int ReadDataStartIndex
        {
            get
            {
                // 7 = 1 command byte + 4 address bytes + 2 length bytes, so returned data begins
                // right after this header.
                return (7);
            }
        }

        public bool ForceWait
        {
            get
            {
                return (this._forceWait);
            }
            set
            {
                this._forceWait = value;
            }
        }

        /// <summary>
        /// Get/set the flag that determines if the remote side should renew
        /// packet seize during the write process.
        /// </summary>
        public bool WriteRenewSeize
        {
            get
            {
                return (_writeRenewSeize);
            }
            set
            {
                _writeRenewSeize = value;
            }
        }

        public override byte[] ByteStream
        {
            get
            {
                ByteCodec bsm = new ByteCodec();
                bsm.AddProtocolId(this);

                int dataSize = 0;
                // Reads send no data, so the 2-byte field after the address carries the requested
                // byte count. For example, ReadLength 256 gives a packet length of 11 while that
                // field holds 256.
                if ((this._progCmd == NetPacketFcmd.PROG_CMD_FL_READ) || (this._progCmd == NetPacketFcmd.PROG_CMD_EE_READ))
                {
                    dataSize =  this._readLength;
                    bsm.AddPacketLength(11); // 4 deadsetting + (1 cmd + 4 addr + 2 readLen)
                }
                else
                {
                    if (this._data != null)
                    {
                        dataSize = this._data.Length;
                    }
                    // For example, a 128-byte write gives 128 + 7 + 4 = 139, and an erase with
                    // Data null gives 0 + 7 + 4 = 11.
                    bsm.AddPacketLength((ushort)(dataSize + 7 + 4)); // 7 deadsetting + 2(4) checksum(s)
                }
                bsm.AddCommandType(this._cmdStr); // 2

                bsm.AddByte(this._progCmd); // 1

                UInt32 tempStartAddress = this._startAddress;
                // Force wait sets bit 31 for the read and write commands only, so polls and erases
                // always send the plain address.
                switch (this._progCmd)
                {
                    case NetPacketFcmd.PROG_CMD_FL_READ:
                    case NetPacketFcmd.PROG_CMD_EE_READ:
                    case NetPacketFcmd.PROG_CMD_FL_WRITE:
                    case NetPacketFcmd.PROG_CMD_EE_WRITE:
                        if (this._forceWait)
                        {
                            tempStartAddress = tempStartAddress | 0x80000000;
                        }
                        break;
                    default:
                        break;
                } // EndSwitch

                // Renew seize sets bit 30 for writes only. With both flags on, a write to
                // 0x00001000 goes out as 0xC0001000.
                switch (this._progCmd)
                {
                    case NetPacketFcmd.PROG_CMD_FL_WRITE:
                    case NetPacketFcmd.PROG_CMD_EE_WRITE:
                        if (this._writeRenewSeize)
                        {
                            tempStartAddress = tempStartAddress | 0x40000000;
                        } // EndIf
                        break;
                    default:
                        break;
                } // EndSwitch

                bsm.AddUInt32(tempStartAddress); // 4

                bsm.AddPacketLength((ushort)dataSize); //2

                // Data is appended after the length field whenever it is set, whatever the
                // command.
                if (this._data != null)
                {
                    bsm.AddStreamBytes(this._data); // variable
                }
                bsm.AddCommandTerminator();
                return (bsm.GetStream());
            }
        }
    }
}
