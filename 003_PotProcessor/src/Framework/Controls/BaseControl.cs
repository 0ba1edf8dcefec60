using System.Drawing;
using System.Windows.Forms;

namespace PotProcessor.Framework.Controls
{
    public class BaseControl : Control
    {

        /// <summary>
        /// Opaque together with AllPaintingInWmPaint means the system never erases the background.
        /// OnDrawBackground must therefore fill the whole client area, or old pixels show through.
        /// </summary>
        public BaseControl()
        {
            this.SetStyle(
                ControlStyles.UserPaint
                | ControlStyles.Opaque
                | ControlStyles.ResizeRedraw
                | ControlStyles.StandardClick
                | ControlStyles.Selectable
                | ControlStyles.StandardDoubleClick
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);

        }

        // exposes an OnDraw method which draws the entire control.

        public virtual void OnDraw(Graphics g, Point pt)
        {
        }

        // exposes an OnDrawBackground method which draws only the control's background
        public virtual void OnDrawBackground(Graphics g, Point pt)
        {
        }

        // exposes an OnDrawBorder method which draws only the control's border
        public virtual void OnDrawBorder(Graphics g, Point pt)
        {
        }

        /// <summary>
        /// The three parts are drawn in a fixed order: background, then content, then border, so
        /// the border ends up on top. Each one receives the same AutoScrollOffset.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.OnDrawBackground(e.Graphics, this.AutoScrollOffset);
            this.OnDraw(e.Graphics, this.AutoScrollOffset);
            this.OnDrawBorder(e.Graphics, this.AutoScrollOffset);
        }
    }
}
