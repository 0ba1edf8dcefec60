/*
 * Menu item that carries an IAction and takes its enabled state from that action while one is
 * attached.
 */
using System.ComponentModel;
using System.Windows.Forms;

using SolteTo.Framework.Commands;

namespace SolteTo.Framework.Controls
{
    public class BaseToolstripMenuItem : ToolStripMenuItem, IActionHolder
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

        public override bool Enabled
        {
            get
            {
                // While a command is attached, each read copies command.Enabled into base.Enabled,
                // so a value passed to the setter lasts only until the next read; with no command
                // the stored value is returned.
                if (command != null)
                {
                    base.Enabled = command.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        #endregion
    }

}
