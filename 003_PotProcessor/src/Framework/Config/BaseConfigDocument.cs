using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Reflection;

using PotProcessor.Framework.Dialogs;
using PotProcessor.Framework.Localisation;

namespace PotProcessor.Framework.Config
{
    /// <summary>
    /// Represents the host document that contains the configuration it deserializes the xmfile 
    /// </summary>
    [XmlInclude(typeof(BaseConfigDocument))]
    public class BaseConfigDocument
    {
        #region private data members
        /// <summary>
        /// An empty pathName marks a document that has not been saved yet, so saving it goes
        /// through the Save As dialog.
        /// </summary>
        private string pathName = string.Empty;
        private string title = string.Empty;

        private BaseDocumentController documentManager;
        private bool isModified = false;
        #endregion private data members

        #region public properties
        /// <summary>
        /// Get the title
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]        
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        /// <summary>
        /// Gets an indication if the document can be closed.
        /// User can override this method to perform suitable actions.
        /// </summary>
        [XmlIgnore]
        public virtual bool CanClose
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Document host function that the user should override to delete the contents of the document.
        /// </summary>
        public virtual void DeleteContents()
        {
        }

        /// <summary>
        /// Represents the document manager.
        /// </summary>
        [XmlIgnore]
        public BaseDocumentController DocumentManager
        {
            get
            {
                return this.documentManager;
            }
            set
            {
                this.documentManager = value;
            }
        }

        /// <summary>
        /// A missing or read-only file goes through the dialog. Only an existing writable file is
        /// overwritten without a prompt.
        /// </summary>
        private bool DoFileSave()
        {
            if (!File.Exists((this.pathName)))
            {
                return this.DoSave(null, true);   
            }

            FileInfo fileInfo = new FileInfo(this.pathName);
            if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                return DoSave(null, true);
            }

