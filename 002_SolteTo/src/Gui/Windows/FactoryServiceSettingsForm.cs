/*
 * Lets a user pick which factory settings to rewrite (MAC address, serial text, device name) and
 * whether to clear stored logging, then closes with one of three decisions. Each write checkbox
 * enables or disables its inputs through a CheckedChanged handler. The constructor runs those
 * handlers once so the inputs start in step with the boxes. Callers preload values through the
 * public properties, show the form, then read EndResult and the values. The two change buttons
 * validate the ticked sections first and keep the form open on failure, while Cancel closes
 * without checks.
 */
namespace SolteTo.Gui.Windows
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FactoryServiceSettingsForm : Form
    {
        /// <summary>
        /// Starts as Cancel, so a form closed by any route other than the two change buttons
        /// reports no change.
        /// </summary>
        private DecisionResult _endResult = DecisionResult.Cancel;

        private IContainer components;
        private GroupBox groupBox1;
        /// <summary>
        /// nudMac1 holds byte 0 of the address and nudMac6 holds byte 5.
        /// </summary>
        private CustomHexNumericUpDown nudMac6;
        private CustomHexNumericUpDown nudMac5;
        private CustomHexNumericUpDown nudMac4;
        private CustomHexNumericUpDown nudMac3;
        private CustomHexNumericUpDown nudMac2;
        private CustomHexNumericUpDown nudMac1;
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

            cbWriteNewMac.CheckedChanged += new EventHandler(cbWriteNewMac_CheckedChanged);
            cbWriteNewSerial.CheckedChanged += new EventHandler(cbWriteNewSerial_CheckedChanged);
            cbWriteNewName.CheckedChanged += new EventHandler(cbWriteNewName_CheckedChanged);

            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnRevert.Click += new EventHandler(btnRevert_Click);
            btnNoRevert.Click += new EventHandler(btnNoRevert_Click);

            // The handlers fire only when Checked changes, so they are called once here to set the
            // inputs' initial enabled state.
            cbWriteNewMac_CheckedChanged(null, null);
            cbWriteNewSerial_CheckedChanged(null, null);
            cbWriteNewName_CheckedChanged(null, null);
        }

        /// <summary>
        /// Checks only the sections whose checkbox is ticked, shows an error box for the first
        /// failing one and returns false, so an unticked section is never validated.
        /// </summary>
        private bool DoValidCheck()
        {
            if (cbWriteNewMac.Checked)
            {
                byte[] macbytes = this.MacAddress;

                // Only the all-zero address is rejected; any other value, such as
                // 00-00-00-00-00-01, passes.
                if ((macbytes[0] == 0) &&
                    (macbytes[1] == 0) &&
                    (macbytes[2] == 0) &&
                    (macbytes[3] == 0) &&
                    (macbytes[4] == 0) &&
                    (macbytes[5] == 0))
                {
                    MessageBox.Show("Invalid MAC address - all bytes set to zero! Please make it valid.", "MAC Address Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (cbWriteNewSerial.Checked)
            {
                // The limit counts UTF-8 bytes, not characters: 126 ASCII characters pass, but 64
                // characters of two bytes each give 128 and fail.
                int length = Encoding.UTF8.GetByteCount(tbSerial.Text);

                if (length > (126))
                {
                    MessageBox.Show("Serial information too long! Please shorten it.", "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (cbWriteNewName.Checked)
            {
                int length = Encoding.UTF8.GetByteCount(tbName.Text);

                // The same byte-based rule applies to the device name, with a 32-byte cap.
                if (length > (32))
                {
                    MessageBox.Show("Device identifier name too long! Please shorten it.", "Name ID Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        private void btnNoRevert_Click(object sender, EventArgs e)
        {
            if (this.DoValidCheck() == false)
            {
                return;
            }

            // Both change buttons set OK, so only EndResult tells them apart.
            this.DialogResult = DialogResult.OK;
            _endResult = DecisionResult.ChangeWithoutRevert;
            this.Close();
        }

        private void btnRevert_Click(object sender, EventArgs e)
        {
            if (this.DoValidCheck() == false)
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            _endResult = DecisionResult.ChangeWithRevert;
            this.Close();
        }

        /// <summary>
        /// Skips validation, so the form closes even while the inputs hold invalid values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            _endResult = DecisionResult.Cancel;
            this.Close();
        }

        private void cbWriteNewSerial_CheckedChanged(object sender, EventArgs e)
        {
            tbSerial.Enabled = cbWriteNewSerial.Checked;
        }

        private void cbWriteNewMac_CheckedChanged(object sender, EventArgs e)
        {
            nudMac1.Enabled = cbWriteNewMac.Checked;
            nudMac2.Enabled = cbWriteNewMac.Checked;
            nudMac3.Enabled = cbWriteNewMac.Checked;
            nudMac4.Enabled = cbWriteNewMac.Checked;
            nudMac5.Enabled = cbWriteNewMac.Checked;
            nudMac6.Enabled = cbWriteNewMac.Checked;
        }

        private void cbWriteNewName_CheckedChanged(object sender, EventArgs e)
        {
            tbName.Enabled = cbWriteNewName.Checked;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value differs, which enables or disables
        /// the matching inputs.
        /// </summary>
        public bool EnableWriteMacAddress
        {
            get { return cbWriteNewMac.Checked; }
            set { cbWriteNewMac.Checked = value; }
        }

        public bool EnableWriteSerialNumber
        {
            get { return cbWriteNewSerial.Checked; }
            set { cbWriteNewSerial.Checked = value; }
        }

        public bool EnableWriteDevName
        {
            get { return cbWriteNewName.Checked; }
            set { cbWriteNewName.Checked = value; }
        }

        /// <summary>
        /// Has no linked input to enable; the value is only read back by the caller.
        /// </summary>
        public bool EnableEraseLogging
        {
            get { return cbClearLogging.Checked; }
            set {cbClearLogging.Checked = value; }
        }

        /// <summary>
        /// Parses dash-separated hex pairs, so "00-1A-2B-3C-4D-5E" gives
        /// {0x00,0x1A,0x2B,0x3C,0x4D,0x5E}. Fewer than six parts leave the remaining bytes zero.
        /// More than six parts, a non-hex part or a null string throws inside the try and is
        /// swallowed, and because MacAddress is assigned last, the fields stay unchanged.
        /// </summary>
        public void SetMacAddressFromString(string mac)
        {
            try
            {
                string[] macelements = mac.Split(new char[] { '-' });

                byte[] buffer = new byte[6];

                int index = 0;
                foreach (string macelement in macelements)
                {
                    buffer[index++] = Convert.ToByte(macelement, 16);
                }

                this.MacAddress = buffer;
            }
            catch
            {

            }
        }
        

        /// <summary>
        /// The getter casts each up-down value to byte, and the designer caps each control at 255,
        /// so the cast keeps the value. The setter silently ignores null or any array whose length
        /// is not exactly six.
        /// </summary>
        public byte[] MacAddress
        {
            get
            {
                byte[] buffer = new byte[6];

                buffer[0] = (byte)nudMac1.Value;
                buffer[1] = (byte)nudMac2.Value;
                buffer[2] = (byte)nudMac3.Value;
                buffer[3] = (byte)nudMac4.Value;
                buffer[4] = (byte)nudMac5.Value;
                buffer[5] = (byte)nudMac6.Value;
                
                return buffer;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.Length != 6)
                {
                    return;
                }

                nudMac1.Value = value[0];
                nudMac2.Value = value[1];
                nudMac3.Value = value[2];
                nudMac4.Value = value[3];
                nudMac5.Value = value[4];
                nudMac6.Value = value[5];
            }
        }

        public string SerialNumber
        {
            get { return tbSerial.Text; }
            set { tbSerial.Text = value; }
        }

        public string DevIdName
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        /// <summary>
        /// Read after the form closes to learn which of the three buttons ended it.
        /// </summary>
        public DecisionResult EndResult
        {
            get { return _endResult; }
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
        /// Lays out four stacked group boxes (MAC, serial, device name, logging) above three
        /// full-width buttons, with btnCancel also serving as the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label5 = new Label();
            this.nudMac6 = new CustomHexNumericUpDown();
            this.label4 = new Label();
            this.nudMac5 = new CustomHexNumericUpDown();
            this.label3 = new Label();
            this.nudMac4 = new CustomHexNumericUpDown();
            this.nudMac3 = new CustomHexNumericUpDown();
            this.label2 = new Label();
            this.nudMac2 = new CustomHexNumericUpDown();
            this.nudMac1 = new CustomHexNumericUpDown();
            this.cbWriteNewMac = new CheckBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.tbSerial = new TextBox();
            this.cbWriteNewSerial = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.cbClearLogging = new CheckBox();
            this.btnRevert = new Button();
            this.btnCancel = new Button();
            this.btnNoRevert = new Button();
            this.tbName = new TextBox();
            this.cbWriteNewName = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.nudMac6)).BeginInit();
            ((ISupportInitialize)(this.nudMac5)).BeginInit();
            ((ISupportInitialize)(this.nudMac4)).BeginInit();
            ((ISupportInitialize)(this.nudMac3)).BeginInit();
            ((ISupportInitialize)(this.nudMac2)).BeginInit();
            ((ISupportInitialize)(this.nudMac1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.nudMac6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.nudMac5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nudMac4);
            this.groupBox1.Controls.Add(this.nudMac3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nudMac2);
            this.groupBox1.Controls.Add(this.nudMac1);
            this.groupBox1.Controls.Add(this.cbWriteNewMac);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(438, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MAC Address:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(310, 57);
            this.label5.Name = "label5";
            this.label5.Size = new Size(10, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = ":";
            // 
            // nudMac6
            // 
            this.nudMac6.Hexadecimal = true;
            this.nudMac6.Location = new Point(320, 55);
            this.nudMac6.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudMac6.Name = "nudMac6";
            this.nudMac6.Size = new Size(50, 20);
            this.nudMac6.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(250, 57);
            this.label4.Name = "label4";
            this.label4.Size = new Size(10, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = ":";
            // 
            // nudMac5
            // 
            this.nudMac5.Hexadecimal = true;
            this.nudMac5.Location = new Point(260, 55);
            this.nudMac5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudMac5.Name = "nudMac5";
            this.nudMac5.Size = new Size(50, 20);
            this.nudMac5.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(190, 57);
            this.label3.Name = "label3";
            this.label3.Size = new Size(10, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = ":";
            // 
            // nudMac4
            // 
            this.nudMac4.Hexadecimal = true;
            this.nudMac4.Location = new Point(200, 55);
            this.nudMac4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudMac4.Name = "nudMac4";
            this.nudMac4.Size = new Size(50, 20);
            this.nudMac4.TabIndex = 4;
            // 
            // nudMac3
            // 
            this.nudMac3.Hexadecimal = true;
            this.nudMac3.Location = new Point(140, 55);
            this.nudMac3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudMac3.Name = "nudMac3";
            this.nudMac3.Size = new Size(50, 20);
            this.nudMac3.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(130, 57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(10, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = ":";
            // 
            // nudMac2
            // 
            this.nudMac2.Hexadecimal = true;
            this.nudMac2.Location = new Point(80, 55);
            this.nudMac2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudMac2.Name = "nudMac2";
            this.nudMac2.Size = new Size(50, 20);
            this.nudMac2.TabIndex = 2;
            // 
            // nudMac1
            // 
            this.nudMac1.Hexadecimal = true;
            this.nudMac1.Location = new Point(20, 55);
            this.nudMac1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudMac1.Name = "nudMac1";
            this.nudMac1.Size = new Size(50, 20);
            this.nudMac1.TabIndex = 1;
            // 
            // cbWriteNewMac
            // 
            this.cbWriteNewMac.AutoSize = true;
            this.cbWriteNewMac.Location = new Point(20, 29);
            this.cbWriteNewMac.Name = "cbWriteNewMac";
            this.cbWriteNewMac.Size = new Size(140, 17);
            this.cbWriteNewMac.TabIndex = 0;
            this.cbWriteNewMac.Text = "Write new MAC address";
            this.cbWriteNewMac.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(70, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(10, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = ":";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbSerial);
            this.groupBox2.Controls.Add(this.cbWriteNewSerial);
            this.groupBox2.Location = new Point(12, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(438, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Serial Number:";
            // 
            // tbSerial
            // 
            this.tbSerial.Location = new Point(20, 55);
            this.tbSerial.Name = "tbSerial";
            this.tbSerial.Size = new Size(350, 20);
            this.tbSerial.TabIndex = 8;
            // 
            // cbWriteNewSerial
            // 
            this.cbWriteNewSerial.AutoSize = true;
            this.cbWriteNewSerial.Location = new Point(20, 29);
            this.cbWriteNewSerial.Name = "cbWriteNewSerial";
            this.cbWriteNewSerial.Size = new Size(139, 17);
            this.cbWriteNewSerial.TabIndex = 7;
            this.cbWriteNewSerial.Text = "Write new serial number";
            this.cbWriteNewSerial.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbClearLogging);
            this.groupBox3.Location = new Point(12, 330);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(438, 70);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Logging Information Store:";
            // 
            // cbClearLogging
            // 
            this.cbClearLogging.AutoSize = true;
            this.cbClearLogging.Location = new Point(20, 29);
            this.cbClearLogging.Name = "cbClearLogging";
            this.cbClearLogging.Size = new Size(186, 17);
            this.cbClearLogging.TabIndex = 9;
            this.cbClearLogging.Text = "Clear all stored logging information";
            this.cbClearLogging.UseVisualStyleBackColor = true;
            // 
            // btnRevert
            // 
            this.btnRevert.Location = new Point(101, 420);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.Size = new Size(260, 23);
            this.btnRevert.TabIndex = 10;
            this.btnRevert.Text = "Make Changes With Revert";
            this.btnRevert.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(101, 490);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(260, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNoRevert
            // 
            this.btnNoRevert.Location = new Point(101, 455);
            this.btnNoRevert.Name = "btnNoRevert";
            this.btnNoRevert.Size = new Size(260, 23);
            this.btnNoRevert.TabIndex = 12;
            this.btnNoRevert.Text = "Make These Changes Only (Skip Revert)";
            this.btnNoRevert.UseVisualStyleBackColor = true;
            // 
            // tbName
            // 
            this.tbName.Location = new Point(20, 55);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(350, 20);
            this.tbName.TabIndex = 8;
            // 
            // cbWriteNewName
            // 
            this.cbWriteNewName.AutoSize = true;
            this.cbWriteNewName.Location = new Point(20, 29);
            this.cbWriteNewName.Name = "cbWriteNewName";
            this.cbWriteNewName.Size = new Size(180, 17);
            this.cbWriteNewName.TabIndex = 7;
            this.cbWriteNewName.Text = "Write new device name identifier";
            this.cbWriteNewName.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbName);
            this.groupBox4.Controls.Add(this.cbWriteNewName);
            this.groupBox4.Location = new Point(12, 224);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(438, 100);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Device Name ID:";
            // 
            // FactoryServiceSettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(462, 532);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnNoRevert);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRevert);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactoryServiceSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Change Factory Service Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.nudMac6)).EndInit();
            ((ISupportInitialize)(this.nudMac5)).EndInit();
            ((ISupportInitialize)(this.nudMac4)).EndInit();
            ((ISupportInitialize)(this.nudMac3)).EndInit();
            ((ISupportInitialize)(this.nudMac2)).EndInit();
            ((ISupportInitialize)(this.nudMac1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

       /// <summary>
       /// Nested in the form, so callers refer to it as FactoryServiceSettingsForm.DecisionResult.
       /// </summary>
       public enum DecisionResult
       {
           Cancel,
           ChangeWithRevert,
           ChangeWithoutRevert
       }
    }
}
