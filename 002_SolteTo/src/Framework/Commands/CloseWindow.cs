/*
 * Command that closes the application's frame window and always reports success.
 */
namespace SolteTo.Framework.Commands
{
    public class CloseWindow : BaseAction
    {

        public override bool Execute()
        {
            ApplicationManager.FrameWindow.Close();
            return true;
        }
    }
}
