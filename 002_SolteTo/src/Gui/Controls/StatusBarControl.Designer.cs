namespace SolteTo.Gui.Controls {
    partial class StatusBarControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelTx = new System.Windows.Forms.Label();
            this.labelRx = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ForeColor = System.Drawing.Color.Gray;
            this.labelStatus.Location = new System.Drawing.Point(12, 7);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(14, 15);
            this.labelStatus.TabIndex = 7;
            this.labelStatus.Text = "#";
            // 
            // labelTx
            // 
            this.labelTx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTx.AutoSize = true;
            this.labelTx.BackColor = System.Drawing.Color.Transparent;
            this.labelTx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTx.ForeColor = System.Drawing.Color.Gray;
            this.labelTx.Location = new System.Drawing.Point(392, 7);
            this.labelTx.Name = "labelTx";
            this.labelTx.Size = new System.Drawing.Size(14, 15);
            this.labelTx.TabIndex = 6;
            this.labelTx.Text = "#";
            // 
            // labelRx
            // 
            this.labelRx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRx.AutoSize = true;
            this.labelRx.BackColor = System.Drawing.Color.Transparent;
            this.labelRx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRx.ForeColor = System.Drawing.Color.Gray;
            this.labelRx.Location = new System.Drawing.Point(487, 7);
            this.labelRx.Name = "labelRx";
            this.labelRx.Size = new System.Drawing.Size(14, 15);
            this.labelRx.TabIndex = 4;
            this.labelRx.Text = "#";
            // 
            // StatusBarControl
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.BackgroundImage = global::SolteTo.Properties.Resources.statusbar;
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelTx);
            this.Controls.Add(this.labelRx);
            this.Name = "StatusBarControl";
            this.Size = new System.Drawing.Size(577, 32);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelTx;
        private System.Windows.Forms.Label labelRx;
    }
}
