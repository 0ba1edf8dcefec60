using System.Diagnostics.CodeAnalysis;

namespace SolteTo.Device.Net {
    #region enumerations

    /// <summary>
    /// The KeyIdPacketNum specifies the key test actions.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Naming", "CA1712:DoNotPrefixEnumValuesWithTypeName")]
    public enum KeyIdPacketNum
    {
        /// <summary>
        /// registers the packet for global object test results.
        /// 
        /// <para></para>
        /// the OR mask is applied against the handle ID.
        /// </summary>
        GOBJ = 0x01000000,

        /// <summary>
        /// registers the packet for POST object test results.
        /// 
        /// <para></para>
        /// the OR mask is applied against the handle ID.
        /// </summary>
        POBJ = 0x02000000,

        /// <summary>
        /// registers the packet for nvcf test results.
        /// 
        /// <para></para>
        /// the OR mask is applied against the handle ID.
        /// </summary>
        NVCF = 0x03000000,

        /// <summary>
        /// registers the packet for sync test results.
        /// 
        /// <para></para>
        /// the OR mask is applied against the handle ID.
        /// </summary>
        SYNC = 0x04000000
    }

    #endregion enumerations

}    // end of namespace SolteTo.Device.Net
