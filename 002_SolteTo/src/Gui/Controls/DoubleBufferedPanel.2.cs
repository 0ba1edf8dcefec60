/*
 * A Panel that turns on double buffering when it is constructed.
 */
using AlriVex.Controls;
using System.Windows.Forms;

namespace SolteTo.Gui.Controls
{
  class DoubleBufferedPanel : Panel
  {
    public DoubleBufferedPanel()
    {
      this.DoubleBuffered = true;
      this.UpdateStyles();

    }
  }
}
