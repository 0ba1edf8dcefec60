/*
 * Shows the recently used config files that still exist on disk and lets the user open the
 * selected one, open it as admin, create a new file as admin, or cancel. Each button records its
 * choice in flags and then closes the hosting form with a DialogResult. The caller reads
 * SelectedConfigFile, NewFile and AsAdmin after the form has closed. The two open buttons are
 * enabled only while a list item is selected, and the selected path is kept in step with the list
 * selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// represents a open config control
    /// </summary>
    public class OpenConfigControl : UserControl
    {
        #region private types

        /// <summary>
        /// Pairs the full path of a config file with the shorter name shown for it in the list.
        /// </summary>
        private class ConfigFileItem
        {
            private string _filePath;
            private string _displayName;

            public string GetFilePath()
            {
                return _filePath;
            }

            public void SetFilePath(string value)
            {
                _filePath = value;
            }

            public string GetDisplayName()
            {
                return _displayName;
            }

            public void SetDisplayName(string value)
            {
                _displayName = value;
            }

            /// <summary>
            /// A list box that falls back on ToString shows this name, the file name without its
            /// extension; for example "C:\cfg\stage.xml" shows as "stage".
            /// </summary>
            public override string ToString()
            {
                return GetDisplayName();
            }
        }

        #endregion

        #region private - fields

        /// <summary>
        /// Set by the admin and new buttons just before the parent form closes; nothing in this
        /// control clears them again.
        /// </summary>
        private bool _asAdmin;
        /// <summary>
        /// Path of the selected list item, or empty when no item is selected;
        /// OnSelectedIndexChanged keeps it current.
        /// </summary>
        private string _selectedConfigFile = string.Empty;
        private bool _newFile;
        private IContainer _components;
        private ListboxControl listboxControl1;
        private ButtonControl btnOpen;
        private ButtonControl btnOpenAdmin;
        private ButtonControl btnCancel;
        private ButtonControl btnNewAdmin;

        #endregion

        #region public - construction

        /// <summary>
        /// Creates a new instance of the <see cref="OpenConfigControl"/> class
        /// </summary>
        public OpenConfigControl()
        {
            InitializeComponent();

            // The designer assigns resource IDs such as "IdOpen" as button text, and these lines
            // replace them with the localised strings.
            btnCancel.ButtonText = Strings.IdCancel;
			btnOpen.ButtonText = Strings.IdOpen;
			btnOpenAdmin.ButtonText = Strings.IdOpenAsAdmin;
			btnNewAdmin.ButtonText = Strings.IdNewAsAdmin;
        }

        #endregion

        #region pubic - overridden methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The open buttons start disabled and become enabled only once an item is selected.
            btnOpen.Enabled = false;
            btnOpenAdmin.Enabled = false;

            btnNewAdmin.Enabled = true;
            btnCancel.Enabled = true;

            // Setup buttons
            btnOpen.Click += OnBtnOpenClick;
            btnOpenAdmin.Click += OnBtnOpenAdminClick;
            btnNewAdmin.Click += OnBtnNewClick;
            btnCancel.Click += OnBtnCancelClick;

            // Find all recently used config files
            var files = new MruList().GetEntries();
            // Entries whose file no longer exists are skipped, so the list can be empty even when
            // the MRU list is not.
            foreach (var file in from file in files
                                 where File.Exists(file)
                                 select file)
            {
                var item = new ConfigFileItem();
                item.SetDisplayName(Path.GetFileNameWithoutExtension(file));
                item.SetFilePath(file);
                listboxControl1.Items.Add(item);
            }

            if (listboxControl1.Items != null && listboxControl1.Items.Count > 0)
            {
                // The selection handler is attached only further down, so selecting the first item
                // here does not raise it. The direct call stores the selected path and enables the
                // open buttons.
                listboxControl1.SelectedIndex = 0;
                OnSelectedIndexChanged();
            }

            listboxControl1.SelectedIndexChanged += OnListboxSelectIndexChanged;
        }

        public string SelectedConfigFile
        {
            get
            {
                return _selectedConfigFile;
            }
        }

        public bool NewFile
        {
            get
            {
                return _newFile;
            }
        }

        public bool AsAdmin
        {
            get
            {
                return _asAdmin;
            }
        }
        #endregion

        #region protected

        private void OnSelectedIndexChanged()
        {
            _selectedConfigFile = string.Empty;
            btnOpen.Enabled = false;
            btnOpenAdmin.Enabled = false;

            if (listboxControl1.SelectedItem != null)
            {
                // Only ConfigFileItem objects are added to the list, so this cast holds.
                _selectedConfigFile = ((ConfigFileItem)listboxControl1.SelectedItem).GetFilePath();
                btnOpen.Enabled = true;
                btnOpenAdmin.Enabled = true;
            }
        }


        protected void OnCloseParent(DialogResult result)
        {
            // If the control is not hosted in a form, nothing is closed and the result is dropped.
            Form form = FindForm();
            if (form != null) // Design, or bug
            {
                form.DialogResult = result;
                form.Close();
            }
        }

        #endregion


        #region protected - overwritten methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region private - designer methods

        private void InitializeComponent()
        {
            this.listboxControl1 = new AlriVex.Controls.ListboxControl();
            this.btnOpen = new AlriVex.Controls.ButtonControl();
            this.btnOpenAdmin = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.btnNewAdmin = new AlriVex.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // listboxControl1
            // 
            this.listboxControl1.BackColor = System.Drawing.Color.Black;
            this.listboxControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listboxControl1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listboxControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listboxControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.listboxControl1.FormattingEnabled = true;
            this.listboxControl1.IntegralHeight = false;
            this.listboxControl1.ItemHeight = 15;
            this.listboxControl1.Location = new System.Drawing.Point(39, 41);
            this.listboxControl1.Name = "listboxControl1";
            this.listboxControl1.Size = new System.Drawing.Size(315, 213);
            this.listboxControl1.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Off;
            this.btnOpen.ButtonLedState = false;
            this.btnOpen.ButtonText = "IdOpen";
            this.btnOpen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.IsHoverEnabled = true;
            this.btnOpen.Location = new System.Drawing.Point(30, 259);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(160, 40);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.UseSmallHoverHighlight = true;
            // 
            // btnOpenAdmin
            // 
            this.btnOpenAdmin.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenAdmin.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Off;
            this.btnOpenAdmin.ButtonLedState = false;
            this.btnOpenAdmin.ButtonText = "IdOpenAsAdmin";
            this.btnOpenAdmin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenAdmin.IsHoverEnabled = true;
            this.btnOpenAdmin.Location = new System.Drawing.Point(203, 259);
            this.btnOpenAdmin.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenAdmin.Name = "btnOpenAdmin";
            this.btnOpenAdmin.Size = new System.Drawing.Size(160, 40);
            this.btnOpenAdmin.TabIndex = 2;
            this.btnOpenAdmin.UseSmallHoverHighlight = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Off;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(203, 295);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(160, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseSmallHoverHighlight = true;
            // 
            // btnNewAdmin
            // 
            this.btnNewAdmin.BackColor = System.Drawing.Color.Transparent;
            this.btnNewAdmin.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Off;
            this.btnNewAdmin.ButtonLedState = false;
            this.btnNewAdmin.ButtonText = "IdNewAsAdmin";
            this.btnNewAdmin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewAdmin.IsHoverEnabled = true;
            this.btnNewAdmin.Location = new System.Drawing.Point(30, 295);
            this.btnNewAdmin.Margin = new System.Windows.Forms.Padding(4);
            this.btnNewAdmin.Name = "btnNewAdmin";
            this.btnNewAdmin.Size = new System.Drawing.Size(160, 40);
            this.btnNewAdmin.TabIndex = 3;
            this.btnNewAdmin.UseSmallHoverHighlight = true;
            // 
            // OpenConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNewAdmin);
            this.Controls.Add(this.btnOpenAdmin);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.listboxControl1);
            this.Name = "OpenConfigControl";
            this.Size = new System.Drawing.Size(393, 364);
            this.ResumeLayout(false);
        }

        #endregion

        private void OnBtnOpenClick(object sender, EventArgs e)
        {
            OnCloseParent(DialogResult.OK);
        }

        private void OnBtnOpenAdminClick(object sender, EventArgs e)
        {
            // The flag is set before closing so that the caller can read it once the form has
            // gone.
            _asAdmin = true;
            OnCloseParent(DialogResult.OK);
        }

        private void OnBtnNewClick(object sender, EventArgs e)
        {
            // A new file is also flagged as admin. _selectedConfigFile is not cleared here, so it
            // may still hold the path of the item that was selected.
            _asAdmin = true;
            _newFile = true;
            OnCloseParent(DialogResult.OK);
        }

        private void OnBtnCancelClick(object sender, EventArgs e)
        {
            OnCloseParent(DialogResult.Cancel);
        }

        private void OnListboxSelectIndexChanged(object sender, EventArgs e)
        {
            OnSelectedIndexChanged();
        }
    }
}
