using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework.Services;
using SolteTo.Gui.Controls;

/// <summary>
/// Finds amplifiers by broadcasting a ping to UDP port 12128 and collecting the replies that arrive
/// on port 12129.
/// </summary>
class DeviceDiscoveryTask : BaseTask
{
	public DeviceDiscoveryTask() : base("Device Discovery") {  }

	/// <summary>
	/// Return a list of NetPacketWhat packets received in reply to a ping sent to
	/// the broadcast address in the style of an "arp ping" discovery
	/// without actually establishing a connection or handshake.
	/// </summary>
	public List<NetPacketWhat> DiscoverBroadcast(int delayMs)
	{
		List<NetPacketWhat> ret = new List<NetPacketWhat>();
		// With RequestBroadcastResponse off, only NetPacketWhat replies are kept.
		// DiscoverPerAdapter turns it on and keeps NetPacketExpl replies instead.
		byte[] packet = (new NetPacketPing() { RequestBroadcastResponse = false }).ByteStream;

		UdpClient udpClient = null;
		UdpClient udpClientRcv = null;
		try
		{ // Wait the specified pause (if any) before starting
			// Zero or a negative value skips the pause.
			if (delayMs > 0)
				Thread.Sleep(delayMs);

			// Broadcast to all IP addresses for this nic
			IPEndPoint ipBroad = new IPEndPoint(IPAddress.Broadcast, 12128);
			udpClient = new UdpClient();
			udpClient.ExclusiveAddressUse = false;
			// ReuseAddress lets these sockets share ports with other sockets on this machine that
			// also set it.
			udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			udpClient.EnableBroadcast = true;
			//
			// Listen on the known reply port.
			udpClientRcv = new UdpClient();
			udpClientRcv.ExclusiveAddressUse = false;
			udpClientRcv.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			udpClientRcv.EnableBroadcast = true;
			IPEndPoint ipListen = new IPEndPoint(IPAddress.Any, 12129);
			// The listener is bound before the ping goes out, so a fast reply is queued rather
			// than lost.
			udpClientRcv.Client.Bind(ipListen);

			// Setup to listen
			IPEndPoint ipDeviceRemote = null;

			// Do the actual broadcast send
			udpClient.Send(packet, packet.Length, ipBroad);

			// Start the clock and process until timeout expires
			DateTime dts = DateTime.Now;
			// The window is always one second, whatever delayMs is. Available is polled so
			// that Receive never blocks past the window.
			while ((DateTime.Now - dts).TotalMilliseconds <= 1000)
			{
				if (udpClientRcv.Available > 0)
				{	// Read the reply
					byte[] address = udpClientRcv.Receive(ref ipDeviceRemote);
					if (address != null)
					{	// Build packet
						// A null or non-NetPacketWhat result fails the type test below and is
						// dropped.
						BaseNetPacket what = PacketFactory.CreatePacket(address);

						if ((what is NetPacketWhat) == true)
						{	// Got one
							ret.Add((NetPacketWhat)what);
						}
					}
				}
			}

		}
		finally
		{
			if (udpClient != null)
				udpClient.Close();
			if (udpClientRcv != null)
				udpClientRcv.Close();
		}
		return ret;
	}

	/// <summary>
	/// Pairs a reply with the address of the local adapter that heard it, so the caller can open
	/// the channel on that adapter.
	/// </summary>
	public class DiscoveredDevice
	{
		public NetPacketExpl Packet;
		public string IpAddress;
		public DiscoveredDevice(NetPacketExpl packet, string ipAddress)
		{
			this.Packet = packet; this.IpAddress = ipAddress;
		}
	}

