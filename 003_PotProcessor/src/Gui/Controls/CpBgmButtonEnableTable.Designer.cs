namespace PotProcessor.Gui.Controls
{
    partial class CpBgmButtonEnableTable
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The DataGridView object used to display the zones.
        /// </summary>
        private DataGridViewEx zoneSelectGrid;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.zoneSelectGrid = new DataGridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.zoneSelectGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // zoneSelectGrid
            // 
            this.zoneSelectGrid.AllowUserToAddRows = false;
            this.zoneSelectGrid.AllowUserToDeleteRows = false;
            this.zoneSelectGrid.AllowUserToResizeColumns = false;
            this.zoneSelectGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.zoneSelectGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.zoneSelectGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(80)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.zoneSelectGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.zoneSelectGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoneSelectGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.zoneSelectGrid.EnableHeadersVisualStyles = false;
            this.zoneSelectGrid.Location = new System.Drawing.Point(0, 0);
            this.zoneSelectGrid.Name = "filterGrid";
            this.zoneSelectGrid.RowHeadersVisible = false;
            this.zoneSelectGrid.Size = new System.Drawing.Size(400, 300);
            this.zoneSelectGrid.TabIndex = 0;
            // 
            // FilterTable
            // 
            this.Controls.Add(this.zoneSelectGrid);
            this.Name = "FilterTable";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.zoneSelectGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
