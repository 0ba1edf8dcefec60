/*
 * Draws a skinned drop-down button from a left cap, a stretched middle strip and a right cap, with
 * separate up, pressed and hover-glow looks, and paints the text of the entry at selectedIndex_
 * centred on top. Paint prebuilds the middle strips into bitmaps that match the current width, so
 * it runs on construction and on every resize before OnPaint uses them. A left press sets
 * clickDown_ to draw the pressed look. The matching release rebuilds a ContextMenuStrip from
 * Items, one row per entry, and opens it under the control. Hover state comes from mouse enter and
 * leave, and is drawn only while IsHoverEnabled is true.
 */
namespace AlriVex.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Imaging;
	using System.Collections;

	public class ComboBoxControl : UserControl
	{
		private object instance_;
		/// <summary>
		/// Entries offered in the drop-down. Any object works, since both the menu rows and the
		/// painted text use its ToString().
		/// </summary>
		private ArrayList items = new ArrayList();
		private ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
		/// <summary>
		/// Index into items whose text is painted. Out-of-range values, including any index on an
		/// empty list, paint no text. It starts at 0, so the first entry shows once one is added.
		/// </summary>
		private int selectedIndex_;
		public event System.EventHandler IndexChanged;
		/// <summary>
		/// True between a left press and its release. It selects the pressed look in OnPaint and
		/// gates opening the menu in OnMouseUp.
		/// </summary>
		private bool clickDown_ = false;
		/// <summary>
		/// Set while the pointer is over the control. It is drawn as the glow overlay only when
		/// hover is enabled and the control is enabled.
		/// </summary>
		bool hoverIn_ = false;
		private bool hoverEnabled_ = true;

		/// <summary>
		/// Prebuilt middle strips for the up, pressed and glow states, in that order. Their widths
		/// follow the control width, so they are replaced on each resize.
		/// </summary>
		private Bitmap itemPart_;
		private Bitmap middlePart_;
		private Bitmap closePart_;
		
		private System.ComponentModel.IContainer components = null;
		
		public ComboBoxControl()
		{
			InitializeComponent();
			// Runs after InitializeComponent so that the strips are built for the 174 px designer
			// width.
			Paint();
		}


		private void Paint()
		{
			itemPart_ = ComboBoxPaintEngine(Properties.Resources.drop_left_Up, Properties.Resources.drop_middle_up, Properties.Resources.drop_right_up);
			middlePart_ = ComboBoxPaintEngine(Properties.Resources.drop_left_down, Properties.Resources.drop_middle_down, Properties.Resources.drop_right_down);
			closePart_ = ComboBoxPaintEngine(Properties.Resources.drop_left_glow, Properties.Resources.drop_middle_glow, Properties.Resources.drop_right_glow);
		}

		/// <summary>
		/// The strip fills the gap between the caps. For example, Width 174 with two 10 px caps
		/// gives a 154 px strip. If the control is no wider than both caps, the strip is kept 1 px
		/// wide.
		/// </summary>
		private Bitmap ComboBoxPaintEngine(Bitmap LeftImage, Bitmap MiddleImage, Bitmap RightImage)
		{
			int middleImageWidth = Math.Max(1, this.Width - LeftImage.Width - RightImage.Width);
			int middleImageHeight = MiddleImage.Height;

			ImageAttributes imageAttributes = new ImageAttributes();
			Bitmap bm = new Bitmap(middleImageWidth, middleImageHeight);
			Graphics gp = Graphics.FromImage(bm);
			System.Drawing.Rectangle middleRectDest = new Rectangle(0, 0, middleImageWidth, middleImageHeight);
			// Draws the full middle image squeezed into each 1 px column in turn, so a 154 px
			// strip takes 154 draws. Only the widths of the cap images are used, never their
			// pixels.
			for (int i = 0; i < middleImageWidth; ++i)
				gp.DrawImage(MiddleImage, i, 0, 1, middleImageHeight);
			gp.Dispose();

			return bm;
		}


        [Browsable(true), Category(Constants.DesignerCategory),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool IsHoverEnabled
		{
			get { return hoverEnabled_; }
			set
			{
				// Skips the repaint when the value is unchanged.
				if (value == hoverEnabled_)
					return;

				hoverEnabled_ = value;
				this.Invalidate();
			}
		}

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ArrayList Items
        {
			// Returns the live list, not a copy. Adding or removing entries does not repaint by
			// itself, but the menu is rebuilt from the list on every open.
			get { return items; }
		}

		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Repaints so that the pressed, glow and text-colour tests on Enabled take effect.
			this.Invalidate();
		}

		/// <summary>
		/// Focuses the control through AlertChange, then raises IndexChanged with empty arguments
		/// if any handler is attached.
		/// </summary>
		private void alert_hold(object sender, System.EventArgs e)
		{
			AlertChange(true);

			if (this.IndexChanged != null)
				this.IndexChanged(this, EventArgs.Empty);

			return;
		}

		private void alert_Click(object sender, System.EventArgs e)
		{
			return;
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Only the first left press is recorded; further presses before a release do not
			// repaint again.
			if (!this.clickDown_ && (e.Button == MouseButtons.Left))
			{
				this.clickDown_ = true;
				this.Invalidate();
			}
		}
		
		protected override void OnMouseEnter(System.EventArgs e)
		{
			if (this.hoverIn_ == false)
			{
				this.hoverIn_ = true;
				this.Invalidate();
			}
		}
		
		protected override void OnMouseLeave(System.EventArgs e)
		{
			if (this.hoverIn_ == true)
			{
				this.hoverIn_ = false;
				this.Invalidate();
			}
		}

		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Opens the menu only for a left release that follows a recorded left press.
			if ((this.clickDown_) && (e.Button == MouseButtons.Left))
			{
				this.clickDown_ = false;
				this.Invalidate();
				
				// Detaches alert_Click from the previous rows before they are cleared, so the
				// discarded items keep no handler pointing at this control.
				if (this.contextMenuStrip.Items != null)
				{
					foreach (ToolStripItem item in this.contextMenuStrip.Items)
					{
						item.Click -= this.alert_Click;
					}
				}
				
				Graphics gfx = this.CreateGraphics();
				// Row height is 1.75 times the font's measured line height. For example, a
				// measured height of 16 gives (int)(16 * 1.75) = 28 px.
				SizeF size = gfx.MeasureString("A", this.Font);
				int height = (int)(size.Height * 1.75);

				this.contextMenuStrip.Items.Clear();
				// AutoSize stays on while the rows are added, so the strip computes its own height
				// from them.
				this.contextMenuStrip.AutoSize = true;
				foreach (object item in this.items)
				{
					ToolStripMenuItem comboMenuItem = new ToolStripMenuItem(item.ToString(), null, new System.EventHandler(this.alert_Click));
					// Fixed-size rows, each as wide as the control.
					comboMenuItem.AutoSize = false;
					comboMenuItem.Width = this.Width;
					comboMenuItem.Height = height;
					this.contextMenuStrip.Items.Add(comboMenuItem);
					// Tag keeps the original entry object, not just its text.
					comboMenuItem.Tag = item;		
				}

				// Keeps the height that auto-sizing produced, then turns AutoSize off so the width
				// can be forced to match the control without losing that height.
				int tempHeight = contextMenuStrip.Height;
				this.contextMenuStrip.AutoSize = false;
				this.contextMenuStrip.Width  = this.Width;
				this.contextMenuStrip.Height = tempHeight;

				// Opens at the control's bottom-left corner, directly below it.
				this.contextMenuStrip.Show(this, new Point(0,this.Height));
			}
		}
		
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			// Rebuilds the strips for the new width before repainting, since OnPaint draws them at
			// their built size.
			Paint();
			this.Invalidate();
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			// The pressed look takes precedence over hover. While the control is disabled, the up
			// look is drawn with no glow.
			if (this.clickDown_ && this.Enabled)
			{
				int x      = 0;
				int y      = 0;
				int width  = Properties.Resources.drop_left_down.Width;
				int height = Properties.Resources.drop_left_down.Height;
				
				e.Graphics.DrawImage(Properties.Resources.drop_left_down, x, y, width, height);
				x += width;

				width  = middlePart_.Width;
				height = middlePart_.Height;
				
				e.Graphics.DrawImage(middlePart_, x, y, width, height);

				// The right cap is placed from the right edge, so it stays flush with it whatever
				// width the strip has.
				x = this.Width - Properties.Resources.drop_right_down.Width;
				width  = Properties.Resources.drop_right_down.Width;
				height = Properties.Resources.drop_right_down.Height;
				
				e.Graphics.DrawImage(Properties.Resources.drop_right_down, x, y, width, height);
			}
			else
			{
				int x      = 0;
				int y      = 0;
				int width  = Properties.Resources.drop_left_Up.Width;
				int height = Properties.Resources.drop_left_Up.Height;

                e.Graphics.DrawImage(Properties.Resources.drop_left_Up, x, y, width, height);
				x += width;
				
				width  = itemPart_.Width;
				height = itemPart_.Height;
				
				e.Graphics.DrawImage(itemPart_, x, y, width, height);

				x = this.Width - Properties.Resources.drop_right_up.Width;
				width  = Properties.Resources.drop_right_up.Width;
				height = Properties.Resources.drop_right_up.Height;
				
				e.Graphics.DrawImage(Properties.Resources.drop_right_up, x, y, width, height);
				
				// The glow pieces are drawn over the up look, not instead of it.
				if (this.hoverIn_ && this.hoverEnabled_ && this.Enabled)
				{
					x = 0;
					y = 0;
					width  = Properties.Resources.drop_left_glow.Width;
					height = Properties.Resources.drop_left_glow.Height;
					
					e.Graphics.DrawImage(Properties.Resources.drop_left_glow, x, y, width, height);
					x += width;
					
					width  = closePart_.Width;
					height = closePart_.Height;
					
					e.Graphics.DrawImage(closePart_, x, y, width, height);

					x = this.Width - Properties.Resources.drop_right_glow.Width;
					width  = Properties.Resources.drop_right_glow.Width;
					height = Properties.Resources.drop_right_glow.Height;
					
					e.Graphics.DrawImage(Properties.Resources.drop_right_glow, x, y, width, height);
				}
			}

            // Text Position
            string text = (this.selectedIndex_ >= 0 && this.selectedIndex_ < this.items.Count) ? this.items[this.selectedIndex_].ToString() : string.Empty;
            // Centres the text on both axes from its measured size.
            SizeF size = e.Graphics.MeasureString(text, this.Font);
			PointF textPos = new PointF(this.Width / 2 - size.Width / 2, this.Height / 2 - size.Height / 2);

			// Color Selection
			SolidBrush drawBrush = null;
			// Disabled text is drawn in DimGray instead of ForeColor.
			if (this.Enabled)
				drawBrush = new SolidBrush(this.ForeColor);
			else
				drawBrush = new SolidBrush(Color.DimGray);

			// Moves the text down by 1 px from the centred position.
			textPos.Y = textPos.Y + 1;
			e.Graphics.DrawString(text, this.Font, drawBrush, textPos);
			drawBrush.Dispose();
		}
		
		/// <summary>
		/// Only gives the control focus, and only when down is true; the false case does nothing.
		/// </summary>
		private void AlertChange(bool down)
		{
			object obj = this.instance_;
			if (down)
			{
				this.Focus();
			}
			return;
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			if (disposing && (this.components != null))
				this.components.Dispose();
			
			base.Dispose(disposing);
		}
		


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.SuspendLayout();
			// 
			// ComboBoxControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "ComboBoxControl";
			this.Size = new System.Drawing.Size(174, 33);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
