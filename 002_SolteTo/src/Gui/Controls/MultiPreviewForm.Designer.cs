namespace SolteTo.Gui.Controls {
	using System.Windows.Forms;
	
	using System.Drawing;
	
	public class MultiPreviewForm : Form {
		
		private System.ComponentModel.IContainer components;
		
		private Label l1;
		
		private PictureBox pb1;
		
		private PictureBox pb2;
		
		private Label l2;
		
		private PictureBox pb4;
		
		private Label l4;
		
		private PictureBox pb3;
		
		private Label l3;

		public MultiPreviewForm() {
			this.InitializeComponent();
		}

		public Label GetLabel(int index) {
			int i = index;
			switch (i) {
			case 0:
				
				return l1;
			case 1:
				
				return l2;
			case 2:
				
				return l3;
			case 3:
				
				return l4;
			default:
				
				return null;
			}
		}

		public PictureBox GetPictureBox(int index) {
			int i = index;
			switch (i) {
			case 0:
				
				return pb1;
			case 1:
				
				return pb2;
			case 2:
				
				return pb3;
			case 3:
				
				return pb4;
			default:
				
				return null;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing
						&& (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.l1 = new System.Windows.Forms.Label();
			this.pb1 = new System.Windows.Forms.PictureBox();
			this.pb2 = new System.Windows.Forms.PictureBox();
			this.l2 = new System.Windows.Forms.Label();
			this.pb4 = new System.Windows.Forms.PictureBox();
			this.l4 = new System.Windows.Forms.Label();
			this.pb3 = new System.Windows.Forms.PictureBox();
			this.l3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb3)).BeginInit();
			this.SuspendLayout();
			// 
			// l1
			// 
			this.l1.AutoEllipsis = true;
			this.l1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.l1.Location = new System.Drawing.Point(12, 9);
			this.l1.Name = "labelP1";
			this.l1.Size = new System.Drawing.Size(210, 15);
			this.l1.TabIndex = 0;
			this.l1.Text = "label1";
			// 
			// pb1
			// 
			this.pb1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb1.Location = new System.Drawing.Point(15, 27);
			this.pb1.Name = "pb1";
			this.pb1.Size = new System.Drawing.Size(205, 149);
			this.pb1.TabIndex = 1;
			this.pb1.TabStop = false;
			// 
			// pb2
			// 
			this.pb2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pb2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb2.Location = new System.Drawing.Point(15, 197);
			this.pb2.Name = "pb2";
			this.pb2.Size = new System.Drawing.Size(205, 149);
			this.pb2.TabIndex = 3;
			this.pb2.TabStop = false;
			// 
			// l2
			// 
			this.l2.AutoEllipsis = true;
			this.l2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.l2.Location = new System.Drawing.Point(12, 179);
			this.l2.Name = "labelP2";
			this.l2.Size = new System.Drawing.Size(210, 15);
			this.l2.TabIndex = 2;
			this.l2.Text = "label2";
			// 
			// pb4
			// 
			this.pb4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pb4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb4.Location = new System.Drawing.Point(245, 197);
			this.pb4.Name = "pb4";
			this.pb4.Size = new System.Drawing.Size(205, 149);
			this.pb4.TabIndex = 11;
			this.pb4.TabStop = false;
			// 
			// l4
			// 
			this.l4.AutoEllipsis = true;
			this.l4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.l4.Location = new System.Drawing.Point(242, 179);
			this.l4.Name = "labelP4";
			this.l4.Size = new System.Drawing.Size(210, 15);
			this.l4.TabIndex = 10;
			this.l4.Text = "label4";
			// 
			// pb3
			// 
			this.pb3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pb3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb3.Location = new System.Drawing.Point(245, 27);
			this.pb3.Name = "pb3";
			this.pb3.Size = new System.Drawing.Size(205, 149);
			this.pb3.TabIndex = 9;
			this.pb3.TabStop = false;
			// 
			// l3
			// 
			this.l3.AutoEllipsis = true;
			this.l3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.l3.Location = new System.Drawing.Point(242, 9);
			this.l3.Name = "labelP3";
			this.l3.Size = new System.Drawing.Size(210, 15);
			this.l3.TabIndex = 8;
			this.l3.Text = "label3";
			// 
			// MultiPreviewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.ClientSize = new System.Drawing.Size(464, 366);
			this.ControlBox = false;
			this.Controls.Add(this.pb4);
			this.Controls.Add(this.l4);
			this.Controls.Add(this.pb3);
			this.Controls.Add(this.l3);
			this.Controls.Add(this.pb2);
			this.Controls.Add(this.l2);
			this.Controls.Add(this.pb1);
			this.Controls.Add(this.l1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MultiPreviewForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MultiPreviewForm";
			((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb3)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
