/*
 * Command contract: a settable enabled flag and an execute call returning success.
 */
namespace SolteTo.Framework.Commands
{
    public interface IAction
    {
        bool Enabled{get;set;}
        bool Execute();
    }
}
