/*
 * Lists each active Ethernet or Wi-Fi IPv4 address in an owner-drawn list box and preselects the
 * address saved in the profile, or else the entry named by Strings.IdLocalAreaConnection.
 * OnInitialUpdate wires the button and list events before loading the list. The Select button is
 * enabled only while an entry is selected. Select writes the chosen address and adapter name back
 * to the profile and closes the parent with OK. The static helpers repeat the same enumeration
 * without the UI, and FetchAdapter resolves the saved adapter to one of the current addresses.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using PotProcessor.Gui.Localisation;
using PotProcessor.Framework.Controls;
using AlriVex.Controls;
using System.Net.NetworkInformation;
using System.Net;
using PotProcessor.Framework.Config;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Holds one list entry for each adapter and IPv4 address pair, so an adapter with two IPv4
    /// addresses yields two entries that share a name.
    /// </summary>
    public class NetAdapterObject
    {
        public string AdapterName = string.Empty;
        public string AdapterAddress = string.Empty;

        public NetAdapterObject()
        {
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", AdapterName, AdapterAddress);
        }
    }

    public partial class SelectNetAdapterControl : BaseContentControl
    {
        public SelectNetAdapterControl()
        {
            InitializeComponent();
            // OwnerDrawVariable makes MeasureItem fire for each item so its height can be changed,
            // and hands all painting to DrawItem; the designer's ItemHeight of 15 is the starting
            // height.
            listAdapters.DrawMode = DrawMode.OwnerDrawVariable;
            listAdapters.MeasureItem += new MeasureItemEventHandler(listAdapters_MeasureItem);
            listAdapters.DrawItem += new DrawItemEventHandler(listAdapters_DrawItem);
        }

        void listAdapters_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is painted before the index check so the area is still cleared when
            // an empty list paints with index -1.
            e.DrawBackground();

            if (e.Index < 0 || e.Index >= listAdapters.Items.Count)
            {
                return;
            }

            // A new brush is created on each call and disposed at the end of the handler.
            System.Drawing.SolidBrush brush;

            //If item is selected, make text white, else keep text color normal
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
            }
            else
            {
                brush = new System.Drawing.SolidBrush(listAdapters.ForeColor);
            }

            //Adjust the text's location, so that the text appear in the middle of the bounding box.
            //e.Bounds.Y contains the top of the bounding box. Add 5 to make it 5 pixel lower than the top of the bounding box
            e.Graphics.DrawString(listAdapters.Items[e.Index].ToString(), listAdapters.Font, brush, e.Bounds.X, e.Bounds.Y + 5);

            e.DrawFocusRectangle();
            brush.Dispose();

        }

        void listAdapters_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Each row grows by 10 pixels from its measured height, so 15 becomes 25; the 5-pixel
            // offset in DrawItem centres the 15-pixel text in that row.
            e.ItemHeight += 10;
        }

        /// <summary>
        /// Counts every interface the system reports, not only the active Ethernet and Wi-Fi ones,
        /// so it can exceed the number of list entries; it returns 0 when the array is null.
        /// </summary>
        public int NetworkAdapterCount
        {
            get
            {
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                if (adapters != null)
                {
                    return adapters.Length;
                }

                return 0;
            }
        }

        private void LoadNetworkAdapterList()
        {
            listAdapters.Items.Clear();

            // The address saved under the AdapterIP key by OnSelectClick is read here.
            string myIPAddress = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", string.Empty);
            bool bFoundIp = false;

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                NetworkInterfaceType type = adapter.NetworkInterfaceType;

                if (type == NetworkInterfaceType.Ethernet ||
                    type == NetworkInterfaceType.Wireless80211)
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)
                    {
                        IPInterfaceProperties ipProperties = adapter.GetIPProperties();


                        foreach (var ip in ipProperties.UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                NetAdapterObject item = new NetAdapterObject();
                                item.AdapterName = adapter.Name;
                                item.AdapterAddress = ip.Address.ToString();
                                listAdapters.Items.Add(item);

                                // If several entries carry the saved address, each match
                                // reselects, so the last one stays selected.
                                if (item.AdapterAddress == myIPAddress)
                                {
                                    listAdapters.SelectedItem = item;
                                    bFoundIp = true;
                                }
                            }
                        }
                    }
                }
            }

            // This fallback runs only when the saved address was not found, and it stops at the
            // first entry whose adapter name matches.
            if (!bFoundIp)
            {
                foreach (var item in listAdapters.Items)
                {
                    if ((item as NetAdapterObject).AdapterName == Strings.IdLocalAreaConnection)
                    {
                        listAdapters.SelectedItem = item;
                        break;
                    }
                }
            }

            // Called directly because the SelectedIndexChanged event does not fire when nothing
            // was selected, so the Select button's enabled state would otherwise not be set after
            // the reload.
            OnListAdapterSelectedIndexChanged(null, null);
        }

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            OnCloseParent(DialogResult.Cancel);
        }

        /// <summary>
        /// Handlers are attached before the list loads so that the preselection in
        /// LoadNetworkAdapterList already updates the Select button.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            btnCancel.Click += OnCancelClick;
            btnSelect.Click += OnSelectClick;

            listAdapters.SelectedIndexChanged += OnListAdapterSelectedIndexChanged;

            LoadNetworkAdapterList();
        }

        void OnListAdapterSelectedIndexChanged(object sender, EventArgs e)
        {
            if (listAdapters.Items.Count == 0 ||
                listAdapters.SelectedItem == null)
            {
                btnSelect.Enabled = false;
                return;
            }

            btnSelect.Enabled = true;
        }

        void OnSelectClick(object sender, EventArgs e)
        {
            // Both the address and the name are stored because FetchAdapter matches on the pair
            // and then on the name alone.
            if (listAdapters.SelectedItem != null &&
                listAdapters.SelectedItems.Count > 0)
            {
                NetAdapterObject adapter = listAdapters.SelectedItem as NetAdapterObject;
                Profile.WriteString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", adapter.AdapterAddress);
                Profile.WriteString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterName", adapter.AdapterName);

                OnCloseParent(DialogResult.OK);
            }
        }

        /// <summary>
        /// Fills three parallel lists where index i in each describes the same entry, using the
        /// same filter and order as LoadNetworkAdapterList.
        /// </summary>
        public static void FetchNetworkAdapterList(List<string> ipAddrList, List<string> snAddrList, List<string> nameList)
        {
            ipAddrList.Clear();
            nameList.Clear();

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                NetworkInterfaceType type = adapter.NetworkInterfaceType;

                if (type == NetworkInterfaceType.Ethernet ||
                    type == NetworkInterfaceType.Wireless80211)
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)
                    {
                        IPInterfaceProperties ipProperties = adapter.GetIPProperties();


                        foreach (var ip in ipProperties.UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                string ipaddr = ip.Address.ToString();
                                // The subnet mask is kept so that FetchAdapter can compare subnets
                                // when the saved address has changed.
                                string snaddr = ip.IPv4Mask.ToString();

                                ipAddrList.Add(ipaddr);
                                snAddrList.Add(snaddr);
                                nameList.Add(adapter.Name);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the saved adapter in three steps: an exact name and address match, then an
        /// entry with the same name whose subnet contains the saved address, then the first address
        /// found.
        /// </summary>
        public static string FetchAdapter()
        {
            string selectedAdapter = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", string.Empty);
            string selectedAdapterName = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterName", string.Empty);

            List<string> ipAddrList = new List<string>();
            List<string> snAddrList = new List<string>();
            List<string> nameList = new List<string>();

            SelectNetAdapterControl.FetchNetworkAdapterList(ipAddrList, snAddrList, nameList);

            // An empty string is returned when no active IPv4 entry exists.
            if (ipAddrList.Count == 0 || nameList.Count == 0)    // invalid list
            {
                return string.Empty;
            }

            if (ipAddrList.Count != nameList.Count)   // invalid list
            {
                return string.Empty;
            }

            // The first pass returns the saved address unchanged when that adapter still holds it.
            for (int i = 0; i < nameList.Count; i++)
            {
                if (selectedAdapterName == nameList[i] &&
                    selectedAdapter == ipAddrList[i])
                {
                    return ipAddrList[i]; // found
                }
            }

            for (int i = 0; i < nameList.Count; i++)
            {
                if (selectedAdapterName == nameList[i])
                {
                    // If the saved address cannot be parsed, the parse throws and the catch moves
                    // on to the next candidate.
                    try
                    {
                        IPAddress foundIPAddress = IPAddress.Parse(selectedAdapter);
                        IPAddress localIPAddress = IPAddress.Parse(ipAddrList[i]);
                        IPAddress localSubNetMask = IPAddress.Parse(snAddrList[i]);

                        if (IsInSameSubnet(foundIPAddress, localIPAddress, localSubNetMask))
                        {
                            return ipAddrList[i];   // found
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // The first entry is returned when no match is found at all.
            return ipAddrList[0]; // not found
        }

        public static IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            byte[] ipAddressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            if (ipAddressBytes.Length != subnetMaskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            byte[] broadcastAddress = new byte[ipAddressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAddressBytes[i] & (subnetMaskBytes[i]));
            }
            return new IPAddress(broadcastAddress);
        }

        /// <summary>
        /// Both addresses are masked with the one mask passed in, which FetchAdapter takes from the
        /// local interface, and the resulting network addresses are compared by value.
        /// </summary>
        public static bool IsInSameSubnet(IPAddress address2, IPAddress address, IPAddress subnetMask)
        {
            IPAddress network1 = GetNetworkAddress(address, subnetMask);
            IPAddress network2 = GetNetworkAddress(address2, subnetMask);

            return network1.Equals(network2);
        }
    }
}
