using System;
using System.Drawing;
using System.Windows.Forms;
using AlriVex.Properties;

namespace AlriVex.Controls
{
	/// <summary>
	/// Control that can be used to emulate a device fader.
	/// </summary>
	public class FaderControl : UserControl
	{
		/// <summary>
		/// The colour of the knob.
		/// </summary>
		public enum FaderColour
		{
			White,
			Black,
			Brass
		}

		private System.ComponentModel.IContainer components;

		#region Member Variables.

		private Point _knobStartDragPoint; // Where the knob was when dragging began.
		private bool _drawInitialised = false; // Set to true when drawing locations initialised.
		private bool _isMouseDownOnKnob = false; // Indicates if the mouse is down on the knob.
		private FaderColour _knobColour = FaderColour.White; // Initial colour of the knob.
		private bool _screwsVisible = false; // Indicates if the screws are visible.

		/// <summary>
		/// Event handler declaration triggered when the value of the fader changes.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Event handler declaration triggered when the user attempts to use a context menu.
		/// </summary>
		public event EventHandler RightMouseClick;

		/// <summary>
		/// Overall display rectangle.
		/// </summary>
		private Rectangle _outerRect = Rectangle.Empty;

		/// <summary>
		/// Inner display area where the knob can move.
		/// </summary>
		private Rectangle _innerRect = Rectangle.Empty;

		/// <summary>
		/// Draw area of the fader knon.
		/// </summary>
		private Rectangle _knobRect = Rectangle.Empty;

		/// <summary>
		/// Startup screen resolution at horizontal axis.
		/// </summary>
		private float _dpiX = 1;

		/// <summary>
		/// Startup screen resolution at vertical axis.
		/// </summary>
		private float _dpiY = 1;
				
		#endregion
		
		/// <summary>
		/// Creates a new instance of the Ixdalin fader control.
		/// </summary>
		public FaderControl()
		{
			InitializeComponent();
		}

		#region Interface properties.

		/// <summary>
		/// Returns the current value of the fader control.
		/// </summary>
		public double Value
		{
			set
			{
				// Value runs from 0 at the bottom of the track to 100 at the top. With
				// innerRectYHi 10 and innerRectYLo 110, a value of 25 gives h 75 and a knob top of
				// 0.75 * 100 + 10 = 85.
				int innerRectYHi = _innerRect.Y - ( _knobRect.Height / 2 );
				int innerRectYLo = _innerRect.Y + _innerRect.Height - ( _knobRect.Height / 2 );
				int centreRectYLo = innerRectYLo - innerRectYHi;

				double h = 100 - value;

				// The cast truncates to a whole pixel, so reading Value back can differ slightly
				// from what was set.
				_knobStartDragPoint.Y = ( int )( ( h / 100 ) * centreRectYLo + innerRectYHi );
				
				// Going through DragKnob clamps out-of-range values to 0 or 100 and raises
				// ValueChanged for programmatic sets too.
				DragKnob();
			}

			get
			{
				// Inverse of the setter. A knob top of 85 with bounds 10 and 110 gives (110 - 85)
				// / 100 * 100 = 25.
				int innerRectYHi = _innerRect.Y - ( _knobRect.Height / 2 );
				int innerRectYLo = _innerRect.Y + _innerRect.Height - ( _knobRect.Height / 2 );
				int centreRectYLo = innerRectYLo - _knobStartDragPoint.Y;
				double s = ( ( double )centreRectYLo / ( ( double )innerRectYLo - ( double )innerRectYHi ) ) * 100.0;

				return s;
			}
		}

		/// <summary>
		/// The colour of the fader knob.
		/// </summary>
		public FaderColour FaderKnobColour
		{
			get { return _knobColour; }
			set
			{
				if( value == _knobColour )
					return;

				_knobColour = value;
				Invalidate();
			}
		}

		/// <summary>
		/// This fader is fitted with screws.
		/// </summary>
		public bool FaderScrewsVisible
		{
			get { return _screwsVisible; }
			set
			{
				if( value == _screwsVisible )
					return;

				_screwsVisible = value;
				Invalidate();
			}
		}

		#endregion

		#region Drawing logic.

