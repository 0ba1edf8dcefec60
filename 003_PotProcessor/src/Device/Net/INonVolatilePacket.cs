/*
 * Lets a packet's NvCommit flag be read and set.
 */
using PotProcessor.Device.Tools;

namespace PotProcessor.Device.Net
{
    public interface INonVolatilePacket
    {
        bool NvCommit { get; set; }
    }
}
