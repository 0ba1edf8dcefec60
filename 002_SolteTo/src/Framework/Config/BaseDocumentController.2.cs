using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolteTo.Framework.FrameWindow;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Config
{
	public class BaseDocumentController
	{
		#region Properties

		/// <summary>
		/// Referenz auf das aktuelle Dokument
		/// </summary>
		public BaseConfigDocument ConfigDocument
		{
			get { return configDocument; }
		}

		/// <summary>
		/// Dokumenttyp
		/// </summary>
		public Type ConfigDocumentType
		{
			get { return configDocumentType; }
		}

		/// <summary>
		/// Zuletzt verwendete Dateien
		/// </summary>
		public List<String> MRUList
		{
			// Builds a new list on each call, holding only non-empty slots, most recent first.
			get
			{
				return mru.GetEntries();
			}
		}

		public string FileExtension
		{
			get { return fileExtension; }
		}

		public string FilterExtension
		{
			get { return filterExpression;}
		}
		#endregion Properties

		#region Event Handling

		public event DocumentOpenedHandler DocumentOpened;

		public event DocumentHandler BeforeDocumentOpened;

		/// <summary>
		/// A null document is never announced, and handlers always receive the controller as
		/// sender, not the given sender.
		/// </summary>
		public virtual void OnDocumentOpened(Object sender, BaseConfigDocument document)
		{
			// Document successfully opened
			if (document != null)
			{
				if (DocumentOpened != null)
				{
					DocumentOpened(this, document);
				}
			}
		}

		public virtual void OnBeforeDocumentOpened(Object sender, ConfigEventArgs e)
		{
			if (BeforeDocumentOpened != null)
			{
				BeforeDocumentOpened(this, e);
			}
		}


		#endregion Event Handling

		#region Data

		/// <summary>
		/// Typ der Dokumente, die von diesem Controller geöffnet werden können
		/// </summary>
		protected Type					configDocumentType;


		/// <summary>
		/// Referenz auf das aktuell geöffnete Dokument (in einem Controller)
		/// </summary>
		protected BaseConfigDocument	configDocument;

		/// <summary>
		/// Referenz auf das Hauptfenster
		/// </summary>
		protected BaseMainWindow frameWindow;

		/// <summary>
		/// Dateiendung für diesen Dokumenttyp
		/// </summary>
		protected string				fileExtension = String.Empty;

		/// <summary>
		/// Filterausdruck für"Datei Öffnen" und "Datei speichern unter"
		/// </summary>
		protected string				filterExpression = String.Empty;
		private MruList mru;

		#endregion Data

		#region Methods

		/// <summary>
		/// Konstruktor
		/// </summary>
		public BaseDocumentController(BaseMainWindow frameWindow, 
                                      Type configDocumentType, 
                                      String fileExtension, 
                                      String fileExtensionType )
		{
			this.frameWindow        = frameWindow;
			this.configDocumentType = configDocumentType;
			this.fileExtension      = fileExtension;

			// Expects fileExtension with its leading dot. Example: type "Amp" and ".cfg" give "Amp
			// files (*.cfg)|*.cfg|All files (*.*)|*.*".
			this.filterExpression   = string.Format("{0} files (*{1})|*{1}|All files (*.*)|*.*", 
                                                    fileExtensionType, 
                                                    this.fileExtension);
			// Loads the recent-file entries from the registry when the controller is created.
			mru = new MruList();
		}

		/// <summary>
		/// Das Konfigurationsdokument dem Projekt hinzufügen
		/// </summary>
		/// <param name="configDocument">das hinzuzufügende Konfigurationsdokument</param>
		public virtual void AddConfigDocument(BaseConfigDocument configDocument)
		{
			// Links both ways: the document gets this controller as its manager.
			this.configDocument        = configDocument;
			this.configDocument.DocumentManager = this;
		}

		internal void AddToMru(string fileName)
		{
			// Changes memory only; nothing is written to the registry until SaveMru.
			mru.AddRecent(fileName);
		}

		public virtual BaseConfigDocument OpenConfigDocument()
		{
			ConfigEventArgs e = new ConfigEventArgs(configDocument);
			// Handlers see the current document, which may be null, and can cancel before any
			// dialog appears.
			OnBeforeDocumentOpened(this, e);
			if (!e.Cancel)
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.CheckPathExists  = true;
				dialog.ValidateNames    = true;
				dialog.Filter           = filterExpression;
				// Strips every dot, so ".cfg" becomes "cfg" as the dialog expects.
				dialog.DefaultExt       = fileExtension.Replace(".", String.Empty);
				dialog.Title            = Strings.OpenFileDialogCaption();
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						// The path overload may raise BeforeDocumentOpened again, so handlers can
						// be called twice for one dialog open.
						return OpenConfigDocument(dialog.FileName);
					}
                    catch (InvalidOperationException)
					{
						ApplicationManager.SystemMessageBox.Show
                            (string.Format
                                (Strings.CantOpenFileDescription(), Path.GetFileName(dialog.FileName)), 
                                Strings.CantOpenFileCaption(), 
                                MessageBoxButtons.OK);
					}
				}
			}
			return null;
		}

		public virtual BaseConfigDocument OpenConfigDocument(string pathName)
		{
			return null;
		}

		public virtual bool OnFileSave()
		{
			return false;
		}

		public virtual bool OnFileSaveAs()
		{
			return false;
		}

		/// <summary>
		/// Das Konfigurationsdokument aus dem Projekt entfernen
		/// </summary>
		/// <param name="configDocument">das zu entfernende Konfigurationsdokument</param>
		public virtual void RemoveConfigDocument(BaseConfigDocument configDocument)
		{
			// Detaches the given document even if it is not the current one, and always clears the
			// current reference.
			configDocument.DocumentManager	= null;
			this.configDocument				= null;
		}

		internal void RemoveFromMru(string fileName)
		{
			mru.RemoveEntry(fileName);
		}

		/// <summary>
		/// Den Standardtitel im Dokument setzen
		/// </summary>
		/// <param name="configDocument">das Konfigurationsdokument</param>
		public virtual void SetDefaultTitle(BaseConfigDocument configDocument)
		{
			configDocument.Title = Strings.DefaultTitle();
		}

		internal void SaveMru()
		{
			// Writes all eight slots, including empty ones.
			mru.Save();
		}

		#endregion

	}
}