		/// <summary>
		/// Initialises the display rectangle coordinates.
		/// </summary>
		private void InitialiseCoords()
		{
			// Store the DPI information.
			Graphics graphics = CreateGraphics();
			// Scale relative to 96 DPI, so a 144 DPI screen gives 1.5.
			_dpiX = graphics.DpiX / 96;
			_dpiY = graphics.DpiY / 96;
			graphics.Dispose();

			// Generate the relative dimensions.
			double xOuterLeft = 0.11904761904761904 * Convert.ToDouble( Width );
			double yOuterTop = 0.04132231404958678 * Convert.ToDouble( Height );
			double xInnerLeft = 0.11904761904761904 * Convert.ToDouble( Width );
			double yInnerTop = 0.1322314049586777 * Convert.ToDouble( Height );
			double yInnerBottom = 0.8677685950413223 * Convert.ToDouble( Height );
			double xKnobWidth = 0.03571428571428571 * Convert.ToDouble( Width );
			double yKnobBottom = 0.9586776859504132 * Convert.ToDouble( Height );
			double xOuterWidth = 0.7619047619047619 * Convert.ToDouble( Width );
			// Only the knob size is multiplied by the DPI scale. The track rectangles follow the
			// control size alone.
			double xKnobHalfWidth = 0.4880952380952381 * Convert.ToDouble( Width ) * _dpiX;
			double yKnobHalfHeight = 0.16942148760330578 * Convert.ToDouble( Height ) * _dpiY;

			// Setup the outer display rect.
			var x = ( int )xOuterLeft;
			var y = ( int )yOuterTop;
			var w = ( int )xOuterWidth;
			var h = ( int )yKnobBottom;
			_outerRect = new Rectangle( x, y, w, h );
			// Setup the inner display rect.
			x = _outerRect.X + ( int )xInnerLeft;
			y = _outerRect.Y + ( int )yInnerTop;
			w = ( int )xKnobWidth;
			// y already includes the outer top offset, so the inner height is measured from the
			// absolute inner top.
			h = ( int )( yInnerBottom - y );
			_innerRect = new Rectangle( x, y, w, h );
			// Setup the knob rect, this will only occur once. Don't allow height/width changes after startup.
			if( _drawInitialised == false )
			{
				// Centres the knob horizontally on the track. The first position puts the knob
				// centre on the track bottom, which reads as value 0.
				x = ( int )( _innerRect.X - ( ( int )( xKnobHalfWidth / 2.0 ) ) );
				y = _innerRect.Y + _innerRect.Height - ( ( int )( yKnobHalfHeight / 2.0 ) );
				w = ( int )( xKnobHalfWidth );
				h = ( int )( yKnobHalfHeight );
				_knobRect = new Rectangle( x, y, w, h );
				_knobStartDragPoint.Y = _knobRect.Y;
				_drawInitialised = true;
			}
		}

		/// <summary>
		/// Responds to changes in control size.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
		}

