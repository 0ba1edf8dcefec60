namespace SolteTo.Device.Net
{
    /// <summary>
    /// The values step by 0x1000000 (1 &lt;&lt; 24), so the kinds differ only in bits 24 and up.
    /// </summary>
    public enum KeyIdPacketNum
    {
        GOBJ = 0x1000000,
        POBJ = 0x2000000,
        NVCF = 0x3000000,
        SYNC = 0x4000000,
    }

    /// <summary>
    /// exposes whether a packet has a requirement to be committed to Non-Volatile memory
    /// </summary>
    public interface INonVolatilePacket
    {
        /// <summary>
        /// NvCommit is true when the packet must also be written to non-volatile memory.
        /// </summary>
        bool NvCommit { get; set; } // is true when the packet must go to nonvol memory
    }
}
