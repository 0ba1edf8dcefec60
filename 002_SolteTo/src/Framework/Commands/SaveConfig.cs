/*
 * Save command gated on authentication. The Enabled getter overwrites the stored flag from the
 * token on every read, so Execute returns false while unauthenticated and otherwise returns the
 * document manager's save result.
 */
namespace SolteTo.Framework.Commands
{
    public class SaveConfig : BaseAction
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
            return ApplicationManager.DocumentManager.OnFileSave();
        }
    }
}
