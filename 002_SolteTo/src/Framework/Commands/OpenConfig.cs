/*
 * Command that starts the dialog-driven open of a configuration, succeeding only when a document
 * is returned.
 */
namespace SolteTo.Framework.Commands
{
    public class OpenConfig : BaseAction
    {
        public override bool Execute()
        {
            return ApplicationManager.DocumentManager.OpenConfigDocument() != null;
        }
    }
}
