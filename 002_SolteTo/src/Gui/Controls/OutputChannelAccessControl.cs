/*
 * Edits which of four output channels are enabled in the configuration document, using one check
 * box per channel. OnInitialUpdate labels the boxes from the document's global name strings and
 * wires the handlers, and OnUpdate copies the document's channel flags into the boxes. Each user
 * change to a box is written back to the matching flag and marks the document modified. The
 * _isUpdating flag keeps these two directions apart, so loading values into the boxes does not
 * write them back. Validation rejects the page when no channel is checked and otherwise notifies
 * the config observer.
 */
using System;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;

namespace SolteTo.Gui.Controls
{
    public partial class OutputChannelAccessControl : BaseConfigControl
    {
        /// <summary>
        /// True only while OnUpdate loads document values into the boxes, and
        /// OnChannelCheckedChanged returns early while it is set.
        /// </summary>
        private bool _isUpdating;

        public OutputChannelAccessControl()
        {
            InitializeComponent();
        }

        public override void OnInitialUpdate()
        {
            var tmpDoc = (SolteToCfgDoc)Document;

            // Captions come from global objects 6 to 9, in order for channels 1 to 4. Each must be
            // a GlobalObjNameString, or the cast throws.
            this.chkChannel1.Text = ((GlobalObjNameString)tmpDoc.GlobalObjects.GetGlobalObject(6)).NameString;
            this.chkChannel2.Text = ((GlobalObjNameString)tmpDoc.GlobalObjects.GetGlobalObject(7)).NameString;
            this.chkChannel3.Text = ((GlobalObjNameString)tmpDoc.GlobalObjects.GetGlobalObject(8)).NameString;
            this.chkChannel4.Text = ((GlobalObjNameString)tmpDoc.GlobalObjects.GetGlobalObject(9)).NameString;

            // handle check state change
            this.chkChannel1.CheckedChanged += OnChannelCheckedChanged;
            this.chkChannel2.CheckedChanged += OnChannelCheckedChanged;
            this.chkChannel3.CheckedChanged += OnChannelCheckedChanged;
            this.chkChannel4.CheckedChanged += OnChannelCheckedChanged;

            this.btnSelectAll.Click += (sender, e) => ToggleSelection(true);
            this.btnUnselectAll.Click += (sender, e) => ToggleSelection(false);

            base.OnInitialUpdate();
        }

        private void ToggleSelection(bool selected)
        {
            // Each box whose value actually changes raises CheckedChanged, which writes that
            // channel into the document. Boxes already in the wanted state raise nothing, yet the
            // document is still marked modified below.
            this.chkChannel1.Checked = selected;
            this.chkChannel2.Checked = selected;
            this.chkChannel3.Checked = selected;
            this.chkChannel4.Checked = selected;

            Document.IsModified = true;
        }

        public override void OnUpdate()
        {
            var tmpDoc = (SolteToCfgDoc)Document;

            // A box whose value changes raises OnChannelCheckedChanged, which is ignored while the
            // document values are loaded into the boxes.
            _isUpdating = true;
            this.chkChannel1.Checked = tmpDoc.OutputChannelAccess.Channel1;
            this.chkChannel2.Checked = tmpDoc.OutputChannelAccess.Channel2;
            this.chkChannel3.Checked = tmpDoc.OutputChannelAccess.Channel3;
            this.chkChannel4.Checked = tmpDoc.OutputChannelAccess.Channel4;
            _isUpdating = false;
            base.OnUpdate();
        }

        /// <summary>
        ///     Validation of the controls. Sets the error provider if necessary. The function returns
        ///     true in case the control could be updated successfully.
        /// </summary>
        public override bool OnValidateControls()
        {
            // Base validation runs first, and the channel check and the observer notification
            // happen only when it passes.
            bool rc = base.OnValidateControls();

            if (rc)
            {
                // check whether at least one output channel is enabled
                if (this.chkChannel1.Checked == false && 
                    this.chkChannel2.Checked == false && 
                    this.chkChannel3.Checked == false &&
                    this.chkChannel4.Checked == false)
                {
                    // The error is shown against the heading label rather than against any single
                    // box.
                    this.errorProvider.SetError(this.lblZoneAccess, Strings.IdInvalidOutputChannelAccess);
                    rc = false;
                }
                else
                {
                    this.errorProvider.Clear();
                }
            }

            // Listeners hear of the channel access change only after validation succeeds; for
            // example, with base validation passing and only channel 2 checked, rc stays true and
            // the notification is sent.
            if (rc)
                ConfigObserver.NotifyOutputChannelAccessChanged();

            return rc;
        }

        private void OnChannelCheckedChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;

            var tmpDoc = (SolteToCfgDoc)Document;

            // The sender picks the channel, so only that one flag is written. A sender other than
            // the four boxes changes no flag but still marks the document modified.
            if (sender == chkChannel1)
                tmpDoc.OutputChannelAccess.Channel1 = chkChannel1.Checked;
            else if (sender == chkChannel2)
                tmpDoc.OutputChannelAccess.Channel2 = chkChannel2.Checked;
            else if (sender == chkChannel3)
                tmpDoc.OutputChannelAccess.Channel3 = chkChannel3.Checked;
            else if (sender == chkChannel4)
                tmpDoc.OutputChannelAccess.Channel4 = chkChannel4.Checked;

            tmpDoc.IsModified = true;
        }
    }
}
