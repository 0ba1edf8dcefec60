/*
 * ListBox preset to green bold Arial text on black with owner-drawn items. Each item is measured
 * 10 pixels taller than ItemHeight and painted by its own handler, with white text when selected.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AlriVex.Controls
{
    public class ListboxControl : ListBox
    {
        public ListboxControl()
        {
            this.BackColor = Color.Black;
            // OwnerDrawVariable is what makes MeasureItem fire for each item.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
            this.FormattingEnabled = true;
            this.IntegralHeight = false;
            this.ItemHeight = 15;

            this.MeasureItem += new MeasureItemEventHandler(listTargets_MeasureItem);
            this.DrawItem += new DrawItemEventHandler(listTargets_DrawItem);
        }

        private void listTargets_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index means there is no item to paint, and indexing Items with it would
            // throw.
            if (e.Index < 0)
            {
                return;
            }

            if (this.Items == null)
            {
                return;
            }
            if (this.Items.Count == 0)
            {
                return;
            }

            e.DrawBackground();

            SolidBrush lBrush;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                lBrush = new SolidBrush(Color.White);
            }
            else
            {
                lBrush = new SolidBrush(this.ForeColor);
            }

            // Text starts 5 pixels below the top of the row.
            e.Graphics.DrawString(this.Items[e.Index].ToString(), this.Font,
                                  lBrush, e.Bounds.X, e.Bounds.Y + 5);

            e.DrawFocusRectangle();
            lBrush.Dispose();
        }

        private void listTargets_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            // e.ItemHeight arrives holding ItemHeight, so the 15 set in the constructor becomes a
            // 25-pixel row.
            e.ItemHeight += 10;
        }
    }

}
