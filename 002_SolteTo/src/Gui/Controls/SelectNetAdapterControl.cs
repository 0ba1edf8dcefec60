/*
 * Lets the user pick an IPv4 address of an active Ethernet or Wi-Fi adapter from an owner-drawn
 * list, and saves that address and the adapter name in the profile's connections section.
 * OnInitialUpdate attaches the button and selection handlers, then fills the list. The list
 * preselects the last saved address or, if that is not found, the entry named by
 * Strings.IdLocalAreaConnection; Select is enabled only while an item is selected. The static
 * helpers need no control instance: FetchNetworkAdapterList gathers address, mask and name in
 * parallel lists, and FetchAdapter uses them to map the saved choice to an address present now.
 * GetNetworkAddress and IsInSameSubnet compare addresses under a mask.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Config;
using SolteTo.Gui.Localisation;
using SolteTo.Properties;

namespace SolteTo.Gui.Controls
{
    public class SelectNetAdapterControl : BaseContentControl
    {
        #region Private Members
        private IContainer components;
        private ListBox listAdapters;
        private AlriVex.Controls.ButtonControl btnSelect;
        private AlriVex.Controls.ButtonControl btnCancel;
        private Label label3;
        #endregion

         #region Constructors
        /// <summary>
        /// Creates a new SelectNetAdapterControl control.
        /// </summary>
        public SelectNetAdapterControl()
        {
            InitializeComponent();

            // Variable owner draw lets listAdapters_MeasureItem and listAdapters_DrawItem set each
            // row's height and colours; the handlers are attached after InitializeComponent has
            // created the list.
            listAdapters.DrawMode = DrawMode.OwnerDrawVariable;
            listAdapters.MeasureItem += listAdapters_MeasureItem;
            listAdapters.DrawItem += listAdapters_DrawItem;
        }

        /// <summary>
        /// This event handler for the List box is used to draw the
        /// the color of the font for the List box item when the item is clicked.
        /// </summary>
        private void listAdapters_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is painted before the index check, so an invalid index such as -1 on
            // an empty list still clears the row area.
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= listAdapters.Items.Count)
                return;
            SolidBrush brush;
            // Selected rows get white text over the highlight; other rows use the list's fore
            // colour set in InitializeComponent.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                brush = new SolidBrush(Color.White); // the item is selected, set the brush to white
            else
                brush = new SolidBrush(listAdapters.ForeColor);
            string text = listAdapters.Items[e.Index].ToString();

            // The 5 pixel offset is half of the 10 pixels added in listAdapters_MeasureItem, which
            // centres the text in the taller row.
            e.Graphics.DrawString(text, listAdapters.Font, brush, e.Bounds.X, e.Bounds.Y + 5); // customize positioning here
            e.DrawFocusRectangle();
            brush.Dispose();
        }

        /// <summary>
        /// Sets the item height when the control measures the item
        /// </summary>  
        private void listAdapters_MeasureItem(object sender, MeasureItemEventArgs e)
        {          
            // Each row is 10 pixels taller than its measured default, starting from the list's
            // ItemHeight of 15.
            e.ItemHeight += 10;
        }

        /// <summary>
        /// Get the number of network adapters
        /// </summary>
        /// <returns>The number of network adapters or 0 if none are found</returns>
        public int NetworkAdapterCount
        {
            // Counts every interface the system reports, whatever its type or status, so it can be
            // larger than the number of rows the list shows.
            get
            {
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                if (adapters != null)
                    return adapters.Length;
                return 0;
            }
        }


        private void LoadNetworkAdapterList()
        {
            // Clearing first means a reload starts from an empty list.
            listAdapters.Items.Clear();
            // The address stored by a previous Select; when nothing has been stored, the empty
            // default matches no listed address.
            string selectedIP = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", string.Empty);
            bool ipFound = false;
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                const OperationalStatus realised = OperationalStatus.Up;
                const NetworkInterfaceType ethernet = NetworkInterfaceType.Ethernet;
                const NetworkInterfaceType defaultType = NetworkInterfaceType.Wireless80211;
                NetworkInterfaceType type = adapter.NetworkInterfaceType;
                // Only Ethernet and Wi-Fi adapters that are up are listed here, unlike
                // FetchNetworkAdapterList, which also takes loopback.
                if (type == ethernet || type == defaultType)
                {
                    if (adapter.OperationalStatus == realised)
                    {
                        IPInterfaceProperties properties = adapter.GetIPProperties();
                        // Each IPv4 unicast address becomes its own entry, so an adapter with two
                        // addresses appears twice under the same name.
                        foreach (
                            IPAddressInformation addr in
                                from addr in
                                    properties.UnicastAddresses
                                    .Where(addr => addr.Address.AddressFamily == AddressFamily.InterNetwork)
                                select addr)
                        {
                            NetAdapterObject netObj = new NetAdapterObject();
                            netObj.AdapterName = adapter.Name;
                            netObj.AdapterAddress = addr.Address.ToString();
                            listAdapters.Items.Add(netObj);
                            // If more than one entry matches, the one added last stays selected.
                            if (netObj.AdapterAddress == selectedIP)
                            {
                                listAdapters.SelectedItem = netObj;
                                ipFound = true;
                            } 
                        }
                    }
                }
            }
            // The fallback selects the first entry whose adapter name equals
            // Strings.IdLocalAreaConnection; if none does, nothing is selected.
            if (!ipFound)
            {
                foreach (object itemObj in listAdapters.Items)
                {
                    NetAdapterObject netAdapter = (itemObj as NetAdapterObject);
                    if (netAdapter.AdapterName == Strings.IdLocalAreaConnection)
                    {
                        listAdapters.SelectedItem = itemObj;
                        break;
                    }
                }
            }

            // Called directly because no selection event fires when nothing was selected, and the
            // Select button's state still has to be set.
            OnListAdapterSelectedIndexChanged(null, null);
        }

        #endregion 

        #region Button Handlers
        /// <summary>
        /// Handler for cancel button click
        /// </summary>
        void OnCancelClick(object sender, EventArgs e)
        {
            // Closes the parent with Cancel and writes nothing to the profile.
            OnCloseParent(DialogResult.Cancel);
        }
        #endregion
 
        #region Overridden from BaseContentControl

        /// <summary>
        /// Init and update controls
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            // Handlers are attached here and not in the constructor, and before
            // LoadNetworkAdapterList, so the selections it makes reach
            // OnListAdapterSelectedIndexChanged.
            this.btnCancel.Click += new EventHandler(OnCancelClick);
            this.btnSelect.Click += OnSelectClick;
            this.listAdapters.SelectedIndexChanged += OnListAdapterSelectedIndexChanged;
            LoadNetworkAdapterList();
        }

        void OnListAdapterSelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabling Select whenever nothing is chosen means OnSelectClick only runs for a real
            // entry.
            if (this.listAdapters.Items.Count == 0  || this.listAdapters.SelectedItem == null)
            {
                this.btnSelect.Enabled = false;
                return;
            }
            else
            {
                this.btnSelect.Enabled = true;
            }

        }


        #endregion

        void OnSelectClick(object sender, EventArgs e)
        {
            if (this.listAdapters.SelectedItem != null && this.listAdapters.SelectedItems.Count > 0)
            {
                NetAdapterObject netAdapter = this.listAdapters.SelectedItem as NetAdapterObject;
                // Both the address and the name are stored so that FetchAdapter can find the
                // adapter later even if its address has changed.
                Profile.WriteString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", netAdapter.AdapterAddress);
                Profile.WriteString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterName", netAdapter.AdapterName);
                OnCloseParent(DialogResult.OK);
            }
        }

        /// <summary>
        /// Fills three caller-supplied lists in parallel: index i in each describes the same
        /// address. ipAddrList and nameList are cleared first.
        /// </summary>
        public static void FetchNetworkAdapterList(List<string> ipAddrList, List<string> snAddrList, List<string>nameList)
        {
            ipAddrList.Clear();
            nameList.Clear();
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                const OperationalStatus realised = OperationalStatus.Up;
                const NetworkInterfaceType ethernet = NetworkInterfaceType.Ethernet;
                const NetworkInterfaceType wireless = NetworkInterfaceType.Wireless80211;
                NetworkInterfaceType type = adapter.NetworkInterfaceType;
                // Loopback too (its status can read Unknown), so a unit or the stand-in on this
                // machine can be reached.
                if (type == ethernet || type == wireless || type == NetworkInterfaceType.Loopback)
                {
                    // Loopback is accepted whatever its operational status.
                    if (adapter.OperationalStatus == realised || type == NetworkInterfaceType.Loopback)
                    {
                        IPInterfaceProperties properties = adapter.GetIPProperties();
                        foreach (UnicastIPAddressInformation addr in
                            properties.UnicastAddresses.Where(
                            addr => addr.Address.AddressFamily == AddressFamily.InterNetwork))  // Only IPv4
                        {
                            string ip = addr.Address.ToString();
                            string sn = addr.IPv4Mask.ToString();
                            ipAddrList.Add(ip);
                            snAddrList.Add(sn);
                            nameList.Add(adapter.Name);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Maps the saved adapter choice to an address that exists now, or returns an empty string
        /// when no IPv4 address is found.
        /// </summary>
        public static string FetchAdapter()
        {
            string selectedIP = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", string.Empty);
            string selectedName = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterName", string.Empty);

            var ipList = new List<string>();
            var snList = new List<string>();
            var nameList = new List<string>();
            FetchNetworkAdapterList(ipList, snList, nameList);
            // The lists must be non-empty and the same length, because the passes below read them
            // by a shared index.
            if (ipList.Count == 0 || nameList.Count == 0)
                return string.Empty;
            if (ipList.Count != nameList.Count)
                return string.Empty;

            // The first pass looks for an exact match of both the saved name and the saved
            // address.
            for (int i = 0; i < nameList.Count; i++)
            {
                if (selectedName == nameList[i] && selectedIP == ipList[i])
                    return ipList[i];               
            }
            for (int i = 0; i < nameList.Count; i++)
            {
                if (selectedName == nameList[i])
                {
                    try
                    {
                        IPAddress adr = IPAddress.Parse(selectedIP);
                        IPAddress adr2 = IPAddress.Parse(ipList[i]);
                        IPAddress mask = IPAddress.Parse(snList[i]);
                        if (IsInSameSubnet(adr, adr2, mask))
                            return ipList[i];
                    }
                    catch
                    {
                    }
                }
            }
            // With no match, the first address in enumeration order is returned.
            return ipList[0];
        }

        public static IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            var ipAddressBytes = address.GetAddressBytes() ;
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            if (ipAddressBytes.Length != subnetMaskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            byte[] broadcastAddress = new byte[ipAddressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAddressBytes[i] & subnetMaskBytes[i]);
            }
            return new IPAddress(broadcastAddress);
        }

        /// <summary>
        /// Two addresses are on the same subnet when both give the same network address under one
        /// mask; because both go through the same masking, argument order does not change the
        /// result.
        /// </summary>
        public static bool IsInSameSubnet(IPAddress address2, IPAddress address, IPAddress subnetMask)
        {
            IPAddress network1 = GetNetworkAddress(address, subnetMask);
            IPAddress network2 = GetNetworkAddress(address2, subnetMask);

            return network1.Equals(network2);
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose; base.Dispose then
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listAdapters = new ListBox();
            this.btnSelect = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.label3 = new Label();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // listAdapters
            // 
            this.listAdapters.BackColor = System.Drawing.Color.Black;
            this.listAdapters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listAdapters.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listAdapters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.listAdapters.FormattingEnabled = true;
            this.listAdapters.ItemHeight = 15;
            this.listAdapters.Location = new System.Drawing.Point(51, 65);
            this.listAdapters.Name = "listAdapters";
            this.listAdapters.Size = new System.Drawing.Size(290, 197);
            this.listAdapters.TabIndex = 133;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnSelect.ButtonLedState = false;
            this.btnSelect.ButtonText = "IdSelect";
            this.btnSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.IsHoverEnabled = true;
            this.btnSelect.Location = new System.Drawing.Point(220, 286);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(130, 40);
            this.btnSelect.TabIndex = 130;
            this.btnSelect.UseSmallHoverHighlight = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(43, 286);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 40);
            this.btnCancel.TabIndex = 131;
            this.btnCancel.UseSmallHoverHighlight = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Location = new System.Drawing.Point(47, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 15);
            this.label3.TabIndex = 132;
            this.label3.Text = "IdAvailableNetworkAdapters";
            // 
            // SelectNetAdapterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolteTo.Properties.Resources.Processor_Input_BG;         
           this.Controls.Add(this.listAdapters);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Name = "SelectNetAdapterControl";
            this.Size = new System.Drawing.Size(394, 365);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion Windows Forms Designer generated code

    }


}
