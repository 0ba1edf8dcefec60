/*
 * Ties a configuration page to a configuration document. Document is fetched from the
 * application's document manager on first read and then cached. Validated controls and text
 * changes flag that document as modified, on top of the base class's own modified flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolteTo.Framework.Controls
{
  public class BaseConfigControl : SolteTo.Framework.Controls.BaseContentControl
  {
		protected Config.BaseConfigDocument configDocument;
		private System.ComponentModel.IContainer components;

    public BaseConfigControl()
    {
      InitializeComponent();
    }

		/// <summary>
		/// Returns the Active IDocument object for the Active Config IDocView;
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Config.BaseConfigDocument Document 
		{
			get 
			{
				// The first read caches the manager's document. Setting null makes the next read
				// fetch it again.
				if (configDocument == null)
				{
					configDocument = ApplicationManager.DocumentManager.ConfigDocument;
				}
				return this.configDocument;
			}
			set
			{
				this.configDocument = value;
			}
		}

		/// <summary>
		/// Event handler for when an IValidation control has been validated.
		/// </summary>
    public override void OnControlValidated(Object sender, EventArgs e)
    {
      base.OnControlValidated(sender, e);

      // This reads the field rather than Document, so nothing is flagged until the document has
      // been set or read once.
      if(configDocument != null) 
      {
        configDocument.IsModified = true;
      }
    }

		/// <summary>
		/// Mark the document as modified when the text changes.
		/// </summary>
    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);

      if(configDocument != null) 
      {
        configDocument.IsModified = true;
      }
    }

    public override bool OnSave()
    {
      return(base.OnSave());
    }

    public override bool OnSave(bool performValidation)
    {
      return(base.OnSave(performValidation));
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

		/// <summary>
		/// The base constructor runs first and creates errorProvider, so it already exists here for
		/// BeginInit and EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// BaseConfigControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "BaseConfigControl";
			this.Size = new System.Drawing.Size(213, 111);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
  }
}
