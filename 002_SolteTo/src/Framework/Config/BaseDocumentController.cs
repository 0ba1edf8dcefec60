/*
 * Base controller for the application's configuration document. It holds the current document, the
 * main window, the document type, the file extension with its dialog filter, and a recent-file
 * list loaded when the controller is built. Opening by dialog raises a cancellable
 * BeforeDocumentOpened, shows the open dialog and hands the chosen path to the path overload,
 * which returns null here; saving returns false here. Subclasses supply the real opening and
 * saving and call OnDocumentOpened to announce a loaded document.
 */
using System;
using System.Collections.Generic;
using SolteTo.Framework.FrameWindow;
using System.Windows.Forms;
using SolteTo.Framework.Localisation;

using System.IO;

namespace SolteTo.Framework.Config
{
    public class BaseDocumentController
    {
        protected BaseConfigDocument configDocument;
        protected BaseMainWindow frameWindow;
        protected Type configDocumentType;
        
        protected string fileExtension = string.Empty;
        protected string filterExpression = string.Empty;

        private RecentFileList recentFileList;

        public event DocumentOpenedHandler DocumentOpened;
        public event DocumentHandler BeforeDocumentOpened;

        public BaseDocumentController(BaseMainWindow frameWindow, Type configDocumentType, string fileExtension, string fileExtensionType)
        {

            this.frameWindow = frameWindow;
            this.configDocumentType = configDocumentType;
            this.fileExtension = fileExtension;
            // Example: type "Config" with extension ".cfg" gives "Config files (*.cfg)|*.cfg|All
            // files (*.*)|*.*".
            filterExpression = string.Format("{0} files (*{1})|*{1}|All files (*.*)|*.*", fileExtensionType, fileExtension);

            recentFileList = new RecentFileList();
        }

        public virtual void AddConfigDocument(BaseConfigDocument configDocument)
        {
            this.configDocument = configDocument;
            // Sets a back-reference so the document can reach its controller; RemoveConfigDocument
            // clears it.
            this.configDocument.DocumentManager = this;
        }

        internal void AddToMenuRecentlyUsedList(string pathName)
        {
            this.recentFileList.Add(pathName);
        }
        
        public BaseConfigDocument ConfigDocument
        {
            get
            {
                return this.configDocument;
            }
        }

        public Type ConfigDocumentType
        {
            get
            {
                return this.configDocumentType;
            }
        }

        public string FileExtension
        {
            get
            {
                return this.fileExtension;
            }
        }

        public string FilterExtension
        {
            get
            {
                return this.filterExpression;
            }
        }

        /// <summary>
        /// Each get builds a new list without the empty slots, so changing the returned list does
        /// not change the stored one.
        /// </summary>
        public List<string> MRUList
        {
            get
            {
                return recentFileList.All;
            }
        }
        
 
        public virtual BaseConfigDocument OpenConfigDocument()
        {
            ConfigEventArgs e = new ConfigEventArgs(configDocument);
            this.OnBeforeDocumentOpened(this, e);
            // A handler that sets Cancel stops the open before any dialog is shown, and null is
            // returned.
            if (!e.Cancel)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                
                dlg.CheckPathExists = true;
                dlg.ValidateNames = true;
                dlg.Filter = this.filterExpression;
                // The dialog wants the extension without its dot, so ".cfg" becomes "cfg".
                dlg.DefaultExt = this.fileExtension.Replace(".", string.Empty);
                dlg.Title = Strings.IdOpen;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Only InvalidOperationException is turned into a message; any other
                        // exception from the open reaches the caller. A path overload that raises
                        // BeforeDocumentOpened itself makes handlers see that event twice on this
                        // route.
                        return OpenConfigDocument(dlg.FileName);
                    }
                    catch (InvalidOperationException)
                    {
                        ApplicationManager.SystemMessageBox.Show(string.Format(Strings.IdFileNotSupported, Path.GetFileName(dlg.FileName)), Strings.IdFileOpenFailure, MessageBoxButtons.OK);
                    }
                }
            }
            return null;
        }

        public virtual BaseConfigDocument OpenConfigDocument(string pathName)
        {
            return null;
        }

        public virtual void OnBeforeDocumentOpened(object sender, ConfigEventArgs e)
        {
            if (this.BeforeDocumentOpened != null)
            {
                this.BeforeDocumentOpened(this, e);
            }
        }

        public virtual void OnDocumentOpened(object sender, BaseConfigDocument document)
        {
            // A null document, as from a failed or cancelled open, raises no DocumentOpened.
            if (document != null && this.DocumentOpened != null)
            {
                this.DocumentOpened(this, document);
            }
        }
        
        public virtual bool OnFileSave()
        {
            return false;
        }

        public virtual bool OnFileSaveAs()
        {
            return false;
        }

        public virtual void RemoveConfigDocument(BaseConfigDocument configDocument)
        {
            // Clears the passed document's back-reference and the current document, even if the
            // two are different objects.
            configDocument.DocumentManager = null;
            this.configDocument = null;
        }

        internal void RemoveFromMenuRecentlyUsedList(string pathName)
        {
            this.recentFileList.Remove(pathName);
        }

        public virtual void SetDefaultTitle(BaseConfigDocument configDocument)
        {
            configDocument.Title = Strings.IdUntitled;
        }

        internal void WriteMenuRecentlyUsedList()
        {
            // Add and Remove change only the in-memory list; this call writes it to the profile.
            recentFileList.WriteList();
        }
    }
}
