/*
 * Modal dialog for editing one text string whose encoded form must fit a byte limit, with a
 * preview of the shortened result. Each text change passes the box text and the limit to
 * NameStringEncodingHelper.CheckStringToEncode. The returned string is stored, and it is what
 * EditBoxText gives back, not the raw box text. Apply (or Return) closes with OK unless an empty
 * result is refused, and Cancel (or Escape) closes with Cancel. Set MaxEncodedByteLength before
 * EditBoxText, because the check runs only on text changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AlriVex.Controls;
using SolteTo.Device.Config;
using SolteTo.Framework;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Windows
{
    public class TextFieldForm : Form
    {
        public TextFieldForm()
        {
            InitializeComponent();

            // Default byte limit; changing MaxEncodedByteLength later does not recheck text
            // already in the box.
            _maxEncodedByteLength = 31;
            // Starts empty because the designer's initial box text is set before the TextChanged
            // handler is attached, so until the text changes EditBoxText returns an empty string.
            _checkedStr = string.Empty; 

            btnApply.ButtonText = Strings.IdApply;
            btnCancel.ButtonText = Strings.IdCancel;

            btnApply.Click += OnBtnApplyClick;
            btnCancel.Click += OnBtnCancelClick;

            tbEdit.KeyDown += OnEditKeyDown;
            tbEdit.TextChanged += OnEditTextChanged;

            labelTrunc.Text = Strings.IdTruncatedTo;
        }

        private void OnEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return follows the same path as the Apply button, including the empty-string
                // refusal.
                OnBtnApplyClick(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                OnBtnCancelClick(null, null);
            }
        }

        private void OnEditTextChanged(object sender, EventArgs e)
        {
            bool wasTruncated = false;
            _checkedStr = NameStringEncodingHelper.CheckStringToEncode(tbEdit.Text, _maxEncodedByteLength, ref wasTruncated);

            labelTruncText.Text = _checkedStr;

            // The preview and its caption appear only when the helper reports that it shortened
            // the text.
            labelTruncText.Visible = wasTruncated;
            labelTrunc.Visible = wasTruncated;
        }

        private void OnBtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnBtnApplyClick(object sender, EventArgs e)
        {
            // Tests the checked string, not the box text; on refusal the dialog stays open with no
            // DialogResult set.
            if (_ensureNonZeroLength)
            {
                if ((_checkedStr == null) || (_checkedStr.Length == 0))
                {
                    MessageBox.Show(Strings.IdStringMustHaveOneOrMoreChars,
                                    Strings.IdError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            DialogResult = DialogResult.OK;
            Close();
        }

        public int MaxEncodedByteLength 
        {
            get { return _maxEncodedByteLength; }
            set { _maxEncodedByteLength = value; }
        }
        public string EditBoxText
        {
            get { return _checkedStr; }
            // Writing the box fires OnEditTextChanged, which recomputes the stored string that the
            // getter returns.
            set { tbEdit.Text = value; }
        }
        public string LabelText 
        {
            get { return labelInfo.Text; }
            set { labelInfo.Text = value; }
        }
        public bool EnsureNonZeroLength 
        {
            get { return _ensureNonZeroLength; }
            set { _ensureNonZeroLength = value; }
        }
        

        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelInfo = new Label();
            tbEdit = new EditControl();
            btnCancel = new ButtonControl();
            btnApply = new ButtonControl();
            labelTruncText = new Label();
            labelTrunc = new Label();
            SuspendLayout();
            // 
            // labelInfo
            // 
            labelInfo.AutoSize = true;
            labelInfo.BackColor = System.Drawing.Color.Transparent;
            labelInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            labelInfo.Location = new System.Drawing.Point(33, 38);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new System.Drawing.Size(68, 15);
            labelInfo.TabIndex = 65;
            labelInfo.Text = "Text String";
            // 
            // tbEdit
            // 
            tbEdit.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            tbEdit.BorderStyle = BorderStyle.FixedSingle;
            tbEdit.Editable = true;
            tbEdit.FieldName = "";
            tbEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tbEdit.ForeColor = System.Drawing.Color.FromArgb(172, 255, 0);
            tbEdit.Location = new System.Drawing.Point(36, 60);
            tbEdit.Name = "tbEdit";
            tbEdit.Required = false;
            tbEdit.Size = new System.Drawing.Size(291, 21);
            tbEdit.TabIndex = 66;
            tbEdit.Text = "ab";
            tbEdit.ValidationRule = EditValidationRule.None;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.ButtonLed = ButtonControl.ButtonLedType.None;
            btnCancel.ButtonLedState = false;
            btnCancel.ButtonText = "IdCancel";
            btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.IsHoverEnabled = true;
            btnCancel.Location = new System.Drawing.Point(26, 130);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(122, 40);
            btnCancel.TabIndex = 67;
            btnCancel.UseSmallHoverHighlight = false;
            // 
            // btnApply
            // 
            btnApply.BackColor = System.Drawing.Color.Transparent;
            btnApply.ButtonLed = ButtonControl.ButtonLedType.None;
            btnApply.ButtonLedState = false;
            btnApply.ButtonText = "IdApply";
            btnApply.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnApply.IsHoverEnabled = true;
            btnApply.Location = new System.Drawing.Point(215, 130);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(122, 40);
            btnApply.TabIndex = 68;
            btnApply.UseSmallHoverHighlight = false;
            // 
            // labelTruncText
            // 
            labelTruncText.AutoEllipsis = true;
            labelTruncText.BackColor = System.Drawing.Color.Transparent;
            labelTruncText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelTruncText.ForeColor = System.Drawing.Color.FromArgb(172, 255, 0);
            labelTruncText.Location = new System.Drawing.Point(35, 105);
            labelTruncText.Name = "labelTruncText";
            labelTruncText.Size = new System.Drawing.Size(292, 18);
            labelTruncText.TabIndex = 69;
            labelTruncText.Text = "ab";
            // 
            // labelTrunc
            // 
            labelTrunc.AutoSize = true;
            labelTrunc.BackColor = System.Drawing.Color.Transparent;
            labelTrunc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelTrunc.ForeColor = System.Drawing.Color.WhiteSmoke;
            labelTrunc.Location = new System.Drawing.Point(33, 86);
            labelTrunc.Name = "labelTrunc";
            labelTrunc.Size = new System.Drawing.Size(87, 15);
            labelTrunc.TabIndex = 70;
            labelTrunc.Text = "IdTruncatedTo";
            // 
            // TextFieldForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.Processor_Out_BG;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(364, 202);
            Controls.Add(labelTrunc);
            Controls.Add(labelTruncText);
            Controls.Add(labelInfo);
            Controls.Add(tbEdit);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TextFieldForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "TextFieldForm";
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion

        private IContainer components;
        private Label labelInfo;
        private EditControl tbEdit;
        private ButtonControl btnCancel;
        private ButtonControl btnApply;
        private Label labelTruncText;
        private Label labelTrunc;

        private int _maxEncodedByteLength;
        private string _checkedStr;
        /// <summary>
        /// Defaults to true, so Apply refuses an empty result unless a caller turns this off.
        /// </summary>
        private bool _ensureNonZeroLength = true;
    }
}
