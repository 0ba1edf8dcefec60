/*
 * Gives owner-drawn controls a base that paints in three virtual layers. OnPaint calls background,
 * then content, then border, passing each the Graphics and AutoScrollOffset, so subclasses
 * override only the layers they need.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SolteTo.Framework.Controls
{    
    public class BaseControl : Control
    {        
        public BaseControl()
            : base()
        {
            // Opaque stops the system erasing the background, so an OnDrawBackground override must
            // fill the whole area; ResizeRedraw repaints on every resize.
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer
                    | ControlStyles.Opaque
                    | ControlStyles.Selectable
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.StandardClick
                    | ControlStyles.StandardDoubleClick
                    , true);
        }

        public virtual void OnDraw(Graphics g, Point pt)
        {
        }

        public virtual void OnDrawBackground(Graphics g, Point pt)
        {
        }

        public virtual void OnDrawBorder(Graphics g, Point pt)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnDrawBackground(e.Graphics, this.AutoScrollOffset);
            OnDraw(e.Graphics, this.AutoScrollOffset);
            OnDrawBorder(e.Graphics, this.AutoScrollOffset);
        }

    }
}
