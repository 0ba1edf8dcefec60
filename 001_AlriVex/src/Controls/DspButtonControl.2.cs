using System;
using System.Drawing;
using System.Windows.Forms;
using AlriVex.Properties;

namespace AlriVex.Controls
{
	/// <summary>
	/// Control that resembles a DSP device button.
	/// </summary>
	public class DspButtonControl : UserControl
	{
		/// <summary>
		/// Button type definitions.
		/// </summary>
		public enum DspButtonType
		{
			None,
			Cross,
			Delay,
			Drc,
			Eq,
			Input,
			Output,
			Mix,
			Send,
			Retrieve,
			Spanner
		}

		#region Private Member Variables.

		private bool _isSelected = false;
		private bool _isMouseDown = false;
		private bool _isMouseInside = false;
		private DspButtonType _buttonType;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Until ButtonType is set, the icons are the selected and unselected background images
		/// themselves.
		/// </summary>
		private System.Drawing.Bitmap _imageSelected = AuxiliaryImageCache.AuxiliaryImage01();
		private System.Drawing.Bitmap _image = AuxiliaryImageCache.AuxiliaryImage02();

		private bool _isHoverEnabled = true;
		private float _widthFactor = 1;
		private float _heightFactor = 1;

		#endregion

		/// <summary>
		/// Creates a new instance of the Ixdalin DSP button control.
		/// </summary>
		public DspButtonControl()
		{
			InitializeComponent();
		}

		#region Control properties.
		/// <summary>
		/// The type of button.
		/// </summary>
		[System.ComponentModel.Category( "AlriVex" )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public DspButtonType ButtonType
		{
			set
			{
				_buttonType = value;
				// A type with no case here, such as None, leaves both icons as they were, so
				// setting None after another type keeps that type's icons.
				switch( _buttonType )
				{
					case DspButtonType.Cross:
						_image = AuxiliaryImageCache.AuxiliaryImage06();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage07();
						break;

					case DspButtonType.Delay:
						_image = AuxiliaryImageCache.AuxiliaryImage08();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage09();
						break;

					case DspButtonType.Drc:
						_image = AuxiliaryImageCache.AuxiliaryImage10();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage11();
						break;

					case DspButtonType.Eq:
						_image = AuxiliaryImageCache.AuxiliaryImage12();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage13();
						break;

					case DspButtonType.Input:
						_image = AuxiliaryImageCache.AuxiliaryImage14();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage15();
						break;

					case DspButtonType.Output:
						_image = AuxiliaryImageCache.AuxiliaryImage16();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage17();
						break;

					case DspButtonType.Mix:
						_image = AuxiliaryImageCache.AuxiliaryImage18();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage19();
						break;

					case DspButtonType.Send:
						_image = AuxiliaryImageCache.AuxiliaryImage20();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage21();
						break;

					case DspButtonType.Retrieve:
						_image = AuxiliaryImageCache.AuxiliaryImage22();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage23();
						break;

					// Spanner uses the same icon for both states, so selecting it changes only the
					// background.
					case DspButtonType.Spanner:
						_image = AuxiliaryImageCache.AuxiliaryImage24();
						_imageSelected = AuxiliaryImageCache.AuxiliaryImage24();
						break;
				}
			}
			get { return _buttonType; }
		}

		/// <summary>
		/// Set true if this button can be hovered over.
		/// </summary>
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Category( "AlriVex" )]
		public bool IsHoverEnabled
		{
			get
			{
				return _isHoverEnabled;
			}
			set
			{
				if( value == _isHoverEnabled )
					return;

				_isHoverEnabled = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Selects or deselects this button.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Category( "AlriVex" )]
		public bool IsSelected
		{
			set
			{
				if( value == _isSelected )
					return;

				_isSelected = value;
				Invalidate();
			}
			get { return _isSelected; }
		}

		#endregion
		
		/// <summary>
		/// Resets the button to its normal state.
		/// </summary>
		public void DragDropExitedControl()
		{
			// Clears hover and pressed state together and repaints at once with Refresh rather
			// than queuing an Invalidate.
			_isMouseInside = false;
			_isMouseDown = false;
			Refresh();
		}

		#region Mouse events.

		/// <summary>
		/// Triggered when the enabled state of the button changes.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnEnabledChanged( EventArgs e )
		{
			base.OnEnabledChanged( e );
			// Without this, a button disabled while hovered or pressed would keep that look when
			// enabled again.
			_isMouseInside = false;
			_isMouseDown = false;
			Invalidate();
		}

		/// <summary>
		/// Triggered when the mouse button is pressed.
		/// </summary>
		/// <param name="e">Mouse event details.</param>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			// A second press while already pressed changes nothing and causes no repaint.
			if( _isMouseDown == true )
				return;

			if( e.Button != MouseButtons.Left )
				return;
			
			_isMouseDown = true;
			Invalidate();
		}

