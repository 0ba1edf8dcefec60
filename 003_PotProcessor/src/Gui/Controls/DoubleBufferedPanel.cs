/*
 * A Panel that paints through an off-screen buffer to reduce redraw flicker.
 */
using System.Windows.Forms;

namespace PotProcessor.Gui.Controls
{
    class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            this.DoubleBuffered = true;
            // Applies the changed style bits to the control.
            this.UpdateStyles();
        }
    }
}
