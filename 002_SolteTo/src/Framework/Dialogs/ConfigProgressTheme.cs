using System.Drawing;

namespace SolteTo.Framework.Dialogs
{
    /// <summary>
    /// Colours of the ConfigProgressDialog.
    /// </summary>
    public class ConfigProgressTheme
    {
        private Color backColour = SystemColors.Control;
        private Color foreColour = SystemColors.ControlText;

        public Color BackColour
        {
            get { return backColour; }
            set { backColour = value; }
        }

        public Color ForeColour
        {
            get { return foreColour; }
            set { foreColour = value; }
        }
    }
}