		/// <summary>
		/// Triggered when the mouse pointer enters the area of this button.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnMouseEnter( EventArgs e )
		{
			// Repaints only when the hover state actually changes.
			if( _isMouseInside == true )
				return;

			_isMouseInside = true;
			Invalidate();
		}

		/// <summary>
		/// Triggered when the mouse pointer leaves the area of this button.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnMouseLeave( EventArgs e )
		{
			if( _isMouseInside == false )
				return;

			_isMouseInside = false;
			Invalidate();
		}

		/// <summary>
		/// Triggered when the mouse button is released.
		/// </summary>
		/// <param name="e">Mouse event details.</param>
		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );

			// A release with no matching press, or from another button, leaves the state alone.
			if( _isMouseDown == false )
				return;

			if( e.Button != MouseButtons.Left )
				return;

			_isMouseDown = false;
			Invalidate();
		}

		#endregion

		#region Painting stuff.
		/// <summary>
		/// Configures the width and height factors for automatic resizing.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );

			// Both factors divide by the height of the background image, so the width factor
			// matches Width only when that image is square. For an image 71 high, a 142 by 71
			// control gives factors 2 and 1.
			_widthFactor = ( ( float )Width ) / ( ( float )AuxiliaryImageCache.AuxiliaryImage01().Height );
			_heightFactor = ( ( float )Height ) / ( ( float )AuxiliaryImageCache.AuxiliaryImage01().Height );

			Invalidate();
		}

		/// <summary>
		/// Paint the control in response to an external event.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnPaint( PaintEventArgs e )
		{
			int x, y;
			int w, h;

			Bitmap primaryImage = null;
			Bitmap overlayImage = null;
			
			// The pressed look is shown only while enabled. A disabled button falls through to the
			// normal drawing.
			if( _isMouseDown == true && Enabled == true )
			{
				if( _isSelected == true )
					primaryImage = AuxiliaryImageCache.AuxiliaryImage03();
				else
					primaryImage = AuxiliaryImageCache.AuxiliaryImage04();
				
				// The icon is drawn after the background so it sits on top. Both start at the
				// origin and scale by the same factors.
				overlayImage = _isSelected == false ? _image : _imageSelected;

				x = 0;
				y = 0;
				w = ( ( int )( primaryImage.Width * _widthFactor ) );
				h = ( ( int )( primaryImage.Height * _heightFactor ) );
				e.Graphics.DrawImage( primaryImage, x, y, w, h );
				w = ( ( int )( overlayImage.Width * _widthFactor ) );
				h = ( ( int )( overlayImage.Height * _heightFactor ) );
				e.Graphics.DrawImage( overlayImage, x, y, w, h );
				// Returning here means no hover highlight is drawn while the button is held down.
				return;
			}

			// The selected state uses the same background as the initial _imageSelected, and the
			// unselected state the same as the initial _image.
			primaryImage = _isSelected == true ? AuxiliaryImageCache.AuxiliaryImage01() : AuxiliaryImageCache.AuxiliaryImage02();
			overlayImage = _isSelected == false ? _image : _imageSelected;
			x = 0;
			y = 0;
			w = ( ( int )( primaryImage.Width * _widthFactor ) );
			h = ( ( int )( primaryImage.Height * _heightFactor ) );
			e.Graphics.DrawImage( primaryImage, x, y, w, h );
			w = ( ( int )( overlayImage.Width * _widthFactor ) );
			h = ( ( int )( overlayImage.Height * _heightFactor ) );
			e.Graphics.DrawImage( overlayImage, x, y, w, h );

			// The hover highlight needs all three: pointer inside, hover enabled and the control
			// enabled.
			if( _isMouseInside == false || _isHoverEnabled == false || Enabled == false )
				return;

			x = 0;
			y = 0;
			w = ( ( int )( AuxiliaryImageCache.AuxiliaryImage05().Width * _widthFactor ) );
			h = ( ( int )( AuxiliaryImageCache.AuxiliaryImage05().Height * _heightFactor ) );
			e.Graphics.DrawImage( AuxiliaryImageCache.AuxiliaryImage05(), x, y, w, h );
		}
		#endregion

		#region Dispose.
		/// <summary>
		/// Releases unmanaged and any managed resources used by this control.
		/// </summary>
		/// <param name="disposing">True if resources should be released</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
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
			// DspButtonControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "DspButtonControl";
			this.Size = new System.Drawing.Size( 71, 71 );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
