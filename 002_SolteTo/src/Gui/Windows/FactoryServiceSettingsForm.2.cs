/*
 * Collects factory settings to write to a device: a six-byte MAC address, a serial string, a
 * device name string and a flag to clear stored logging. Each value has a checkbox that enables
 * its input controls, and only checked values are validated when one of the two change buttons is
 * pressed. A failed check shows a message box and leaves the dialog open. On success the dialog
 * sets DialogResult to OK and records which button was used. Callers preset the fields through the
 * properties, show the dialog, then read EndResult and the values back.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

// this numericupdown class shows values in hexadecimal and will select all text when the cursor enters the textbox
internal class HexNumericUpDown : NumericUpDown
{
    /// <summary>
    /// Shows the value as two uppercase hex digits, e.g. 10 becomes "0A" and 255 becomes "FF".
    /// </summary>
    protected override void UpdateEditText()
    {
        Text = string.Format("{0:X2}", (int)Value);
    }

    /// <summary>
    /// Selects the whole text on entry so typing replaces the byte instead of adding to it.
    /// </summary>
    protected override void OnEnter(EventArgs e)
    {
        base.OnEnter(e);

        Select(0, Text.Length);
    }
}

namespace SolteTo.Gui.Windows
{
    public class FactoryServiceSettingsForm : Form
    {
        public enum DecisionResult
        {
            Cancel,
            ChangeWithRevert,
            ChangeWithoutRevert
        }

        /// <summary>
        /// Stays at its default, Cancel, when the window is closed without any of the three buttons
        /// being used.
        /// </summary>
        DecisionResult _result;        
        IContainer components;

        private GroupBox groupBox1;
        private HexNumericUpDown nud_mac6;
        private HexNumericUpDown nud_mac5;
        private HexNumericUpDown nud_mac4;
        private HexNumericUpDown nud_mac3;
        private HexNumericUpDown nud_mac2;
        private HexNumericUpDown nud_mac1;
        private CheckBox cbWriteNewMac;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private GroupBox groupBox2;
        private TextBox tbSerial;
        private CheckBox cbWriteNewSerial;
        private GroupBox groupBox3;
        private CheckBox cbClearLogging;
        private Button btnRevert;
        private Button btnCancel;
        private Button btnNoRevert;
        private TextBox tbName;
        private CheckBox cbWriteNewName;
        private GroupBox groupBox4;

        public FactoryServiceSettingsForm()
        {
            InitializeComponent();

            // The handlers are attached before the direct calls below, so later changes made
            // through the Enable* setters also update which inputs are enabled.
            cbWriteNewMac.CheckedChanged += new EventHandler(cbWriteNewMac_CheckedChanged);
            cbWriteNewSerial.CheckedChanged += new EventHandler(cbWriteNewSerial_CheckedChanged);
            cbWriteNewName.CheckedChanged += new EventHandler(cbWriteNewName_CheckedChanged);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnRevert.Click += new EventHandler(btnRevert_Click);
            btnNoRevert.Click += new EventHandler(btnNoRevert_Click);

            // enable or disable controls
            cbWriteNewMac_CheckedChanged(null, null);
            // The handlers never read sender or e, so null is accepted. These calls make each
            // input's Enabled match the checkbox state left by InitializeComponent.
            cbWriteNewSerial_CheckedChanged(null, null);
            cbWriteNewName_CheckedChanged(null, null);
        }

        /// <summary>
        /// Returns true when every checked value passes. Each failed check shows an error box and
        /// returns at once, so only the first problem is reported. Unchecked fields are not
        /// examined.
        /// </summary>
        private bool CheckControlValues()
        {
            // mac address cannot be all zeroes
            if (cbWriteNewMac.Checked)
            {
                byte[] bytes = MacAddress;

                // Counts zero bytes, and 6 means all six are zero. For example, 00:00:00:00:00:01
                // gives 5 and passes.
                int nn = 0;

                foreach (byte b in bytes)
                {
                    if (b == 0)
                    {
                        ++nn;
                    }
                }

                if (nn >= 6)
                {
                    MessageBox.Show("Invalid MAC address - all bytes set to zero! Please make it valid.", "MAC Address Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // sanity-check serial number length
            if (cbWriteNewSerial.Checked)
            {
                // The limit is in UTF-8 bytes, not characters: 126 ASCII characters pass, but 64
                // two-byte characters make 128 bytes and fail.
                int bytelen = Encoding.UTF8.GetByteCount(tbSerial.Text);
                if (bytelen > 126)
                {
                    MessageBox.Show("Serial information too long! Please shorten it.", "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // sanity check name ID length
            if (cbWriteNewName.Checked)
            {
                // Same byte-count rule with a limit of 32, so 16 two-byte characters is the
                // longest such name that passes.
                int bytelen = Encoding.UTF8.GetByteCount(tbName.Text);
                if (bytelen > 32)
                {
                    MessageBox.Show("Device identifier name too long! Please shorten it.", "Name ID Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        void btnNoRevert_Click(object sender, EventArgs e)
        {
            // A failed check returns before DialogResult is set, so the dialog stays open for
            // correction.
            if (!CheckControlValues()) return;

            DialogResult = DialogResult.OK;
            _result = DecisionResult.ChangeWithoutRevert;
            Close();
        }

        void btnRevert_Click(object sender, EventArgs e)
        {
            if (!CheckControlValues()) return;

            DialogResult = DialogResult.OK;
            _result = DecisionResult.ChangeWithRevert;
            Close();
        }

        /// <summary>
        /// There is no validation here, so Cancel closes even with invalid input. The designer also
        /// gives this button DialogResult.Cancel and makes it the form's CancelButton.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            _result = DecisionResult.Cancel;
            Close();
        }

        void cbWriteNewSerial_CheckedChanged(object sender, EventArgs e)
        {
            tbSerial.Enabled = cbWriteNewSerial.Checked;
        }

        void cbWriteNewMac_CheckedChanged(object sender, EventArgs e)
        {
            nud_mac6.Enabled = cbWriteNewMac.Checked;
            nud_mac5.Enabled = cbWriteNewMac.Checked;
            nud_mac4.Enabled = cbWriteNewMac.Checked;
            nud_mac3.Enabled = cbWriteNewMac.Checked;
            nud_mac2.Enabled = cbWriteNewMac.Checked;
            nud_mac1.Enabled = cbWriteNewMac.Checked;
        }

        void cbWriteNewName_CheckedChanged(object sender, EventArgs e)
        {
            tbName.Enabled = cbWriteNewName.Checked;
        }

        /// <summary>
        /// Setting this changes the checkbox, which raises CheckedChanged and so enables or
        /// disables the six byte inputs.
        /// </summary>
        public bool EnableWriteMacAddress
        {
            get
            {
                return cbWriteNewMac.Checked;
            }
            set
            {
                cbWriteNewMac.Checked = value;
            }
        }

        public bool EnableWriteSerialNumber
        {
            get
            {
                return cbWriteNewSerial.Checked;
            }
            set
            {
                cbWriteNewSerial.Checked = value;
            }
        }

        public bool EnableWriteDevName
        {
            get
            {
                return cbWriteNewName.Checked;
            }
            set
            {
                cbWriteNewName.Checked = value;
            }
        }

        public bool EnableEraseLogging
        {
            get
            {
                return cbClearLogging.Checked;
            }
            set
            {
                cbClearLogging.Checked = value;
            }
        }

        /// <summary>
        /// Expects six hex pairs separated by '-', e.g. "00-1A-2B-3C-4D-5E". Any exception leaves
        /// the current value untouched: null input, a part that is not hex, a part above FF, or
        /// more than six parts running past the array. Fewer than six parts still set the address,
        /// with the missing trailing bytes left as zero.
        /// </summary>
        public void SetMacAddressFromString(string mac)
        {
            try
            {
                string[] values = mac.Split(new char[] { '-' });
                byte[] newmac = new byte[6];

                int ii = 0;
                foreach (string s in values)
                {
                    newmac[ii++] = Convert.ToByte(s, 16);
                }

                MacAddress = newmac;
            }
            catch
            {
                // don't set - it's an invalid format
            }
        }

        /// <summary>
        /// Byte order follows the inputs left to right: nud_mac1 is index 0 and nud_mac6 is index
        /// 5. The byte casts fit because InitializeComponent limits each input to a Maximum of 255.
        /// </summary>
        public byte[] MacAddress
        {
            get
            {
                byte[] values = new byte[6];
                values[0] = (byte)nud_mac1.Value;
                values[1] = (byte)nud_mac2.Value;
                values[2] = (byte)nud_mac3.Value;
                values[3] = (byte)nud_mac4.Value;
                values[4] = (byte)nud_mac5.Value;
                values[5] = (byte)nud_mac6.Value;
                return values;
            }

            set
            {
                // A null or wrong-length array is ignored silently, and the inputs keep their
                // values.
                if (value == null) return;

                if (value.Length != 6) return;

                nud_mac1.Value = (decimal)value[0];
                nud_mac2.Value = (decimal)value[1];
                nud_mac3.Value = (decimal)value[2];
                nud_mac4.Value = (decimal)value[3];
                nud_mac5.Value = (decimal)value[4];
                nud_mac6.Value = (decimal)value[5];
            }
        }

        public string SerialNumber
        {
            get
            {
                return tbSerial.Text;
            }

            set
            {
                tbSerial.Text = value;
            }
        }

        public string DevIdName
        {
            get
            {
                return tbName.Text;
            }

            set
            {
                tbName.Text = value;
            }
        }

        /// <summary>
        /// Read after the dialog closes. It tells apart the two OK outcomes, which DialogResult
        /// alone cannot.
        /// </summary>
        public DecisionResult EndResult
        {
            get
            {
                return _result;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six byte inputs are HexNumericUpDown controls with Hexadecimal set and Maximum 255,
        /// placed left to right from nud_mac1 to nud_mac6.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nud_mac6 = new HexNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nud_mac5 = new HexNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_mac4 = new HexNumericUpDown();
            this.nud_mac3 = new HexNumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_mac2 = new HexNumericUpDown();
            this.nud_mac1 = new HexNumericUpDown();
            this.cbWriteNewMac = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbSerial = new System.Windows.Forms.TextBox();
            this.cbWriteNewSerial = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbClearLogging = new System.Windows.Forms.CheckBox();
            this.btnRevert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNoRevert = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cbWriteNewName = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.nud_mac6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.nud_mac5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nud_mac4);
            this.groupBox1.Controls.Add(this.nud_mac3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nud_mac2);
            this.groupBox1.Controls.Add(this.nud_mac1);
            this.groupBox1.Controls.Add(this.cbWriteNewMac);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MAC Address:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(310, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = ":";
            // 
            // nud_mac6
            // 
            this.nud_mac6.Hexadecimal = true;
            this.nud_mac6.Location = new System.Drawing.Point(320, 55);
            this.nud_mac6.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nud_mac6.Name = "nudMac6";
            this.nud_mac6.Size = new System.Drawing.Size(50, 20);
            this.nud_mac6.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(250, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = ":";
            // 
            // nud_mac5
            // 
            this.nud_mac5.Hexadecimal = true;
            this.nud_mac5.Location = new System.Drawing.Point(260, 55);
            this.nud_mac5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nud_mac5.Name = "nudMac5";
            this.nud_mac5.Size = new System.Drawing.Size(50, 20);
            this.nud_mac5.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = ":";
            // 
            // nud_mac4
            // 
            this.nud_mac4.Hexadecimal = true;
            this.nud_mac4.Location = new System.Drawing.Point(200, 55);
            this.nud_mac4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nud_mac4.Name = "nudMac4";
            this.nud_mac4.Size = new System.Drawing.Size(50, 20);
            this.nud_mac4.TabIndex = 4;
            // 
            // nud_mac3
            // 
            this.nud_mac3.Hexadecimal = true;
            this.nud_mac3.Location = new System.Drawing.Point(140, 55);
            this.nud_mac3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nud_mac3.Name = "nudMac3";
            this.nud_mac3.Size = new System.Drawing.Size(50, 20);
            this.nud_mac3.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = ":";
            // 
            // nud_mac2
            // 
            this.nud_mac2.Hexadecimal = true;
            this.nud_mac2.Location = new System.Drawing.Point(80, 55);
            this.nud_mac2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nud_mac2.Name = "nudMac2";
            this.nud_mac2.Size = new System.Drawing.Size(50, 20);
            this.nud_mac2.TabIndex = 2;
            // 
            // nud_mac1
            // 
            this.nud_mac1.Hexadecimal = true;
            this.nud_mac1.Location = new System.Drawing.Point(20, 55);
            this.nud_mac1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nud_mac1.Name = "nudMac1";
            this.nud_mac1.Size = new System.Drawing.Size(50, 20);
            this.nud_mac1.TabIndex = 1;
            // 
            // cbWriteNewMac
            // 
            this.cbWriteNewMac.AutoSize = true;
            this.cbWriteNewMac.Location = new System.Drawing.Point(20, 29);
            this.cbWriteNewMac.Name = "cbWriteNewMac";
            this.cbWriteNewMac.Size = new System.Drawing.Size(140, 17);
            this.cbWriteNewMac.TabIndex = 0;
            this.cbWriteNewMac.Text = "Write new MAC address";
            this.cbWriteNewMac.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(70, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = ":";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbSerial);
            this.groupBox2.Controls.Add(this.cbWriteNewSerial);
            this.groupBox2.Location = new System.Drawing.Point(12, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(438, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Serial Number:";
            // 
            // tbSerial
            // 
            this.tbSerial.Location = new System.Drawing.Point(20, 55);
            this.tbSerial.Name = "tbSerial";
            this.tbSerial.Size = new System.Drawing.Size(350, 20);
            this.tbSerial.TabIndex = 8;
            // 
            // cbWriteNewSerial
            // 
            this.cbWriteNewSerial.AutoSize = true;
            this.cbWriteNewSerial.Location = new System.Drawing.Point(20, 29);
            this.cbWriteNewSerial.Name = "cbWriteNewSerial";
            this.cbWriteNewSerial.Size = new System.Drawing.Size(139, 17);
            this.cbWriteNewSerial.TabIndex = 7;
            this.cbWriteNewSerial.Text = "Write new serial number";
            this.cbWriteNewSerial.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbClearLogging);
            this.groupBox3.Location = new System.Drawing.Point(12, 330);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(438, 70);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Logging Information Store:";
            // 
            // cbClearLogging
            // 
            this.cbClearLogging.AutoSize = true;
            this.cbClearLogging.Location = new System.Drawing.Point(20, 29);
            this.cbClearLogging.Name = "cbClearLogging";
            this.cbClearLogging.Size = new System.Drawing.Size(186, 17);
            this.cbClearLogging.TabIndex = 9;
            this.cbClearLogging.Text = "Clear all stored logging information";
            this.cbClearLogging.UseVisualStyleBackColor = true;
            // 
            // btnRevert
            // 
            this.btnRevert.Location = new System.Drawing.Point(101, 420);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.Size = new System.Drawing.Size(260, 23);
            this.btnRevert.TabIndex = 10;
            this.btnRevert.Text = "Make Changes With Revert";
            this.btnRevert.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(101, 490);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(260, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNoRevert
            // 
            this.btnNoRevert.Location = new System.Drawing.Point(101, 455);
            this.btnNoRevert.Name = "btnNoRevert";
            this.btnNoRevert.Size = new System.Drawing.Size(260, 23);
            this.btnNoRevert.TabIndex = 12;
            this.btnNoRevert.Text = "Make These Changes Only (Skip Revert)";
            this.btnNoRevert.UseVisualStyleBackColor = true;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(20, 55);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(350, 20);
            this.tbName.TabIndex = 8;
            // 
            // cbWriteNewName
            // 
            this.cbWriteNewName.AutoSize = true;
            this.cbWriteNewName.Location = new System.Drawing.Point(20, 29);
            this.cbWriteNewName.Name = "cbWriteNewName";
            this.cbWriteNewName.Size = new System.Drawing.Size(180, 17);
            this.cbWriteNewName.TabIndex = 7;
            this.cbWriteNewName.Text = "Write new device name identifier";
            this.cbWriteNewName.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbName);
            this.groupBox4.Controls.Add(this.cbWriteNewName);
            this.groupBox4.Location = new System.Drawing.Point(12, 224);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(438, 100);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Device Name ID:";
            // 
            // FactoryServiceSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(462, 532);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnNoRevert);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRevert);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactoryServiceSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Change Factory Service Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_mac1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
