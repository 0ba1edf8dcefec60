using System;
namespace SolteTo.Framework.Commands
{
    /// <summary>
    /// Basisklasse einer allgemeinen Aktion
    /// </summary>
    public class BaseAction : IAction
    {
        /// <summary>
        /// New actions start enabled until a subclass or caller says otherwise.
        /// </summary>
        protected bool enabled = true;

        public BaseAction()
        {
        }

        /// <summary>
        /// Statusinformation, ob die Aktion ausgeführt werden kann
        /// </summary>
        public virtual Boolean Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        /// <summary>
        /// Ausführung der Aktion (hier: immer erfolgreich)
        /// </summary>
        /// <returns>Erfolg / Misserfolg der Ausführung</returns>
        public virtual Boolean Execute()
        {
            return true;
        }
    }
}
