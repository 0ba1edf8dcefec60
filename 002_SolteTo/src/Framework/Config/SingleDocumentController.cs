/*
 * Controller that keeps at most one configuration document and reuses it across opens. Opening
 * offers to save pending changes and creates a document of the configured type on first use. It
 * then either starts the document as untitled or loads the given file, undoing state on a failed
 * load and falling back to an untitled document when validation fails. Save and Save As run the
 * main window's OnSave first and touch the document only if that returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SolteTo.Framework.FrameWindow;

namespace SolteTo.Framework.Config
{
    public class SingleDocumentController : BaseDocumentController
    {
        public SingleDocumentController(BaseMainWindow frameWindow, Type configDocumentType, string fileExtension, string fileExtensionType)
            : base(frameWindow, configDocumentType, fileExtension, fileExtensionType)
        {
        }

        public override void AddConfigDocument(BaseConfigDocument configDocument)
        {
            base.AddConfigDocument(configDocument);
        }
        
        public override BaseConfigDocument OpenConfigDocument(string pathName)
        {
            BaseConfigDocument doc = null;
            bool bMakeNewDoc = false;
            bool orgDocModified = false;
            ConfigEventArgs e = new ConfigEventArgs(configDocument);
            this.OnBeforeDocumentOpened(this, e);
            if (!e.Cancel)
            {
                if (configDocument != null)
                {
                    doc = configDocument;
                    // A false result from SaveModified ends the open with null before anything
                    // else changes.
                    if (!doc.SaveModified())
                    {
                        return null;
                    }
                }
                else
                {
                    doc = this.CreateNewDocument();
                    bMakeNewDoc = true;
                }
                // The document is attached to the window's child control before loading, so a
                // failed load of a freshly created document has to detach it again.
                frameWindow.ChildConfigControl.Document = doc;

                if (string.IsNullOrEmpty(pathName))
                {
                    SetDefaultTitle(doc);
                    doc.OnNewDocumentBackground();
                    this.frameWindow.InitialUpdateFrame(doc);
                    this.OnDocumentOpened(this, doc);
                }
                else
                {
                    orgDocModified = doc.IsModified;
                    // Clearing the flag lets the failure branch tell whether the failed load
                    // itself modified the document.
                    doc.IsModified = false;
                    if (!doc.OnOpenDocumentBackground(pathName))
                    {
                        if (bMakeNewDoc)
                        {
                            this.frameWindow.ChildConfigControl.Document = null;
                        }
                        else if (!doc.IsModified)
                        {
                            // original unmodified
                            doc.IsModified = orgDocModified;
                        }
                        else
                        {
                            // original modified, reset to a new document
                            SetDefaultTitle(doc);
                            doc.OnNewDocumentBackground();
                        }
                        return null;    // open failed
                    }
                    doc.SetPathName(pathName, true);
                    this.frameWindow.InitialUpdateFrame(doc);
                    // Cleared after the path is set and the frame is updated, so the freshly
                    // loaded document reports no changes.
                    doc.IsModified = false;

                    List<string> messages = new List<string>();
                    if (!doc.OnValidateDocument(ref messages))
                    {
                        StringBuilder buffer = new StringBuilder();
                        messages.ForEach(s => buffer.AppendLine(s));
                        ApplicationManager.SystemMessageBox.Show(buffer.ToString(), ApplicationManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Resets the same document to untitled through the empty-path branch,
                        // which raises BeforeDocumentOpened and DocumentOpened itself. Execution
                        // then continues, so DocumentOpened fires again below and the reset
                        // document is returned.
                        this.OpenConfigDocument(string.Empty);
                    }

                    this.OnDocumentOpened(this, doc);
                }
            }
            return doc;
        }

        public override bool OnFileSave()
        {
            return this.frameWindow.OnSave() && this.configDocument.OnFileSave();
        }
 
        public override bool OnFileSaveAs()
        {
            return this.frameWindow.OnSave() && this.configDocument.OnFileSaveAs();
        }

        public override void RemoveConfigDocument(BaseConfigDocument configDocument)
        {
            base.RemoveConfigDocument(configDocument);            
        }

        private BaseConfigDocument CreateNewDocument()
        {
            // Activator needs a public parameterless constructor on the configured type;
            // AddConfigDocument then makes the new object the current document.
            BaseConfigDocument doc = (BaseConfigDocument)Activator.CreateInstance(this.configDocumentType);
            AddConfigDocument(doc);
            return doc;
        }
    }
}
