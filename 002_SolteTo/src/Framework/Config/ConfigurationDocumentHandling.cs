using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using AlriVex;

namespace SolteTo.Framework.Config
{
    /// <summary>
    /// Provides the encapsulation of event handling for
    /// configuration document events.
    /// </summary>
    /// <param name="sender">the representation of the sender of the event</param>
    /// <param name="e">event argument container holding state information</param>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void DocumentHandler(object sender, ConfigEventArgs e);

    /// <summary>
    /// Provides the encapsulation of event handling for
    /// configuration document opened events.
    /// </summary>
    /// <param name="sender">the representation of the sender of the event</param>
    /// <param name="document">the identifier of the document opened</param>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")]
    [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void DocumentOpenedHandler(
        object sender,
        BaseConfigDocument document);

} // end of namespace SolteTo.Framework.Config