		/// <summary>
		/// Responds to changes in control size.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
			// Later resizes move and stretch the track, but the knob keeps its first size and X
			// position.
			InitialiseCoords();
			Invalidate();
		}
		#endregion

		#region Mouse Events.
		/// <summary>
		/// Scan for mouse down events.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			if( e.Button != MouseButtons.Left )
				return;

			// See if the mouse is over the knob area.
			if( CheckMouseOverRect( _knobRect, e.X, e.Y ) == false )
				return;

			// Mouse has been depressed over the knob area.
			_isMouseDownOnKnob = true;
			Cursor = Cursors.Cross;
		}

		/// <summary>
		/// Scan for mouse move events.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			
			if( e.Button == MouseButtons.Left  && _isMouseDownOnKnob == true )
			{
				// Sets the knob top so the knob stays centred under the pointer. DragKnob then
				// clamps it to the track.
				_knobStartDragPoint.Y = ( e.Y ) - ( _knobRect.Height / 2 );
				DragKnob();
				return;
			}
			
			// With no button held, the cursor only signals whether the pointer is over the knob.
			if( e.Button == MouseButtons.None && CheckMouseOverRect( _knobRect, e.X, e.Y ) == true )
			{
				Cursor = Cursors.Cross;
				return;
			}
			
			if( e.Button == MouseButtons.None && CheckMouseOverRect( _knobRect, e.X, e.Y ) == false )
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Return true if the coordinates specified in icon fall within the bounds of the rectangle specified in rect.
		/// </summary>
		/// <param name="rect">The rectangle to test against.</param>
		/// <param name="x">The horizontal axis coordinate</param>
		/// <param name="y">The vertical axis coordinate</param>
		/// <returns>True if the coordinates are within the bounds of the rectangle.</returns>
		private bool CheckMouseOverRect( Rectangle rect, int x, int y )
		{
			bool rv = false;
			// The comparisons are strict, so a point on the rectangle's edge does not count as
			// inside.
			if( y > rect.Y && y < rect.Y + rect.Height )
			{
				if( x > rect.X && x < rect.X + rect.Width )
				{
					rv = true;
				}
			}
			return rv;
		}

		/// <summary>
		/// Scan for mouse up events.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			
			if( e.Button != MouseButtons.Left )
				return;

			if( _isMouseDownOnKnob == false )
				return;
			
			_isMouseDownOnKnob = false;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Monitors for mouse click events.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnMouseClick( MouseEventArgs e )
		{
			base.OnMouseClick( e );
			
			if( e.Button != MouseButtons.Right )
				return;
			
			if( RightMouseClick == null )
				return;
			
			// Raised only for right clicks, and only when a handler is attached.
			RightMouseClick( this, new EventArgs() );
		}

		#endregion

		#region Keyboard Events.

		/// <summary>
		/// Scan for key press events.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );

			if( e.KeyCode == Keys.Up )
			{
				// One pixel per key press. Up lowers Y, which raises the value.
				_knobStartDragPoint.Y -= 1;
				DragKnob();
				return;
			}
			
			if( e.KeyCode == Keys.Down )
			{
				_knobStartDragPoint.Y += 1;
				DragKnob();
			}
		}

		#endregion

		#region Painting Events.

		/// <summary>
		/// Paints the fader control.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );

			// Draw the fader face.
			if( _screwsVisible == true )
				e.Graphics.DrawImage( FaderImages.ScrewedHousing(), _outerRect );
			else
				e.Graphics.DrawImage( FaderImages.PlainHousing(), _outerRect );

			switch( _knobColour )
			{
				case FaderColour.Black:

					e.Graphics.DrawImage( FaderImages.BlackKnob(), _knobRect );

					break;
                case FaderColour.Brass:
                    e.Graphics.DrawImage(FaderImages.BrassKnob(), _knobRect);
					break;

				default:
     				e.Graphics.DrawImage( FaderImages.WhiteKnob(), _knobRect );
					break;
			}

			// If control is disabled then draw the disabled bitmap over the top.
			if( Enabled != true )
			{
				Rectangle rect = new Rectangle( _knobRect.X, _knobRect.Y, _knobRect.Width, _knobRect.Height );
				// Rectangle is a value type, so this shrinks only the copy by 9 pixels on each
				// side. A 41 by 44 knob gives a 23 by 26 overlay.
				rect.Inflate( -9, -9 );
                e.Graphics.DrawImage(FaderImages.DisabledKnobOverlay(), rect);
			}
		}

		#endregion

		/// <summary>
		/// Moves the fader knob.
		/// </summary>
		private void DragKnob()
		{
			// Limit the position of the knob.
			if( _knobStartDragPoint.Y <= ( _innerRect.Y - ( _knobRect.Height / 2 ) ) )
			{
				// The top limit matches value 100 and the bottom limit matches value 0 in the
				// Value property.
				_knobStartDragPoint.Y = _innerRect.Y - ( _knobRect.Height / 2 );
			}
			else if( _knobStartDragPoint.Y >= ( _innerRect.Y + _innerRect.Height - ( _knobRect.Height / 2 ) ) )
			{
				_knobStartDragPoint.Y = _innerRect.Y + _innerRect.Height - ( _knobRect.Height / 2 );
			}
			
			// Update the display.
			_knobRect.Y = _knobStartDragPoint.Y;
			Invalidate();
			
			// Notify clients the value has changed but don't check for exceptions.
			if( ValueChanged == null )
				return;
			
			ValueChanged( this, new EventArgs() );
		}

		#region Dispose.
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FaderControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "FaderControl";
			this.Size = new System.Drawing.Size(84, 262);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
