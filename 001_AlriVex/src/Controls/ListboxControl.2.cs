/*
 * A ListBox with a fixed dark theme that draws its own rows. Each row is made 10 px taller than
 * ItemHeight, and the item's ToString() text is drawn in ForeColor, or in white when the row is
 * selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
	public class ListboxControl : ListBox
	{
		public ListboxControl()
		{
			this.BackColor = Color.Black;
			// OwnerDrawVariable is what makes the MeasureItem handler run for each item; with
			// fixed owner drawing the extra height would not apply.
			this.DrawMode = DrawMode.OwnerDrawVariable;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.FromArgb(0xAD,0xFF,0x00);
			this.FormattingEnabled = true;
			this.IntegralHeight = false;
			this.ItemHeight = 15;
		
			this.MeasureItem += new MeasureItemEventHandler(this.listBox1_MeasureItem);
			this.DrawItem    += new DrawItemEventHandler   (this.listBox1_DrawItem);
		}

		private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
		{
			// A negative index can arrive when the list is empty, so nothing is drawn for it.
			if (e.Index < 0)
				return;
			if (this.Items == null)
				return;
			if (this.Items.Count == 0)
				return;

			e.DrawBackground();
			SolidBrush solidbrush;
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				solidbrush = new SolidBrush(Color.White);
			}
			else
			{
				solidbrush = new SolidBrush(this.ForeColor);
			}
			// Text sits 5 px below the top of the 25 px row.
			e.Graphics.DrawString(this.Items[e.Index].ToString(), this.Font, solidbrush, (float) e.Bounds.X, (float) (e.Bounds.Y + 5));
			e.DrawFocusRectangle();
			solidbrush.Dispose();
		}

		private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			if (e.Index < 0)
				return;
			// Adds to the height the ListBox supplies, so with ItemHeight 15 each row becomes 25
			// px.
			e.ItemHeight += 10;
		}
		
	}
}
