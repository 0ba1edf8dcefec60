/*
 * Command that opens a new untitled configuration by passing an empty path, usable only while the
 * authentication token is authenticated. The Enabled getter re-reads the token on every get, so
 * any assigned value lasts only until the next read.
 */
namespace SolteTo.Framework.Commands
{
    public class NewConfig : BaseAction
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
            return ApplicationManager.DocumentManager.OpenConfigDocument(string.Empty) != null;
        }
    }
}
