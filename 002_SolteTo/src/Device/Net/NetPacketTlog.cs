/*
 * Builds TLOG requests and parses TLOG replies, in which two payload bytes select the log. The
 * enum values pack those two bytes, high byte first as ByteStream writes them, so 0x0202 goes out
 * as 0x02, 0x02. New packets default to the master log, and a parsed reply sets CmdId from its
 * first two payload bytes.
 */
using System;
using System.Linq;

namespace SolteTo.Device.Net 
{
    public class NetPacketTlog : NetPacketGenericReply
    {
        public NetPacketTlog()
        {
            _cmdStr = "TLOG";
            _cmdId = TechLogCmdId.TLOG_CMD_MASTER_LOG;
        }
        public NetPacketTlog(byte[] bs) : base(bs)
        {
            if( _cmdStr != "TLOG")
            {
                throw new Exception("Unexpected packet type in construction.");
            }

            // Needs at least two payload bytes, or the indexing below throws.
            byte[] bytestream = _rxData.ToArray();
            byte flag1 = bytestream[0];
            byte flag2 = bytestream[1];

            // Only the 01 01 and 02 02 pairs are recognised on receive; any other pair, including
            // the 22 27 that ByteStream sends for clearing logs, becomes TLOG_CMD_UNDEFINED.
            if ((flag1 == 0x01) && (flag2 == 0x01))
            {
                _cmdId = TechLogCmdId.TLOG_CMD_MASTER_LOG;
            }
            else if ((flag1 == 0x02) && (flag2 == 0x02))
            {
                _cmdId = TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG;
            }
            else
            {
                _cmdId = TechLogCmdId.TLOG_CMD_UNDEFINED;
            }
        }

        public TechLogCmdId CmdId
        {
            get { return _cmdId; }
            set { _cmdId = value; }
        }


        public enum TechLogCmdId
        {
            TLOG_CMD_UNDEFINED = 0,
            TLOG_CMD_MASTER_LOG = 0x0101,
            TLOG_CMD_TEMPERATURE_LOG = 0x0202,
            TLOG_CMD_CLEAR_LOGS = 0x2227,
        }


        private TechLogCmdId _cmdId;
        
        public override byte[] ByteStream
        {
            get {
                NetDataStream ds = new NetDataStream();

                //start of packet
                ds.StartPacket(this);

                // 4 plus the two selector bytes written by the switch.
                ds.AddData((ushort)6); //slen-starts-command-end-sValue-cksum
                ds.AddCommandString(_cmdStr);

                // Each command id writes its high byte and then its low byte; TLOG_CMD_UNDEFINED
                // matches no case and writes nothing.
                switch (_cmdId)
                {
                    case TechLogCmdId.TLOG_CMD_MASTER_LOG:
                        {
                            ds.AddData((byte)0x01);
                            ds.AddData((byte)0x01);
                        }
                        break;
                    case TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG:
                        {
                            ds.AddData((byte)0x02);
                            ds.AddData((byte)0x02);
                        }
                        break;
                    case TechLogCmdId.TLOG_CMD_CLEAR_LOGS:
                        {
                            ds.AddData((byte)0x22);
                            ds.AddData((byte)0x27);
                        }
                        break;
                }

                //end of packet
                ds.EndPacket();

                return ds.ToByteStream();
            }
        }
    }
}
