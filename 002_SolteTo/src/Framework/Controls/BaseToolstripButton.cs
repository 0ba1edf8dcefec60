/*
 * Toolstrip button that carries an IAction; Command is hidden from the designer and not
 * serialised, so it must be assigned in code.
 */
using System.ComponentModel;
using System.Windows.Forms;

using SolteTo.Framework.Commands;

namespace SolteTo.Framework.Controls
{
    public class BaseToolstripButton : ToolStripButton, IActionHolder
    {
        #region Properties

        private IAction command = null;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAction Command
        {
            get { return command; }
            set { command = value; }
        }

        #endregion
    }
}
