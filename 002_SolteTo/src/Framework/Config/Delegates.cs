namespace SolteTo.Framework.Config
{
    /// <summary>
    /// Provides a delegate type for functions which handle the DocumentOpenedEvent
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="document"></param>
    public delegate void DocumentOpenedHandler(object sender, BaseConfigDocument document);

    /// <summary>
    /// Provides a delegate type for functions which handle the DocumentEvent
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DocumentHandler(object sender, ConfigEventArgs e);
}
