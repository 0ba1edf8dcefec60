/*
 * Builds and parses FCMD programming packets, which carry a command byte, a start address, a
 * length and optional data bytes. The byte-array constructor reads the command byte, the address
 * and the read length back out of a received payload. ByteStream serialises the current property
 * values through NetDataStream: it works out the length field, then sets the force-wait and
 * renew-seize flags in the top two address bits on a copy of StartAddress before writing it.
 * Properties may be set in any order before ByteStream is read, and each read builds a fresh
 * stream.
 */
using System;
using System.Linq;

namespace SolteTo.Device.Net 
{
    public class NetPacketFcmd : NetPacketGenericReply
    {
        private uint _startAddr;
        private ushort _readLength;
        private byte[] _data;
        private bool _forceWait;
        private bool _writeRenewSeize;

        /// <summary>
        /// Defaults to a flash write, so a new packet that never sets ProgrammingCommand serialises
        /// as one.
        /// </summary>
        private byte _progCmd = (byte)(PROG_CMD_FL_WRITE);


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

        public const int MAXIMUM_FL_WRITE_LENGTH = 256;
        public const int MAXIMUM_EE_WRITE_LENGTH = 128;
        public const int MAXIMUM_DATA_READ_LENGTH = 256;
        

        public NetPacketFcmd()
        {
            _cmdStr = "FCMD";
        }
        /// <summary>
        /// Relies on the base constructor having filled _cmdStr and _rxData from bs; the payload
        /// needs at least seven bytes (command, four address bytes, two length bytes) or the
        /// indexing below throws.
        /// </summary>
        public NetPacketFcmd(byte[] bs) : base(bs)
        {
            if( _cmdStr != "FCMD")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            byte[] bytestream = _rxData.ToArray();

            _progCmd = bytestream[0];
            _startAddr = NetDataStream.ConvertBytesToUInt32( bytestream, 1);
            // Only bit 31 is cleared, so a received 0x80001000 is stored as 0x00001000; ByteStream
            // sets that bit again when ForceWait applies.
            _startAddr &= 0x7FFFFFFFU;  //mask off reserved MSB

            _readLength = NetDataStream.ConvertBytesToUInt16(bytestream, 5);
        }
        public Byte ProgrammingCommand
        {
            get { return _progCmd; }
            set { _progCmd = value; }
        }
        public uint StartAddress
        {
            get { return _startAddr; }
            set { _startAddr = value; }
        }
        public UInt16 ReadLength
        {
            get { return _readLength; }
            set { _readLength = value; }
        }
        public bool ForceWait
        {
            get { return _forceWait; }
            set { _forceWait = value; }
        }
        public bool WriteRenewSeize
        {
            get { return _writeRenewSeize; }
            set { _writeRenewSeize = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            set { 
                if (value == null)
                {
                    _data = null;
                    return;
                }
                
                // Null clears the payload; an array of up to 256 bytes is kept as given, and the
                // same 256 bound holds whatever ProgrammingCommand is set to.
                if (value.Length <= 256)
                {
                    _data = value;
                    return;
                }
                
                throw new ArgumentException("NetPacketFcmd::Data::Array length too long.");
            }
        }

        public int ReadDataStartIndex
        {
            get {
                    // Evaluates to 7, the offset just past the command byte (index 0), the address
                    // (1 to 4) and the length (5 and 6) that the constructor parses, so reply data
                    // starts there.
                    return 12 - 5;
            }
        }

        public override byte[] ByteStream
        {
            get {
                NetDataStream ds = new NetDataStream();

                //start of packet
                ds.StartPacket(this);
                int dataLen = 0;
                // For reads, the length field written later carries the requested ReadLength, but
                // the length value counts no data bytes, so it is fixed at 11.
                if( (_progCmd == PROG_CMD_FL_READ) ||
                    (_progCmd == PROG_CMD_EE_READ))
                {
                    //read data
                    dataLen = _readLength;
                    ds.AddData((ushort)11);
                }
                else
                {
                    if (_data != null)
                    {
                        dataLen = _data.Length;
                    }

                    // The length value is 4 plus the payload after the command string: 1 command
                    // byte, 4 address bytes, 2 length bytes and the data, so 100 data bytes give
                    // 111. PASS (4), SEIZ (5) and TLOG (6) follow the same rule.
                    ds.AddData((ushort)(dataLen + 7 + 4));
                }

                ds.AddCommandString(_cmdStr);
                ds.AddData( _progCmd );

                // Works on a local copy so the flag bits never reach _startAddr; clearing
                // ForceWait or WriteRenewSeize later gives a clean address again.
                uint startAddr = _startAddr;
                switch (_progCmd)
                {
                    case PROG_CMD_FL_READ:
                    case PROG_CMD_FL_WRITE:
                    case PROG_CMD_EE_READ:
                    case PROG_CMD_EE_WRITE:
                        {
                            if (_forceWait)
                            {
                                // Force wait is bit 31 and is set only for the four read and write
                                // commands.
                                startAddr |= 0x80000000;
                            }
                        }
                        break;
                    default:
                        {
                            //null case  --  these commands do not support the force wait bit
                        }
                        break;
                }

                switch (_progCmd)
                {
                    case PROG_CMD_FL_WRITE:
                    case PROG_CMD_EE_WRITE:
                        {
                            if (_writeRenewSeize)
                            {
                                // Renew seize is bit 30 and applies only to writes; a flash write
                                // to 0x1000 with both flags set sends 0xC0001000.
                                startAddr |= 0x40000000;
                            }
                        }
                        break;
                    default:
                        {
                            //null case  --  these commands do not support write renew seize bit
                        }
                        break;

                }

                ds.AddData( startAddr );
                ds.AddData( (ushort)dataLen );
                if (_data != null)
                {
                    ds.AddData( _data );
                }
                ds.EndPacket();

                return ds.ToByteStream();
            }
        }
    }
}
