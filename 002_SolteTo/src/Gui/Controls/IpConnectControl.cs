namespace SolteTo.Gui.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Windows.Forms;
    using SolteTo.AppTasks;
    using SolteTo.Device.Net;
    using SolteTo.Framework;
    using SolteTo.Framework.Controls;
    using SolteTo.Framework.Dialogs;
    using SolteTo.Gui.Localisation;
    using SolteTo.Properties;

    /// <summary>
    /// Connect dialog body. With discovery the user picks one of the units that answered the
    /// broadcast; with a direct connection the user types an address (the recent connections are
    /// offered) and port, and the unit must answer a ping there. Retrieve or Send closes the
    /// dialog with OK; SelectedTarget, Port and Request then tell the caller what to do.
    /// </summary>
    public class IpConnectControl : BaseContentControl
    {
        /// <summary>
        /// What the user asked for once connected.
        /// </summary>
        public enum UserConnectRequest
        {
            Retrieve,
            Send
        }

        /// <summary>
        /// Network details of a unit, as it reported them.
        /// </summary>
        public class TargetDetails
        {
            public string IPAddress;
            public string Subnet;
            public string Gateway;
            public string Name;
            public string UserHwName;
            public string AdapterIp;
            public bool UseDhcp;
            public string MacAddress;
            public bool Is220;
        }

        private const int DEFAULT_PORT = 12128;

        private readonly bool _direct;
        private List<TargetDetails> _targets = new List<TargetDetails>();

        public IpConnectControl(bool direct)
        {
            _direct = direct;
            InitializeComponent();
        }

        public TargetDetails SelectedTarget { get; private set; }

        public int Port { get; private set; }

        public UserConnectRequest Request { get; private set; }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            lblStatus.Text = Strings.IdNoSearchPerformed;
            btnRefresh.ButtonText = Strings.IdSearchRefresh;
            btnEdit.ButtonText = Strings.IdChangeDetails;
            btnRetrieve.ButtonText = Strings.IdRetrieve;
            btnSend.ButtonText = Strings.IdWriteConfigToDevice;
            btnCancel.ButtonText = Strings.IdCancel;
            lblTarget.Text = Strings.IdTargetIpAddress;

            // Discovery shows the list; a direct connection shows the address and port boxes.
            listTargets.Visible = !_direct;
            btnRefresh.Visible = !_direct;
            btnEdit.Visible = !_direct;
            lblTarget.Visible = _direct;
            cbTarget.Visible = _direct;
            tbPort.Visible = _direct;

            if (_direct)
            {
                lblStatus.Text = Strings.IdEnterNewNameText;
                if (Settings.Default.RecentConnections != null)
                {
                    foreach (string s in Settings.Default.RecentConnections)
                    {
                        cbTarget.Items.Add(s);
                    }
                }
                cbTarget.Text = Settings.Default.DirectConnectLastTarget;
                tbPort.Text = DEFAULT_PORT.ToString();
            }

            btnRefresh.Click += (sender, e) => Search();
            btnEdit.Click += (sender, e) => EditTarget();
            btnRetrieve.Click += (sender, e) => Connect(UserConnectRequest.Retrieve);
            btnSend.Click += (sender, e) => Connect(UserConnectRequest.Send);
            btnCancel.Click += (sender, e) => OnCloseParent(DialogResult.Cancel);
        }

        /// <summary>
        /// Discovery: every unit that answers the broadcast ping goes into the list.
        /// </summary>
        private void Search()
        {
            lblStatus.Text = Strings.IdScanningNetwork;
            lblStatus.Refresh();
            Cursor = Cursors.WaitCursor;

            _targets.Clear();
            listTargets.Items.Clear();

            AppTaskDiscovery disco = ApplicationManager.ServiceControlManager.GetTask<AppTaskDiscovery>();
            List<AppTaskDiscovery.DiscoveryRecord> records = disco.DiscoverWithBroadcastReplies(0);
            if (records != null)
            {
                foreach (AppTaskDiscovery.DiscoveryRecord r in records)
                {
                    NetPacketExpl p = r.ExplPacket;
                    TargetDetails t = new TargetDetails
                    {
                        IPAddress = p.DevIpAddr.ToString(),
                        Subnet = p.DevNetMask.ToString(),
                        Gateway = p.DefGateway.ToString(),
                        Name = p.Name,
                        UserHwName = p.UserHardwareName,
                        AdapterIp = r.AdapterIp,
                        UseDhcp = p.DhcpEnabled,
                        MacAddress = BitConverter.ToString(p.DevMacAddr),
                        Is220 = p.BuildStateInfo == 1
                    };
                    _targets.Add(t);
                    listTargets.Items.Add(string.Format("{0}  {1}  {2}  {3}", t.UserHwName, t.IPAddress, t.MacAddress, p.VersionString));
                }
            }

            Cursor = Cursors.Default;
            if (_targets.Count == 0)
            {
                lblStatus.Text = Strings.IdNoTargetsLocated;
            }
            else
            {
                lblStatus.Text = (_targets.Count == 1) ? Strings.IdTargetLocated : Strings.IdTargetsLocated;
                listTargets.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Opens the network settings of the chosen unit; the list is searched again after a
        /// change, since the unit restarts.
        /// </summary>
        private void EditTarget()
        {
            if (listTargets.SelectedIndex < 0)
            {
                return;
            }
            ChangeHwDetailsControl control = new ChangeHwDetailsControl();
            control.AssignDeviceDetails(_targets[listTargets.SelectedIndex], true);
            BaseContentDialog dialog = new BaseContentDialog(control, null, Strings.IdEditTargetIpSettings, false,
                BaseContentDialog.OnCloseAction.DontCallOnSave, false);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Search();
            }
        }

        private void Connect(UserConnectRequest request)
        {
            if (_direct)
            {
                SelectedTarget = CheckDirectTarget();
            }
            else if (listTargets.SelectedIndex >= 0)
            {
                SelectedTarget = _targets[listTargets.SelectedIndex];
                Port = DEFAULT_PORT;
            }

            if (SelectedTarget == null)
            {
                return;
            }
            Request = request;
            OnCloseParent(DialogResult.OK);
        }

        /// <summary>
        /// The typed address and port must parse, an adapter must be in the address's subnet and
        /// the unit must answer a ping there. The address then heads the recent connections.
        /// </summary>
        private TargetDetails CheckDirectTarget()
        {
            string target = cbTarget.Text.Trim();
            int port;
            IPAddress address;
            if (!IPAddress.TryParse(target, out address) || !int.TryParse(tbPort.Text, out port) || port <= 0 || port > 65534)
            {
                MessageBox.Show(Strings.IdFailedToConnectToDeviceUsingIP, Strings.IdConnectionFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            List<string> ips = new List<string>();
            List<string> masks = new List<string>();
            List<string> names = new List<string>();
            SelectNetAdapterControl.FetchNetworkAdapterList(ips, masks, names);
            string adapterIp = null;
            for (int i = 0; i < ips.Count; i++)
            {
                if (SelectNetAdapterControl.IsInSameSubnet(IPAddress.Parse(ips[i]), address, IPAddress.Parse(masks[i])))
                {
                    adapterIp = ips[i];
                    break;
                }
            }
            if (adapterIp == null)
            {
                MessageBox.Show(Strings.IdBadSubnetHint, Strings.IdPossibleSubnetMismatch, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            lblStatus.Text = Strings.IdScanningNetwork;
            lblStatus.Refresh();
            Cursor = Cursors.WaitCursor;
            AppTaskDiscovery disco = ApplicationManager.ServiceControlManager.GetTask<AppTaskDiscovery>();
            List<NetPacketWhat> found = disco.DiscoverDirect(0, adapterIp, address.ToString());
            Cursor = Cursors.Default;

            if (found == null || found.Count == 0)
            {
                lblStatus.Text = Strings.IdNoTargetsLocated;
                MessageBox.Show(Strings.IdFailedToConnectToDeviceUsingIP, Strings.IdConnectionFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            NetPacketWhat p = found[0];
            Port = port;

            // Keep the recent connections, newest first and each once
            if (Settings.Default.RecentConnections == null)
            {
                Settings.Default.RecentConnections = new System.Collections.Specialized.StringCollection();
            }
            Settings.Default.RecentConnections.Remove(address.ToString());
            Settings.Default.RecentConnections.Insert(0, address.ToString());
            Settings.Default.DirectConnectLastTarget = address.ToString();
            Settings.Default.DirectConnectLastAdapter = adapterIp;
            Settings.Default.Save();

            return new TargetDetails
            {
                IPAddress = address.ToString(),
                Subnet = p.DevNetMask.ToString(),
                Gateway = p.DefGateway.ToString(),
                Name = p.Name,
                UserHwName = p.UserHardwareName,
                AdapterIp = adapterIp,
                UseDhcp = p.DhcpEnabled,
                MacAddress = BitConverter.ToString(p.DevMacAddr),
                Is220 = p.BuildStateInfo == 1
            };
        }

        #region Component Designer generated code

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ListBox listTargets;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.ComboBox cbTarget;
        private System.Windows.Forms.TextBox tbPort;
        private AlriVex.Controls.ButtonControl btnRefresh;
        private AlriVex.Controls.ButtonControl btnEdit;
        private AlriVex.Controls.ButtonControl btnRetrieve;
        private AlriVex.Controls.ButtonControl btnSend;
        private AlriVex.Controls.ButtonControl btnCancel;

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.listTargets = new System.Windows.Forms.ListBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.cbTarget = new System.Windows.Forms.ComboBox();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.btnRefresh = new AlriVex.Controls.ButtonControl();
            this.btnEdit = new AlriVex.Controls.ButtonControl();
            this.btnRetrieve = new AlriVex.Controls.ButtonControl();
            this.btnSend = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(456, 20);
            this.lblStatus.TabIndex = 0;
            // 
            // listTargets
            // 
            this.listTargets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.listTargets.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listTargets.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.listTargets.Location = new System.Drawing.Point(12, 40);
            this.listTargets.Name = "listTargets";
            this.listTargets.Size = new System.Drawing.Size(456, 150);
            this.listTargets.TabIndex = 1;
            // 
            // lblTarget
            // 
            this.lblTarget.BackColor = System.Drawing.Color.Transparent;
            this.lblTarget.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarget.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTarget.Location = new System.Drawing.Point(12, 48);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(140, 21);
            this.lblTarget.TabIndex = 2;
            // 
            // cbTarget
            // 
            this.cbTarget.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTarget.Location = new System.Drawing.Point(160, 45);
            this.cbTarget.Name = "cbTarget";
            this.cbTarget.Size = new System.Drawing.Size(200, 21);
            this.cbTarget.TabIndex = 3;
            // 
            // tbPort
            // 
            this.tbPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPort.Location = new System.Drawing.Point(368, 45);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(100, 21);
            this.tbPort.TabIndex = 4;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnRefresh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.IsHoverEnabled = true;
            this.btnRefresh.Location = new System.Drawing.Point(12, 200);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(110, 40);
            this.btnRefresh.TabIndex = 5;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.IsHoverEnabled = true;
            this.btnEdit.Location = new System.Drawing.Point(128, 200);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(110, 40);
            this.btnEdit.TabIndex = 6;
            // 
            // btnRetrieve
            // 
            this.btnRetrieve.BackColor = System.Drawing.Color.Transparent;
            this.btnRetrieve.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnRetrieve.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetrieve.IsHoverEnabled = true;
            this.btnRetrieve.Location = new System.Drawing.Point(12, 250);
            this.btnRetrieve.Name = "btnRetrieve";
            this.btnRetrieve.Size = new System.Drawing.Size(110, 40);
            this.btnRetrieve.TabIndex = 7;
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            this.btnSend.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnSend.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.IsHoverEnabled = true;
            this.btnSend.Location = new System.Drawing.Point(128, 250);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(110, 40);
            this.btnSend.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(358, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 9;
            // 
            // IpConnectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.listTargets);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.cbTarget);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRetrieve);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Name = "IpConnectControl";
            this.Size = new System.Drawing.Size(480, 300);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
