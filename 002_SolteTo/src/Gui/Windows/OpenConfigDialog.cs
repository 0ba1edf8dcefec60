/*
 * Dialog that wraps an open-config control and passes through its chosen file, new-file flag and
 * admin flag as read-only properties.
 */
using System.Windows.Forms;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Windows
{
	public partial class OpenConfigDialog : Form
	{
		public OpenConfigDialog()
		{
			InitializeComponent();

			// The localised title replaces the designer text.
			Text = Strings.IdOpenConfigurationFile;
		}

		public string SelectedConfigFile
		{
			get { return openConfigControl1.SelectedConfigFile; }
		}

		public bool NewFile
		{
			get { return openConfigControl1.NewFile; }
		}

		public bool AsAdmin
		{
			get { return openConfigControl1.AsAdmin; }
		}
	}
}
