/*
 * Base command. Enabled is a plain flag that starts true, and Execute does nothing and reports
 * success; derived commands override either one to add behavior or gating.
 */
namespace SolteTo.Framework.Commands
{
    public class BaseAction : IAction
    {
        protected bool enabled = true;
        public BaseAction()
        {
        }

        public virtual bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public virtual bool Execute()
        {
            return true;
        }
    }
}
