using System;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// PING asks the device who it is. The one payload byte asks for an EXPL reply (broadcast
    /// discovery) instead of WHAT.
    /// </summary>
    public class NetPacketPing : BaseNetPacket
    {
        private bool _requestBroadcastResponse;

        public NetPacketPing()
        {
            _cmdStr = "PING";
            _requestBroadcastResponse = false;
        }

        public bool RequestBroadcastResponse
        {
            get { return _requestBroadcastResponse; }
            set { _requestBroadcastResponse = value; }
        }

        public override byte[] ByteStream
        {
            get
            {
                NetDataStream ds = new NetDataStream();

                ds.StartPacket(this);
                ds.AddData((ushort)5);
                ds.AddCommandString(_cmdStr);
                ds.AddData(_requestBroadcastResponse);
                ds.EndPacket();

                return ds.ToByteStream();
            }
        }
    }
}