	/// <summary>
	/// Returns null when there are no adapters. Otherwise returns a list, possibly empty, holding
	/// each device once by DevIpAddr, with the first adapter that heard it. Each adapter takes
	/// about one second, so three adapters add about 3 s to delayMs.
	/// </summary>
	public List<DiscoveredDevice> DiscoverPerAdapter(int delayMs)
	{
		List<NetPacketExpl> ret = new List<NetPacketExpl>();
		List<BaseNetPacket> other = new List<BaseNetPacket>();
		List<DiscoveredDevice> ampFound = new List<DiscoveredDevice>();
		byte[] packet = (new NetPacketPing() { RequestBroadcastResponse = true }).ByteStream;
		UdpClient udpClient = null;
		UdpClient rcvclient = null;

		if (delayMs > 0)
			Thread.Sleep(delayMs);

		// Check each possible network card
		int n = 0;
		List<string> nicList = new List<string>();
		List<string> nicMac = new List<string>();
		List<string> nicDesc = new List<string>();
		SelectNetAdapterControl.FetchNetworkAdapterList(nicList, nicMac, nicDesc);

		if (nicList.Count == 0)
			return null;

		try
		{
			// Broadcast to all IP addresses for this nic
			IPEndPoint ipBroad = new IPEndPoint(IPAddress.Broadcast, 12128);

			foreach (string nic in nicList)
			{
				try
				{
					n++;
					bool retry = false;

					// Broadcast to all IP addresses for this nic
					udpClient = new UdpClient();
					udpClient.ExclusiveAddressUse = false;
					udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
					udpClient.EnableBroadcast = true;
					// Binding to the adapter address on port 0 sends the broadcast from that
					// adapter, using an ephemeral source port.
					IPEndPoint ipClient = new IPEndPoint(IPAddress.Parse(nic), 0);
					udpClient.Client.Bind(ipClient);

					// Actual listen port
					rcvclient = new UdpClient();
					rcvclient.ExclusiveAddressUse = false;
					rcvclient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
					rcvclient.EnableBroadcast = true;
					// The listener is bound to this adapter's address, so the replies read here
					// are credited to this nic.
					IPEndPoint ipListen = new IPEndPoint(IPAddress.Parse(nic), 12129);
					rcvclient.Client.Bind(ipListen);

					// Setup to listen
					IPEndPoint ipDeviceRemote = null;

					// Do the actual broadcast send
					udpClient.Send(packet, packet.Length, ipBroad);

					// Start the clock and process until timeout expires
					DateTime dts = DateTime.Now;
					while (true)
					{
						TimeSpan ts = (DateTime.Now - dts);
						if (ts.TotalMilliseconds > 1000)
							break;

						// The ping is resent once, at 500 ms into each adapter's one-second
						// window.
						if ((ts.TotalMilliseconds > 500) && (retry == false))
						{	// It is possible that the first sent packet is lost when using wireless lan - send a second packet
							udpClient.Send(packet, packet.Length, ipBroad);
							retry = true;
						}

						if (rcvclient.Available > 0)
						{	// Read the reply
							byte[] address = rcvclient.Receive(ref ipDeviceRemote);
							if (address != null)
							{	// Build packet
								BaseNetPacket what = PacketFactory.CreatePacket(address);

								if ((what is NetPacketExpl) == true)
								{	// Got one
									ret.Add((NetPacketExpl)what);
									// Also track each device once by IP, with the nic used
									DiscoveredDevice candidate = new DiscoveredDevice((NetPacketExpl)what, nic);
									// A device that answers twice, or on a second adapter, is not
									// added again.
									if (!amplifierAlreadySeen(ampFound, candidate.Packet.DevIpAddr))
										ampFound.Add(new DiscoveredDevice((NetPacketExpl)what, nic));
								}
								else
								{	// Other packet
									other.Add(what);
								}
							}
						}
					}
				}
				catch
				{ // Just keep trying - ignore nic errors or drop outs
				}
				// Close up
				if (rcvclient != null)
				{
					// The sockets are nulled after closing so the next adapter opens fresh ones
					// and the finally below skips them. An adapter whose bind or send fails is
					// skipped, and the devices already found are kept.
					rcvclient.Close(); rcvclient = null;
				}
				if (udpClient != null)
				{
					udpClient.Close(); udpClient = null;
				}
			}
		}
		finally
		{
			if (udpClient != null)
				udpClient.Close();
			if (rcvclient != null)
				rcvclient.Close();
		}
		return ampFound;
	}

	/// <summary>
	/// Devices count as the same when IPAddress.Equals matches their reported addresses.
	/// </summary>
	private bool amplifierAlreadySeen(List<DiscoveredDevice> in_amps, IPAddress in_chkAddr)
	{
		if (in_amps == null)
			return false;
		if (in_amps.Count == 0)
			return false;
		foreach (DiscoveredDevice amp in in_amps)
		{
			if (amp.Packet.DevIpAddr.Equals(in_chkAddr))
				return true;
		}
		return false;
	}
}
