/*
 * Defines the callback signatures for document events and for a document that has been opened.
 */
namespace PotProcessor.Framework.Config
{
    public delegate void DocumentHandler(object sender, ConfigEventArgs e);

    public delegate void DocumentOpenedHandler(object sender, BaseConfigDocument document);
}
