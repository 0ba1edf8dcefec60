/*
 * A fixed-size modal window that hosts an open-configuration control and passes on its selected
 * file, new-file flag and admin flag. The dialog holds no state of its own beyond the hosted
 * control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Windows
{
    public class OpenConfigDialog : Form
    {
        private IContainer _components;
        private OpenConfigControl _actualOpenConfigControl;

        public OpenConfigDialog()
        {
            InitializeComponent();
            // The localized title replaces the designer text, so this has to follow
            // InitializeComponent.
            Text = Strings.IdOpenConfigurationFile;
        }

        /// <summary>
        /// Each read is forwarded to the hosted control at the time of the call.
        /// </summary>
        public string SelectedConfigFile
        {
            get { return _actualOpenConfigControl.SelectedConfigFile; }
        }

        public bool NewFile
        {
            get { return _actualOpenConfigControl.NewFile; }
        }

        public bool AsAdmin
        {
            get { return _actualOpenConfigControl.AsAdmin; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenConfigDialog));
            this._actualOpenConfigControl = new SolteTo.Gui.Controls.OpenConfigControl();
            this.SuspendLayout();
            // 
            // openConfigControl1
            // 
            this._actualOpenConfigControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("openConfigControl1.BackgroundImage")));
            this._actualOpenConfigControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._actualOpenConfigControl.Location = new System.Drawing.Point(0, 0);
            this._actualOpenConfigControl.Name = "openConfigControl1";
            this._actualOpenConfigControl.Size = new System.Drawing.Size(393, 364);
            this._actualOpenConfigControl.TabIndex = 0;
            // 
            // OpenConfigDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 364);
            this.Controls.Add(this._actualOpenConfigControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenConfigDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BrowseConfigDialog";
            this.ResumeLayout(false);

        }
    }
}
