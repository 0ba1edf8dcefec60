using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PotProcessor.Device.Config;
using PotProcessor.Gui;
using PotProcessor.Gui.Windows;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Commands;

namespace PotProcessor
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application, as SolteTo's: a file named on the command
		/// line opens at once; otherwise, unless the admin password is empty, the user chooses a
		/// recent file or signs in as admin.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				var mainWin = new MainWindow();

				ApplicationManager.ApplicationName = Gui.Localisation.Strings.IdApplicationName;
				ApplicationManager.ConfigProgressTheme.BackColour = System.Drawing.Color.Black;
				ApplicationManager.ConfigProgressTheme.ForeColour = System.Drawing.Color.WhiteSmoke;

				var docController = new SingleDocumentController(mainWin, typeof(PotProcessorCfgDoc), Gui.Localisation.Strings.Idpotp, Gui.Localisation.Strings.IdPlenaMatrixProcessorConfigFile);

				var strings = new Gui.Localisation.Strings();

				string configFileOpenAtStartup = null;

				if ((args != null) && (args.Length > 0) && File.Exists(args[0]))
				{
					configFileOpenAtStartup = args[0];
				}

				if (!ApplicationManager.AuthenticationProvider.TestAuthenticate(String.Empty).IsAuthenticated &&
					String.IsNullOrEmpty(configFileOpenAtStartup))
				{
					if (new RecentFileList().All.Where(rf => File.Exists(rf)).Count() == 0)
					{
						// No recent files: admin sign-in, or quit.
						if (!new AdminMode().Execute())
						{
							Application.Exit();
							return;
						}
					}
					else
					{
						// Choosing admin repeats the dialog until the sign-in succeeds. Cancel quits.
						bool keepAsking = true;
						while (keepAsking)
						{
							OpenConfigDialog dlg = new OpenConfigDialog();

							if (dlg.ShowDialog() != DialogResult.OK)
							{
								Application.Exit();
								return;
							}

							keepAsking = dlg.AsAdmin && !new AdminMode().Execute();
							configFileOpenAtStartup = dlg.NewFile ? null : dlg.SelectedConfigFile;
						}
					}
				}

				ApplicationManager.InitInstance(mainWin, (Object)strings, (BaseDocumentController)docController, (SystemMessageBox)null, configFileOpenAtStartup);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.GetType().ToString() + " " + e.Message + " " + e.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
