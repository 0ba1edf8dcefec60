/*
 * A fixed-size modal window with a caption label and a multiline edit box. Apply closes it with
 * DialogResult OK and Cancel closes it with DialogResult Cancel. Callers set the label, text and
 * length limit through properties and read EditBoxText after the dialog returns.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Windows
{
    public class MultiLineTextFieldForm : Form
    {
        private IContainer _components;
        private Label _labelInfo;
        private EditControl _actualEditBox;
        private ButtonControl _btnCancel;
        private ButtonControl _btnApply;

        public MultiLineTextFieldForm()
        {
            InitializeComponent();

            // Default limit of 300 characters, set after InitializeComponent so callers can still
            // change it through MaxTextLength.
            _actualEditBox.MaxLength = 300;
            // Replaces the designer placeholder button texts with localized strings.
            _btnApply.ButtonText = Strings.IdApply;
            _btnCancel.ButtonText = Strings.IdCancel;

            _btnApply.Click += _btnApply_Click;
            _btnCancel.Click += _btnCancel_Click;
        }

        void _btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Neither button checks the text, so whatever is in the edit box is accepted.
        /// </summary>
        void _btnApply_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public int MaxTextLength
        {
            get
            {
                return _actualEditBox.MaxLength;
            }
            
            set
            {
                _actualEditBox.MaxLength = value;
            }
        }

        /// <summary>
        /// Reads and writes the edit box directly, so a preset value is the text the user starts
        /// editing.
        /// </summary>
        public string EditBoxText
        {
            get
            {
                return _actualEditBox.Text;
            }

            set
            {
                _actualEditBox.Text = value;
            }
        }

        public string LabelText
        {
            get
            {
                return _labelInfo.Text;
            }

            set
            {
                _labelInfo.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._labelInfo = new System.Windows.Forms.Label();
            this._actualEditBox = new SolteTo.Framework.Controls.EditControl();
            this._btnCancel = new AlriVex.Controls.ButtonControl();
            this._btnApply = new AlriVex.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // _labelInfo
            // 
            this._labelInfo.AutoSize = true;
            this._labelInfo.BackColor = System.Drawing.Color.Transparent;
            this._labelInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._labelInfo.Location = new System.Drawing.Point(33, 38);
            this._labelInfo.Name = "labelInfo";
            this._labelInfo.Size = new System.Drawing.Size(68, 15);
            this._labelInfo.TabIndex = 65;
            this._labelInfo.Text = "Text String";
            // 
            // _actualEditBox
            // 
            this._actualEditBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this._actualEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._actualEditBox.Editable = true;
            this._actualEditBox.FieldName = "";
            this._actualEditBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._actualEditBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this._actualEditBox.Location = new System.Drawing.Point(36, 60);
            this._actualEditBox.Multiline = true;
            this._actualEditBox.Name = "tbEdit";
            this._actualEditBox.Required = false;
            this._actualEditBox.Size = new System.Drawing.Size(281, 88);
            this._actualEditBox.TabIndex = 66;
            this._actualEditBox.Text = "ab";
            this._actualEditBox.ValidationRule = SolteTo.Framework.Controls.EditValidationRule.None;
            // 
            // _btnCancel
            // 
            this._btnCancel.BackColor = System.Drawing.Color.Transparent;
            this._btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this._btnCancel.ButtonLedState = false;
            this._btnCancel.ButtonText = "IdCancel";
            this._btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnCancel.IsHoverEnabled = true;
            this._btnCancel.Location = new System.Drawing.Point(26, 153);
            this._btnCancel.Name = "btnCancel";
            this._btnCancel.ShowLockImageWhenDisabled = false;
            this._btnCancel.Size = new System.Drawing.Size(122, 40);
            this._btnCancel.TabIndex = 67;
            this._btnCancel.UseSmallHoverHighlight = false;
            // 
            // _btnApply
            // 
            this._btnApply.BackColor = System.Drawing.Color.Transparent;
            this._btnApply.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this._btnApply.ButtonLedState = false;
            this._btnApply.ButtonText = "IdApply";
            this._btnApply.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnApply.IsHoverEnabled = true;
            this._btnApply.Location = new System.Drawing.Point(205, 153);
            this._btnApply.Name = "btnApply";
            this._btnApply.ShowLockImageWhenDisabled = false;
            this._btnApply.Size = new System.Drawing.Size(122, 40);
            this._btnApply.TabIndex = 68;
            this._btnApply.UseSmallHoverHighlight = false;
            // 
            // MultiLineTextFieldForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(354, 222);
            this.Controls.Add(this._labelInfo);
            this.Controls.Add(this._actualEditBox);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnApply);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiLineTextFieldForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MultiLineTextFieldForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
