using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls
{
	partial class SelectNetAdapterControl
	{
		#region Component Designer generated code

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.listAdapters = new System.Windows.Forms.ListBox();
			this.btnSelect = new AlriVex.Controls.ButtonControl();
			this.btnCancel = new AlriVex.Controls.ButtonControl();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// listAdapters
			// 
			this.listAdapters.BackColor = System.Drawing.Color.Black;
			this.listAdapters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listAdapters.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listAdapters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.listAdapters.FormattingEnabled = true;
			this.listAdapters.ItemHeight = 15;
			this.listAdapters.Location = new System.Drawing.Point(51, 65);
			this.listAdapters.Name = "listAdapters";
			this.listAdapters.Size = new System.Drawing.Size(290, 197);
			this.listAdapters.TabIndex = 133;
			// 
			// btnSelect
			// 
			this.btnSelect.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.NoLed;
			this.btnSelect.ButtonLedState = false;
			this.btnSelect.ButtonText = "IdSelect";
			this.btnSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect.IsHoverEnabled = true;
			this.btnSelect.Location = new System.Drawing.Point(220, 286);
			this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(130, 40);
			this.btnSelect.TabIndex = 130;
			this.btnSelect.UseSmallHoverHighlight = true;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.NoLed;
			this.btnCancel.ButtonLedState = false;
			this.btnCancel.ButtonText = "IdCancel";
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.IsHoverEnabled = true;
			this.btnCancel.Location = new System.Drawing.Point(43, 286);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(130, 40);
			this.btnCancel.TabIndex = 131;
			this.btnCancel.UseSmallHoverHighlight = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
			staticControlExtender.SetLocalisationId(this.label3, Strings.String1);
			this.label3.Location = new System.Drawing.Point(47, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(168, 15);
			this.label3.TabIndex = 132;
			this.label3.Text = "IdAvailableNetworkAdapters";
			// 
			// SelectNetAdapterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_BG;
			this.Controls.Add(this.listAdapters);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label3);
			this.Name = "SelectNetAdapterControl";
			this.Size = new System.Drawing.Size(394, 365);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListBox listAdapters;
		private AlriVex.Controls.ButtonControl btnSelect;
		private AlriVex.Controls.ButtonControl btnCancel;
		private System.Windows.Forms.Label label3;
	}
}
