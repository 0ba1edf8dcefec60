/*
 * Owner-drawn menu item with a width fixed at construction and a height of the system menu height
 * plus 4 pixels. Windows Forms sizes it through OnMeasureItem, then paints it through OnDrawItem,
 * which fills the background and writes the text on top, both choosing colours by the Selected
 * flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlriVex.Controls
{
    public class ComboBoxItem : MenuItem
    {
        private static int itemHeight;

        private int menuWidth;

        /// <summary>
        /// Setting OwnerDraw makes the measure and draw overrides below run; menuWidth is kept for
        /// OnMeasureItem.
        /// </summary>
        public ComboBoxItem(string text, EventHandler handler, int menuWidth)
            : base(text, handler)
        {
            this.OwnerDraw = true;
            this.menuWidth = menuWidth;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // set the item size
            e.ItemHeight = SystemInformation.MenuHeight + 4;
            e.ItemWidth = this.menuWidth;
            // itemHeight is static, so all instances share it and it holds the height of whichever
            // item was measured last.
            itemHeight = e.ItemHeight;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            DrawItemState state = e.State;

            DrawBackground(g, bounds, e.State);
            DrawMenuText(g, bounds, this.Text, e.State);
        }

        public void DrawBackground(Graphics g, Rectangle bounds, DrawItemState state)
        {
            bool selected = ((state & DrawItemState.Selected) > 0);

            if (selected)
            {
                SolidBrush b = new SolidBrush(SystemColors.MenuHighlight);
                g.FillRectangle(b, bounds);

                Pen p = new Pen(SystemColors.Highlight);
                // With the 1-pixel inset and 1 subtracted from width and height, the outline's
                // right and bottom lines land on bounds.Right and bounds.Bottom.
                g.DrawRectangle(p, bounds.X + 1, bounds.Y + 1, bounds.Width - 1, bounds.Height - 1);
                p.Dispose();

                b.Dispose();
            }
            else
            {
                SolidBrush b = new SolidBrush(SystemColors.Menu);
                // bounds is a struct copy, so Inflate only enlarges this fill, by 5 pixels on
                // every side: a 100x22 item at (0,0) is filled as 110x32 from (-5,-5).
                bounds.Inflate(5, 5);
                g.FillRectangle(b, bounds);
                b.Dispose();
            }
        }

        public void DrawMenuText(Graphics g, Rectangle bounds, string text, DrawItemState state)
        {
            StringFormat stringFormat = new StringFormat();

            float textWidth = g.MeasureString(text, SystemInformation.MenuFont).Width;

            int textLeft = bounds.Left + 10;
            int textTop = bounds.Top + 4;

            Brush brush = null;

            bool selected = ((state & DrawItemState.Selected) > 0);

            // Selected text uses a fixed opaque blue and other text dark gray, whatever the system
            // colours are.
            if (selected)
            {
                brush = new SolidBrush(Color.FromArgb(255, 19, 137, 224));
            }
            else
            {
                brush = new SolidBrush(Color.DarkGray);
            }

            g.DrawString(text, SystemInformation.MenuFont, brush, textLeft, textTop, stringFormat);
            brush.Dispose();
        }
    }
}
