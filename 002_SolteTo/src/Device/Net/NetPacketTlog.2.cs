/*
 * Builds outgoing TLOG packets that request a technical log or clear the logs, and reads the log
 * id back from TLOG replies. The id travels as two payload bytes equal to the enum value's high
 * and low bytes, high byte first. ByteStream writes them from CmdId, and the byte-array
 * constructor maps them back.
 */
using System;
using System.Linq;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The tlog class
    /// </summary>
    public class NetPacketTlog : NetPacketGenericReply
    {
        /// <summary>
        /// Each value's high and low bytes are the two bytes sent, so 0x2227 goes out as 0x22 then
        /// 0x27.
        /// </summary>
        public enum TechLogCmdId
        {
            /// <summary>
            /// Undefined
            /// </summary>
            TLOG_CMD_UNDEFINED = 0x0000,
            /// <summary>
            /// Main Log
            /// </summary>
            TLOG_CMD_MASTER_LOG = 0x0101,
            /// <summary>
            /// Temperature Log
            /// </summary>
            TLOG_CMD_TEMPERATURE_LOG = 0x0202,
            /// <summary>
            /// Clear All Logs
            /// </summary>
            TLOG_CMD_CLEAR_LOGS = 0x2227,
        } // EndEnum

        private TechLogCmdId _cmdId;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetPacketTlog()
        {
            this._cmdStr = "TLOG";
            // New packets request the main log unless CmdId is changed.
            this._cmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_MASTER_LOG;
        }

        /// <summary>
        /// Constructor for TLOG subclass.
        /// </summary>
        /// <param name="bs">Reply packet.</param>
        public NetPacketTlog(byte[] bs) : base(bs)
        {
            if (this._cmdStr != "TLOG")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            // Parse the packet contents.
            byte[] bytes = this._rxData.ToArray();
            // Only the main and temperature log ids are recognised in replies. Any other pair,
            // including 0x22 0x27, becomes TLOG_CMD_UNDEFINED.
            if ((bytes[0] == 0x01) && (bytes[1] == 0x01))     // 0x0101
            {
                this._cmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_MASTER_LOG;
            }
            else if ((bytes[0] == 0x02) && (bytes[1] == 0x02))    //0x0202
            {
                this._cmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG;
            }
            else
            {
                this._cmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_UNDEFINED;
            }
        }


        /// <summary>
        /// Setting CmdId before reading ByteStream picks which two id bytes are sent.
        /// </summary>
        public TechLogCmdId CmdId
        {
            get
            {
                return (this._cmdId);
            }
            set
            {
                this._cmdId = value;
            }
        }

        public override byte[] ByteStream
        {
            get
            {
                ByteCodec bsm = new ByteCodec();
                bsm.AddProtocolId(this);

                // Length 6 is the two id bytes plus 4, matching the sizing of the other outgoing
                // packets here.
                bsm.AddPacketLength((ushort)6);
                bsm.AddCommandType(this._cmdStr); // 2

                switch (this._cmdId)
                {
                    case NetPacketTlog.TechLogCmdId.TLOG_CMD_MASTER_LOG:
                        bsm.AddByte(0x01);
                        bsm.AddByte(0x01);
                        break;
                    case NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG:
                        bsm.AddByte(0x02);
                        bsm.AddByte(0x02);
                        break;
                    case NetPacketTlog.TechLogCmdId.TLOG_CMD_CLEAR_LOGS:
                        bsm.AddByte(0x22); // Guard against casual clobbering of the flash area containing the rtm log.
                        bsm.AddByte(0x27);
                        break;
                } // EndSwitch

                bsm.AddCommandTerminator();
                return (bsm.GetStream());
            }
        }
    }
}
