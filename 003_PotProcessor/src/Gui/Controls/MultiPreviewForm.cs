using System.Drawing;
using System.Windows.Forms;

namespace PotProcessor.Gui.Controls
{
	/// <summary>
	/// The processor's multi-preview: eight labelled picture boxes, one per zone or output. Boxes
	/// 0-3 form the left column; boxes 4-7 stand at the same heights and are moved right by the
	/// caller.
	/// </summary>
	public class MultiPreviewForm : Form
	{
		private const int NUM_BOXES = 8;
		private readonly PictureBox[] _boxes = new PictureBox[NUM_BOXES];
		private readonly Label[] _labels = new Label[NUM_BOXES];

		public MultiPreviewForm()
		{
			SuspendLayout();
			for (int i = 0; i < NUM_BOXES; i++)
			{
				int row = i % 4;

				_labels[i] = new Label();
				_labels[i].AutoEllipsis = true;
				_labels[i].Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
				_labels[i].ForeColor = Color.WhiteSmoke;
				_labels[i].Location = new Point(12, 9 + row * 175);
				_labels[i].Size = new Size(210, 15);

				_boxes[i] = new PictureBox();
				_boxes[i].BackgroundImageLayout = ImageLayout.Stretch;
				_boxes[i].BorderStyle = BorderStyle.FixedSingle;
				_boxes[i].Location = new Point(15, 27 + row * 175);
				_boxes[i].Size = new Size(205, 149);

				Controls.Add(_labels[i]);
				Controls.Add(_boxes[i]);
			}
			BackColor = Color.FromArgb(35, 35, 35);
			ClientSize = new Size(464, 715);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			ResumeLayout(false);
		}

		/// <summary>
		/// Index 0 to 7; any other index gives null.
		/// </summary>
		public Label GetLabel(int index)
		{
			return (index >= 0 && index < NUM_BOXES) ? _labels[index] : null;
		}

		/// <summary>
		/// Index 0 to 7; any other index gives null.
		/// </summary>
		public PictureBox GetPictureBox(int index)
		{
			return (index >= 0 && index < NUM_BOXES) ? _boxes[index] : null;
		}
	}
}
