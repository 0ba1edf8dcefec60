/*
 * A menu item that stores an IAction in Command, hidden from the designer, and lets that action
 * decide whether the item is enabled.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using PotProcessor.Framework.Diagnostics;
using PotProcessor.Framework.Commands;

namespace PotProcessor.Framework.Controls
{
    /// <summary>
    /// Customisable UI control component implementation
    /// </summary>
    public class BaseToolstripMenuItem : ToolStripMenuItem, IActionHolder
    {
        private IAction command;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAction Command {
            get {
                return command;
            }

            set {
                command = value;
            }
        }

        /// <summary>
        /// Reading Enabled first copies the command's Enabled into the base property, so the action
        /// wins on each read; a value set directly holds only while no command is attached.
        /// </summary>
        public override bool Enabled {
            get {
                if (command != null)
                {
                    base.Enabled = command.Enabled;
                }
                return base.Enabled;
            }

            set {
                base.Enabled = value;
            }
        }
    }
}
