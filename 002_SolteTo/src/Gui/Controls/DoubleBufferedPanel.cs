namespace SolteTo.Gui.Controls {
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// Double buffered panel control, this panel is loaded with the double buffered option applied.
    /// </summary>
    internal class DoubleBufferedPanel : Panel {
        /// <summary>Initializes a new instance of the DoubleBufferedPanel class.</summary>
        public DoubleBufferedPanel() {
            // Manually enable double buffering.
            this.DoubleBuffered = true;
            // Applies the DoubleBuffered style change now, so painting is buffered from the start.
            this.UpdateStyles();
        }
    }
}
