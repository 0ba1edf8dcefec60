using System.Windows.Forms;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Framework.FrameWindow;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework
{
    /// <summary>
    /// The document and frame window part of the ApplicationManager.
    /// </summary>
    public partial class ApplicationManager
    {
        private static BaseDocumentController documentManager;
        private static BaseMainWindow frameWindow;

        public static BaseDocumentController DocumentManager
        {
            get { return documentManager; }
        }

        public static BaseMainWindow FrameWindow
        {
            get { return frameWindow; }
        }

        /// <summary>
        /// Runs the application: sets up the services, runs the frame's OnInitialUpdate, opens
        /// fileToOpen (or a new document when it is empty or fails to open) and runs the message
        /// loop until the frame closes.
        /// </summary>
        /// <param name="messageBox">Null keeps the plain SystemMessageBox.</param>
        public static void InitInstance(BaseMainWindow frame, object strings, BaseDocumentController documentController,
            SystemMessageBox messageBox, string fileToOpen)
        {
            frameWindow = frame;
            localisationProvider = new LocalisationProvider(strings);
            documentManager = documentController;
            if (messageBox != null)
            {
                systemMessageBox = messageBox;
            }

            frame.OnInitialUpdate();

            if (documentController.OpenConfigDocument(fileToOpen) == null && !string.IsNullOrEmpty(fileToOpen))
            {
                documentController.OpenConfigDocument(string.Empty);
            }

            Application.Run(frame);
        }
    }
}
