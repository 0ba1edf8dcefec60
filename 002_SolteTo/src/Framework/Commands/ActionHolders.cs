using System.Diagnostics.CodeAnalysis;
using AlriVex;

namespace SolteTo.Framework.Commands
{
    #region interfaces
   
    /// <summary>
    /// The IAction interface defines a simple contract for all classes
    /// that control action items.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    public interface IAction
    {
        /// <summary>
        /// The Enabled property retrieves/assigns the Enabled state of the command.
        /// </summary>
        bool Enabled { get; set; }
        
        /// <summary>
        /// The Execute method performs the action as defined within the derived class.
        /// </summary>
        bool Execute();
    }

    /// <summary>
    /// The IActionHolder interface defines a simple contract for objects
    /// holding actions that need to have validation run before they are
    /// executed.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    internal interface IActionHolder
    {
        /// <summary>
        /// The Command property allow you to set or retrieve
        /// a command for this holder.
        /// </summary>
        IAction Command
        {
            // The holder exposes its action for reading so callers can reach it; per this
            // interface's contract, validation runs before the held action executes.
            get;
            // Settable, so a holder's action can be replaced at run time. A null value is not
            // rejected here.
            set;
        }
    }

    #endregion interfaces

}    // end of namespace SolteTo.Framework.Commands
