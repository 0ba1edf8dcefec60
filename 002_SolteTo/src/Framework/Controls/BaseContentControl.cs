/*
 * Base for content panels that track edits and validate their child controls. Once loaded outside
 * the designer, it walks its control tree and hooks every control's text change to set a modified
 * flag. It also hooks validation on controls that implement IValidation, which report problems
 * through a shared error provider. A save can be preceded by a full recursive validation, and
 * helpers close or locate the hosting form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Controls
{
    public partial class BaseContentControl : UserControl
    {

        #region Variables

        /// <summary>
        /// OnTextChanged sets this to true, and IsModified exposes it read-only.
        /// </summary>
        private bool isModified;

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsModified
        {
            get { return isModified; }
        }

        #endregion

        #region Constructors

        public BaseContentControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// This is recursive. Every control in the tree, this one included, gets the text-change
        /// handler, so typing anywhere marks the panel modified. Only IValidation controls get the
        /// Validated handler.
        /// </summary>
        private void AttachValidationHandlers(Control parent)
        {
            if (parent is IValidation)
            {
                parent.Validated += OnControlValidated;
            }
            parent.TextChanged += OnTextChanged;
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                AttachValidationHandlers(parent.Controls[i]);
            }
        }
	
        public virtual void OnControlValidated(object sender, EventArgs e)
        {
            if (sender is IValidation)
            {
                // Clearing the error first means a control that now passes loses its previous
                // error icon.
                errorProvider.SetError((Control) sender, string.Empty);
                ((IValidation) sender).ValidateControl(errorProvider);
            }
        }

        public virtual void OnClose(CancelEventArgs e)
        {
        }

        public virtual void OnInitialUpdate()
        {
            // Texts are localised first, then the whole tree is validated so errors show as soon
            // as the panel is first updated.
            ApplicationManager.LocalisationProvider.Localise(this);
            OnValidateControls();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers are attached only at run time, not in the designer.
            if (!DesignMode)
            {
                AttachValidationHandlers(this);
            }
        }

        public virtual void OnTextChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        public virtual void OnUpdate()
        {
            OnValidateControls();
        }

        public virtual bool OnValidateControl(Control control)
        {
            return OnValidateControls(control);
        }

        public virtual bool OnValidateControls()
        {
            return OnValidateControls(this);
        }	

        private bool OnValidateControls(Control parent)
        {
            bool result = true;
            // A parent that implements IValidation is checked before its children.
            if (parent is IValidation)
            {
                errorProvider.SetError(parent, String.Empty);
                if (!((IValidation) parent).ValidateControl(errorProvider))
                {
                    result = false;
                }
            }
            // Children are still checked after a failure, so each invalid control gets its error
            // set. For example, a valid parent with one invalid and one valid child returns false
            // only after all three are checked.
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                if (!OnValidateControls(parent.Controls[i]))
                {
                    result = false;
                }
            }
            return result;
        }

        public virtual bool OnSave()
        {
	        return true;
        }

        public virtual bool OnSave(bool performValidation)
        {
            if (performValidation)
            {
                // The && short-circuits, so OnSave() runs only when every control in the tree
                // validated.
                return OnValidateControls() && OnSave();
            }
            return OnSave();
        }

        protected void OnCloseParent(DialogResult result)
        {
            // The result is set before closing so that ShowDialog returns it. Nothing happens when
            // the control is on no form.
            Form parentForm = FindForm();
            if (parentForm != null) {
                parentForm.DialogResult = result;
                parentForm.Close();
            }
        }

        protected Form ParentForm
        {
            get
            {
                Control parent = Parent;
                // The loop walks up the parent chain and stops at the first Form, returning null
                // if none is found.
                while (parent != null)
                {
                    if (parent is Form)
                    {
                        break;
                    }
                    parent = parent.Parent;
                }
                if ((parent != null) && (parent is Form))
                {
                    return (Form) parent;
                }
                return null;
            }
        }
		#endregion
	}
}
