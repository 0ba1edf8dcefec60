namespace SolteTo.Gui.Controls
{
	partial class FilterControl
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
            this.label6 = new System.Windows.Forms.Label();
            this.filterGraph = new FilterGraph();
            this.filterTable = new FilterTable();
            this.btnBypassAll = new AlriVex.Controls.ButtonControl();
            this.btnBassEnhance = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label6, "IdGeneralFilters");
            this.label6.Location = new System.Drawing.Point(55, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 15);
            this.label6.TabIndex = 66;
            this.label6.Text = "IdGeneralFilters";
            // 
            // filterGraph
            // 
            this.filterGraph.BackColor = System.Drawing.Color.Transparent;
            this.filterGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filterGraph.BackgroundImage")));
            this.filterGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterGraph.DrawDimmed = false;
            this.filterGraph.DrawMarkers = true;
            this.filterGraph.FilterCount = 0;
            this.filterGraph.Location = new System.Drawing.Point(53, 285);
            this.filterGraph.Name = "filterGraph";
            this.filterGraph.Size = new System.Drawing.Size(535, 243);
            this.filterGraph.TabIndex = 97;
            // 
            // filterTable
            // 
            this.filterTable.FilterCount = 8;
            this.filterTable.Location = new System.Drawing.Point(52, 82);
            this.filterTable.Name = "filterTable";
            this.filterTable.Size = new System.Drawing.Size(530, 199);
            this.filterTable.TabIndex = 98;
            // 
            // btnBypassAll
            // 
            this.btnBypassAll.BackColor = System.Drawing.Color.Transparent;
            this.btnBypassAll.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenLed;
            this.btnBypassAll.ButtonLedState = false;
            this.btnBypassAll.ButtonText = "IdBypassAll";
            this.btnBypassAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypassAll.IsHoverEnabled = true;
            this.btnBypassAll.Location = new System.Drawing.Point(410, 31);
            this.btnBypassAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypassAll.Name = "btnBypassAll";
            this.btnBypassAll.Size = new System.Drawing.Size(180, 40);
            this.btnBypassAll.TabIndex = 99;
            this.btnBypassAll.UseSmallHoverHighlight = true;
            // 
            // btnBassEnhance
            // 
            this.btnBassEnhance.BackColor = System.Drawing.Color.Transparent;
            this.btnBassEnhance.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.RedLed;
            this.btnBassEnhance.ButtonLedState = false;
            this.btnBassEnhance.ButtonText = "IdBassEnhance";
            this.btnBassEnhance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBassEnhance.IsHoverEnabled = true;
            this.btnBassEnhance.Location = new System.Drawing.Point(210, 31);
            this.btnBassEnhance.Margin = new System.Windows.Forms.Padding(4);
            this.btnBassEnhance.Name = "btnBassEnhance";
            this.btnBassEnhance.Size = new System.Drawing.Size(180, 40);
            this.btnBassEnhance.TabIndex = 100;
            this.btnBassEnhance.UseSmallHoverHighlight = true;
            // 
            // FilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.ImgAmpFilterNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnBassEnhance);
            this.Controls.Add(this.btnBypassAll);
            this.Controls.Add(this.filterTable);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.filterGraph);
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(634, 556);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private System.Windows.Forms.Label label6;
        private FilterGraph filterGraph;
        private FilterTable filterTable;
        private AlriVex.Controls.ButtonControl btnBypassAll;
        private AlriVex.Controls.ButtonControl btnBassEnhance;
	}
}
