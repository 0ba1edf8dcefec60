/*
 * Keeps a pair of UDP sockets for exchanging packets with a device: one is connected to the remote
 * address and port for sending, and one is bound to the next port up for receiving. Initialise
 * must succeed before WritePacket or ReadPacket do anything, since both check the shared
 * initialised flag first. Initialise and Reset close any existing sockets, so the interface can be
 * set up again without leaking them. Sends and receives update the counters in
 * DevCommsStatusData.DeviceInfoSet. ReadPacket polls and does not wait, so callers have to call it
 * repeatedly.
 */
using System;
using System.Net;
using System.Net.Sockets;
using PotPermissions;
using PotProcessor.Device.Net;
using PotProcessor.Framework.Diagnostics;

namespace PotProcessor.AppTasks
{
internal static class PotProcessorNetIf
    {
        /// <summary>
        /// Connected to the remote endpoint so that Send needs no address; it is bound to the
        /// adapter address only when that address parsed.
        /// </summary>
        private static UdpClient txUdpSocket;
        /// <summary>
        /// Listens on port + 1, either on the adapter address or on every local interface when no
        /// adapter address parsed.
        /// </summary>
        private static UdpClient rxUdpSocket;
        /// <summary>
        /// Becomes true only at the end of a successful Initialise, and Reset clears it;
        /// WritePacket and ReadPacket check it.
        /// </summary>
        private static bool isInitialised;
        /// <summary>
        /// When the adapter string fails to parse, Parse throws before the assignment, so the
        /// previous value stays here; isValidAdapterAddress stops it being used.
        /// </summary>
        private static IPAddress _adapterIpAddress;

        static PotProcessorNetIf()
        {
            isInitialised = false;
        }

        private static void CloseSockets()
        {
            CloseUdpSocket(txUdpSocket);
            CloseUdpSocket(rxUdpSocket);
        }

        /// <summary>
        /// A null socket is skipped, so closing before the first Initialise, or after a call that
        /// never created the receive socket, does nothing.
        /// </summary>
        private static void CloseUdpSocket(UdpClient udpSocket)
        {
            if (udpSocket == null)
            {
                return;
            }

            try
            {
                udpSocket.Close();
            }
            catch (SocketException socketException)
            {
                PotProcessor.Framework.Diagnostics.Logger.Error("", string.Format("Socket Exception on close of socket: {0}",
                    socketException.Message));
            }
        }

        /// <summary>
        /// Returns false when ipAddressStr is null or malformed, or when binding or connecting the
        /// send socket throws. A bad adapter address only makes both sockets fall back to default
        /// interfaces. For example, port 5000 sends to remote port 5000 and listens locally on
        /// 5001.
        /// </summary>
        public static bool Initialise(string adapterIpAddressStr, string ipAddressStr, int port)
        {
            var result = true;
            isInitialised = false;
            IPAddress ipAddress = null;
            // The flag is cleared and the old sockets are closed before parsing, so a failed call
            // leaves nothing usable from the previous setup.
            CloseSockets();
            try
            {
                ipAddress = IPAddress.Parse(ipAddressStr);
            }
            catch (FormatException)
            {
                PotProcessor.Framework.Diagnostics.Logger.Error("", "IP Address Format Exception");
                result = false;
            }
            catch (ArgumentNullException)
            {
                PotProcessor.Framework.Diagnostics.Logger.Error("", "IP Address Argument Null Exception");
                result = false;
            }
            var isValidAdapterAddress = false;
            try
            {
                _adapterIpAddress = IPAddress.Parse(adapterIpAddressStr);
                isValidAdapterAddress = true;
            }
            catch (Exception)
            {
                PotProcessor.Framework.Diagnostics.Logger.Error("", "Invalid Network Adapter IP Address specified - will attempt to use default");
            }

            if (result) //were ok
            {
                var remoteEndPoint = new IPEndPoint(ipAddress, port);
                PotProcessor.Framework.Diagnostics.Logger.Info("", string.Format("Successfully parsed IpAddress {0}:{1}", ipAddressStr, port));
                txUdpSocket = new UdpClient();
                txUdpSocket.EnableBroadcast = true;
                txUdpSocket.ExclusiveAddressUse = false;
                // ReuseAddress lets this socket share its local address and port with other
                // sockets that set the same option.
                txUdpSocket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                try
                {
                    if (isValidAdapterAddress) //we have a valid network adapter ip address we should use
                    {
                        // Port 0 lets the OS choose the source port, and binding to the adapter
                        // address selects which interface carries outgoing datagrams.
                        txUdpSocket.Client.Bind(new IPEndPoint(_adapterIpAddress, 0));
                    }
                    // For UDP, Connect sends nothing; it only fixes the default destination used
                    // by Send.
                    txUdpSocket.Connect(remoteEndPoint);
                }
                catch
                {
                    // This returns before the receive socket is created and before isInitialised
                    // is set. The send socket stays open until the next Initialise or Reset closes
                    // it.
                    return false;
                }
                
                if (isValidAdapterAddress) //we have a valid network adapter ip address we should use
                {
                    rxUdpSocket = new UdpClient();
                    rxUdpSocket.ExclusiveAddressUse = false;
                    rxUdpSocket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    rxUdpSocket.EnableBroadcast = true;
                    var localEndPoint = new IPEndPoint(_adapterIpAddress, port + 1);
                    rxUdpSocket.Client.Bind(localEndPoint);
                }
                else
                {
                    rxUdpSocket = new UdpClient();
                    rxUdpSocket.ExclusiveAddressUse = false;
                    rxUdpSocket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    rxUdpSocket.EnableBroadcast = true;
                    var localEndPoint = new IPEndPoint(IPAddress.Any, port + 1);
                    // IPAddress.Any accepts datagrams arriving on any local interface at port + 1.
                    rxUdpSocket.Client.Bind(localEndPoint);
                }
                isInitialised = true;
            }
            else
            {
                PotProcessor.Framework.Diagnostics.Logger.Error("", string.Format("Failed to parse IpAddress {0}:{1}", ipAddressStr, port));
            }

            return result;
        }
        
