/*
 * Represents a POBJ packet addressing one object inside one preset, built as a read or write
 * request or parsed from received bytes. Its wire layout puts the preset id before the object id,
 * and writes add a commit flag and optional data. KeyIdentifier packs the type tag, preset and
 * object id into one 32-bit key, so keys for the same object in different presets differ.
 */
using System;

namespace SolteTo.Device.Net
{
    public class NetPacketPobj : NetPacketGenericReply, INonVolatilePacket
    {
        private bool _isReadRequest;
        private ushort _objId;
        private Byte _presetId;

        private bool _nvCommit;
        /// <summary>
        /// Write payload; null is allowed and sends no data bytes.
        /// </summary>
        private byte[] _txData;

        /**
		 * <summary>Create and initialize a new NetPacketPobj</summary>
		 */
        public NetPacketPobj()
        {
            _cmdStr = "POBJ";
            _isReadRequest = false;
            _objId = 0;
            _presetId = 0;
            _nvCommit = false;
            _txData = null;
        }

        /**
		 * <summary>Create a NetPacketPobj from the given byte array</summary>
		 */
        public NetPacketPobj(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "POBJ")
            {
                throw new Exception("Unexpected packet type in construction.");
            }
            
            // Received layout: byte 0 read flag, byte 1 preset id, bytes 2 and 3 object id. The
            // commit flag and data are not parsed and keep their default values.
            byte[] tempArray = _rxData.ToArray();

            _isReadRequest = Convert.ToBoolean(tempArray[0]);
            _presetId = tempArray[1];
            _objId = NetDataStream.ConvertBytesToUInt16(tempArray, 2);
        }

        public override UInt32 KeyIdentifier
        {
            get
            {
                // Bits 24 and up hold the tag 2, bits 16 to 23 the preset and the low 16 bits the
                // object id, so the parts never overlap: preset 3 and object 0x0010 give
                // 0x02030010.
                return (UInt32)(_objId + (2 << 24) + (_presetId << 16));
            }
        }

        public bool IsReadRequest
        {
            get
            {
                return _isReadRequest;
            }
            set
            {
                _isReadRequest = value;
            }
        }

        public ushort ObjectId
        {
            get
            {
                return _objId;
            }
            set
            {
                _objId = value;
            }
        }

        public Byte PresetId
        {
            get
            {
                return _presetId;
            }
            set
            {
                _presetId = value;
            }
        }

        
        /// <summary>
        /// Is this read possibly committed to the NVM?
        /// </summary>
        public bool NvCommit
        {
            get
            {
                return _nvCommit;
            }
            set
            {
                _nvCommit = value;
            }
        }

        public byte[] Data
        {

            get
            {
                return _txData;
            }
            set
            {
                _txData = value;
            }
        }

        /**
		 * <summary>Return the packet as a byte array</summary>
		 */
        public override byte[] ByteStream
        {
            get
            {
                NetDataStream tempStream = new NetDataStream();

                tempStream.StartPacket(this);


                if (_isReadRequest)
                {
                    // 8 counts four command characters, the read flag, the preset byte and the two
                    // id bytes.
                    tempStream.AddData((UInt16)8); //Packet length

                    // Add the character string that began text command
                    tempStream.AddCommandString(_cmdStr);

                    tempStream.AddData(_isReadRequest);
                    // The preset is written before the object id, the same order the byte-array
                    // constructor reads.
                    tempStream.AddData(_presetId);
                    tempStream.AddData(_objId);
                }
                else
                {
                    UInt32 txDataLength = 0;

                    if (_txData != null)
                        txDataLength = (UInt32)_txData.Length;

                    // One more than the read length, for the commit flag: 10 data bytes give 19,
                    // and null data gives 9.
                    tempStream.AddData((UInt16)(9 + txDataLength)); //Packet length

                    // Add the character string that began text command
                    tempStream.AddCommandString(_cmdStr);

                    tempStream.AddData(_isReadRequest);
                    tempStream.AddData(_presetId);
                    tempStream.AddData(_objId);
                    tempStream.AddData(_nvCommit);
                    if (_txData != null)
                        tempStream.AddData(_txData);
                }

                tempStream.EndPacket();

                return tempStream.ToByteStream();
            }
        }
    }
}
