/*
 * Represents a GOBJ packet, built locally as a read or write request for one object id, or parsed
 * from received bytes. ByteStream serializes a read as flag and id, and a write as flag, id,
 * commit flag and optional data. KeyIdentifier combines a type tag and the object id into one
 * 32-bit key.
 */
using System;

namespace SolteTo.Device.Net
{
    public class NetPacketGobj : NetPacketGenericReply, INonVolatilePacket
    {
        private bool _isReadRequest;
        private ushort _objId;
        private bool _nvCommit;
        /// <summary>
        /// Payload for writes only; null sends a write with no data bytes.
        /// </summary>
        private byte[] _txData;

        /**
		 * <summary>Create and initialize a new NetPacketGobj</summary>
		 */
        public NetPacketGobj()
        {
            _cmdStr = "GOBJ";
            _isReadRequest = false;
            _objId = 0;
            _nvCommit = false;
            _txData = null;
        }

        /**
		 * <summary>Create a NetPacketGobj from the given byte array</summary>
		 */
        public NetPacketGobj(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "GOBJ")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            // Only the read flag and object id are taken from received bytes; NvCommit and Data
            // keep their default false and null.
            byte[] tempArray = _rxData.ToArray();

            _isReadRequest = Convert.ToBoolean(tempArray[0]);
            // The object id occupies payload bytes 1 and 2, the same place ByteStream writes it.
            _objId = NetDataStream.ConvertBytesToUInt16(tempArray, 1);
        }

        public override UInt32 KeyIdentifier
        {
            get
            {
                // The top byte holds 1 to mark a GOBJ key, and the id fills the low 16 bits: id
                // 0x0010 gives 0x01000010.
                return _objId + (UInt32)(1 << 24);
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
                    // 7 counts the four command characters, the one-byte read flag and the
                    // two-byte id.
                    tempStream.AddData((UInt16)7); //Packet length

                    // Add the character string that began text command
                    tempStream.AddCommandString(_cmdStr);

                    tempStream.AddData(_isReadRequest);
                    tempStream.AddData(_objId);
                }
                else
                {
                    UInt32 txDataLength = 0;

                    if (_txData != null)
                        txDataLength = (UInt32)_txData.Length;

                    // Adds the commit flag byte and the data: with 10 data bytes the length is 7 +
                    // 1 + 10 = 18, and with null data it is 8.
                    tempStream.AddData((UInt16)(7 + 1 + txDataLength)); //Packet length

                    // Add the character string that began text command
                    tempStream.AddCommandString(_cmdStr);

                    tempStream.AddData(_isReadRequest);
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
