/*
 * Represents a PSET packet that selects a preset or, in poll mode, asks for preset status without
 * selecting one. A received PSET is parsed only for five in-use flags at payload bytes 2 to 6,
 * which GetReadbackInUseFlag returns by preset number 1 to 5. The other properties only shape the
 * outgoing bytes.
 */
using System;

namespace SolteTo.Device.Net
{
    public class NetPacketPset : NetPacketGenericReply
    {
        private Byte _psetNum;
        private bool _releaseSeize;
        private bool _inUsePollType;

        /// <summary>
        /// Builds an outgoing packet; ReleaseSeizeOnPresetChangeCompletion is left at its default
        /// false.
        /// </summary>
        public NetPacketPset()
        {
            _cmdStr = "PSET";
            _psetNum = 0;
            _inUsePollType = false;
        }

        public NetPacketPset(byte[] bs)
            : base(bs)
        {
            if (_cmdStr != "PSET")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            // Bytes 0 and 1 are not read; each of bytes 2 to 6 is true when nonzero.
            byte[] tempArray = _rxData.ToArray();

            _readbackInUse1 = Convert.ToBoolean(tempArray[2]);
            _readbackInUse2 = Convert.ToBoolean(tempArray[3]);
            _readbackInUse3 = Convert.ToBoolean(tempArray[4]);
            _readbackInUse4 = Convert.ToBoolean(tempArray[5]);
            _readbackInUse5 = Convert.ToBoolean(tempArray[6]);
        }

        private bool _readbackInUse1;
        private bool _readbackInUse2;
        private bool _readbackInUse3;
        private bool _readbackInUse4;
        private bool _readbackInUse5;

        public bool GetReadbackInUseFlag(int pNum)
        {
            switch(pNum)
            {
                case 1:
                    return _readbackInUse1;
                case 2:
                    return _readbackInUse2;
                case 3:
                    return _readbackInUse3;
                case 4:
                    return _readbackInUse4;
                    case 5:
                    return _readbackInUse5;

            }
            // Any number outside 1 to 5, including 0, returns false rather than throwing.
            return false;
        }

        public byte TargetNum
        {
            get
            {
                return _psetNum;
            }
            set
            {
                _psetNum = value;
            }
        }

        public bool ReleaseSeizeOnPresetChangeCompletion
        {
            get
            {
                return _releaseSeize;
            }
            set
            {
                _releaseSeize = value;
            }
        }


        /// <summary>
        /// Just for polling, it causes the gobj area to contain the wanted data (preset readback flags, simple device type by hardware, Active psetNumber
        /// </summary>
        public bool IsPresetInUsePollType
        {
            get
            {
                return _inUsePollType;
            }
            set
            {
                _inUsePollType = value;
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

                // 7 counts four command characters and three payload bytes, the same in both
                // branches.
                tempStream.AddData((UInt16)7); //Packet length

                // Add the character string that began text command
                tempStream.AddCommandString(_cmdStr);

                if (_inUsePollType) //Modify the byte stream to allow us to change a preset without forcing the performance
                {
                    // Two 0xff bytes stand where the preset number normally goes twice, and the
                    // release flag is sent as 0.
                    tempStream.AddData((byte)0xff);
                    tempStream.AddData((byte)0xff);
                    tempStream.AddData((byte)0);
                }
                else
                {
                    // The target number is written twice, followed by the release flag as 1 or 0;
                    // with TargetNum 2 and release set, the payload is 2, 2, 1.
                    tempStream.AddData(_psetNum);
                    tempStream.AddData(_psetNum);
                    tempStream.AddData(Convert.ToByte(_releaseSeize));
                
                }


                tempStream.EndPacket();

                return tempStream.ToByteStream();
            }
        }
    }
}
