/*
 * Static single-connection UDP transport to a device. Open creates a send socket connected to the
 * device address and port, and a receive socket bound to port + 1. Write sends a packet's byte
 * stream, and Read polls for one reply and turns it into a packet. Counters on the shared device
 * status record sent, received, failed and bogus traffic. The connected flag gates Write and Read,
 * so Open must succeed before either does anything. All state is static, so there is one channel
 * per process.
 */
using System.Net;
using System.Net.Sockets;
using System;

using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework.Diagnostics;

static class UdpChannel
{
	// We need 2 sockets: one for send, bound to any available port, and one listening
	// on the known reply port.
	private static UdpClient udpClient;
	/// <summary>
	/// Bound to port + 1, either on the chosen adapter or on any address.
	/// </summary>
	private static UdpClient udpClientRcv;
	/// <summary>
	/// Cleared at the start of Open and by Close, and set only when Open completes.
	/// </summary>
	private static bool connected = false;
	private static IPAddress nicAddr = null;

	static UdpChannel()
	{
	}

	private static void CloseSockets()
	{
		CloseSocket(udpClient);
		CloseSocket(udpClientRcv);
	}

	/// <summary>
	/// Tolerates null, and logs a SocketException instead of rethrowing it, so the second socket
	/// still gets closed.
	/// </summary>
	private static void CloseSocket(UdpClient socket)
	{
		if (socket == null)
			return;
		try
		{
			socket.Close();
		}
		catch (SocketException e)
		{
			Logger.Error("", String.Format("Socket Exception on close of socket: {0}", e.Message));
		}
	}

	public static bool Open(string in_nicIPAddress, string ipAddress, int port)
	{
		bool result = true;

		// Udp Device Adapter 
		connected = false;
		IPAddress ipDevice = null;
		// Closes earlier sockets first, so a reopen does not keep the old ports bound.
		CloseSockets();
		try
		{
			ipDevice = IPAddress.Parse(ipAddress);
		}
		catch (System.FormatException)
		{
			Logger.Error("", "IP Address Format Exception");
			result = false;
		}
		catch (System.ArgumentNullException)
		{
			Logger.Error("", "IP Address Argument Null Exception");
			result = false;
		}

		// And the NIC card - optional
		bool bDefSettle = false;
		try
		{
			// Parse throws on null or bad text, which leaves bDefSettle false and selects the
			// any-address paths below.
			nicAddr = IPAddress.Parse(in_nicIPAddress);
			bDefSettle = true;
		}
		catch (System.Exception)
		{
			Logger.Error("", "Invalid Network Adapter IP Address specified - will attempt to use default");
		}

		// OK - got IP address, try the port as well.
		if (result == true)
		{

			// Have the device
			IPEndPoint ipDeviceRemote = new IPEndPoint(ipDevice, port); 
			IPEndPoint ipListen = new IPEndPoint(IPAddress.Any, port + 1);
			Logger.Info("", String.Format("Successfully parsed IpAddress {0}:{1}", ipAddress, port.ToString()));

			// Ok, create the socket for send
			udpClient = new UdpClient();
			udpClient.ExclusiveAddressUse = false;
			udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			// A UDP Connect only fixes the default remote endpoint so that Send needs none; it
			// does not contact the device.
			try
			{
				// Bind the adapter if not the catch all
				if (bDefSettle == true)
				{
					IPEndPoint ipClient = new IPEndPoint(nicAddr, 0);
					udpClient.Client.Bind(ipClient);
				}

				// Connect to device
				udpClient.Connect(ipDeviceRemote);
			}
			catch 
			{ // Bad connect!
				// Returns before the receive socket is created, with connected still false.
				return (false);
			}

			// Ok, create the socket for receive
			if (bDefSettle == true)
			{
				// Known port listener
				udpClientRcv = new UdpClient();
				udpClientRcv.ExclusiveAddressUse = false;
				udpClientRcv.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				udpClientRcv.EnableBroadcast = true;

				IPEndPoint ipListenSpecific = new IPEndPoint(nicAddr, port + 1); // Listen for replies
				udpClientRcv.Client.Bind(ipListenSpecific);
			}
			else
			{
				// All incoming any address listener
				udpClientRcv = new UdpClient();
				udpClientRcv.ExclusiveAddressUse = false;
				udpClientRcv.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				udpClientRcv.EnableBroadcast = true;

				IPEndPoint ipListenAny = new IPEndPoint(IPAddress.Any, port + 1); // Listen for replies
				udpClientRcv.Client.Bind(ipListenAny);
			}
			connected = true;
		}
		else
		{
			Logger.Error("", String.Format("Failed to parse IpAddress {0}:{1}", ipAddress, port.ToString()));
		}
		return result;
	}

