/*
 * Starts the application: sets Windows Forms rendering defaults, builds the main window and a
 * single-document controller for one config document type, then decides which config file to open
 * and whether an administrator must log in. A command-line path is used only if a file exists
 * there. When a test authentication with an empty string fails and no path was given, the user
 * must either log in as administrator or pick a file in a dialog before
 * ApplicationManager.InitInstance gets the window, strings, controller and chosen path.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Framework.Localisation;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Windows;
using AlriVex;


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
            
            // Both calls must run before any window is created, which is why they precede
            // constructing MainWindow.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

  		    var appForm    = new MainWindow();
            SolteTo.Framework.ApplicationManager.ApplicationName = SolteTo.Gui.Localisation.Strings.IdApplicationName;
            SolteTo.Framework.ApplicationManager.ConfigProgressTheme.BackColour = System.Drawing.Color.Black;
            SolteTo.Framework.ApplicationManager.ConfigProgressTheme.ForeColour = System.Drawing.Color.WhiteSmoke;
            var appDocCon  = new SingleDocumentController(appForm,
                                                    typeof(SolteTo.Device.Config.SolteToCfgDoc), 
                                                    SolteTo.Gui.Localisation.Strings.Idpota,
                                                    SolteTo.Gui.Localisation.Strings.IdPlenaMatrixAmplifierConfigFile);
            var strings    = new Strings();

            string configFilePath = null;
            
            // Only the first argument is looked at, and it is dropped silently if no file exists
            // there, leaving configFilePath null.
            if ( args != null && args.Length > 0 && File.Exists(args[0]))
            {
                configFilePath = args[0];
            }
            
            bool attemptMounting;

            // The prompts below are needed only when the empty-string test is not authenticated.
            attemptMounting = !SolteTo.Framework.ApplicationManager.AuthenticationProvider.TestAuthenticate(string.Empty).IsAuthenticated;

            // A usable command-line file skips every prompt, even when unauthenticated.
            if ( attemptMounting && string.IsNullOrEmpty(configFilePath) )
            {
                // None of the recently used config files exists any more...
                if ( (new MruList().GetEntries().Where(path => File.Exists(path))).Count() == 0 )
                {
                    // ... so an administrator has to log in before the app starts
                    if ( ! new AdminLoginAction().Execute() )
                    {
                        // The return is what stops start-up, since InitInstance below would
                        // otherwise still run.
                        Application.Exit();
                        return;
                    }
                }
                else
                {
                    // a recently used config file exists, so let the user choose
                    bool retryMount = true;
                    // The loop repeats only when the user chose to open as administrator and the
                    // admin login failed; cancelling the dialog exits instead.
                    while ( retryMount )
                    {
                        OpenConfigDialog configDlg = new OpenConfigDialog();
                        if ( configDlg.ShowDialog() == DialogResult.OK ) 
                        {
                            if ( configDlg.AsAdmin )
                            {
                                // ask for an administrator login
                                if ( new AdminLoginAction().Execute() ) retryMount = false;
                            }
                            else
                            {
                                // no administrator login needed to open the selected file
                                retryMount = false;
                            }
                            
                            // Choosing a new file passes a null path, the same value as when no
                            // file was given at all.
                            if (!configDlg.NewFile)
                            {
                                configFilePath = configDlg.SelectedConfigFile;
                            }
                            else
                            {
                                configFilePath = null;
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

            // configFilePath is null here when no usable argument was given or a new file was
            // chosen.
            ApplicationManager.InitInstance(appForm,
                strings,
                appDocCon,
                null,
                configFilePath); 
            
         }
        catch (Exception exception)
        {
           // Any exception during start-up, InitInstance included, is shown with its type, message
           // and stack trace in one box, after which Main returns.
           MessageBox.Show(exception.GetType().ToString() + " " +  exception.Message+" "+exception.StackTrace,"Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
        }         
     }
}