            return DoSave(this.pathName, true);
        }

        /// <summary>
        /// Perform the actual save of the document
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="replace"></param>
        /// <returns></returns>
        private bool DoSave(string pathName, bool replace)
        {
            // A null or empty argument means the user is asked for a path. Any other value is
            // saved to directly.
            string path = pathName;

            // Prompt the user
            if (string.IsNullOrEmpty(path))
            {
                path = this.pathName;
                // With no path yet, the suggested name is the title plus the extension, so title
                // "Room" with extension "xml" gives "Room.xml".
                if (replace && string.IsNullOrEmpty(path))
                {
                    path = this.title;
                    string extension = this.documentManager.FileExtension;

                    if (!string.IsNullOrEmpty(extension) && !extension.StartsWith("."))
                    {
                        extension = "." + extension;
                    }

                    path += extension;
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.ValidateNames = true;
                saveFileDialog.FileName = path;
                saveFileDialog.Filter = this.documentManager.FilterExtension;
                // DefaultExt takes the extension without its dot, so ".xml" becomes "xml".
                saveFileDialog.DefaultExt = this.documentManager.FileExtension.Replace(".", string.Empty);
                saveFileDialog.Title = replace ? Strings.IdFileSaveAs : Strings.IdSaveFileCopy;

                // Cancelling returns false and leaves the path, title and recent list untouched.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                path = saveFileDialog.FileName;
            }

            // Do the actual save in the background
            if (!this.OnSaveDocumentBackground(path))
            {
                return false;
            }

            // With replace false, a copy is written and the document keeps its current path and
            // title.
            if (replace)
            {
                // The document takes the new path only after the background save succeeds.
                this.SetPathName(path, true);
            }

            return true;
        }

        /// <summary>
        /// Indicates if the document is modified or not.
        /// 
        /// Document host functions that the user should override to perform specific functionality.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsModified
        {
            get
            {
                return this.isModified;
            }
            set
            {
                this.isModified = value;
            }
        }

        /// <summary>
        /// Document host function that the user should override to perform specific functionality.
        /// </summary>
        public virtual bool OnCloseDocument()
        {
            this.DeleteContents();
            return true;
        }

        /// <summary>
        /// handle file close event
        /// </summary>        
        public virtual bool OnFileClose()
        {
            // Cancelling the prompt or a failed save stops the close before any contents are
            // deleted.
            if (!this.SaveModified())
            {
                return false;
            }

            return OnCloseDocument();
        }

        public virtual bool OnFileSave()
        {
            return DoFileSave();
        }

        /// <summary>        
        /// handle file saveas event
        /// </summary>
        public virtual bool OnFileSaveAs()
        {
            return DoSave(string.Empty , true);
        }

        public virtual bool OnNewDocumentBackground()
        {
            ConfigProgressDialog dlg = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.New, null);
            return dlg.ShowDialog() == DialogResult.OK;
        }
                
        /// <summary>
        /// Document host function that the user should override to perform specific functionality.
        /// </summary>
        public virtual bool OnNewDocument()
        {
            this.DeleteContents();
            // The path is cleared so that the next Save asks for a file name.
            this.pathName = string.Empty;
            this.isModified = false;
            return true;
        }

        /// <summary>
        /// Document host function that performs background load the document.
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public virtual bool OnOpenDocumentBackground(string pathName)
        {
            ConfigProgressDialog dlg = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.Open, pathName);
            return dlg.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Document host function that the user should override to perform specific functionality.
        /// </summary>
        public virtual bool OnOpenDocument(string pathName)
        {
            this.DeleteContents();
            // The document stays marked modified unless loading gets to the end. After an early
            // false return, the contents are already deleted and the flag is still set.
            this.isModified = true;

            XmlTextReader reader = null;

            try
            {
                reader = new XmlTextReader(pathName);
                // Without a resolver, the reader does not fetch external DTDs or entities named in
                // the file.
                reader.XmlResolver = null;
                // The registered document type is used, so the elements of the derived document
                // class are read.
                XmlSerializer serializer = new XmlSerializer(ApplicationManager.DocumentManager.ConfigDocumentType);
                
                object deserialisedDocument = null;
                try
                {
                    deserialisedDocument = serializer.Deserialize(reader);
                }
                catch
                {
                    // Malformed or mismatched XML makes the open fail with false instead of an
                    // exception, and the reader is still closed by the finally block.
                    return false;
                }

                if (deserialisedDocument == null)
                {
                    return false;
                }

                // Read the properties
                BindingFlags bindingFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public;
                PropertyInfo[] propertyInfo = deserialisedDocument.GetType().GetProperties(bindingFlags);
                
                for (int i = 0; i < propertyInfo.Length; i++)
                {
                    //Get the set method for the property
                    if (propertyInfo[i].CanRead && propertyInfo[i].CanWrite)
                    {
                        propertyInfo[i].SetValue(this, propertyInfo[i].GetValue(deserialisedDocument, null), null);
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            this.isModified = false;
            return true;
        }

        /// <summary>
        /// Document host function that performs background save of the document.
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public virtual bool OnSaveDocumentBackground(string pathName)
        {
            ConfigProgressDialog dlg = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.Save, pathName);
            return dlg.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Document host function that the user should override to perform specific functionality.
        /// </summary>        
        public virtual bool OnSaveDocument(string pathName)
        {
            XmlTextWriter writer = null;

            try
            {
                // Passing a path creates the file or overwrites it.
                writer = new XmlTextWriter(pathName, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
            	XmlSerializer serializer = new XmlSerializer(ApplicationManager.DocumentManager.ConfigDocumentType);
                serializer.Serialize(writer, this);
            }
            finally
            {
                // Flush and close run even if serializing throws. The exception still propagates,
                // and isModified stays as it was.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }

            this.isModified = false;
            return true;
        }

        /// <summary>
        /// Prompt to the user to save or not the document.
        /// </summary>
        /// <returns></returns>
        internal bool SaveModified()
        {
            // An unmodified document never prompts, so close can go ahead.
            if (!this.isModified)
            {
                return true;
            }

            string name = string.Empty;
            // The name shown is the file name without its extension. Without a path it is the
            // title, and without a title it is Untitled.
            if (string.IsNullOrEmpty(this.pathName))
            {
                name = this.title;
                if (string.IsNullOrEmpty(name))
                {
                    name = Strings.IdUntitled;
                }
            }
            else
            {
                name = Path.GetFileNameWithoutExtension(this.pathName);
            }

            string parameters = string.Format(Strings.IdAskToSave, name);
            DialogResult result = ApplicationManager.SystemMessageBox.Show(parameters, Strings.IdSaveChanges,
                MessageBoxButtons.YesNoCancel);

            switch (result)
            {
                case DialogResult.Cancel:
                    return false;
                case DialogResult.Yes:
                    {
                        if (!this.DoFileSave())
                        {
                            return false;
                        }
                        break;
                    }
                // No discards the changes and lets the caller go on.
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Document host function that the user should override to perform specific functionality.
        /// </summary>        
        public virtual bool OnValidateDocument(ref List<string> validationErrors)
        {
            return true;
        }

        /// <summary>
        /// Notifies all the internal states on the new document selection or existing document opened.
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="addToMRU"></param>
        internal void SetPathName(string pathName , bool addToMRU)
        {
            this.pathName = pathName;
            // The title follows the file name, so "C:\cfg\Room.xml" gives "Room".
            this.title = Path.GetFileNameWithoutExtension(pathName);
            ApplicationManager.FrameWindow.UpdateFrameTitle(this.title);
            ApplicationManager.DocumentManager.AddToMenuRecentlyUsedList(pathName);
        }
    }
    #endregion public properties
}
