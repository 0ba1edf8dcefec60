using System.Diagnostics.CodeAnalysis;

namespace SolteTo.Device.Net
{
    /// <summary>
    /// The INonVolatilePacket interface provides a more
    /// specific (subtyped) interface for packets that
    /// support forwarding to non-volatile memory.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional")]
    [SuppressMessage("Microsoft.Naming", "CA1706:IdentifiersShouldNotContainUnderscores")]
    public interface INonVolatilePacket
    {
        /// <summary>
        /// Per-packet flag for the forwarding to non-volatile memory that this interface describes.
        /// </summary>
        bool NvCommit{ get; set;}
    }
}    // end of namespace SolteTo.Device.Net
