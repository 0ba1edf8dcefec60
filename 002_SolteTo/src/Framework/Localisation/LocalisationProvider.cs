using System.Reflection;
using System.Windows.Forms;

namespace SolteTo.Framework.Localisation
{
    /// <summary>
    /// Replaces the 'Id...' keys that designer code puts into control texts with the strings of the
    /// same name in the strings object (a Strings resource class). Other texts, and keys that the
    /// strings object lacks, stay as they are.
    /// </summary>
    public class LocalisationProvider
    {
        private readonly object strings;

        public LocalisationProvider(object strings)
        {
            this.strings = strings;
        }

        public string Localise(string key)
        {
            if (strings == null || string.IsNullOrEmpty(key) || !key.StartsWith("Id"))
            {
                return key;
            }
            PropertyInfo property = strings.GetType().GetProperty(key,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            string text = (property != null) ? property.GetValue(strings, null) as string : null;
            return text ?? key;
        }

        /// <summary>
        /// Localises the control's text and those of all its child controls.
        /// </summary>
        public void Localise(Control control)
        {
            string text = Localise(control.Text);
            if (text != control.Text)
            {
                control.Text = text;
            }
            foreach (Control child in control.Controls)
            {
                Localise(child);
            }
        }
    }
}
