using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using SolteTo.Framework;
using SolteTo.Framework.ControlExtenders;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// User Control for Amplifier Settings
	/// </summary>
	public class BaseContentControl : UserControl
	{
		#region Private Data Members
		private bool isModified = false;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Protected Data Members
		protected StaticControlExtender staticControlExtender;
		protected ErrorProvider errorProvider;
		#endregion

		#region Constructors & Destructor

		public BaseContentControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Destructor & InitializeComponent

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.staticControlExtender = new StaticControlExtender(this.components);
			this.errorProvider = new ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProvider Error Extender
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// BaseContentControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "BaseContentControl";
			this.Size = new System.Drawing.Size(420, 233);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Hooks this control and every nested child recursively. It runs once from OnLoad, and a
		/// second call would subscribe every handler twice.
		/// </summary>
		private void HookTextChangedEvents(Control ctrl)
		{
			if(ctrl is IValidation)
			{
				// Only IValidation controls get the Validated hook, so only they are rechecked
				// when focus leaves.
				ctrl.Validated += new EventHandler(OnControlValidated);
			}
			ctrl.TextChanged += new EventHandler(OnTextChanged);

			for (int i = 0; i < ctrl.Controls.Count; i++)
			{
				HookTextChangedEvents(ctrl.Controls[i]);
			}
		}


		/// <summary>
		/// Returns ture or false depending upon the dirty status of the config 
		/// controls on the Configuration property page.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool IsModified
		{
			get 
			{
				return isModified;
			}
		}

		public virtual void OnControlValidated(Object sender, EventArgs e)
		{
			// Clearing first means the IValidation implementation only has to set an error on
			// failure.
			if(sender is IValidation)
			{
				// Clear any previous errors (only has an effect if there was a previous error)
				errorProvider.SetError((Control) sender, String.Empty);

				((IValidation)sender).ValidateControl(errorProvider);
			}
		}

		public virtual void OnClose(System.ComponentModel.CancelEventArgs e)
    {
    }

    public virtual void OnInitialUpdate()
    {
      ApplicationManager.GetInstance().Localise(this);
      // The result is ignored here; errors show only through errorProvider.
      OnValidateControls();
    }

		/// <summary>
		/// Hook the Validation and TextChanged events of Controls defined for this UserControl,
		/// so that we can control edits after a Control is validated.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Skipped in the designer, so design-time edits do not mark the page modified.
			if(!DesignMode)
			{
				HookTextChangedEvents(this);
			}
		}

		public virtual void OnTextChanged(object sender, EventArgs e)
		{
			// Any text change in the page or a child sets this. Nothing in this class sets it back
			// to false.
			isModified = true;
		}

		public virtual void OnUpdate()
		{
			OnValidateControls();
		}

		public virtual bool OnValidateControl(Control control)
		{
			return ValidateControl(control);
		}

		public virtual bool OnValidateControls()
		{
			return ValidateControl(this);
		}

		bool ValidateControl(Control ctrl) 
		{
			bool valid = true;

			if(ctrl is IValidation)
			{

				// Clear any previous errors (only has an effect if there was a previous error)
				errorProvider.SetError(ctrl, String.Empty);

				if(!((IValidation)ctrl).ValidateControl(errorProvider))
				{
					valid = false;
				}
			}

			// Children are visited even after a failure, so every invalid control gets its error
			// shown.
			for (int i = 0; i < ctrl.Controls.Count; i++)
			{
				if(ValidateControl(ctrl.Controls[i])==false)
				{
					valid = false;
				}
			}
			return(valid);
		}

		public virtual bool OnSave()
		{
			return(true);
		}

		public virtual bool OnSave(bool performValidation)
		{
			if (performValidation)
			{
				// && short-circuits, so OnSave() runs only when every control validated.
				return OnValidateControls() && OnSave();
			}
			return OnSave();
		}

		protected void OnCloseParent(DialogResult result)
		{
			Form form = FindForm();
			if (form != null)
			{
				form.DialogResult = result;
				form.Close();
			}
		}

		protected Form ParentForm
		{
			get
			{
				// Starts at Parent, so the control itself is not considered. Returns null when
				// there is no Form ancestor.
				Control ctrl = this.Parent;

				while (ctrl != null)
				{
					if (ctrl is Form)
					{
						break;
					}
					ctrl = ctrl.Parent;
				}

				if (ctrl != null && ctrl is Form)
				{
					return (Form)ctrl;
				}
				return null;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
