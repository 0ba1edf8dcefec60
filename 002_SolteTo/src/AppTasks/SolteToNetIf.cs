using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

using SolteTo.Device.Net;
using SolteTo.Framework.Diagnostics;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// This is a private class to handle the Network Interface for the amplifier device
    /// </summary>
    static class SolteToNetIf
    {
        #region Private members
        /// <summary>
        /// Sends go out through txUdpSocket, which is connected to the device endpoint. Replies
        /// arrive on rxUdpSocket, bound to port + 1. Initialise replaces both.
        /// </summary>
        static private UdpClient txUdpSocket;
        static private UdpClient rxUdpSocket;
        /// <summary>
        /// Read and write act only while this is true. Only the end of a successful Initialise sets
        /// it.
        /// </summary>
        static private bool isInitialised = false;
        static private IPAddress _adapterIpAddress;
        #endregion

        #region Static Constructor
        static SolteToNetIf()
        {
            isInitialised = false;
        }
        #endregion

        #region Private methods
        static private void CloseSockets()
        {
            CloseUdpSocket(txUdpSocket);
            CloseUdpSocket(rxUdpSocket);
        }
        
        static private void CloseUdpSocket(UdpClient udpSocket)
        {
            // Null is allowed because the sockets do not exist until the first Initialise. Close
            // errors are logged, not thrown.
            if (udpSocket == null)
                return;

            try
            {
                udpSocket.Close();
            }
            catch (SocketException e)
            {
                Logger.Error("", string.Format("Socket Exception on close of socket: {0}", e.Message));
            }
        }
        #endregion

        #region Public methods to use the class externally

        #region Public Initialise and Reset
        /// <summary>
        /// Call Initialise to setup the IP address and Port for the UDP Socket
        /// </summary>
        /// <param name="adapterIpAddressStr">IP address of the local network adapter. Can pass empty string or null
        /// if you don't want to specify one</param>
        /// <param name="ipAddressStr">Valid IP address in string format (192.168.0.5)</param>
        /// <param name="port">Integer Udp Port Number to open</param>
        /// <returns>True if valid IP address and port, otherwise false</returns>
        static public bool Initialise(string adapterIpAddressStr, string ipAddressStr, int port)
        {
            bool isValid = true;
            // Cleared first so that any failure below leaves reads and writes disabled until a
            // later Initialise succeeds.
            isInitialised = false;
            IPAddress ipAddress = null;

            // Make sure that we close any open sockets first - just in case
            CloseSockets();

            try
            {
                ipAddress = IPAddress.Parse(ipAddressStr);
            }
            catch (System.FormatException)
            {
                Logger.Error("", "IP Address Format Exception");
                isValid = false;
            }
            catch (System.ArgumentNullException)
            {
                Logger.Error("", "IP Address Argument Null Exception");
                isValid = false;
            }

            // Make sure that the adapter was set - if not we will use the Default initialisation of the UDP port... if so
            // we will bind this UDP client to the local IP address of the adapter specified and use it to talk to the device.
            bool isAdapterSet = false;
            try
            {
                // A null, empty or malformed adapter string throws here and means "no adapter".
                // The field then keeps its earlier value, but isAdapterSet stays false, so that
                // value is not used.
                _adapterIpAddress = IPAddress.Parse(adapterIpAddressStr);
                isAdapterSet = true;
            }
            catch (System.Exception)
            {
                Logger.Error("", "Invalid Network Adapter IP Address specified - will attempt to use default");
            }

            if (isValid == true)
            {
                // The port must fit an IPEndPoint. Below, port + 1 must fit as well, so 65535 is
                // not usable. The constructor exceptions are not caught here.
                IPEndPoint cliEp = new IPEndPoint(ipAddress, port);
                Logger.Info("", string.Format("Successfully parsed IpAddress {0}:{1}", ipAddressStr, port.ToString()));

                txUdpSocket = new UdpClient();
                txUdpSocket.ExclusiveAddressUse = false;
                // ReuseAddress lets this socket bind to a local address another socket already
                // holds.
                txUdpSocket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                try
                {
                    // The bind must come before Connect. Port 0 lets the OS choose the local port
                    // while outgoing traffic is pinned to the chosen adapter.
                    if (isAdapterSet == true)
                        txUdpSocket.Client.Bind(new IPEndPoint(_adapterIpAddress, 0));

                    // Connecting fixes the default remote endpoint, which lets WritePacket call
                    // Send without an address.
                    txUdpSocket.Connect(cliEp);
                }
                catch
                {
                    // There was a socket error with this connect, return a false
                    return false;
                }

                // Setup the UDP receiving socket
                if (isAdapterSet == true)
                {
                    rxUdpSocket = new UdpClient();
                    rxUdpSocket.ExclusiveAddressUse = false;
                    rxUdpSocket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    rxUdpSocket.EnableBroadcast = true;
                    // Replies are expected one port above the device port, e.g. 5000 gives 5001.
                    var DevicePort = port + 1;
                    var ServerEp = new IPEndPoint(_adapterIpAddress, DevicePort);
                    rxUdpSocket.Client.Bind(ServerEp);
                }
                else
                {
                    rxUdpSocket = new UdpClient();
                    rxUdpSocket.ExclusiveAddressUse = false;
                    rxUdpSocket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    rxUdpSocket.EnableBroadcast = true;
                    // With no adapter, the socket listens on port + 1 on every local interface.
                    IPEndPoint groupEP = new IPEndPoint(IPAddress.Any, port + 1);
                    rxUdpSocket.Client.Bind(groupEP);
                }

                isInitialised = true;
            }
            else
            {
                Logger.Error("", string.Format("Failed to parse IpAddress {0}:{1}", ipAddressStr, port.ToString()));
            }

            // True even when the adapter string was rejected, because the default binding is used
            // instead.
            return isValid;
        }

        /// <summary>
        /// Returns true only if the sockets were initialised sucessfully
        /// </summary>
        /// <returns>True if the class was initialized sucessfully</returns>
        static public bool IsInitialised()
        {
            return isInitialised;
        }
        #endregion

        #region Public Write and Read from Network
        /// <summary>
        /// Public method to write a byte packet to the network
        /// </summary>
        /// <param name="packet">Packet with data to write</param>
        /// <returns>True if written successfully, otherwise false</returns>
        static public bool WritePacket(BaseNetPacket packet)
        {
            // A write before Initialise returns false without counting a failed write.
            if (IsInitialised() == false)
                return false;

            if(packet == null)
            {
                Logger.Error("", "Null packet on write");
                DevCommsStatusData.DeviceInfoSet.FailedWrites++;
                return false;
            }

            byte[] buffer = packet.ByteStream;

            if (buffer == null)
            {
                Logger.Error("", "Null Packet byte stream on write");
                DevCommsStatusData.DeviceInfoSet.FailedWrites++;
                return false;
            }

            // A short send, or a socket error from Send, counts as a failed write.
            int bytesWritten;
            try
            {
                bytesWritten = txUdpSocket.Send(buffer, buffer.Length);
            }
            catch (SocketException e)
            {
                DevCommsStatusData.DeviceInfoSet.FailedWrites++;
                Logger.Error("", string.Format("Udp Socket Send failed with: {0}", e.Message));
                return false;
            }

            Logger.Info("", string.Format("Udp Socket SendTo with bytes: {0} and SeqNo {1}", bytesWritten.ToString(), packet.SeqNum));

            if (bytesWritten == buffer.Length)
                DevCommsStatusData.DeviceInfoSet.SentPackets++;
            else
            {
                DevCommsStatusData.DeviceInfoSet.FailedWrites++;
                Logger.Error("", string.Format("** Udp Socket Error with {0} bytes of expected {1} written", bytesWritten.ToString(), buffer.Length.ToString()));
            }


            return (bytesWritten == buffer.Length);
        }

        /// <summary>
        /// Public method to read a packet from the network
        /// </summary>
        /// <returns>Packet if there is one, otherwise null</returns>
        static public BaseNetPacket ReadPacket()
        {
            if (IsInitialised() == false)
                return null;

            NetPacketGenericReply returnPacket = null;
            try
            {
                // This check keeps ReadPacket from blocking, since Receive waits for data. Null is
                // returned when nothing is queued.
                if (rxUdpSocket.Available > 0)
                {
                    // The sender's endpoint is filled in by Receive but not checked, so a datagram
                    // from any source is accepted.
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                    byte[] buffer = rxUdpSocket.Receive(ref ep);
                    if (buffer != null)
                    {
                        Logger.Info("", string.Format("Udp Socket Receive with bytes: {0}", buffer.Length.ToString()));
                        // Every datagram is counted here, so BogusPackets is a subset of
                        // ReceivedPackets.
                        DevCommsStatusData.DeviceInfoSet.ReceivedPackets++;
                        returnPacket = PacketFactory.BuildPacket(buffer);
                        if(returnPacket == null)
                        {
                            DevCommsStatusData.DeviceInfoSet.BogusPackets++;
                            Logger.Error("", "PacketFactory::BuildPacket Construction Failed");
                        }
                        else
                            Logger.Info("", string.Format("PacketFactory built a {0} packet with Sequence Num {1}.", returnPacket.Command, returnPacket.SeqNum));
                        
                    }
                    else
                    {
                        DevCommsStatusData.DeviceInfoSet.FailedReads++;
                        Logger.Error("", "UdpClient has available bytes but a ::Receive failed");
                    }
                }
            }
            catch (Exception e)
            {
                // Receive errors are only logged and return null. They do not increase
                // FailedReads.
                Logger.Error("", string.Format("Socket Receive failed with: {0}", e.Message));
            }

            return returnPacket;
        }
        #endregion

        #region Reset connection
        /// <summary>
        /// Closes the socket - so if anyone tries to read/write then it will return an error
        /// </summary>
        static public void Reset()
        {
            // After Reset the socket fields still hold closed clients, so Initialise must succeed
            // again before any read or write.
            isInitialised = false;
            CloseSockets();
        }
        #endregion
        #endregion
    }
}
