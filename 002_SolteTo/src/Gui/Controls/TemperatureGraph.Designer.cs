using System.Drawing;
using System.Windows.Forms;

namespace SolteTo.Gui.Controls
{
    partial class TemperatureGraph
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
            this.lbPlus65 = new System.Windows.Forms.Label();
            this.lbPlus45 = new System.Windows.Forms.Label();
            this.lbPlus25 = new System.Windows.Forms.Label();
            this.lbPlus5 = new System.Windows.Forms.Label();
            this.lbMinus15 = new System.Windows.Forms.Label();
            this.lbLatest = new System.Windows.Forms.Label();
            this.lbOlder = new System.Windows.Forms.Label();
            this.lbArrow = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPlus65
            // 
            this.lbPlus65.AutoSize = true;
            this.lbPlus65.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlus65.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbPlus65.Location = new System.Drawing.Point(420, 70);
            this.lbPlus65.Name = "lbPlus65";
            this.lbPlus65.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbPlus65.Size = new System.Drawing.Size(40, 15);
            this.lbPlus65.TabIndex = 0;
            this.lbPlus65.Text = "65°C";

            //
            // lbPlus45
            //
            this.lbPlus45.AutoSize = true;
            this.lbPlus45.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlus45.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbPlus45.Location = new System.Drawing.Point(420, 96);
            this.lbPlus45.Name = "lbPlus45";
            this.lbPlus45.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbPlus45.Size = new System.Drawing.Size(40, 15);
            this.lbPlus45.TabIndex = 1;
            this.lbPlus45.Text = "45°C";
            // 
            // lbPlus25
            // 
            this.lbPlus25.AutoSize = true;
            this.lbPlus25.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlus25.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbPlus25.Location = new System.Drawing.Point(420, 126);
            this.lbPlus25.Name = "lbPlus25";
            this.lbPlus25.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbPlus25.Size = new System.Drawing.Size(40, 15);
            this.lbPlus25.TabIndex = 2;
            this.lbPlus25.Text = "25°C";
            // 
            // lbPlus5
            // 
            this.lbPlus5.AutoSize = true;
            this.lbPlus5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlus5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbPlus5.Location = new System.Drawing.Point(420, 155);
            this.lbPlus5.Name = "lbPlus5";
            this.lbPlus5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbPlus5.Size = new System.Drawing.Size(33, 15);
            this.lbPlus5.TabIndex = 3;
            this.lbPlus5.Text = "5°C";
            // 
            // lbMinus15
            // 
            this.lbMinus15.AutoSize = true;
            this.lbMinus15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMinus15.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbMinus15.Location = new System.Drawing.Point(420, 183);
            this.lbMinus15.Name = "lbMinus15";
            this.lbMinus15.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbMinus15.Size = new System.Drawing.Size(44, 15);
            this.lbMinus15.TabIndex = 4;
            this.lbMinus15.Text = "-15°C";
            // 
            // lbLatest
            // 
            this.lbLatest.AutoSize = true;
            this.lbLatest.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLatest.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbLatest.Location = new System.Drawing.Point(334, 263);
            this.lbLatest.Name = "lbLatest";
            this.lbLatest.Size = new System.Drawing.Size(43, 15);
            this.lbLatest.TabIndex = 5;
            this.lbLatest.Text = "Latest";
            // 
            // lbOlder
            // 
            this.lbOlder.AutoSize = true;
            this.lbOlder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOlder.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbOlder.Location = new System.Drawing.Point(236, 263);
            this.lbOlder.Name = "lbOlder";
            this.lbOlder.Size = new System.Drawing.Size(38, 15);
            this.lbOlder.TabIndex = 6;
            this.lbOlder.Text = "Older";
            // 
            // lbArrow
            // 
            this.lbArrow.AutoSize = true;
            this.lbArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbArrow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbArrow.Location = new System.Drawing.Point(206, 255);
            this.lbArrow.Name = "lbArrow";
            this.lbArrow.Size = new System.Drawing.Size(28, 31);
            this.lbArrow.TabIndex = 7;
            this.lbArrow.Text = "⇦";
            // 
            // TemperatureGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lbArrow);
            this.Controls.Add(this.lbOlder);
            this.Controls.Add(this.lbLatest);
            this.Controls.Add(this.lbMinus15);
            this.Controls.Add(this.lbPlus5);
            this.Controls.Add(this.lbPlus25);
            this.Controls.Add(this.lbPlus45);
            this.Controls.Add(this.lbPlus65);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(250, 200);
            this.Name = "TemperatureGraph";
            this.Size = new System.Drawing.Size(526, 332);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lbPlus65;
        private Label lbPlus45;
        private Label lbPlus25;
        private Label lbPlus5;
        private Label lbMinus15;
        private Label lbLatest;
        private Label lbOlder;
        private Label lbArrow;
    }
}
