#region Usings

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using AlriVex;
using SolteTo.Framework.Controls;
using SolteTo.Properties;

#endregion

using System.Drawing;
using SolteTo.Framework.Config;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls
{
	/// <summary>
	///   This user control lets the user select the network adapter
	///   used by the application.
	/// </summary>
	public partial class SelectNetAdapterControl : BaseContentControl
	{
		/// <summary>
		///   Default c'tor.
		/// </summary>
		public SelectNetAdapterControl()
		{
			// This call is required by the designer.
			InitializeComponent();

    		// Variable owner draw is needed for MeasureItem to be raised, and only that event lets
    		// the row height change.
    		listAdapters.DrawMode = DrawMode.OwnerDrawVariable;
			listAdapters.MeasureItem += MeasureControl;
			listAdapters.DrawItem += DrawControl;

		}

		/// <summary>
		/// Renders the List Box according to theme requirements.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DrawControl(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();

			// The index is negative when the list is empty, so only the background is drawn.
			if (e.Index < 0)
			{
				return;
			}

			SolidBrush textBrush;
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				textBrush = new SolidBrush(Color.White);
			}
			else
			{
				textBrush = new SolidBrush(listAdapters.ForeColor);
			}

			e.Graphics.DrawString(listAdapters.Items[e.Index].ToString(),
			     	  listAdapters.Font,
			     	  textBrush,
					  e.Bounds.X,
			          e.Bounds.Y + 5);

			//Draw the focus rectangle.
			e.DrawFocusRectangle();

    		textBrush.Dispose();

		}

		/// <summary>
		///  Adjust the ListBox item height 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MeasureControl(object sender, MeasureItemEventArgs e)
		{
			// The designer's item height is 15, so each row becomes 25 pixels high. DrawControl
			// offsets the text by 5 pixels inside that row.
			e.ItemHeight += 10;
		}

		public int NetworkAdapterCount
		{
			get
			{
				// This counts every interface, including types and states that the adapter list
				// filters out.
				var interfaces = NetworkInterface.GetAllNetworkInterfaces();
				if (interfaces != null)
				{
					return interfaces.Length;
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Fetches all the network connections available
		/// </summary>
		private void FetchAllNetworkConnections()
		{
			listAdapters.Items.Clear();

			var adapterIp = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", String.Empty);

			var found = false;

			foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
			{
				var type = adapter.NetworkInterfaceType;
				if (type == NetworkInterfaceType.Ethernet ||
					type == NetworkInterfaceType.Wireless80211)
				{
					if (adapter.OperationalStatus == OperationalStatus.Up)
					{
						var x = adapter.GetIPProperties();
						foreach (var unicast in x.UnicastAddresses)
						{
							if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
							{
								// add the object
								var adapterObject = new NetAdapterObject();
								adapterObject.AdapterName = adapter.Name;
								adapterObject.AdapterAddress = unicast.Address.ToString();
								listAdapters.Items.Add(adapterObject);

								// If the stored address appears more than once, the last matching
								// entry stays selected.
								if (adapterObject.AdapterAddress == adapterIp)
								{
									// Select IP Address
									listAdapters.SelectedItem = adapterObject;
									found = true;
								}
							}
						}
					}
				}
			}

			//Enable Ethernet card failure workaround since the Ethernet card might have been
			// renamed in some scenarios
			if (found == false)
			{
				foreach (NetAdapterObject item in listAdapters.Items)
				{
					if (item.AdapterName == Strings.IdLocalAreaConnection)
					{
						listAdapters.SelectedItem = item;
						break;
					}
				}
			}
			// Called directly because no SelectedIndexChanged event fires when nothing gets
			// selected, and the select button must still start out disabled.
			SelectionChanged(null, null);
		}


		/// <summary>
		///   This method closes the parent control
		/// </summary>
		/// <param name = "sender">The control which raised the event</param>
		/// <param name = "e">The arguments of the event</param>
		private void ClickCancel(object sender, EventArgs e)
		{
			OnCloseParent(DialogResult.Cancel);
		}

		/// <summary>
		///   Called after the control has been initially created
		/// </summary>
		public override void OnInitialUpdate()
		{
			base.OnInitialUpdate();

			// Register internal events
			btnCancel.Click += ClickCancel;
			btnSelect.Click += ClickSelect;
			// This is registered before the list is filled, so the preselection below already
			// updates the button state.
			listAdapters.SelectedIndexChanged += SelectionChanged;

			// populate Adapters
			FetchAllNetworkConnections();
		}


		/// <summary>
		///   Enables the select button only while an adapter is selected.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectionChanged(object sender, EventArgs e)
		{
			if ((listAdapters.Items.Count == 0) || (listAdapters.SelectedItem == null))
			{
				btnSelect.Enabled = false;
			}
			else
			{
				btnSelect.Enabled = true;	
			}
		}

		
		/// <summary>
		///   Stores the selected adapter in the profile and closes the parent control
		/// </summary>
		/// <param name = "sender">The control which raised the event</param>
		/// <param name = "e">The arguments of the event</param>
		private void ClickSelect(object sender, EventArgs e)
		{
			if ((listAdapters.SelectedItem != null) && (listAdapters.SelectedItems.Count > 0))
			{
				var selectedItem = listAdapters.SelectedItem as NetAdapterObject;

				Profile.WriteString(Strings.IdProfileName,
									Strings.IdProfileConnections,
									"AdapterIP",
									selectedItem.AdapterAddress);

				// The name is stored next to the address because FetchAdapter needs both for its
				// exact and subnet matches.
				Profile.WriteString(Strings.IdProfileName,
									Strings.IdProfileConnections,
									"AdapterName",
									selectedItem.AdapterName);

				OnCloseParent(DialogResult.OK);
			}
		}

		/// <summary>
		/// Fetches the Network Adapters ip and subnetmask adresses and fills the lists.
		/// </summary>
		/// <param name="ipAddrList">The list with the ip adresses</param>
		/// <param name="snAddrList">The list with the subnetmask</param>
		/// <param name="nameList">The list with the names</param>
		public static void FetchNetworkAdapterList(
			List<string> ipAddrList,
			List<string> snAddrList,
			List<string> nameList)
		{
			ipAddrList.Clear();
			nameList.Clear();

			// The three output lists are filled in step, one entry per IPv4 address, so the same
			// index refers to the same adapter in each list.
			foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
			{
				var type = adapter.NetworkInterfaceType;
				if (type == NetworkInterfaceType.Ethernet ||
						type == NetworkInterfaceType.Wireless80211)
				{
					if (adapter.OperationalStatus == OperationalStatus.Up)
					{
						var x = adapter.GetIPProperties();
						foreach (var unicast in x.UnicastAddresses)
						{
							if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
							{
								var ip = unicast.Address.ToString();
								var sn = unicast.IPv4Mask.ToString();

								ipAddrList.Add(ip);
								snAddrList.Add(sn);
								nameList.Add(adapter.Name);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fetches the Network Adapter to use
		/// </summary>
		/// <returns>The ip address</returns>
		public static string FetchAdapter()
		{
			var adapterIp = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterIP", String.Empty);
			var adapterName = Profile.ReadString(Strings.IdProfileName, Strings.IdProfileConnections, "AdapterName", string.Empty);
			
			// create the adapterlists
			var ipAdapterListing = new List<string>();
			var snAdapterListing = new List<string>();
			var nameAdapterListing = new List<string>();

			// Fetch the existing adapters
			FetchNetworkAdapterList(ipAdapterListing, snAdapterListing, nameAdapterListing);
			
			if (ipAdapterListing.Count == 0 || nameAdapterListing.Count == 0)
				return String.Empty;

			// Names and addresses are paired by index, so the lookups below are only valid while
			// both lists have the same length.
			if (ipAdapterListing.Count != nameAdapterListing.Count)
				return String.Empty;

			//1: first look for the exact same match
			for (var idx = 0; idx < nameAdapterListing.Count; ++idx)
			{
				// Both the stored name and the stored address must match. An address that moved to
				// another adapter is not accepted here.
				if (adapterName == nameAdapterListing[idx]
					&& adapterIp == ipAdapterListing[idx])
				{
					return ipAdapterListing[idx];
				}
			}
			
			//2: second try to find the same same subnet and adapter name
			for (var idx = 0; idx < nameAdapterListing.Count; ++idx)
			{
				if (adapterName == nameAdapterListing[idx])
				{
					try
					{
						// An empty or malformed stored address makes Parse throw; the catch below
						// skips that candidate and the search goes on to the next one.
						var addr1 = IPAddress.Parse(adapterIp);
						var addr2 = IPAddress.Parse(ipAdapterListing[idx]);
						var mask = IPAddress.Parse(snAdapterListing[idx]);

						if (IsInSameSubnet(addr1, addr2, mask))
						{
							return ipAdapterListing[idx];
						}
					}
					catch
					{
					}
				}
			}

			//3: finally return the first
			return ipAdapterListing[0];
		}

		/// <summary>
		/// Computes the network address of an IP address within a subnet.
		/// </summary>
		/// <param name="address"></param>
		/// <param name="subnetMask"></param>
		/// <returns></returns>
		public static IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask)
		{
			var ipAddressBytes = address.GetAddressBytes();
			var subnetMaskBytes = subnetMask.GetAddressBytes();

			// An IPv4 address is 4 bytes and an IPv6 address is 16, so mixing the two families is
			// rejected instead of being compared byte by byte.
			if (ipAddressBytes.Length != subnetMaskBytes.Length)
				throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

			var broadcastAddress = new byte[ipAddressBytes.Length];
			for (var i = 0; i < broadcastAddress.Length; i++)
			{
				broadcastAddress[i] = (byte)(ipAddressBytes[i] & (subnetMaskBytes[i]));
			}
			return new IPAddress(broadcastAddress);
		}

		/// <summary>
		/// Checks whether two IP addresses lie within the same subnet.
		/// </summary>
		/// <param name="address2"></param>
		/// <param name="address"></param>
		/// <param name="subnetMask"></param>
		/// <returns></returns>
		public static bool IsInSameSubnet(IPAddress address2, IPAddress address, IPAddress subnetMask)
		{
			// Both addresses are reduced with the same mask, so the order of the two address
			// arguments does not change the result.
			var network1 = GetNetworkAddress(address, subnetMask);
			var network2 = GetNetworkAddress(address2, subnetMask);
			return network1.Equals(network2);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	///  This class is used to show the item text in the ListBox
	///  it can be extended properly to have all the properties in one.
	/// </summary>
	public class NetAdapterObject
	{
		public string AdapterName = string.Empty;
		public string AdapterAddress = string.Empty;

		public override string ToString()
		{
			return String.Format("{0}: {1}",
				AdapterName,
				AdapterAddress);
		}
	}
}
