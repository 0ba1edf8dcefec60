/*
 * Hosts a single AdminLoginControl in a fixed-size, centred form with no minimise or maximise box,
 * and exposes the password typed into that control.
 */
namespace SolteTo.Gui.Windows
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SolteTo.Gui.Controls;
    using SolteTo.Gui.Localisation;

    public class AdminLoginDialog : Form
    {
        private IContainer components;
        private AdminLoginControl adminLoginControl1;

        public AdminLoginDialog()
        {
            this.InitializeComponent();
            // InitializeComponent sets the title to the form name, so this assignment must come
            // after it for the localised title to show.
            this.Text = Strings.IdAdminLogin;
        }

        public string Password
        {
            get
            {
                return this.adminLoginControl1.Password;
            }
        }

        /// <summary>
        /// Replaces the localised title set by the constructor and passes the caption on to the
        /// hosted control.
        /// </summary>
        public void SetDialogTextStrings(string title, string caption)
        {
            this.Text = title;
            this.adminLoginControl1.CaptionText = caption;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AdminLoginDialog));
            this.adminLoginControl1 = new AdminLoginControl();
            base.SuspendLayout();
            this.adminLoginControl1.BackgroundImage = (Image)manager.GetObject("adminLoginControl1.BackgroundImage");
            this.adminLoginControl1.BackgroundImageLayout = ImageLayout.Stretch;
            this.adminLoginControl1.Location = new Point(1, -1);
            this.adminLoginControl1.Name = "adminLoginControl1";
            this.adminLoginControl1.Size = new Size(0x14d, 0xbf);
            this.adminLoginControl1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x14d, 190);
            base.Controls.Add(this.adminLoginControl1);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AdminLoginDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AdminLoginDialog";
            base.ResumeLayout(false); 
        }
    }
}
