/*
 * Base for a configuration document that saves itself as XML and runs the new, open, save and
 * close steps with their user prompts. Close asks ConfirmSaveChanges first, and saving goes
 * through FileSave and FileSaveAs, which choose a path, from a dialog if needed, and pass it to
 * the background save. Opening deserializes a file and copies its properties onto this instance.
 * The isModified flag decides whether closing prompts, and the path and title fields, set by
 * UpdatePathAndTitle, decide whether saving needs a dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;

using SolteTo.Framework.Localisation;
using SolteTo.Framework.Dialogs;
using AlriVex.Controls;
using AlriVex.Common;

namespace SolteTo.Framework.Config
{
    [XmlInclude(typeof(BaseConfigDocument))]
    public class BaseConfigDocument
    {
        /// <summary>
        /// Supplies FileExtension and FilterExtension to FileSaveAs, so it must be set before a
        /// save that has to show the dialog.
        /// </summary>
        BaseDocumentController   documentManager    = null;

        bool                    isModified          = false;
        /// <summary>
        /// Stays empty until UpdatePathAndTitle runs after a save; while it is empty, FileSave
        /// always asks for a path.
        /// </summary>
        string                  documentPathName    = string.Empty;
        string                  documentTitle       = string.Empty;

        public BaseConfigDocument()
        {
        }

        #region Properties

        [XmlIgnore]
        public virtual bool CanClose
        {
            get { return true; }
        }

        [XmlIgnore]
        public BaseDocumentController DocumentManager
        {
            get { return documentManager; }
            set { documentManager = value; }
        }

        [XmlIgnore]
        public virtual bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        [XmlIgnore]
        public string Title
        {
            get { return documentTitle; }
            set { documentTitle = value; }
        }

        #endregion

        #region Manage Document

        public virtual bool OnCloseDocument()
        {
            DeleteContents();
            return true;
        }
        
        /// <summary>
        /// A Cancel, or a save that fails or is cancelled, returns false before DeleteContents
        /// runs, so the contents survive.
        /// </summary>
        public virtual bool OnFileClose()
        {
            if (!ConfirmSaveChanges())
                return false;

            return OnCloseDocument();
        }
        
        public virtual bool OnFileSave()
        {
            return FileSave();
        }
        
        public virtual bool OnFileSaveAs()
        {
            // An empty path forces FileSaveAs to show the save dialog even when the document
            // already has a path.
            return FileSaveAs(string.Empty, true);
        }
       
        public virtual bool OnNewDocumentBackground()
        {
            ConfigProgressDialog cpd = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.New, null);
            return (cpd.ShowDialog() == DialogResult.OK);
        }

        /// <summary>
        /// Only the path and the modified flag are reset here; the title is left as it is.
        /// </summary>
        public virtual bool OnNewDocument()
        {
            DeleteContents();

            documentPathName = string.Empty;

            isModified = false;

            return true;
        }

        public virtual bool OnOpenDocumentBackground(string pathName)
        {
            ConfigProgressDialog cpd = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.Open, pathName);
            return (cpd.ShowDialog() == DialogResult.OK);
        }

        public virtual bool OnOpenDocument(string pathName)
        {
            DeleteContents();

            // Set before loading, so every early return below leaves the emptied document flagged
            // as modified.
            isModified = true;

            XmlTextReader xmlTextReader = null;
            try
            {
                xmlTextReader = new XmlTextReader(pathName);
                // A null resolver stops the reader from fetching external resources such as DTDs
                // that the file refers to.
                xmlTextReader.XmlResolver = null;
                // Built for the type the document manager names, not this object's own type, so
                // the file must match that type.
                XmlSerializer serializer = new XmlSerializer(ApplicationManager.DocumentManager.ConfigDocumentType);
                Object loadedParameters = null;
                try
                {
                    loadedParameters = serializer.Deserialize(xmlTextReader);
                }
                catch
                {
                    // Just ignore this exception.
                    return false;
                }

                if (loadedParameters == null)
                {
                    return false;
                }

                // DeclaredOnly limits the copy to properties declared on the loaded object's
                // runtime type, leaving inherited ones such as Title untouched. SetValue targets
                // this, so this must be an instance of that type. Values are assigned as they are,
                // so reference-type values end up shared with the loaded object.
                BindingFlags objectFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public;
                PropertyInfo[] objectProperties = loadedParameters.GetType().GetProperties(objectFlags);

                for(int idx = 0; idx < objectProperties.Length; idx++)
                {
                    if (objectProperties[idx].CanRead && objectProperties[idx].CanWrite)
                    {
                        objectProperties[idx].SetValue(this, objectProperties[idx].GetValue(loadedParameters, null), null);
                    }
                }
            }
            finally
            {
                if (xmlTextReader != null)
                    xmlTextReader.Close();
            }
            
            // Cleared after the copy so the freshly loaded state counts as unsaved-free, whatever
            // the property setters did to the flag.
            isModified = false;

            return true;
        }

        public virtual bool OnSaveDocumentBackground(string pathName)
        {
            ConfigProgressDialog cpd = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.Save, pathName);
            return (cpd.ShowDialog() == DialogResult.OK);
        }

        /// <summary>
        /// Writes indented UTF-8 XML of every serializable property, skipping those marked
        /// XmlIgnore. If Serialize throws, the writer is still closed, the flag stays set and the
        /// exception reaches the caller.
        /// </summary>
        public virtual bool OnSaveDocument(string pathName)
        {
            System.Xml.XmlTextWriter xmlTextWriter = null;
            try
            {
                xmlTextWriter = new System.Xml.XmlTextWriter(pathName, System.Text.Encoding.UTF8);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                var xmlSerializer = new XmlSerializer(ApplicationManager.DocumentManager.ConfigDocumentType);
                xmlSerializer.Serialize(xmlTextWriter, this);

            }
            finally
            {
                if (xmlTextWriter != null)
                {
                    xmlTextWriter.Flush();
                    xmlTextWriter.Close();
                }
            }

            isModified = false;

            return true;
        }
        
        /// <summary>
        /// Empty hook that derived documents override to clear their data before a new, open or
        /// close.
        /// </summary>
        public virtual void DeleteContents()
        {
        }

        #endregion

        #region Save / Discard document

        /// <summary>
        /// Saves the current document
        /// </summary>
        /// <returns>True if the document was saved or no changes were made to the document.False if the document was not saved because the user cancelled the operation.</returns>
        bool FileSave()
        {
            // A missing file, or one marked read-only, sends the user to the dialog; otherwise it
            // overwrites the current path with no prompt.
            if (!File.Exists(documentPathName))
            {
                return FileSaveAs(null, true);
            }

            FileInfo fi = new FileInfo(documentPathName);
            if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                return FileSaveAs(null, true);
            }

            return FileSaveAs(documentPathName, true);
        }

        bool FileSaveAs(string pathName, bool updateTitle)
        {
            // A null or empty path means ask the user. The suggested name is the current path, or
            // else the title plus the extension, e.g. title Pump1 and extension cfg give
            // Pump1.cfg.
            if (string.IsNullOrEmpty(pathName))
            {
                pathName = documentPathName;
                if (updateTitle && string.IsNullOrEmpty(pathName))
                {
                    pathName = this.documentTitle;
                    string ext = this.documentManager.FileExtension;
                    if (!string.IsNullOrEmpty(ext) && !ext.StartsWith("."))
                        ext = "." + ext;
                    pathName += ext;
                }

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.CheckPathExists = true;
                dialog.ValidateNames = true;
                dialog.FileName = pathName;
                dialog.Filter = this.documentManager.FilterExtension;
                // Dots are removed because DefaultExt expects the bare extension, e.g. .cfg
                // becomes cfg.
                dialog.DefaultExt = this.documentManager.FileExtension.Replace(".", string.Empty);
                dialog.Title = (updateTitle == true) ? Strings.SaveAsTitle : Strings.SaveTitle;

                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;

                pathName = dialog.FileName;
            }

            // When the background save fails, the path and title stay as they were.
            if (!OnSaveDocumentBackground(pathName))
                return false;

            if (updateTitle)
                UpdatePathAndTitle(pathName, true);

            return true;
        }

        /// <summary>
        /// Determines if changes made to the document should be saved.
        /// </summary>
        /// <returns>True if there are changes. False if there are no changes.</returns>
        internal bool ConfirmSaveChanges()
        {
            // True means the caller may go on; an unmodified document goes on with no prompt.
            if (!isModified)
                return true;

            string title = string.Empty;
            if (string.IsNullOrEmpty(documentPathName))
            {
                title = documentTitle;
                if (string.IsNullOrEmpty(title))
                    title = Strings.UntitledDoc;
            }
            else
            {
                // The prompt shows the file name without folder or extension, e.g. setup.xml gives
                // setup.
                title = Path.GetFileNameWithoutExtension(documentPathName);
            }

            string prompt = string.Format(Strings.SaveModified, title);
            DialogResult result = ApplicationManager.SystemMessageBox.Show(prompt, Strings.CaptionText, MessageBoxButtons.YesNoCancel);
            switch (result)
            {
                case DialogResult.Cancel:
                    return false;
                // Yes goes on only if the save succeeds, so a cancelled save dialog also stops the
                // caller.
                case DialogResult.Yes:
                    if (!FileSave())
                        return false;
                    break;
                case DialogResult.No:
                default:
                    break;
            }

            return true;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validates the document thus ensuring that the state of the document is valid.  
        /// </summary>
        /// <param name="validationErrors">All errors generated during validation are returned here. Errors should be human readable.</param>
        /// <returns> Returns true if the document is valid, false otherwise.</returns>
        public virtual bool OnValidateDocument(ref List<string> validationErrors)
        {
            // The base document always counts as valid; derived documents override this and add
            // readable messages to the list.
            return true;
        }

        #endregion

        /// <summary>
        /// The title comes from the file name without extension and is pushed to the frame window;
        /// the full path is added to the recent-files list.
        /// </summary>
        internal void UpdatePathAndTitle(String pathName, Boolean bAddToMRU)
        {
            documentPathName = pathName;
            documentTitle = Path.GetFileNameWithoutExtension(pathName);
            ApplicationManager.FrameWindow.UpdateFrameTitle(documentTitle);
            ApplicationManager.DocumentManager.AddToMru(pathName);
        }
    }
}
