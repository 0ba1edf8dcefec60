/*
 * Specialises the content control for editing a shared configuration document. The document is
 * fetched lazily from the application's document manager unless one is assigned. Validation or
 * text changes on this control mark that document as modified, and saving passes straight to the
 * base class.
 */
using System;
using System.ComponentModel;
using SolteTo.Framework.Config;

namespace SolteTo.Framework.Controls
{
    public partial class BaseConfigControl : BaseContentControl
    {
        #region Properties

        protected BaseConfigDocument configDocument;
	
        #endregion

        #region Control constructor
	
        public BaseConfigControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseConfigDocument Document
        {
            get
            {
                // The document is fetched on first read only. A later assignment, null included,
                // replaces it, and after a null the next read fetches again.
                if (configDocument == null)
                {
                    configDocument = ApplicationManager.DocumentManager.ConfigDocument;
                }
                return configDocument;
            }
            set { configDocument = value; }
        }

        #endregion
	
        #region Overrides

        public override void OnControlValidated(object sender, EventArgs e)
        {
            base.OnControlValidated(sender, e);
            // This reads the field rather than Document, so nothing is flagged until a document
            // has been read or assigned.
            if (configDocument != null)
            {
                configDocument.IsModified = true;
            }
        }

        /// <summary>
        /// This overrides the control's own text-change hook, which is separate from the public
        /// handler the base class attaches across the control tree.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (configDocument != null)
            {
                configDocument.IsModified = true;
            }
        }

        public override bool OnSave()
        {
            return base.OnSave();
        }

        public override bool OnSave(bool performValidation)
        {
            return base.OnSave(performValidation);
        }	
			
        #endregion
	}
}