        public static bool IsInitialised()
        {
            return isInitialised;
        }

        /// <summary>
        /// Returns true only when every byte of the packet's stream was sent. A null packet, a null
        /// stream, a SocketException or a short send each add one to FailedWrites.
        /// </summary>
        public static bool WritePacket(BaseNetPacket packet)
        {
            if (!IsInitialised())
            {
                return false;
            }

            if (packet == null)
            {
                PotProcessor.Framework.Diagnostics.Logger.Error("", "Null packet on write");
                ++DevCommsStatusData.DeviceInfoSet.FailedWrites;
                return false;
            }

            var packetByteStream = packet.ByteStream;

            if (packetByteStream == null)
            {
                PotProcessor.Framework.Diagnostics.Logger.Error("", "Null Packet byte stream on write");
                ++DevCommsStatusData.DeviceInfoSet.FailedWrites;
                return false;
            }

            
            int bytesSent;
            try
            {
                // Because the socket is connected, this goes to the endpoint given to Initialise.
                bytesSent = txUdpSocket.Send(packetByteStream, packetByteStream.Length);
            }
            catch (SocketException socketException)
            {
                ++DevCommsStatusData.DeviceInfoSet.FailedWrites;
                PotProcessor.Framework.Diagnostics.Logger.Error("", string.Format("Udp Socket Send failed with: {0}", socketException.Message));
                return false;
            }
            PotProcessor.Framework.Diagnostics.Logger.Info("", string.Format("Udp Socket SendTo with bytes: {0} and SeqNo {1}, pkt {2}", bytesSent, packet.SeqNum, packet.Command));
            
            // A partial send counts as a failed write rather than a sent packet.
            if (bytesSent == packetByteStream.Length)
            {
                ++DevCommsStatusData.DeviceInfoSet.SentPackets;
            }
            else
            {
                ++DevCommsStatusData.DeviceInfoSet.FailedWrites;
                PotProcessor.Framework.Diagnostics.Logger.Error("", string.Format("** Udp Socket Error with {0} bytes of expected {1} written", bytesSent, packetByteStream.Length));
            }
            return bytesSent == packetByteStream.Length;
        }

        /// <summary>
        /// Returns null when the interface is not initialised, when no datagram is waiting, when
        /// PacketFactory cannot build a packet, or when any exception occurs. Any datagram that is
        /// received adds to ReceivedPackets, even if it is then counted as bogus.
        /// </summary>
        public static BaseNetPacket ReadPacket()
        {
            if (!IsInitialised())
            {
                return null;
            }
            NetPacketGenericReply packet = null;
            
            try
            {
                // Checking Available first keeps Receive from blocking when nothing has arrived.
                if (rxUdpSocket.Available > 0)
                {
                    IPEndPoint ep = null;
                    // Receive fills ep with the sender's endpoint, and the sender is not checked.
                    var recvdBytes = rxUdpSocket.Receive(ref ep);
                    if (recvdBytes != null)
                    {
                        PotProcessor.Framework.Diagnostics.Logger.Info("", string.Format("Udp Socket Receive with bytes: {0}", recvdBytes.Length));
                        ++DevCommsStatusData.DeviceInfoSet.ReceivedPackets;
                        packet = PacketFactory.BuildPacket(recvdBytes);
                        if (packet == null)
                        {
                            ++DevCommsStatusData.DeviceInfoSet.BogusPackets;
                            PotProcessor.Framework.Diagnostics.Logger.Error("", "PacketFactory::BuildPacket Construction Failed");
                        }
                        else
                        {
                            PotProcessor.Framework.Diagnostics.Logger.Info("", string.Format("PacketFactory built a {0} packet with Sequence Num {1}.", packet.Command, packet.SeqNum));
                        }
                    }
                    else
                    {
                        ++DevCommsStatusData.DeviceInfoSet.FailedReads;
                        PotProcessor.Framework.Diagnostics.Logger.Error("", "UdpClient has available bytes but a ::Receive failed");
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception is logged and swallowed, including any thrown by BuildPacket, so
                // the caller only sees null.
                Logger.Error("", string.Format("Socket Receive failed with: {0}", e.Message));
            }

            return packet;
        }

        /// <summary>
        /// After Reset, WritePacket and ReadPacket do nothing until Initialise is called again.
        /// </summary>
        public static void Reset()
        {
            isInitialised = false;
            CloseSockets();
        }
    }
}
