/*
 * A fixed-size modal window that hosts an admin login control and passes on the password typed
 * into it. Callers may replace its title and the control's caption after construction.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Windows
{
    public class AdminLoginDialog : Form
    {
        private IContainer _components;
        private AdminLoginControl _actualAdminLoginControl;

        public AdminLoginDialog()
        {
            InitializeComponent();
            // Replaces the designer title with the localized one, so this has to run after
            // InitializeComponent.
            Text = Strings.IdAdminLogin;
        }

        public string Password
        {
            // Read straight from the hosted control at the time of the call.
            get { return _actualAdminLoginControl.Password; }
        }

        public void SetDialogTextStrings(string title, string caption)
        {
            Text = title;
            _actualAdminLoginControl.CaptionText = caption;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminLoginDialog));
            this._actualAdminLoginControl = new SolteTo.Gui.Controls.AdminLoginControl();
            this.SuspendLayout();
            // 
            // adminLoginControl1
            // 
            this._actualAdminLoginControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("adminLoginControl1.BackgroundImage")));
            this._actualAdminLoginControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._actualAdminLoginControl.Location = new System.Drawing.Point(1, -1);
            this._actualAdminLoginControl.Name = "adminLoginControl1";
            this._actualAdminLoginControl.Size = new System.Drawing.Size(333, 191);
            this._actualAdminLoginControl.TabIndex = 0;
            // 
            // AdminLoginDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 190);
            this.Controls.Add(this._actualAdminLoginControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdminLoginDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AdminLoginDialog";
            this.ResumeLayout(false);

        }
    }
}