	public static bool IsOpen()
	{
		return connected;
	}

	public static bool Write(BaseNetPacket packet)
	{ // Write data
		if (!IsOpen())
			return false;

		// Null packets and null byte streams count as failed writes, while the closed case returns
		// false without counting.
		if (packet == null)
		{
			Logger.Error("", "Null packet on write");
			DevCommsStatusData.DeviceInfoSet.FailedWrites++;
			return false;
		}
		byte[] bytes = packet.ByteStream;
		if (bytes == null)
		{
			Logger.Error("", "Null Packet byte stream on write");
			DevCommsStatusData.DeviceInfoSet.FailedWrites++;
			return false;
		}
		int bytesWritten;
		try
		{
			bytesWritten = udpClient.Send(bytes, bytes.Length);
		}
		catch (SocketException e)
		{
			DevCommsStatusData.DeviceInfoSet.FailedWrites++;
			Logger.Error("", String.Format("Udp Socket Send failed with: {0}", e.Message));
			return false;
		}
		Logger.Info("", String.Format("Udp Socket SendTo with bytes: {0} and SeqNo {1}", bytesWritten.ToString(), packet.SeqNum));
		// A short send counts as a failed write and makes the method return false.
		if (bytesWritten == bytes.Length)
		{
			DevCommsStatusData.DeviceInfoSet.SentPackets++;
		}
		else
		{
			DevCommsStatusData.DeviceInfoSet.FailedWrites++;
			Logger.Error("", String.Format("** Udp Socket Error with {0} bytes of expected {1} written", bytesWritten.ToString(), bytes.Length.ToString()));
		}
		return (bytesWritten == bytes.Length);
	}

	public static BaseNetPacket Read()
	{ // Read data
		if (!IsOpen())
			return null;

		NetPacketGenericReply result = null;
		try
		{
			// Polling Available keeps Read from blocking: with nothing queued it returns null at
			// once.
			if (udpClientRcv.Available > 0)
			{
				IPEndPoint ipDeviceRemote = new IPEndPoint(IPAddress.Any, 0); 
				byte[] bytes = udpClientRcv.Receive(ref ipDeviceRemote);

				if (bytes != null)
				{
					Logger.Info("", String.Format("Udp Socket Receive with bytes: {0}", bytes.Length.ToString()));
					DevCommsStatusData.DeviceInfoSet.ReceivedPackets++;
					// Create packet here first for a quick try catch test
					result = (NetPacketGenericReply)PacketFactory.CreatePacket(bytes);
					if (result == null)
					{
						DevCommsStatusData.DeviceInfoSet.BogusPackets++;
						Logger.Error("", String.Format("PacketFactory::BuildPacket Construction Failed"));
					}
					else
					{
						Logger.Info("", String.Format("PacketFactory built a {0} packet with Sequence Num {1}.", result.Command, result.SeqNum));
					}
				}
				else
				{
					DevCommsStatusData.DeviceInfoSet.FailedReads++;
					Logger.Error("", String.Format("UdpClient has available bytes but a ::Receive failed"));
				}
			}
		}
		catch (System.Exception e)
		{
			// Any exception, including a failed cast, is logged and yields null without touching
			// the failure counters.
			Logger.Error("", String.Format("Socket Receive failed with: {0}", e.Message));
		}
		return result;
	}

	public static void Close()
	{
		// Clearing the flag first makes Write and Read return early while the sockets are
		// released.
		connected = false;
		CloseSockets();
	}
}
