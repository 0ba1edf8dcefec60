/*
 * Shows a password prompt and closes its parent with a DialogResult. Return in the password box or
 * the OK button closes with OK. Escape or Cancel closes with Cancel. The caller reads the typed
 * text through Password once the dialog has closed.
 */
namespace SolteTo.Gui.Controls
{
    #region Namespaces

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion Namespaces

    public class SendConfigAuthenticationControl : SolteTo.Framework.Controls.BaseContentControl
    {
        #region Construction & Destruction

        public SendConfigAuthenticationControl()
            : base()
        {
            InitializeComponent();
        }

        #region OnInitialUpdate

        /// <summary>
        /// Handlers are hooked here rather than in the constructor, so the buttons and keys do
        /// nothing until OnInitialUpdate runs.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Hook external events
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendConfigAuthenticationControl_KeyDown);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);  
        }

        #endregion OnInitialUpdate

        /// <summary>
        /// Hooked only on the password box, so Return and Escape act only while it has focus. All
        /// other keys pass through unchanged.
        /// </summary>
        private void SendConfigAuthenticationControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //Handling the Return key press
                this.OnCloseParent(DialogResult.OK);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //Handling the escape key press
                this.OnCloseParent(DialogResult.Cancel);
            }
        }
        
        /// <summary>
        /// Returns the text as typed; the '*' masking only affects how it is shown. Only meaningful
        /// after the dialog closes with OK.
        /// </summary>
        public String Password
        {
            get
            {
                return this.txtPassword.Text;
            }
        }

        #endregion Construction & Destruction

        #region Event Handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closes with OK whatever was typed, even an empty password; checking it is left to
            // the caller.
            this.OnCloseParent(DialogResult.OK);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.OnCloseParent(DialogResult.Cancel);
        }

        #endregion Event Handlers

        #region Dispose & ComponentDesigner

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then defers to the base
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolteTo.Gui.Controls.SendConfigAuthenticationControl));
            this.lblEnterPassword = new System.Windows.Forms.Label();
            this.txtPassword = new SolteTo.Framework.Controls.EditControl();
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
            this.txtPassword.ValidationRule = SolteTo.Framework.Controls.EditValidationRule.None;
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

        #endregion Dispose & ComponentDesigner

        #region Components and Controls

        IContainer components;
        private Label lblEnterPassword;
        private SolteTo.Framework.Controls.EditControl txtPassword;
        private AlriVex.Controls.ButtonControl btnOK;
        private AlriVex.Controls.ButtonControl btnCancel;
        private PictureBox pictureBox1;
        private Label label1;

        #endregion Components and Controls
    }
}
