/*
 * Edits which of four output channels are accessible in the config document, using four check
 * boxes and two buttons that check or clear all of them. OnInitialUpdate labels the boxes from
 * global name objects 6 to 9 and attaches the handlers. OnUpdate then copies the document values
 * into the boxes. Each change the user makes writes one channel back to the document and marks it
 * modified. Validation requires at least one channel and, when it passes, notifies the config
 * observer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// represents the output channel access control
    /// </summary>
    public class OutputChannelAccessControl : BaseConfigControl
    {
        #region private - fields

        private IContainer _components;
        private Label _lblZoneAccess;
        private CheckBox _chkChannel1;
        private CheckBox _chkChannel2;
        private CheckBox _chkChannel3;
        private CheckBox _chkChannel4;
        private AlriVex.Controls.ButtonControl _btnSelectAll;
        private AlriVex.Controls.ButtonControl _btnUnselectAll;
        /// <summary>
        /// True while OnUpdate copies document values into the boxes, so the CheckedChanged handler
        /// does not write those same values back.
        /// </summary>
        private bool _isUpdating;

        #endregion


        #region public - construction

        /// <summary>
        /// Creates a new instance of the <see cref="OutputChannelAccessControl"/> class
        /// </summary>
        public OutputChannelAccessControl()
        {
            InitializeComponent();
        }

        public override void OnInitialUpdate()
        {
            var cfgDoc = (SolteToCfgDoc)Document;
            // Each box is labelled with the name string held in global object 6, 7, 8 or 9. The
            // cast requires those objects to be GlobalObjNameString.
            _chkChannel1.Text = ((GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(6)).NameString;
            _chkChannel2.Text = ((GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(7)).NameString;
            _chkChannel3.Text = ((GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(8)).NameString;
            _chkChannel4.Text = ((GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(9)).NameString;

            _chkChannel1.CheckedChanged += OnChkChannel_CheckedChanged;
            _chkChannel2.CheckedChanged += OnChkChannel_CheckedChanged;
            _chkChannel3.CheckedChanged += OnChkChannel_CheckedChanged;
            _chkChannel4.CheckedChanged += OnChkChannel_CheckedChanged;

            _btnSelectAll.Click += OnSelectAllClick;
            _btnUnselectAll.Click += OnUnselectAll;

            base.OnInitialUpdate();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes. Because _isUpdating
        /// is false here, the handler writes each changed box to the document. IsModified is set
        /// even when no box changed.
        /// </summary>
        private void UpdateAccess(bool value)
        {
            _chkChannel1.Checked = value;
            _chkChannel2.Checked = value;
            _chkChannel3.Checked = value;
            _chkChannel4.Checked = value;

            Document.IsModified = true;
        }

        /// <summary>
        /// Setting a box to a new value raises CheckedChanged, which is ignored while the document
        /// values are loaded into the boxes.
        /// </summary>
        public override void OnUpdate()
        {
            var cfgDoc = (SolteToCfgDoc)Document;
            _isUpdating = true;
            _chkChannel1.Checked = cfgDoc.OutputChannelAccess.Channel1;
            _chkChannel2.Checked = cfgDoc.OutputChannelAccess.Channel2;
            _chkChannel3.Checked = cfgDoc.OutputChannelAccess.Channel3;
            _chkChannel4.Checked = cfgDoc.OutputChannelAccess.Channel4;
            _isUpdating = false;

            base.OnUpdate();
        }

        public override bool OnValidateControls()
        {
            // The channel check runs only if base validation passed. For example, with all four
            // boxes cleared, the error is set on the label and the method returns false without
            // notifying observers.
            var isValid = base.OnValidateControls();

            if (isValid)
            {
                if (!_chkChannel1.Checked
                    && !_chkChannel2.Checked
                    && !_chkChannel3.Checked
                    && !_chkChannel4.Checked)
                {
                    errorProvider.SetError(_lblZoneAccess, Strings.IdInvalidOutputChannelAccess);
                    isValid = false;
                }
                else
                {
                    // At least one channel is checked, so any error shown on the label is removed.
                    errorProvider.Clear();
                }
            }

            if (isValid)
            {
                // Observers are told about the change only when the whole validation succeeds.
                ConfigObserver.NotifyOutputChannelAccessChanged();
            }
            return isValid;
        }

        #endregion

        #region private

        /// <summary>
        /// Shared by all four boxes; the sender decides which channel property receives the new
        /// state.
        /// </summary>
        void OnChkChannel_CheckedChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
            {
                return;
            }
            var cfgDoc = (SolteToCfgDoc)Document;
            if (sender == _chkChannel1)
            {
                cfgDoc.OutputChannelAccess.Channel1 = _chkChannel1.Checked;
            }
            else if (sender == _chkChannel2)
            {
                cfgDoc.OutputChannelAccess.Channel2 = _chkChannel2.Checked;
            }
            else if (sender == _chkChannel3)
            {
                cfgDoc.OutputChannelAccess.Channel3 = _chkChannel3.Checked;
            }
            else if (sender == _chkChannel4)
            {
                cfgDoc.OutputChannelAccess.Channel4 = _chkChannel4.Checked;
            }

            cfgDoc.IsModified = true;
        }

        #endregion

        #region protected - overwritten methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this._lblZoneAccess = new System.Windows.Forms.Label();
            this._chkChannel1 = new System.Windows.Forms.CheckBox();
            this._chkChannel2 = new System.Windows.Forms.CheckBox();
            this._chkChannel3 = new System.Windows.Forms.CheckBox();
            this._chkChannel4 = new System.Windows.Forms.CheckBox();
            this._btnSelectAll = new AlriVex.Controls.ButtonControl();
            this._btnUnselectAll = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblZoneAccess
            // 
            this._lblZoneAccess.AutoSize = true;
            this._lblZoneAccess.BackColor = System.Drawing.Color.Transparent;
            this._lblZoneAccess.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblZoneAccess.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this._lblZoneAccess, "");
            this._lblZoneAccess.Location = new System.Drawing.Point(43, 51);
            this._lblZoneAccess.Name = "lblZoneAccess";
            this._lblZoneAccess.Size = new System.Drawing.Size(172, 15);
            this._lblZoneAccess.TabIndex = 98;
            this._lblZoneAccess.Text = "IdLimitOutputChannelAccess";
            // 
            // _chkChannel1
            // 
            this._chkChannel1.AutoSize = true;
            this._chkChannel1.BackColor = System.Drawing.Color.Transparent;
            this._chkChannel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkChannel1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._chkChannel1.Location = new System.Drawing.Point(46, 90);
            this._chkChannel1.Name = "chkChannel1";
            this._chkChannel1.Size = new System.Drawing.Size(100, 19);
            this._chkChannel1.TabIndex = 99;
            this._chkChannel1.Text = "chkChannel1";
            this._chkChannel1.UseVisualStyleBackColor = false;
            // 
            // _chkChannel2
            // 
            this._chkChannel2.AutoSize = true;
            this._chkChannel2.BackColor = System.Drawing.Color.Transparent;
            this._chkChannel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkChannel2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._chkChannel2.Location = new System.Drawing.Point(46, 131);
            this._chkChannel2.Name = "chkChannel2";
            this._chkChannel2.Size = new System.Drawing.Size(100, 19);
            this._chkChannel2.TabIndex = 100;
            this._chkChannel2.Text = "chkChannel2";
            this._chkChannel2.UseVisualStyleBackColor = false;
            // 
            // _chkChannel3
            // 
            this._chkChannel3.AutoSize = true;
            this._chkChannel3.BackColor = System.Drawing.Color.Transparent;
            this._chkChannel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkChannel3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._chkChannel3.Location = new System.Drawing.Point(46, 172);
            this._chkChannel3.Name = "chkChannel3";
            this._chkChannel3.Size = new System.Drawing.Size(100, 19);
            this._chkChannel3.TabIndex = 101;
            this._chkChannel3.Text = "chkChannel3";
            this._chkChannel3.UseVisualStyleBackColor = false;
            // 
            // _chkChannel4
            // 
            this._chkChannel4.AutoSize = true;
            this._chkChannel4.BackColor = System.Drawing.Color.Transparent;
            this._chkChannel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkChannel4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._chkChannel4.Location = new System.Drawing.Point(46, 213);
            this._chkChannel4.Name = "chkChannel4";
            this._chkChannel4.Size = new System.Drawing.Size(100, 19);
            this._chkChannel4.TabIndex = 102;
            this._chkChannel4.Text = "chkChannel4";
            this._chkChannel4.UseVisualStyleBackColor = false;
            // 
            // _btnSelectAll
            // 
            this._btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this._btnSelectAll.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Off;
            this._btnSelectAll.ButtonLedState = false;
            this._btnSelectAll.ButtonText = "IdSelectAll";
            this._btnSelectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnSelectAll.IsHoverEnabled = true;
            this._btnSelectAll.Location = new System.Drawing.Point(53, 285);
            this._btnSelectAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._btnSelectAll.Name = "btnSelectAll";
            this._btnSelectAll.Size = new System.Drawing.Size(140, 40);
            this._btnSelectAll.TabIndex = 104;
            this._btnSelectAll.UseSmallHoverHighlight = true;
            // 
            // _btnUnselectAll
            // 
            this._btnUnselectAll.BackColor = System.Drawing.Color.Transparent;
            this._btnUnselectAll.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Off;
            this._btnUnselectAll.ButtonLedState = false;
            this._btnUnselectAll.ButtonText = "IdUnselectAll";
            this._btnUnselectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnUnselectAll.IsHoverEnabled = true;
            this._btnUnselectAll.Location = new System.Drawing.Point(201, 285);
            this._btnUnselectAll.Margin = new System.Windows.Forms.Padding(4);
            this._btnUnselectAll.Name = "btnUnselectAll";
            this._btnUnselectAll.Size = new System.Drawing.Size(140, 40);
            this._btnUnselectAll.TabIndex = 103;
            this._btnUnselectAll.UseSmallHoverHighlight = true;
            // 
            // OutputChannelAccessControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this._btnSelectAll);
            this.Controls.Add(this._btnUnselectAll);
            this.Controls.Add(this._chkChannel4);
            this.Controls.Add(this._chkChannel3);
            this.Controls.Add(this._chkChannel2);
            this.Controls.Add(this._chkChannel1);
            this.Controls.Add(this._lblZoneAccess);
            this.Name = "OutputChannelAccessControl";
            this.Size = new System.Drawing.Size(394, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Both bulk buttons go through UpdateAccess, which lets the CheckedChanged handler update
        /// the document for each box that changes.
        /// </summary>
        private void OnSelectAllClick(object sender, EventArgs e)
        {
            UpdateAccess(true);
        }

        private void OnUnselectAll(object sender, EventArgs e)
        {
            UpdateAccess(false);
        }
    }
}
