/*
 * Builds the outbound SEIZ packet, whose single payload byte selects a request, a release or a
 * poll. The class derives straight from BaseNetPacket and has no constructor for parsing received
 * bytes. A new packet defaults to Request.
 */
namespace SolteTo.Device.Net 
{
    public class NetPacketSeiz : BaseNetPacket
    {
        private SeizeCommandType _scmd;
        public NetPacketSeiz()
        {
            _cmdStr = "SEIZ";
            _scmd = SeizeCommandType.Request;
        }
        public SeizeCommandType SeizeCommand
        {
            get { return _scmd; }
            set { _scmd = value; }
        }


        public override byte[] ByteStream
        {
            get { 
                NetDataStream ds = new NetDataStream();

                //start of packet
                ds.StartPacket(this);

                // 4 plus the one command byte written by the switch below.
                ds.AddData( (ushort)5 );
                ds.AddCommandString(_cmdStr);
                // Enum order has no bearing on the wire value: each member maps to its own byte
                // here, so a new member needs a case here too.
                switch( _scmd )
                {
                    case SeizeCommandType.Request:
                        {
                            ds.AddData((byte)0x03);
                        }
                        break;
                    case SeizeCommandType.Release:
                        {
                            ds.AddData((byte)0x0C);
                        }
                        break;
                    case SeizeCommandType.Poll:
                        {
                            ds.AddData((byte)0x1F);
                        }
                        break;
                }

                //end of packet
                ds.EndPacket();

                return ds.ToByteStream();
            }
        }

        public enum SeizeCommandType
        {
            Request,
            Release,
            Poll
        };
    }
}
