using System;
using System.Net;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// BOOT restarts the device whose IP is carried in the payload (sent by broadcast as FIPC is);
    /// the device answers BACK with that IP before it restarts.
    /// </summary>
    public class NetPacketBoot : BaseNetPacket
    {
        private IPAddress _intendedTargetIp;

        public NetPacketBoot()
        {
            _cmdStr = "BOOT";
            _intendedTargetIp = IPAddress.Any;
        }

        public IPAddress IntendedTargetIp
        {
            get { return _intendedTargetIp; }
            set { _intendedTargetIp = value; }
        }

        public override byte[] ByteStream
        {
            get
            {
                NetDataStream ds = new NetDataStream();

                ds.StartPacket(this);
                ds.AddData((ushort)8);
                ds.AddCommandString(_cmdStr);
                ds.AddData(_intendedTargetIp.GetAddressBytes());
                ds.EndPacket();

                return ds.ToByteStream();
            }
        }
    }
}
