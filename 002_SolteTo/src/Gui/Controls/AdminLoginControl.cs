namespace SolteTo.Gui.Controls
{
    using System;
    using System.Windows.Forms;
    using SolteTo.Gui.Localisation;

    /// <summary>
    /// Body of AdminLoginDialog: a caption, the password box and OK/Cancel. OK and Cancel (and
    /// Return/Escape in the password box) only close the parent form with a DialogResult; the
    /// typed text is read afterwards through Password, and nothing here checks it.
    /// </summary>
    public class AdminLoginControl : UserControl
    {
        public AdminLoginControl()
        {
            InitializeComponent();

            this.btnOK.ButtonText = Strings.IdOK;
            this.btnCancel.ButtonText = Strings.IdCancel;
            this.lblCaption.Text = Strings.IdEnterAdminPassword;

            this.txtPassword.KeyDown += this.OnEditKeyDown;
            this.btnOK.Click += (object sender, EventArgs ea) => this.CloseParent(DialogResult.OK);
            this.btnCancel.Click += (object sender, EventArgs ea) => this.CloseParent(DialogResult.Cancel);
        }

        /// <summary>
        /// Raw text as typed, empty when nothing was entered.
        /// </summary>
        public string Password
        {
            get { return this.txtPassword.Text; }
        }

        public string CaptionText
        {
            get { return this.lblCaption.Text; }
            set { this.lblCaption.Text = value; }
        }

        private void OnEditKeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.CloseParent(DialogResult.OK);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.CloseParent(DialogResult.Cancel);
            }
        }

        private void CloseParent(DialogResult result)
        {
            Form parentForm = FindForm();
            if (parentForm != null)
            {
                parentForm.DialogResult = result;
                parentForm.Close();
            }
        }

        #region Component Designer generated code

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.TextBox txtPassword;
        private AlriVex.Controls.ButtonControl btnOK;
        private AlriVex.Controls.ButtonControl btnCancel;

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCaption.Location = new System.Drawing.Point(24, 40);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(285, 30);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.txtPassword.Location = new System.Drawing.Point(99, 80);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(134, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnOK.ButtonLedState = false;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsHoverEnabled = true;
            this.btnOK.Location = new System.Drawing.Point(55, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseSmallHoverHighlight = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(171, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseSmallHoverHighlight = false;
            // 
            // AdminLoginControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "AdminLoginControl";
            this.Size = new System.Drawing.Size(333, 191);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
