namespace SolteTo.Gui.Windows
{
	partial class MultiLineTextFieldForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelInfo = new System.Windows.Forms.Label();
			this.tbEdit = new SolteTo.Framework.Controls.EditControl();
			this.btnCancel = new AlriVex.Controls.ButtonControl();
			this.btnApply = new AlriVex.Controls.ButtonControl();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.BackColor = System.Drawing.Color.Transparent;
			this.labelInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.labelInfo.Location = new System.Drawing.Point(33, 38);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(68, 15);
			this.labelInfo.TabIndex = 65;
			this.labelInfo.Text = "Text String";
			// 
			// tbEdit
			// 
			this.tbEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
			this.tbEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbEdit.Editable = true;
			this.tbEdit.FieldName = "";
			this.tbEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.tbEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.tbEdit.Location = new System.Drawing.Point(36, 60);
			this.tbEdit.Multiline = true;
			this.tbEdit.Name = "tbEdit";
			this.tbEdit.Required = false;
			this.tbEdit.Size = new System.Drawing.Size(281, 88);
			this.tbEdit.TabIndex = 66;
			this.tbEdit.Text = "ab";
			this.tbEdit.ValidationRule = SolteTo.Framework.Controls.EditValidationRule.None;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
			this.btnCancel.ButtonLedState = false;
			this.btnCancel.ButtonText = "IdCancel";
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnCancel.IsHoverEnabled = true;
			this.btnCancel.Location = new System.Drawing.Point(26, 153);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowLockImageWhenDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(122, 40);
			this.btnCancel.TabIndex = 67;
			this.btnCancel.UseSmallHoverHighlight = false;
			// 
			// btnApply
			// 
			this.btnApply.BackColor = System.Drawing.Color.Transparent;
			this.btnApply.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
			this.btnApply.ButtonLedState = false;
			this.btnApply.ButtonText = "IdApply";
			this.btnApply.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnApply.IsHoverEnabled = true;
			this.btnApply.Location = new System.Drawing.Point(205, 153);
			this.btnApply.Name = "btnApply";
			this.btnApply.ShowLockImageWhenDisabled = false;
			this.btnApply.Size = new System.Drawing.Size(122, 40);
			this.btnApply.TabIndex = 68;
			this.btnApply.UseSmallHoverHighlight = false;
			// 
			// MultiLineTextFieldForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(354, 222);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.tbEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MultiLineTextFieldForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MultiLineTextFieldForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelInfo;
		private Framework.Controls.EditControl tbEdit;
		private AlriVex.Controls.ButtonControl btnCancel;
		private AlriVex.Controls.ButtonControl btnApply;
	}
}
