using System;
using System.Net.Sockets;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The seize class.
    /// </summary>
    public class NetPacketSeiz : BaseNetPacket
    {
        /// <summary>
        /// The seize commands that may be sent to the amplifier.
        /// </summary>
        public enum SeizeCommandType
        {
            /// <summary>
            /// Attempt to seize the remote side.
            /// </summary>
            Request = 0x0,
            /// <summary>
            /// Attempt to release a seize on the remote side.
            /// </summary>
            Release = 0x1,
            /// <summary>
            /// Attempt to renew a seize on the remote side.
            /// </summary>
            Poll = 0x2,
        } // End Enum

        private SeizeCommandType _sc;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetPacketSeiz()
        {
            this._cmdStr = "SEIZ";
            // A new packet requests the seize by default.
            this._sc = SeizeCommandType.Request;
        } // EndMethod

        /// <summary>
        /// Get/Set the Seize Command.
        /// </summary>
        public SeizeCommandType SeizeCommand
        {
            get
            {
                return (this._sc);
            }
            set
            {
                this._sc = value;
            }
        } // EndProperty

        /// <summary>
        /// Get the byte stream of the seize command.
        /// </summary>
        public override byte[] ByteStream
        {
            get
            {
                ByteCodec bsm = new ByteCodec();
                bsm.AddProtocolId(this);
                // 5 = 4 command bytes + 1 seize byte.
                bsm.AddPacketLength(5);
                bsm.AddCommandType(this._cmdStr);
                switch (this._sc)
                {
                    // The wire bytes differ from the enum values: Request sends 0x03, Release
                    // sends 0x0C and Poll sends 0x1F. Renumbering the enum does not change what is
                    // sent.
                    case SeizeCommandType.Request: bsm.AddByte(0x03); break;
                    case SeizeCommandType.Release: bsm.AddByte(0x0C); break;
                    case SeizeCommandType.Poll: bsm.AddByte(0x1F); break;
                } // EndSwitch
                bsm.AddCommandTerminator();
                return (bsm.GetStream());
            } // EndGet
        } // EndProperty
    } // EndClass
} // EndNamespace
