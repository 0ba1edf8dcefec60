/*
 * Save As command. It derives from SaveConfig but overrides both members, gating on the
 * authentication token the same way. Execute returns false when unauthenticated and otherwise
 * returns the document manager's save-as result.
 */
using SolteTo.Framework.Config;

namespace SolteTo.Framework.Commands
{
    public class SaveAsConfig : SaveConfig
    {
        public override bool Enabled
        {
            get
            {
                this.enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
                return this.enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        public override bool Execute()
        {
            if (!this.Enabled)
            {
                return false;
            }
            return ApplicationManager.DocumentManager.OnFileSaveAs();
        }
    }
}
