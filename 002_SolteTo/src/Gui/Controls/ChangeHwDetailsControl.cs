/*
 * Lets the user change a network device's IP address, subnet mask, gateway, DHCP flag and, if
 * allowed, a user-visible name, then sends the change to the device over UDP broadcast.
 * AssignDeviceDetails loads the device's current values and identity into fields. OnInitialUpdate
 * wires the text boxes and buttons so that every edit reruns validation. Apply opens a send socket
 * and a reply socket, then sends an update packet followed by a boot packet. It waits for a "BACK"
 * reply from the device's current address after each packet, closes both sockets, reports the
 * outcome and closes the parent form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using AlriVex.Controls;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Properties;

namespace SolteTo.Gui.Controls
{
    public class ChangeHwDetailsControl : BaseContentControl
    {
        /// <summary>
        /// Destination for every outgoing packet: the broadcast address from settings on port
        /// 12128. It is rebuilt on each Apply.
        /// </summary>
        private IPEndPoint mListenEp;
        private UdpClient mListenUdp;
        /// <summary>
        /// Both sockets are created per Apply and closed once the packet exchange ends.
        /// </summary>
        private UdpClient mSendUdp;
        /// <summary>
        /// The device's address before the change. It is the intended target of both packets, and
        /// it is the only sender whose replies are accepted.
        /// </summary>
        private string mTargetAddress = string.Empty;
        /// <summary>
        /// If this parses as an address, the send socket is bound to it so the broadcast leaves
        /// through that adapter.
        /// </summary>
        private string mTargetAdapter = string.Empty;
        private string mTargetName = string.Empty;
        /// <summary>
        /// Decides whether the name box is shown and whether the update packet carries the user
        /// name.
        /// </summary>
        private bool mAllowName = true;

        private IContainer components;
        private ButtonControl btnUseDhcp;
        private Label labelUserDeviceName;
        private TextBox tbName;
        private Label label2;
        private TextBox tbGateway;
        private Label label1;
        private TextBox tbSubnet;
        private ButtonControl btnApply;
        private ButtonControl btnCancel;
        private Label label3;
        private TextBox tbIP;


        public ChangeHwDetailsControl()
        {
            InitializeComponent();
            // The user name is limited to 81 characters.
            tbName.MaxLength = 81;
        }

        public override void OnInitialUpdate()
        {
            tbIP.TextChanged += tbChanged;
            tbGateway.TextChanged += tbChanged;
            tbSubnet.TextChanged += tbChanged;
            btnCancel.Click += btnCancel_Handler;
            btnApply.Click += btnApply_Handler;
            btnUseDhcp.Click += btnUseDhcp_Handler;
            
            // Sets the initial enabled states. Later changes come from the TextChanged handlers
            // and the DHCP button.
            UpdateState();

            base.OnInitialUpdate();
        }

        public void AssignDeviceDetails(IpConnectControl.TargetDetails details, bool allowNameEdit)
        {
            mTargetAddress = details.IPAddress.ToString();
            tbIP.Text = details.IPAddress;
            tbSubnet.Text = details.Subnet;
            tbGateway.Text = details.Gateway;
            tbName.Text = details.UserHwName;
            btnUseDhcp.ButtonLedState = details.UseDhcp;
            mTargetName = details.Name;
            mAllowName = allowNameEdit;
            mTargetAdapter = details.AdapterIp;

            tbName.Visible = mAllowName;
            labelUserDeviceName.Visible = mAllowName;
        }

        private void tbChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private bool TextBoxValid()
        {
            IPAddress ip;

            if (!IPAddress.TryParse(tbIP.Text, out ip))
            {
                return false;
            }

            if (ip.Equals(IPAddress.None))
            {
                return false;
            }

            if (!IPAddress.TryParse(tbSubnet.Text, out ip))
            {
                return false;
            }

            if (!IPAddress.TryParse(tbGateway.Text, out ip))
            {
                return false;
            }

            return true;
        }

        private void UpdateState()
        {
            bool zAllowChange = TextBoxValid();

            btnApply.Enabled = zAllowChange;
            // With DHCP on, the address boxes are locked but still validated, so their text still
            // decides whether Apply is enabled.
            tbIP.Enabled = !btnUseDhcp.ButtonLedState;
            tbSubnet.Enabled = !btnUseDhcp.ButtonLedState;
            tbGateway.Enabled = !btnUseDhcp.ButtonLedState;
        }

        private void btnUseDhcp_Handler(object sender, EventArgs e)
        {
            // The LED state is the DHCP flag that GetUpdatePacket sends.
            btnUseDhcp.ButtonLedState = !btnUseDhcp.ButtonLedState;
            UpdateState();
        }

        private void btnCancel_Handler(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.Cancel;
            ParentForm.Close();
        }

        private void btnApply_Handler(object sender, EventArgs e)
        {
            // one last sanity check
            if (!TextBoxValid())
                return;

            // If the stored target address does not parse, nothing is sent and the form stays
            // open.
            IPAddress initialIpAddress;
            if (!IPAddress.TryParse(mTargetAddress, out initialIpAddress))
            {
                return;
            }
            
            // Both sends block the UI thread, so a wait cursor is shown meanwhile.
            Cursor zOldCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            mListenEp = new IPEndPoint(IPAddress.Parse(SolteTo.Properties.Settings.Default.IpChangeBroadcastAddress), 12128);
            mSendUdp = new UdpClient();
            mSendUdp.ExclusiveAddressUse = false; // only if you want to send/receive on same machine.
            // ReuseAddress lets this socket share its port with other sockets on the machine.
            mSendUdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            mSendUdp.EnableBroadcast = true;

            IPAddress nicIp;
            if (IPAddress.TryParse(mTargetAdapter, out nicIp))
            {
                mSendUdp.Client.Bind(new IPEndPoint(IPAddress.Parse(mTargetAdapter), 0));
            }

            mListenUdp = new UdpClient();
            mListenUdp.ExclusiveAddressUse = false; // only if you want to send/receive on same machine.
            mListenUdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            mListenUdp.EnableBroadcast = true;
            IPEndPoint mListenEp2 = new IPEndPoint(IPAddress.Any, 12129);
            // Replies are received on port 12129 on every local interface.
            mListenUdp.Client.Bind(mListenEp2);

            // Each packet can block for about 1.5 s (3 tries of 500 ms), so up to about 3 s for
            // both.
            bool success = UpdateTargetAndAttempt(initialIpAddress);

            mSendUdp.Close();
            mListenUdp.Close();

            if (success)
            {
                MessageBox.Show(Strings.IdDeviceDetailsUpdated, Strings.IdSuccess,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(Strings.IdDeviceDetailsNotUpdated, Strings.IdWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            Cursor = zOldCursor;
            // The form closes with OK whether or not the device confirmed the change.
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        /// <summary>
        /// Nothing is sent while the device status reports Online. The boot packet is sent only
        /// after the update is acknowledged. Both packets target the old IP, because the device
        /// answers from its current address.
        /// </summary>
        private bool UpdateTargetAndAttempt(IPAddress initialTargetIp)
        {
            if (!DeviceIsOffline())
                return false;

            if (!TryToSendPacket(GetUpdatePacket(initialTargetIp)))
            {
                return false;
            }

            NetPacketBoot zBootCommandPacket = new NetPacketBoot();
            zBootCommandPacket.IntendedTargetIp = initialTargetIp;
            if (!TryToSendPacket(zBootCommandPacket))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends up to three times. After each send it polls the reply socket for 500 ms, sleeping
        /// 50 ms whenever nothing is waiting. Packets that are not "BACK", or that come from
        /// another sender, are read and dropped while polling continues. If no matching reply
        /// arrives in all three windows, it returns false.
        /// </summary>
        private bool TryToSendPacket(BaseNetPacket txPacket)
        {
            IPEndPoint zSenderEndPoint = null;
            for (int i = 0; i < 3; ++i)
            {
                mSendUdp.Send(txPacket.ByteStream, txPacket.ByteStream.Length, mListenEp);

                DateTime zStartTime = DateTime.Now;
                while ((DateTime.Now - zStartTime).TotalMilliseconds < 500)
                {
                    if (mListenUdp.Available > 0)
                    {
                        byte[] zRxData = mListenUdp.Receive(ref zSenderEndPoint);

                        // OnReceivedUdp check src address not target as the proposed target will be different from detected
                        BaseNetPacket zReceivedPacket = PacketFactory.CreatePacket(zRxData);
                        if (zReceivedPacket != null && zReceivedPacket.Command == "BACK")
                        {
                            try
                            {
                                if (zSenderEndPoint.Address.Equals(IPAddress.Parse(mTargetAddress)))
                                {
                                    return true;
                                }
                            }
                            catch
                            {
                                // If the stored target address cannot be parsed, the attempt ends
                                // at once as failed.
                                return false;
                            }
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }

            return false;
        }

        private bool DeviceIsOffline()
        {
            // True for every status other than Online.
            return DevCommsStatusData.DeviceInfoSet.DeviceStatus != AppTasks.DeviceStatus.Online ? true : false;
        }

        /// <summary>
        /// Builds the update packet from the text boxes, which TextBoxValid has already accepted,
        /// so these Parse calls succeed. The device's existing name is passed through unchanged as
        /// NewName. The edited user name is used only when name editing is allowed.
        /// </summary>
        private NetPacketFipc GetUpdatePacket(IPAddress initialTargetIp)
        {
            NetPacketFipc zPacketIp = new NetPacketFipc();
            zPacketIp.SendWithUserHwName = mAllowName;
            zPacketIp.NewUserHwName = tbName.Text;

            zPacketIp.IntendedTargetIp = initialTargetIp; // old ip
            zPacketIp.NewIpAddr = IPAddress.Parse(tbIP.Text);
            zPacketIp.NewSubnet = IPAddress.Parse(tbSubnet.Text);
            zPacketIp.NewGateway = IPAddress.Parse(tbGateway.Text);
            zPacketIp.NewName = mTargetName;
            zPacketIp.NewDhcpFlag = btnUseDhcp.ButtonLedState;

            return zPacketIp;
        }

        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Button and label texts are localisation ids, not display text.
        /// </summary>
        private void InitializeComponent()
        {
            btnUseDhcp = new ButtonControl();
            labelUserDeviceName = new Label();
            tbName = new TextBox();
            label2 = new Label();
            tbGateway = new TextBox();
            label1 = new Label();
            tbSubnet = new TextBox();
            btnApply = new ButtonControl();
            btnCancel = new ButtonControl();
            label3 = new Label();
            tbIP = new TextBox();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            btnUseDhcp.BackColor = Color.Transparent;
            btnUseDhcp.ButtonLed = ButtonControl.ButtonLedType.Green;
            btnUseDhcp.ButtonLedState = false;
            btnUseDhcp.ButtonText = "IdUseDhcp";
            btnUseDhcp.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnUseDhcp.IsHoverEnabled = true;
            btnUseDhcp.Location = new Point(220, 52);
            btnUseDhcp.Margin = new Padding(4);
            btnUseDhcp.Name = "btnUseDhcp";
            btnUseDhcp.Size = new Size(130, 40);
            btnUseDhcp.TabIndex = 5;
            btnUseDhcp.UseSmallHoverHighlight = true;

            labelUserDeviceName.AutoSize = true;
            labelUserDeviceName.BackColor = Color.Transparent;
            labelUserDeviceName.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelUserDeviceName.ForeColor = Color.WhiteSmoke;
            staticControlExtender.SetLocalisationId(labelUserDeviceName, "");
            labelUserDeviceName.Location = new Point(51, 220);
            labelUserDeviceName.Name = "labelUserDeviceName";
            labelUserDeviceName.Size = new Size(88, 15);
            labelUserDeviceName.TabIndex = 6;
            labelUserDeviceName.Text = "IdDeviceName";

            tbName.BackColor = Color.FromArgb(42, 42, 42);
            tbName.BorderStyle = BorderStyle.FixedSingle;
            tbName.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbName.ForeColor = Color.FromArgb(173, 255, 0);
            tbName.Location = new Point(52, 242);
            tbName.Name = "tbName";
            tbName.Size = new Size(290, 21);
            tbName.TabIndex = 15;
            tbName.Text = "0.0.0.0";

            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.WhiteSmoke;
            staticControlExtender.SetLocalisationId(label2, "");
            label2.Location = new Point(49, 160);
            label2.Name = "label2";
            label2.Size = new Size(106, 15);
            label2.TabIndex = 7;
            label2.Text = "IdDefaultGateway";

            tbGateway.BackColor = Color.FromArgb(42, 42, 42);
            tbGateway.BorderStyle = BorderStyle.FixedSingle;
            tbGateway.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbGateway.ForeColor = Color.FromArgb(173, 255, 0);
            tbGateway.Location = new Point(50, 182);
            tbGateway.Name = "tbGateway";
            tbGateway.Size = new Size(140, 21);
            tbGateway.TabIndex = 14;
            tbGateway.Text = "0.0.0.0";

            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.WhiteSmoke;
            staticControlExtender.SetLocalisationId(label1, "");
            label1.Location = new Point(49, 100);
            label1.Name = "label1";
            label1.Size = new Size(88, 15);
            label1.TabIndex = 8;
            label1.Text = "IdSubnetMask";

            tbSubnet.BackColor = Color.FromArgb(42, 42, 42);
            tbSubnet.BorderStyle = BorderStyle.FixedSingle;
            tbSubnet.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbSubnet.ForeColor = Color.FromArgb(173, 255, 0);
            tbSubnet.Location = new Point(50, 122);
            tbSubnet.Name = "tbSubnet";
            tbSubnet.Size = new Size(140, 21);
            tbSubnet.TabIndex = 13;
            tbSubnet.Text = "0.0.0.0";

            btnApply.BackColor = Color.Transparent;
            btnApply.ButtonLed = ButtonControl.ButtonLedType.None;
            btnApply.ButtonLedState = false;
            btnApply.ButtonText = "IdApply";
            btnApply.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnApply.IsHoverEnabled = true;
            btnApply.Location = new Point(220, 286);
            btnApply.Margin = new Padding(4);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(130, 40);
            btnApply.TabIndex = 9;
            btnApply.UseSmallHoverHighlight = true;

            btnCancel.BackColor = Color.Transparent;
            btnCancel.ButtonLed = ButtonControl.ButtonLedType.None;
            btnCancel.ButtonLedState = false;
            btnCancel.ButtonText = "IdCancel";
            btnCancel.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.IsHoverEnabled = true;
            btnCancel.Location = new Point(43, 286);
            btnCancel.Margin = new Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(130, 40);
            btnCancel.TabIndex = 10;
            btnCancel.UseSmallHoverHighlight = true;

            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.WhiteSmoke;
            staticControlExtender.SetLocalisationId(label3, "");
            label3.Location = new Point(47, 40);
            label3.Name = "label3";
            label3.Size = new Size(75, 15);
            label3.TabIndex = 11;
            label3.Text = "IdIpAddress";

            tbIP.BackColor = Color.FromArgb(42, 42, 42);
            tbIP.BorderStyle = BorderStyle.FixedSingle;
            tbIP.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbIP.ForeColor = Color.FromArgb(173, 255, 0);
            tbIP.Location = new Point(48, 62);
            tbIP.Name = "tbIP";
            tbIP.Size = new Size(140, 21);
            tbIP.TabIndex = 12;
            tbIP.Text = "0.0.0.0";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.Processor_Input_BG;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(btnUseDhcp);
            Controls.Add(labelUserDeviceName);
            Controls.Add(tbName);
            Controls.Add(label2);
            Controls.Add(tbGateway);
            Controls.Add(label1);
            Controls.Add(tbSubnet);
            Controls.Add(btnApply);
            Controls.Add(btnCancel);
            Controls.Add(label3);
            Controls.Add(tbIP);
            Name = "ChangeHwDetailsControl";
            Size = new Size(394, 365);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
