namespace PotProcessor.Gui.Controls
{
    partial class NamesTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.namesGrid = new DataGridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.namesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // namesGrid
            // 
            this.namesGrid.AllowUserToAddRows = false;
            this.namesGrid.AllowUserToDeleteRows = false;
            this.namesGrid.AllowUserToResizeColumns = false;
            this.namesGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.namesGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.namesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(80)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.namesGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.namesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.namesGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.namesGrid.EnableHeadersVisualStyles = false;
            this.namesGrid.Location = new System.Drawing.Point(0, 0);
            this.namesGrid.Name = "filterGrid";
            this.namesGrid.RowHeadersVisible = false;
            this.namesGrid.Size = new System.Drawing.Size(400, 300);
            this.namesGrid.TabIndex = 0;
            // 
            // NamesTable
            // 
            this.Controls.Add(this.namesGrid);
            this.Name = "FilterTable";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.namesGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridViewEx namesGrid;
    }
}
