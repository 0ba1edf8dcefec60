using System.Windows.Forms;
using SolteTo.Framework.Authorisation;
using SolteTo.Framework.Dialogs;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework
{
    /// <summary>
    /// The application's shared services, reached through static members. The document and frame
    /// window part (DocumentManager, FrameWindow, InitInstance) is in ApplicationManager.Documents.cs.
    /// </summary>
    public partial class ApplicationManager
    {
        private static readonly ApplicationManager instance = new ApplicationManager();
        private static string applicationName = string.Empty;
        private static readonly ConfigProgressTheme configProgressTheme = new ConfigProgressTheme();
        private static readonly AuthenticationProvider authenticationProvider = new AuthenticationProvider();
        private static readonly ServiceControlManager serviceControlManager = new ServiceControlManager();
        private static LocalisationProvider localisationProvider = new LocalisationProvider(null);
        private static SystemMessageBox systemMessageBox = new SystemMessageBox();

        /// <summary>
        /// Names the profile (registry) key and appears in the frame title, so it is set before
        /// anything reads the profile.
        /// </summary>
        public static string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public static ConfigProgressTheme ConfigProgressTheme
        {
            get { return configProgressTheme; }
        }

        public static AuthenticationProvider AuthenticationProvider
        {
            get { return authenticationProvider; }
        }

        public static ServiceControlManager ServiceControlManager
        {
            get { return serviceControlManager; }
        }

        /// <summary>
        /// Looks texts up in the strings object given to InitInstance; until then it leaves them
        /// as they are.
        /// </summary>
        public static LocalisationProvider LocalisationProvider
        {
            get { return localisationProvider; }
        }

        public static SystemMessageBox SystemMessageBox
        {
            get { return systemMessageBox; }
        }

        public static ApplicationManager Instance
        {
            get { return instance; }
        }

        public static ApplicationManager GetApplicationManager()
        {
            return instance;
        }

        public void Localise(Control control)
        {
            localisationProvider.Localise(control);
        }
    }
}
