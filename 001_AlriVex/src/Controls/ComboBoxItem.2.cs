/*
 * An owner-drawn classic menu item whose size and look are set here rather than by the system.
 * Each row has the fixed width passed in at construction and is SystemInformation.MenuHeight + 4
 * tall. OnDrawItem paints the background and then the text, and both switch to highlight colours
 * when the item is selected or hot-lit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
	public class ComboBoxItem : MenuItem
	{
		/// <summary>
		/// Shared by all instances. It holds the height from the most recent measure of any item.
		/// </summary>
		private static int sMenuItemHeight;
		private int menuWidth;
		public ComboBoxItem(string text, EventHandler handler, int menuWidth) : base(text, handler)
		{
			// OwnerDraw must be on, or the MeasureItem and DrawItem overrides are never called.
			this.OwnerDraw  = true;
			this.menuWidth = menuWidth;
		}

		#region Overrides
		
		protected override void OnMeasureItem (MeasureItemEventArgs e)
		{
			base.OnMeasureItem (e);
			// For example, a system menu height of 19 gives rows 23 px tall.
			e.ItemHeight = SystemInformation.MenuHeight + 4;
			e.ItemWidth = menuWidth;
			sMenuItemHeight = e.ItemHeight;
		}
		
		protected override void OnDrawItem (DrawItemEventArgs e)
		{
			base.OnDrawItem (e);
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			DrawItemState state = e.State;
			
			this.DrawBackground (g, bounds, state);
			this.DrawMenuText (g, bounds, this.Text, state);
		}
		#endregion

		public void DrawBackground (Graphics g, Rectangle bounds, DrawItemState state)
		{
			bool selected = (((state & DrawItemState.Selected) > 0));
			
			if (selected || ((state & DrawItemState.HotLight) > 0))
			{
				SolidBrush brush = new SolidBrush (SystemColors.MenuHighlight);
				g.FillRectangle (brush, bounds);			
				Pen pen = new Pen(System.Drawing.SystemColors.Highlight);
				// The outline starts 1 px in from the top-left corner of the row.
				g.DrawRectangle(pen, bounds.X + 1, bounds.Y + 1, bounds.Width - 1, bounds.Height - 1);
				pen.Dispose();
				brush.Dispose();
			}
			else
			{
				SolidBrush brush = new SolidBrush (SystemColors.Menu);
				// Unselected rows fill 5 px beyond their bounds on every side, covering the
				// margins around the row.
				bounds.Inflate(5, 5);
				g.FillRectangle (brush, bounds);
				brush.Dispose();
			}
		}

		public void DrawMenuText (Graphics g, Rectangle bounds, string text, DrawItemState state)
		{
			StringFormat f = new StringFormat();
			float fw = g.MeasureString (text, SystemInformation.MenuFont).Width;
			// Text starts 10 px in from the left and 4 px down from the top of the row.
			float x = bounds.Left + 10;
			float y = bounds.Top + 4;
			Brush	brush = null;
			bool selected = (((state & DrawItemState.Selected) > 0));
			if (selected || ((state & DrawItemState.HotLight) > 0))
			{
				brush = new SolidBrush (Color.FromArgb(255,19,137,224));
			}
			else
			{
				brush = new SolidBrush (Color.DarkGray);
			}

			g.DrawString(text, SystemInformation.MenuFont, brush, x, y, f);
			brush.Dispose();
		}
	}
}
