/*
 * Starts the application: builds the main window and the single-document controller, decides which
 * configuration file to open first, and may require admin mode before handing everything to
 * ApplicationManager.InitInstance. A path given as the first argument is used when that file
 * exists. Otherwise, if a test authentication with an empty string fails, the user must pick a
 * recent file or enter admin mode, or Main returns without calling InitInstance. Any exception
 * during start-up is shown in a message box.
 */
using SolteTo.Device.Config;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Framework.FrameWindow;
using SolteTo.Gui;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Windows;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SolteTo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Created first because the document controller and InitInstance both take it as
                // the frame window.
                var mainWin = new MainWindow();

                ApplicationManager.ApplicationName = Gui.Localisation.Strings.IdApplicationName;
                ApplicationManager.ConfigProgressTheme.BackColour = System.Drawing.Color.Black;
                ApplicationManager.ConfigProgressTheme.ForeColour = System.Drawing.Color.WhiteSmoke;

                var docController = new SingleDocumentController(mainWin, typeof(SolteToCfgDoc), Gui.Localisation.Strings.Idpota, Gui.Localisation.Strings.IdPlenaMatrixAmplifierConfigFile);
                // MainControl reads the document in OnInitialUpdate, which InitInstance runs before
                // it opens the start-up file into this same document.
                docController.AddConfigDocument(new SolteToCfgDoc());

                var strings = new Gui.Localisation.Strings();

                String configFileOpenAtStartup = null;

                // A missing argument, or one naming no existing file, leaves the start-up file
                // null.
                if ((args != null) && (args.Length > 0) && File.Exists(args[0]))
                {
                    configFileOpenAtStartup = args[0];
                }
                

                // True means the empty-string test authentication did not succeed; only then, and
                // only without a start-up file from the command line, is the user prompted below.
                Boolean authenticateCheckResult = !ApplicationManager.AuthenticationProvider.TestAuthenticate(String.Empty).IsAuthenticated;

                if (
                        (authenticateCheckResult == true) &&
                        (String.IsNullOrEmpty(configFileOpenAtStartup) == true)
                    )
                {
                    RecentFileList recentFiles = new RecentFileList();

                    // Only recent entries whose file still exists count; with none, the user is
                    // sent straight to admin mode instead of the open dialog.
                    Int32 numExisting = recentFiles.All.Where(rf => File.Exists(rf)).Count();

                    if (numExisting == 0)
                    {
                        // No recent files, enter admin mode
                        var adminCmd = new AdminMode();

                        // A failed admin login ends start-up; the return skips InitInstance, so no
                        // main window is shown.
                        if (!adminCmd.Execute())
                        {
                            Application.Exit();
                            return;
                        }
                    }
                    else
                    {
                        // We have recent files, ask user to provide one or tell us he wants to open as admin 
                        Boolean keepAsking = true;

                        while (keepAsking)
                        {
                            OpenConfigDialog dlg = new OpenConfigDialog();

                            // Cancelling the dialog ends start-up in the same way as a failed
                            // admin login.
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {

                                // Choosing admin stops the loop only when the admin login
                                // succeeds; otherwise the dialog is shown again and the file
                                // choice below is replaced on the next pass.
                                if (dlg.AsAdmin)
                                {
                                    var adminCmd = new AdminMode();

                                    if (adminCmd.Execute())
                                    {
                                        keepAsking = false;
                                    }
                                }
                                else
                                {
                                    keepAsking = false;
                                }

                                // A new-file request leaves the start-up file null, so
                                // InitInstance starts without opening a file.
                                if (!dlg.NewFile)
                                {
                                    configFileOpenAtStartup = dlg.SelectedConfigFile;
                                }
                                else
                                {
                                    configFileOpenAtStartup = null;
                                }

                            }
                            else
                            {
                                Application.Exit();
                                return;
                            }
                        }
                    }
                }

                
                // Passes a null message box and the chosen start-up file, which may be null.
                ApplicationManager.InitInstance(mainWin, (Object)strings, (BaseDocumentController)docController, (SystemMessageBox)null, configFileOpenAtStartup);
            }
            catch (Exception e)
            {
                // Shows the exception type, message and stack trace together, after which Main
                // returns.
                System.Windows.Forms.MessageBox.Show(e.GetType().ToString() + " " + e.Message + " " + e.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
