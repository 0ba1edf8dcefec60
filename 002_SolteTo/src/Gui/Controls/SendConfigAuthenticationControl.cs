/*
 * Prompts for a password and closes its parent with OK or Cancel, either from the two buttons or
 * from Return and Escape in the password box. The caller reads Password after the prompt closes.
 */
namespace SolteTo.Gui.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SolteTo.Framework;
    using SolteTo.Framework.Controls;

    public class SendConfigAuthenticationControl : BaseContentControl
    {
        public SendConfigAuthenticationControl()
        {
            InitializeComponent();
        }

        #region BaseContentControl overrides

        /// <summary>
        /// Handlers are attached here rather than in the constructor, so the buttons and keys act
        /// only after OnInitialUpdate has run.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            this.txtPassword.KeyDown += this.OnEditKeyDown;

            this.btnOK.Click += (object sender, EventArgs ea) =>
            {
                this.OnCloseParent(DialogResult.OK);
            };
            this.btnCancel.Click += (object sender, EventArgs ea) =>
            {
                this.OnCloseParent(DialogResult.Cancel);
            };
        }

        #endregion

        /// <summary>
        /// Keys other than Return and Escape are left to the edit box.
        /// </summary>
        private void OnEditKeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnCloseParent(DialogResult.OK);
                return;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.OnCloseParent(DialogResult.Cancel);
                return;
            }
        }

        /// <summary>
        /// Returns the box's text as typed, which is empty if nothing was entered.
        /// </summary>
        public String Password
        {
            get
            {
                return this.txtPassword.Text;
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEnterPassword;
        private EditControl txtPassword;
        private AlriVex.Controls.ButtonControl btnOK;
        private AlriVex.Controls.ButtonControl btnCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The password box masks input with the system password character.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendConfigAuthenticationControl));
            this.lblEnterPassword = new System.Windows.Forms.Label();
            this.txtPassword = new EditControl();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEnterPassword
            // 
            this.lblEnterPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblEnterPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterPassword.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.lblEnterPassword, "");
            this.lblEnterPassword.Location = new System.Drawing.Point(32, 117);
            this.lblEnterPassword.Name = "lblEnterPassword";
            this.lblEnterPassword.Size = new System.Drawing.Size(265, 15);
            this.lblEnterPassword.TabIndex = 78;
            this.lblEnterPassword.Text = "IdEnterPassword";
            this.lblEnterPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Editable = true;
            this.txtPassword.FieldName = "Admin Password";
            this.txtPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.txtPassword.Location = new System.Drawing.Point(97, 148);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Required = false;
            this.txtPassword.Size = new System.Drawing.Size(134, 21);
            this.txtPassword.TabIndex = 79;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidationRule = EditValidationRule.None;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnOK.ButtonLedState = false;
            this.btnOK.ButtonText = "IdOK";
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsHoverEnabled = true;
            this.btnOK.Location = new System.Drawing.Point(53, 183);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 80;
            this.btnOK.UseSmallHoverHighlight = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(169, 183);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 81;
            this.btnCancel.UseSmallHoverHighlight = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(34, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 47);
            this.pictureBox1.TabIndex = 82;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(88, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 58);
            this.label1.TabIndex = 83;
            this.label1.Text = "IdSendRetrieveWarning";
            // 
            // SendConfigAuthenticationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblEnterPassword);
            this.Name = "SendConfigAuthenticationControl";
            this.Size = new System.Drawing.Size(328, 248);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
