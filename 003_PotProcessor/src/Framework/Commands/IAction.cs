namespace PotProcessor.Framework.Commands
{
    /// <summary>
    /// Abstraction of an action that can be taken by the command framework
    /// </summary>
    public interface IAction
    {
        /// <summary>
        /// Indicates if an action is enabled or disabled
        /// </summary>
        bool Enabled 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Executes an action if the action is enabled
        /// </summary>
        /// <returns>true if any action was taken</returns>
        bool Execute();
    }

    /// <summary>
    /// Exposes a settable IAction, so the held command can be replaced after construction.
    /// </summary>
    internal interface IActionHolder
    {
        IAction Command { get; set; }
    }
}
