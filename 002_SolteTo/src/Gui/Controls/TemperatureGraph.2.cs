/*
 * Draws a temperature history line over a background image, with temperature labels on the right
 * and an older-to-latest arrow below. UpdateGraph reads up to 96 samples from a temperature-log
 * packet, converts them to degrees Celsius newest first, and repaints. OnPaint plots the samples
 * right to left across the graph area that OnSizeChanged computes. A header label attached with
 * AttachHeaderLabel receives a summary of the sample count.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using SolteTo.Device.Net;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls
{
    public class TemperatureGraph : UserControl
	{
		public TemperatureGraph()
		{
			mBackground = Properties.Resources.ServiceGraphBkgd;
			mGraphArea = new RectangleF(0, 0, 100, 100);
			InitializeComponent();
			DoubleBuffered = true;
		}

		#region Designer
		private IContainer components;
		private Label lbPlus65;
		private Label lbPlus45;
		private Label lbPlus25;
		private Label lbPlus5;
		private Label lbMinus15;
		private Label lbLatest;
		private Label lbOlder;
		private Label lbArrow;
		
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

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Leaves room on the right for the axis labels and below for the arrow row.
			mGraphArea = new RectangleF(0, 0, Size.Width - lbMinus15.Width, Size.Height - lbArrow.Height);

			int labelsLeftMargin = (int)(mGraphArea.Width);

			lbPlus65.Left = labelsLeftMargin;
			lbPlus45.Left = labelsLeftMargin;
			lbPlus25.Left = labelsLeftMargin;
			lbPlus5.Left = labelsLeftMargin;
			lbMinus15.Left = labelsLeftMargin;

			lbPlus25.Top = (int)((mGraphArea.Height / 2) - lbPlus25.Height / 2f);

			// OnPaint maps 90°C onto the height, so each eighteenth is 5°C, and four steps between
			// labels give their 20°C spacing.
			float stepHeightValue = mGraphArea.Height / 18;

			lbPlus45.Top = (int)(lbPlus25.Top - stepHeightValue * 4);
			lbPlus65.Top = (int)(lbPlus25.Top - stepHeightValue * 8);

			lbPlus5.Top = (int)(lbPlus25.Top + stepHeightValue * 4);
			lbMinus15.Top = (int)(lbPlus25.Top + stepHeightValue * 8);

			lbArrow.Top = (int)mGraphArea.Height;
			lbOlder.Top = lbArrow.Top + (int)((lbArrow.Height - lbOlder.Height) / 2f);
			lbLatest.Top = lbOlder.Top;
			lbLatest.Left = (int)(mGraphArea.Width - lbLatest.Width / 2f);

			float margin = lbArrow.Width + lbOlder.Width;
			lbArrow.Left = (int)(lbLatest.Left - (margin / 2) - lbLatest.Left / 2f);
			lbOlder.Left = lbArrow.Left + lbArrow.Width;

			Invalidate();
		}

		public void AttachHeaderLabel(Label hdr)
		{
			mHeaderLabel = hdr;
		}

		public void UpdateGraph(NetPacketTlog pkt)
		{
			if(pkt.CmdId != NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG)
				return;

			// Packets whose 32-bit value at offset 100 is not this constant are ignored.
			if (ByteCodec.u32FromBytes(pkt.ReceivedData, 100) != 0x18244281)
				return;

			// Byte 2 points one past the newest of 96 ring slots that start at offset 4, so a
			// value of 0 wraps to slot 95.
			int i = pkt.ReceivedData[2] - 1;
			if(i < 0)
				i = 95;
			if(pkt.ReceivedData[3] > 96)
				return;
			mValuesCount = pkt.ReceivedData[3];

			if(mValuesCount == 0)
			{
				if(mHeaderLabel != null)
					mHeaderLabel.Text = Strings.IdTemperatureHistoryNoEvents;
				return;
			}

			if(mValuesCount > 96)
				return;

			// Walks the ring backwards so that mValues[0] is the newest sample. For example, with
			// byte 2 equal to 3, it reads slots 2, 1 and 0, then continues from 95.
			for(int count = 0; count < mValuesCount; count++)
			{
				mValues[count] = NTCToDegCelsius(pkt.ReceivedData[i + 4]);

				if(i > 0)
					i--;
				else
					i = 95;
			}

			if(mHeaderLabel != null)
			{
				// Each sample counts as 15 units, so 8 samples give 120 / 60 = 2, shown as "2.00".
				double minutesSpan = (double)(15 * mValuesCount) / 60;
				mHeaderLabel.Text = string.Format(Strings.IdTemperatureHistoryWithEvents, mValuesCount, minutesSpan.ToString("N2"));
			}

			Invalidate();
		}

		/// <summary>
		/// Derives a resistance from the byte, takes the natural log of its ratio to 3300, and
		/// inverts the result into kelvin before subtracting 273.
		/// </summary>
		double NTCToDegCelsius(byte adc)
		{
			const double k = 1 / 7000.0;
			const double avg = 1 / 298.0;
			
			double Vp = ((double)256 / adc - 1) / 3300;
			double resistance = 1 / (Vp - k);
			
			double p = Math.Log(resistance / 3300, Math.E);
			double d = 1 / (p / 3950.0 + avg);
			return d - 273;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.DrawImage(mBackground, mGraphArea);

			if(mValuesCount == 0)
				return;

			Pen pMyPen = new Pen(Color.Black, 2);

			if(mValuesCount == 1)
			{
				// A single value is drawn as a flat line across the full width at its height.
				float y = mGraphArea.Height - ((float)mValues[0] + 20) / 90 * mGraphArea.Height;
				float xright = y;

				g.DrawLine(pMyPen, mGraphArea.Width, y, 0, xright);
				pMyPen.Dispose();
				return;
			}

			// The newest value sits at the right edge, and each older one is one step further
			// left. With a height of 200, 25°C maps to 200 - 45/90*200 = 100, which is mid-height,
			// where the 25°C label is centred.
			float step = mGraphArea.Width / (mValuesCount - 1);
			float currHPoint = mGraphArea.Width;

			for(int count = 0; count < mValuesCount - 1; count++)
			{
				float firstH = mGraphArea.Height - ((float)mValues[count] + 20) / 90 * mGraphArea.Height;
				float secondH = mGraphArea.Height - ((float)mValues[count + 1] + 20) / 90 * mGraphArea.Height;

				g.DrawLine(pMyPen, currHPoint, firstH, currHPoint - step, secondH);
				currHPoint -= step;
			}

			pMyPen.Dispose();

		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		int mValuesCount;
		double[] mValues = new double[96];
		System.Drawing.Bitmap mBackground;
		RectangleF mGraphArea;
		Label mHeaderLabel;
	}
}
