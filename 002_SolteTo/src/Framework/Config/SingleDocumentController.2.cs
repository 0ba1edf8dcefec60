/*
 * Opens, creates and saves one configuration document for the main window, and keeps reusing a
 * single document instance across opens. OpenConfigDocument raises BeforeDocumentOpened, then
 * either confirms changes on the held document or builds one from the configured type. It binds
 * the document to the frame's child control and then either resets it as new or loads, validates
 * and titles it from a file. Save and Save As let the frame window commit first, then delegate to
 * the document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SolteTo.Framework.FrameWindow;

namespace SolteTo.Framework.Config
{
    /// <summary>
    /// Controller für Einzeldokumente<br>
    /// Der Controller verwaltet Dateidokumente, die vom Amplifier geöffnet und editiert werden können
    /// </summary>
    public class SingleDocumentController : BaseDocumentController
    {
        #region Methods

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SingleDocumentController(BaseMainWindow frameWindow, Type configDocumentType, string fileExtension, string fileExtensionType)
            : base(frameWindow, configDocumentType, fileExtension, fileExtensionType)
        { 

        }

        public override void AddConfigDocument(BaseConfigDocument configDocument)
        {
            base.AddConfigDocument(configDocument);
            return;
        }

        /// <summary>
        /// Öffnet ein Konfigurationsdokument zu einer Amplifier-Dateiversion
        /// </summary>
        /// <param name="pathName">Pfadname des zu öffnenden Dokuments</param>
        /// <returns>Referenz auf das Dokument, wenn der vorgang erfolgreich war, andernfalls null</returns>
        public override BaseConfigDocument OpenConfigDocument(string pathName)
        {
            // Stays null when a handler cancels, so a cancelled open returns null.
            BaseConfigDocument configDocument = null;

            Boolean isNew = false;
            Boolean isModified = false;

            // Handlers see the currently held document, which is null before the first open.
            ConfigEventArgs e = new ConfigEventArgs(this.configDocument);
            OnBeforeDocumentOpened(this, e);

            if (!e.Cancel)
            {
                if (this.configDocument != null)
                {
                    configDocument = this.configDocument;
                    // The held instance receives the new content, so declining to save aborts the
                    // whole open.
                    if (!configDocument.ConfirmSaveChanges())
                    {
                        return null;
                    }
                }
                else
                {
                    // BuildDocument also stores the instance as this.configDocument, so later
                    // opens take the reuse branch.
                    configDocument = BuildDocument();
                    isNew = true;
                }

                frameWindow.ChildConfigControl.Document = configDocument;
                // A null or empty path starts a new untitled document instead of loading.
                if (string.IsNullOrEmpty(pathName))
                {
                    SetDefaultTitle(configDocument);
                    configDocument.OnNewDocumentBackground();
                    frameWindow.OnDocumentChanged(configDocument);
                    base.OnDocumentOpened(this, configDocument);
                }
                else
                {
                    // The flag is cleared before loading so that a failed load can be told apart
                    // from one that changed the content; the old value is kept for restoring.
                    isModified = configDocument.IsModified;
                    configDocument.IsModified = false;
                    if (!configDocument.OnOpenDocumentBackground(pathName))
                    {
                        if (isNew)
                        {
                            // A freshly built document is detached from the window, but it stays
                            // stored as this.configDocument.
                            frameWindow.ChildConfigControl.Document = null;
                        }
                        else
                        {
                            // An untouched document gets its earlier modified state back; partly
                            // loaded content is replaced by a default new document.
                            if (!configDocument.IsModified)
                            {
                                configDocument.IsModified = isModified;
                            }
                            else
                            {
                                SetDefaultTitle(configDocument);
                                configDocument.OnNewDocumentBackground();
                            }
                        }
                        return null;
                    }
                    else
                    {
                        configDocument.UpdatePathAndTitle(pathName, true);
                        frameWindow.OnDocumentChanged(configDocument);
                        configDocument.IsModified = false;

                        List<String> errorList = new List<string>();
                        // Each validation message is shown on its own line, then the empty-path
                        // call resets this same instance to a default new document, subject to
                        // ConfirmSaveChanges.
                        if (!configDocument.OnValidateDocument(ref errorList))
                        {
                            StringBuilder buffer = new StringBuilder();
                            errorList.ForEach(delegate(string s)
                                {
                                    buffer.AppendLine(s);
                                });
                            ApplicationManager.SystemMessageBox.Show(buffer.ToString(), ApplicationManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            OpenConfigDocument(string.Empty);
                        }
                        
                        // Also reached after a failed validation, once the document has been
                        // reset.
                        base.OnDocumentOpened(this, configDocument);
                    }
                }
            }
            return configDocument;
        }

        public override bool OnFileSave()
        {
            // The && short-circuits, so the document saves only when the frame window's OnSave
            // returns true.
            return frameWindow.OnSave() && configDocument.OnFileSave();
        }

        public override bool OnFileSaveAs()
        {
            return (frameWindow.OnSave() && configDocument.OnFileSaveAs());
        }

        public override void RemoveConfigDocument(BaseConfigDocument configDocument)
        {
            base.RemoveConfigDocument(configDocument);
        }

        private BaseConfigDocument BuildDocument()
        {
            // The configured type needs a public parameterless constructor and must derive from
            // BaseConfigDocument, or CreateInstance or the cast throws.
            BaseConfigDocument document = (BaseConfigDocument)Activator.CreateInstance(configDocumentType);
            this.AddConfigDocument(document);
            return document;
        }

        #endregion Methods
    }
}
