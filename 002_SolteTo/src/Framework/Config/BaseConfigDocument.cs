using SolteTo.Framework.Dialogs;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Config
{
    /// <summary>
    /// Base class for configuration documents. The document is read and written with XmlSerializer
    /// for DocumentManager.ConfigDocumentType, and XmlIgnore members stay out of the file.
    /// </summary>
    [XmlInclude(typeof(BaseConfigDocument))]
    public class BaseConfigDocument
    {
        #region Member Variables

        private string pathName = string.Empty;
        private string title = string.Empty;
        private BaseDocumentController documentManager;
		private bool isModified;

        #endregion

        #region Properties

        [XmlIgnore()]
        public virtual bool CanClose
        {
            get { return true; }
        }

		[XmlIgnore()]
        public BaseDocumentController DocumentManager
        {
            get { return documentManager; }
            set { documentManager = value; }
        }

		[XmlIgnore()]
        public virtual bool IsModified
		{
			get { return isModified; }
			set { isModified = value; }
		}

        /// <summary>
        /// Gets or sets the document title.
        /// </summary>
        [XmlIgnore()]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        #endregion

		/// <summary>
		/// Deletes the contents.
		/// </summary>
		public virtual void DeleteContents()
		{
		}

        /// <summary>
        /// Performs the file save operation.
        /// </summary>
        /// <returns>True if file saved</returns>
        private bool DoFileSave()
        {
            // A new document, or one whose file is read-only, goes to the save dialog; otherwise
            // it is written in place.
            if (!File.Exists(pathName))
            {
                return DoSave(null, true);
            }

            FileInfo fileInfo = new FileInfo(pathName);
            if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                return DoSave(null, true);
            }

            return DoSave(pathName, true);
        }

        /// <summary>
        /// Performs the save operation.
        /// </summary>
        /// <param name="pathName">New name of document.</param>
        /// <param name="replace">True if replace existing document.</param>
        /// <returns>True if file saved</returns>
        private bool DoSave(string pathName, bool replace)
        {
            string fileName = pathName;

			// If path name is empty then display file select dialog
            if (string.IsNullOrEmpty(fileName))
            {
				fileName = this.pathName;

                // The suggested name is built from the title only when there is no path yet.
                // Example: title "Amp1" and extension "cfg" give "Amp1.cfg".
                if (replace && string.IsNullOrEmpty(fileName))
                {
                    fileName = title;
                    string extension = DocumentManager.FileExtension;
                    if (!string.IsNullOrEmpty(extension) && !extension.StartsWith("."))
                    {
                        extension = "." + extension;
                    }

                    fileName += extension;
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.ValidateNames = true;
                saveFileDialog.FileName = fileName;
                saveFileDialog.Filter = DocumentManager.FilterExtension;
                // DefaultExt takes the extension without a dot, e.g. ".cfg" becomes "cfg".
                saveFileDialog.DefaultExt = DocumentManager.FileExtension.Replace(".", string.Empty);
                saveFileDialog.Title = replace ? Strings.IdFileSaveAs : Strings.IdSaveFileCopy;
                // If the dialog is cancelled, nothing is written and the path is unchanged.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                fileName = saveFileDialog.FileName;
            }

            // The progress dialog does the writing. On failure the path and title keep their old
            // values.
            if (!OnSaveDocumentBackground(fileName))
            {
                return false;
            }

            // Only replace updates path, title and the recently used list. A copy leaves the
            // document bound to its current file.
            if (replace)
            {
                SetPathName(fileName, true);
            }

            return true;
        }

		/// <summary>
		/// Called to close the document.
		/// </summary>
		/// <returns>True if success.</returns>
		public virtual bool OnCloseDocument()
		{
			DeleteContents();
			return true;
		}

		/// <summary>
		/// Checks for modification and save state and calls DeleteContents.
		/// </summary>
		/// <returns>True if success.</returns>
		public virtual bool OnFileClose()
		{
			// If the user cancels or the save fails, the document stays open and keeps its
			// contents.
			if (!SaveModified())
			{
				return false;
			}

			return OnCloseDocument();
		}

		/// <summary>
		/// Saves the current file.
		/// </summary>
		/// <returns>True if file saved.</returns>
		public virtual bool OnFileSave()
		{
			return DoFileSave();
		}

		/// <summary>
		/// Saves the file to a new file name.
		/// </summary>
		/// <returns>True if file saved.</returns>
		public virtual bool OnFileSaveAs()
		{
			return DoSave(string.Empty, true);
		}

		/// <summary>
		/// Called when creating a new document using background processing with progress display.
		/// </summary>
		/// <returns>True if success.</returns>
		public virtual bool OnNewDocumentBackground()
		{
			// Runs modally and returns true only when the dialog ends with OK.
			ConfigProgressDialog dialog = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.New, null);
			return dialog.ShowDialog() == DialogResult.OK;
		}

		/// <summary>
		/// Called when creating a new document
		/// </summary>
		/// <returns>True if success.</returns>
		public virtual bool OnNewDocument()
		{
			DeleteContents();
			// Clearing the path makes the next save open the dialog. Title is kept and used as the
			// suggested name.
			this.pathName = string.Empty;
            isModified = false;
			return true;
        }

		/// <summary>
		/// Called when opening a document using background processing with progress display.
		/// </summary>
        /// <returns>True if success.</returns>
        public virtual bool OnOpenDocumentBackground(string pathName)
        {
			ConfigProgressDialog dialog = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.Open, pathName);
			return dialog.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Called when opening a document.
        /// </summary>
        /// <param name="pathName">Name of file to open.</param>
        /// <returns>True if success.</returns>
        public virtual bool OnOpenDocument(string pathName)
        {
            DeleteContents();
			// Stays true unless the load completes; an early return leaves contents deleted and
			// the document marked modified.
			isModified = true;

            // De-serialize the Config Document
            XmlTextReader xmlReader = null;
            try
            {

				// Create reader
                xmlReader = new XmlTextReader(pathName);
                // With no resolver, external DTDs and entities are not fetched.
                xmlReader.XmlResolver = null;

				// Create serializer
				XmlSerializer xmlSerializer = new XmlSerializer(ApplicationManager.DocumentManager.ConfigDocumentType);
				
				// Deserialize
				object target = null;
				try
				{
					// Any deserialization failure is reported as false and not thrown.
					target = xmlSerializer.Deserialize(xmlReader);
				}
				catch
				{
					return false;
				}
				if(target == null)
				{
					return false;
				}

				// Transfer properties from target
				BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public;
				PropertyInfo[] sourceproperties = target.GetType().GetProperties(flags);
				for(int i = 0; i < sourceproperties.Length; i++)
				{
					if(sourceproperties[i].CanRead && sourceproperties[i].CanWrite)
					{
						// Read-only and write-only properties are skipped. Reference values are
						// shared with target, not copied.
						sourceproperties[i].SetValue(this, sourceproperties[i].GetValue(target, null), null);
					}
				}
            }
            finally
            {
                // Runs on every exit, including the early returns.
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }

			// return isModified to false after the OnNewDocument() etc has been done
			isModified = false;

            return true;
        }
		
		/// <summary>
		/// Called to save the document using background processing with progress display.
		/// </summary>
		/// <returns>True if success.</returns>
		public virtual bool OnSaveDocumentBackground(string pathName)
		{
			ConfigProgressDialog dialog = new ConfigProgressDialog(this, ConfigProgressDialog.ConfigAction.Save, pathName);
			return dialog.ShowDialog() == DialogResult.OK;
		}

		/// <summary>
		/// Called to save the document.
		/// </summary>
		/// <param name="pathName">File name.</param>
		/// <returns>True if success.</returns>
		public virtual bool OnSaveDocument(string pathName)
		{
            XmlTextWriter xmlWriter = null;
            try
            {
                // Create writer
				xmlWriter = new XmlTextWriter(pathName, Encoding.UTF8);
				xmlWriter.Formatting = Formatting.Indented;

				// Create serializer
				XmlSerializer xmlSerializer = new XmlSerializer(ApplicationManager.DocumentManager.ConfigDocumentType);
				
				// Serialize
				xmlSerializer.Serialize(xmlWriter, this);
			}
            finally
            {
                if (xmlWriter != null)
                {
                    // Flush before Close so the buffered XML reaches the file.
                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
            }

            // Reached only if Serialize did not throw; on an exception the document stays marked
            // modified.
            isModified = false;

            return true;
		}

	    /// <summary>
        /// Determines if document has been modified and perfoms save.
	    /// </summary>
		/// <returns>True if document can continue to be used.</returns>
        internal bool SaveModified()
        {
            // Unmodified documents close or switch without a prompt.
            if (!isModified)
            {
                return true;
            }

            string name = string.Empty;
            // Name shown in the prompt: the file name without extension, else the title, else the
            // untitled text.
            if (string.IsNullOrEmpty(pathName))
            {
                name = title;
                if (string.IsNullOrEmpty(name))
                {
                    name = Strings.IdUntitled;
                }
            }
            else
            {
                name = Path.GetFileNameWithoutExtension(pathName);
            }

            string message = string.Format(Strings.IdAskToSave, name);
            DialogResult dialogResult = ApplicationManager.SystemMessageBox.Show(message, Strings.IdSaveChanges, MessageBoxButtons.YesNoCancel);
            switch (dialogResult)
            {
                case DialogResult.Cancel:
                    return false;

                case DialogResult.Yes:
                    // A failed or cancelled save aborts the close, the same as Cancel.
                    if (!DoFileSave())
                    {
                        return false;
                    }

                    break;

                case DialogResult.No:
                // No, and any other result, continues and the changes are lost.
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Called to validate if document data is ok.
        /// </summary>
        /// <param name="validationErrors">The validation errors.</param>
        /// <returns>True if validation passed, else false.</returns>
        public virtual bool OnValidateDocument(ref List<string> validationErrors)
        {
            // The base document always passes validation.
            return true;
        }

        /// <summary>
        /// Sets the path name and title
        /// </summary>
        /// <param name="pathName">Path name to update</param>
        /// <param name="addToMRU">Not used; the path is always added to the recently used list.</param>
        internal void SetPathName( string pathName, bool addToMRU )
        {
            this.pathName = pathName;
            // Example: "C:\cfg\Amp1.xml" gives the title "Amp1".
            title = Path.GetFileNameWithoutExtension( pathName );

            // Set Frame Window Title
            ApplicationManager.FrameWindow.UpdateFrameTitle(title);

			// Add to MRU list
			ApplicationManager.DocumentManager.AddToMenuRecentlyUsedList( pathName );
        }
    }
}
