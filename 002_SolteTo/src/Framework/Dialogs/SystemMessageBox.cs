/*
 * Forwards each call unchanged to MessageBox.Show. Both overloads are virtual, so a derived class
 * can supply a DialogResult without showing a window.
 */
using System.Windows.Forms;

namespace SolteTo.Framework.Dialogs
{
    public class SystemMessageBox
    {
        public virtual DialogResult Show(string message, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(message, caption, buttons);
        }

        public virtual DialogResult Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(message, caption, buttons, icon);
        }
    }
}
