namespace SolteTo.Framework.Dialogs
{
    partial class BaseContentDialog
    {
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.Panel panelContent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(284, 264);
            this.panelContent.TabIndex = 0;
            // 
            // BaseContentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.panelContent);
            this.DoubleBuffered = true;
            this.Name = "BaseContentDialog";
            this.Text = "BaseContentDialog";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
