/*
 * Builds outgoing PSET packets and reads PSET replies. An outgoing packet carries three payload
 * bytes: either the fixed in-use poll pattern, or the target number twice followed by the
 * release-seize flag. A received reply is parsed once in the constructor into five readback in-use
 * flags, which GetReadbackInUseFlag looks up by number 1 to 5.
 */
using System;
using System.Linq;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The pset class
    /// </summary>
    public class NetPacketPset : NetPacketGenericReply
    {
        private byte _targetNum;
        /// <summary>
        /// Sent as the third payload byte, 1 or 0. Neither constructor sets it, so it starts false.
        /// </summary>
        private bool _releaseSeizeOnPresetChangeCompletion;
        private bool _isPresetInUsePollType;

        /// <summary>
        /// Flags taken from reply payload bytes 2 to 6, one for each number 1 to 5. They stay false
        /// on packets built with the default constructor.
        /// </summary>
        private bool _readbackInUse1;
        private bool _readbackInUse2;
        private bool _readbackInUse3;
        private bool _readbackInUse4;
        private bool _readbackInUse5;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetPacketPset()
        {
            this._cmdStr = "PSET";
            this._targetNum = 0;
            this._isPresetInUsePollType = false;
        }

        /// <summary>
        /// Constructor for PSET subclass.
        /// </summary>
        /// <param name="bs">Reply packet.</param>
        public NetPacketPset(byte[] bs) : base(bs)
        {
            if (this._cmdStr != "PSET")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            // Parse the packet contents.
            byte[] bytes = this._rxData.ToArray();
            // Payload bytes 0 and 1 are not read here, and any nonzero byte counts as true.
            this._readbackInUse1 = Convert.ToBoolean(bytes[2]);
            this._readbackInUse2 = Convert.ToBoolean(bytes[3]);
            this._readbackInUse3 = Convert.ToBoolean(bytes[4]);
            this._readbackInUse4 = Convert.ToBoolean(bytes[5]);
            this._readbackInUse5 = Convert.ToBoolean(bytes[6]);

        }


        /// <summary>
        /// Return the readback info in use flags embedded in the PSET reply packet.
        /// </summary>
        public bool GetReadbackInUseFlag(int pNum)
        {
            int target = pNum;
            switch (target)
            {
                case 1: return (this._readbackInUse1);
                case 2: return (this._readbackInUse2);
                case 3: return (this._readbackInUse3);
                case 4: return (this._readbackInUse4);
                case 5: return (this._readbackInUse5);
            } // EndSwitch
            // Numbers outside 1 to 5, such as 0 or 6, return false rather than throwing.
            return (false);
        }


        public byte TargetNum
        {
            get
            {
                return (this._targetNum);
            }
            set
            {
                this._targetNum = value;
            }
        }

        public bool ReleaseSeizeOnPresetChangeCompletion
        {
            get
            {
                return (this._releaseSeizeOnPresetChangeCompletion);
            }
            set
            {
                this._releaseSeizeOnPresetChangeCompletion = value;
            }
        }

        public bool IsPresetInUsePollType
        {
            get
            {
                return (this._isPresetInUsePollType);
            }
            set
            {
                this._isPresetInUsePollType = value;
            }
        }

        public override byte[] ByteStream
        {
            get
            {
                ByteCodec bsm = new ByteCodec();
                bsm.AddProtocolId(this);

                // 7 is the three payload bytes plus 4, the same sizing the other outgoing packets
                // here use.
                bsm.AddPacketLength(7);
                bsm.AddCommandType(this._cmdStr);
                // The poll form ignores TargetNum and ReleaseSeizeOnPresetChangeCompletion and
                // sends 0xFF, 0xFF, 0x00.
                if (this._isPresetInUsePollType) // Set cmds in use poll.
                {
                    bsm.AddByte(0xFF);
                    bsm.AddByte(0xFF);
                    bsm.AddByte(0x00);
                }
                else
                {
                    // The target number is written twice. For example, target 3 with release on
                    // sends 0x03, 0x03, 0x01.
                    bsm.AddByte(this._targetNum);
                    bsm.AddByte(this._targetNum);
                    bsm.AddByte(Convert.ToByte(_releaseSeizeOnPresetChangeCompletion));
                }
                bsm.AddCommandTerminator();
                return (bsm.GetStream());
            }
        }
    }
}
