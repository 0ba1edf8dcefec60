namespace SolteTo.Framework.Controls
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Base class for any windows form control.
	/// </summary>
	/// <remarks>
	/// It contains basic functionality and is the basis of entire control organisation within the framework.
	/// </remarks>
	public class BaseControl : Control
	{
		/// <summary>
		/// Initialises a new instance of the BaseControl class.
		/// </summary>
		public BaseControl() : base()
		{
			// UserPaint, AllPaintingInWmPaint and Opaque together mean the system never erases the
			// background, so OnDrawBackground must fill the whole client area or stale pixels show
			// through. ResizeRedraw repaints the control on every resize.
			this.SetStyle(ControlStyles.UserPaint 
				| ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw 
				| ControlStyles.StandardClick
				| ControlStyles.Selectable
				| ControlStyles.StandardDoubleClick
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.Opaque, true);
		}

		/// <summary>
		/// Draw virtual method stub for the control.
		/// </summary>
		/// <param name="g">The graphics device.</param>
		/// <param name="pt">The auto scroll offset for the control.</param>
		public virtual void OnDraw(Graphics g, Point pt)
		{
		}

		/// <summary>
		/// Draw background virtual method stub for the control.
		/// </summary>
		/// <param name="g">The graphics device.</param>
		/// <param name="pt">The auto scroll offset for the control.</param>
		public virtual void OnDrawBackground(Graphics g, Point pt)
		{
		}

		/// <summary>
		/// Draw border virtual method stub for the control.
		/// </summary>
		/// <param name="g">The graphics device.</param>
		/// <param name="pt">The auto scroll offset for the control.</param>
		public virtual void OnDrawBorder(Graphics g, Point pt)
		{
		}

		/// <summary>
		/// Standard windows forms paint method overridden.
		/// </summary>
		/// <remarks>
		/// Draws the background, the draw, then the border.  Allows for z-order maintenance.
		/// </remarks>
		/// <param name="e">The paint event arguments that contain the graphics device we wish to use.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Perform any drawing operations for the client rectangle.
			this.OnDrawBackground(e.Graphics, this.AutoScrollOffset);
			// The order is background, then content, then border, so the border is drawn over
			// anything OnDraw paints near the edges.
			this.OnDraw(e.Graphics, this.AutoScrollOffset);
			this.OnDrawBorder(e.Graphics, this.AutoScrollOffset);
		}
	}
}
