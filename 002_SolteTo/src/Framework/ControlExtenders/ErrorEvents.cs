using System.Diagnostics.CodeAnalysis;

namespace SolteTo.Framework.ControlExtenders
{
    #region public controls

    /// <summary>
    /// Provides the encapsulation of event handling for
    /// error events.
    /// </summary>
    /// <param name="sender">the representation of the sender of the event</param>
    /// <param name="message">the error message to be handled</param>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void ErrorEventHandler(object sender, string message);

    #endregion // public controls

}    // end of namespace SolteTo.Framework.ControlExtenders
