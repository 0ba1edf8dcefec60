namespace PotProcessor.Device.Net
{
    /// <summary>
    /// Each key sets only the top byte (n &lt;&lt; 24, e.g. SYNC is 4 &lt;&lt; 24). The lower 24
    /// bits are zero in every member.
    /// </summary>
    public enum KeyIdPacketNum
    {
        // High-Order byte definition (4th byte) = 0x01
        // Low-Order byte definition (4th byte) = 0x00
        GOBJ = 0x01000000,
        // High-Order byte definition (4th byte) = 0x02
        // Low-Order byte definition (4th byte) = 0x00
        POBJ = 0x02000000,
        // High-Order byte definition (4th byte) = 0x03
        // Low-Order byte definition (4th byte) = 0x00
        NVCF = 0x03000000,
        // High-Order byte definition (4th byte) = 0x04
        // Low-Order byte definition (4th byte) = 0x00
        SYNC = 0x04000000
    }
}
