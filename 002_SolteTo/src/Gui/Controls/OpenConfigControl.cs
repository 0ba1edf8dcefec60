/*
 * Lets the user pick a configuration file from the recent file list, or ask for a new one, and
 * passes the choice back to the hosting form. On load it fills the list with recent files that
 * still exist on disk and selects the first one. The open buttons stay enabled only while an item
 * is selected. Each button records its choice in the admin and new-file flags, then sets the
 * parent form's DialogResult and closes it. The caller then reads SelectedConfigFile, AsAdmin and
 * NewFile after the dialog returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using SolteTo.Gui.Localisation;

using SolteTo.Framework.Config;
using SolteTo.Device;

namespace SolteTo.Gui.Controls
{
    public partial class OpenConfigControl : UserControl
    {
        #region Constructors

        public OpenConfigControl()
        {
            InitializeComponent();

            // The designer leaves the localisation ids as button text, and the constructor
            // replaces them with the localised strings.
            this.btnCancel.ButtonText = Strings.IdCancel;
            this.btnOpen.ButtonText = Strings.IdOpen;
            this.btnOpenAdmin.ButtonText = Strings.IdOpenAsAdmin;
            this.btnNewAdmin.ButtonText = Strings.IdNewAsAdmin;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Empty until a list item is selected, and reset to empty whenever the selection is
        /// cleared.
        /// </summary>
        private string _selectedConfigFile = String.Empty;
        /// <summary>
        /// These flags start false and only the button handlers set them; once set, they stay true
        /// for the life of the control.
        /// </summary>
        private bool _asAdmin = false;
        private bool _newFile = false;
        #endregion

        #region Properties

        public string SelectedConfigFile
        {
            get { return _selectedConfigFile; }
        }

        public bool NewFile
        {
            get { return _newFile; }
        }

        public bool AsAdmin
        {
            get { return _asAdmin; }
        }

        #endregion

        #region Event Handling

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // default disable open buttons, enable new and cancel buttons
            this.btnOpen.Enabled = false;
            this.btnOpenAdmin.Enabled = false;
            this.btnNewAdmin.Enabled = true;
            this.btnCancel.Enabled = true;

            // add event handler for buttons
            this.btnOpen.Click += (sender, ea) => { OnCloseParent(System.Windows.Forms.DialogResult.OK); };
            // Open as admin and new as admin both set the admin flag. Only new also sets the
            // new-file flag, and SelectedConfigFile keeps whatever item was selected.
            this.btnOpenAdmin.Click += (sender, ea) => { this._asAdmin = true; OnCloseParent(System.Windows.Forms.DialogResult.OK); };
            this.btnNewAdmin.Click += (sender, ea) => { this._asAdmin = true; this._newFile = true; OnCloseParent(System.Windows.Forms.DialogResult.OK); };
            this.btnCancel.Click += (sender, ea) => { OnCloseParent(System.Windows.Forms.DialogResult.Cancel); };

            // Entries whose file no longer exists are dropped, so the list holds only paths
            // present when the control loaded. The query runs when the foreach enumerates it.
            var recentFiles = from rf in new RecentFileList().All
                              where File.Exists(rf)
                              select rf;
            // read from recent file list
            foreach (string fileName in recentFiles)
            {
                // add in list options
                this.listboxControl1.Items.Add(new ListboxItem {FileName = Path.GetFileNameWithoutExtension(fileName), FullyQualifiedFileName = fileName});
            }

            // select the first item if there is one
            if (this.listboxControl1.Items != null && this.listboxControl1.Items.Count > 0)
            {
                // Select item 0 and update the selection state
                this.listboxControl1.SelectedIndex = 0;
                // Called directly because the SelectedIndexChanged handler is only attached below,
                // so setting the index here does not run it.
                OnSelectedItemChanged();
            }

            // register list event
            this.listboxControl1.SelectedIndexChanged += (sender, ea) =>
            {
                OnSelectedItemChanged();
            };
        }

        #endregion

        #region Local Helper Functions

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Keeps the selected path and the open buttons in step. Both are cleared first, then
		/// filled from the selected ListboxItem, so with no selection the path is empty and both
		/// open buttons are disabled.
		/// </summary>
		private void OnSelectedItemChanged() 
		{
            _selectedConfigFile = String.Empty;

            this.btnOpen.Enabled = false;
            this.btnOpenAdmin.Enabled = false;

            if (listboxControl1.SelectedItem != null)
            {
                _selectedConfigFile = ((ListboxItem)this.listboxControl1.SelectedItem).FullyQualifiedFileName;

                this.btnOpen.Enabled = true;
                this.btnOpenAdmin.Enabled = true;
            }
        }


        /// <summary>
        /// Closes the form that hosts this control with the given result. When the control is not
        /// on a form, nothing happens.
        /// </summary>
        protected void OnCloseParent(System.Windows.Forms.DialogResult result)
        {
            var form = this.FindForm();
            if (form != null)
            {
                form.DialogResult = result;
                form.Close();
            }
        }

        /// <summary>
        /// List entry that displays the bare name while keeping the full path for
        /// SelectedConfigFile; for example, a path ending in Stage.xml shows as Stage.
        /// </summary>
        private class ListboxItem
        {
            public string FullyQualifiedFileName { get; set; }
            public string FileName { get; set; }

            public override string ToString()
            {
                return this.FileName;
            }
        }

        #endregion
    }
}
