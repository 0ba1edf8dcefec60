namespace SolteTo.Device.Net
{
    /// <summary>
    /// A packet the device may send; base of every reply type PacketFactory builds.
    /// </summary>
    public class NetPacketGenericReply : BaseNetPacket
    {
        public NetPacketGenericReply()
        {
        }

        public NetPacketGenericReply(byte[] bs)
            : base(bs)
        {
        }
    }
}
