/*
 * A black panel carrying one bold white message label. The label is anchored on all four sides, so
 * it grows and shrinks with the panel. ResyncLabel hands out the label itself, letting callers
 * change its text or style directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
    public class IgnorePacketControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelResync;

        public IgnorePacketControl()
        {
            InitializeComponent();
        }
        public Label ResyncLabel
        {
            get
            {
                return labelResync;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelResync = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelResync
            // 
            this.labelResync.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelResync.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResync.ForeColor = System.Drawing.Color.White;
            this.labelResync.Location = new System.Drawing.Point(43, 66);
            this.labelResync.Name = "labelResync";
            this.labelResync.Size = new System.Drawing.Size(238, 46);
            this.labelResync.TabIndex = 0;
            this.labelResync.Text = "Another GUI has taken control please wait for re-sync.";
            // 
            // IgnorePacketControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.labelResync);
            this.Name = "IgnorePacketControl";
            this.Size = new System.Drawing.Size(325, 179);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
