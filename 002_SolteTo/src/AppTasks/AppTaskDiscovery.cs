using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using SolteTo.Framework.Services;
using SolteTo.Framework;
using SolteTo.Framework.Diagnostics;
using SolteTo.Device.Net;
using SolteTo.Gui.Controls;

namespace SolteTo.AppTasks
{
    /// <summary>
    ///  This task handles the searching and discovery of a Device.
    /// </summary>
    internal class AppTaskDiscovery : BaseTask
    {
        /// <summary>
        /// Listening window in ms for each ping round, counted from the first send. Example: pings
        /// go out at 0 ms and just after 500 ms, and listening stops just after 1000 ms.
        /// </summary>
        private const int DISCOVERY_TIMEOUT = 1000;  // milliseconds
        private const int DISCOVERY_RESEND = 500;    // milliseconds
        /// <summary>
        /// Pings are sent to this port. Replies are read on a separate socket bound to local port
        /// 12129.
        /// </summary>
        private const int DEFAULT_PORT = 12128;

        /// <summary>
        /// Construct with default name.
        /// </summary>
        public AppTaskDiscovery()
            : base("Device Discovery")
        {
        }

        /// <summary>
        /// Delay in milliseconds before start of discovery.
        /// The Master card needs time to get itself available after start.
        /// </summary>
        /// <param name="preDelay">Pause in ms.</param>
        /// <returns>List of devices found.</returns>
        public List<NetPacketWhat> Discover(int preDelay)
        {
            // There is no duplicate check here, unlike DiscoverDirect, so every NetPacketWhat
            // reply received in the window is added.
            List<NetPacketWhat> devList = new List<NetPacketWhat>();

            NetPacketPing ping = new NetPacketPing();
            // RequestBroadcastResponse is false, so only NetPacketWhat replies are collected
            // below. Other packet types are dropped.
            ping.RequestBroadcastResponse = false;
            byte[] buffer = ping.ByteStream;

            UdpClient udpSend = null;
            UdpClient udpRec = null;
            if (preDelay > 0)
            {
                Thread.Sleep(preDelay);
            }
            try
            {
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(SolteTo.Properties.Settings.Default.DiscoveryBroadcastAddress), DEFAULT_PORT);

                udpSend = new UdpClient();
                udpSend.ExclusiveAddressUse = false;
                udpSend.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udpSend.EnableBroadcast = true;

                udpRec = new UdpClient();
                // ReuseAddress lets this socket bind port 12129 even while another socket on this
                // host holds it.
                udpRec.ExclusiveAddressUse = false;
                udpRec.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udpRec.EnableBroadcast = true;
                IPEndPoint localEp = new IPEndPoint(IPAddress.Any, 12129);
                // The receive socket is bound to all interfaces so replies on any adapter are
                // heard. The send socket stays unbound, so the OS picks the outgoing interface for
                // the broadcast.
                udpRec.Client.Bind(localEp);
                IPEndPoint from = null;

                udpSend.Send(buffer, buffer.Length, ip);
                // The timer starts after the send, so the full window follows the ping.
                DateTime startTime = DateTime.Now;
                while ((DateTime.Now - startTime).TotalMilliseconds <= DISCOVERY_TIMEOUT)
                {
                    // Receive runs only when a datagram is already queued. This keeps Receive from
                    // blocking past the window.
                    if (udpRec.Available > 0)
                    {
                        byte[] response = udpRec.Receive(ref from);
                        if (response != null)
                        {
                            // A reply of any other type, including a null result, fails the 'is'
                            // test and is ignored.
                            BaseNetPacket pkt = PacketFactory.BuildPacket(response);
                            if (pkt is NetPacketWhat)
                            {
                                devList.Add(pkt as NetPacketWhat);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Both sockets are closed even if Bind or Send throws. Here the exception still
                // reaches the caller.
                if (udpSend != null)
                {
                    udpSend.Close();
                }
                if (udpRec != null)
                {
                    udpRec.Close();
                }
            }

            return (devList);
        }

        /// <summary>
        /// Delay in milliseconds before start of discovery.
        /// The Master card needs time to get itself available after start.
        /// </summary>
        /// <param name="preDelay">Pause in ms.</param>
        /// <returns>List of devices found.</returns>
        public List<DiscoveryRecord> DiscoverWithBroadcastReplies(int preDelay)
        {
            List<NetPacketExpl> explList        = new List<NetPacketExpl>();
            List<BaseNetPacket> recList         = new List<BaseNetPacket>();
            List<DiscoveryRecord> discoveryList = new List<DiscoveryRecord>();

            NetPacketPing ping = new NetPacketPing();
            // RequestBroadcastResponse is true, and the replies collected here are NetPacketExpl
            // rather than NetPacketWhat.
            ping.RequestBroadcastResponse = true;
            byte[] buffer = ping.ByteStream;

            UdpClient udpSend = null;
            UdpClient udpRec = null;
            if (preDelay > 0)
            {
                Thread.Sleep(preDelay);
            }

            List<string> ipAddressList = new List<string>();
            List<string> ipAddressNameList = new List<string>();
            List<string> ipAddressDescList = new List<string>();

            int adapterIdx = 0;
            SelectNetAdapterControl.FetchNetworkAdapterList(ipAddressList, ipAddressNameList, ipAddressDescList);
            // do full broadcast to discover all masters behind the ip addresses found above
            // for each ip address do discovery while binding the UDP sockets to the current ip address
            if (ipAddressList.Count == 0)
            {
                // Returns null, not an empty list, when no adapter address is found, so callers
                // must check for null.
                return (null);
            }
            try
            {
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(SolteTo.Properties.Settings.Default.DiscoveryBroadcastAddress), DEFAULT_PORT);
                // Each local adapter address gets its own socket pair, bound to that address. The
                // broadcast then leaves through that adapter, and only replies arriving on it are
                // read.
                foreach (string ipAddress in ipAddressList)
                {
                    try
                    {
                        adapterIdx++;
                        // Reset for each adapter, so every adapter gets its own second ping.
                        bool repeatDone = false;
                        udpSend = new UdpClient();
                        udpSend.ExclusiveAddressUse = false;
                        udpSend.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        udpSend.EnableBroadcast = true;
                        // Port 0 lets the OS choose a free source port on this adapter.
                        IPEndPoint clientLocalEp = new IPEndPoint(IPAddress.Parse(ipAddress), 0);
                        udpSend.Client.Bind(clientLocalEp);

                        udpRec = new UdpClient();
                        udpRec.ExclusiveAddressUse = false;
                        udpRec.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        udpRec.EnableBroadcast = true;
                        IPEndPoint upperLocalEp = new IPEndPoint(IPAddress.Parse(ipAddress), 12129);
                        // Binding to the adapter address rather than Any ties each reply to the
                        // adapter stored in DiscoveryRecord.AdapterIp.
                        udpRec.Client.Bind(upperLocalEp);
                        IPEndPoint from = null;

                        udpSend.Send(buffer, buffer.Length, ip);
                        // Each adapter gets its own DISCOVERY_TIMEOUT window, so three adapters
                        // take about three seconds in total.
                        DateTime startTime = DateTime.Now;
                        while (true)
                        {
                            // the LAN search goes in two throws: send early (after)
                            // one second of wait and send again (another search)
                            // this is to avoid the failure to start the device discovery
                            // when the communications with the SolteTo module are running
                            TimeSpan d = DateTime.Now - startTime;
                            if (d.TotalMilliseconds > DISCOVERY_TIMEOUT) // search finished
                                break;

                            // The second ping goes out once, on the first pass after 500 ms.
                            if (d.TotalMilliseconds > DISCOVERY_RESEND && !repeatDone) // send again after some milliseconds
                            {
                                udpSend.Send(buffer, buffer.Length, ip); // send again
                                repeatDone = true;                       // do this once
                            }

                            if (udpRec.Available > 0)
                            {
                                byte[] response = udpRec.Receive(ref from);
                                if (response != null)
                                {
                                    BaseNetPacket pkt = PacketFactory.BuildPacket(response);
                                    if (pkt is NetPacketExpl)
                                    {
                                        explList.Add(pkt as NetPacketExpl);

                                        DiscoveryRecord dr = new DiscoveryRecord(pkt as NetPacketExpl, ipAddress);
                                        // Records are deduplicated by the device IP carried in the
                                        // packet, across all adapters. A device heard on two
                                        // adapters keeps the record of the first adapter that
                                        // heard it.
                                        if (!IsEntryInDiscoveryList(discoveryList, dr.ExplPacket.DevIpAddr))
                                        {
                                            discoveryList.Add(new DiscoveryRecord(pkt as NetPacketExpl, ipAddress));
                                        }

                                    }
                                    else
                                    {
                                        recList.Add(pkt);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // exceptions are because some ipV4 addresses do not support broadcast. 
                    }
                    
                    // Sockets are closed inside the loop so the next adapter can bind port 12129
                    // again. Setting them to null stops the finally block from closing them a
                    // second time. When an adapter throws, only that adapter is skipped, and
                    // records it already added are kept.
                    if (udpRec != null)
                    {
                        udpRec.Close();
                        udpRec = null;
                    }

                    if (udpSend != null)
                    {
                        udpSend.Close();
                        udpSend = null;
                    }
                }
            }
            finally
            {
                if (udpSend != null)
                {
                    udpSend.Close();
                }
                if (udpRec != null)
                {
                    udpRec.Close();
                }
            }
            // Holds records from all adapters and may be empty.
            return (discoveryList);
        }

        /// <summary>
        /// Delay in milliseconds before start of discovery.
        /// The Master card needs time to get itself available after start.
        /// </summary>
        /// <param name="preDelay">Pause in ms.</param>
        /// <returns>List of devices found.</returns>
        public List<NetPacketWhat> DiscoverDirect(int preDelay, String adapterIp, String targetIp)
        {
            List<NetPacketWhat> devList = new List<NetPacketWhat>();
            List<BaseNetPacket> recList = new List<BaseNetPacket>();
            List<DiscoveryRecord> discoveryList = new List<DiscoveryRecord>();

            NetPacketPing ping = new NetPacketPing();
            ping.RequestBroadcastResponse = false;
            byte[] buffer = ping.ByteStream;

            UdpClient udpSend = null;
            UdpClient udpRec = null;
            if (preDelay > 0)
            {
                Thread.Sleep(preDelay);
            }
            int adapterIdx = 0;
  
            try
            {
                // This address is parsed outside the inner try, so an invalid targetIp throws to
                // the caller. An invalid adapterIp is caught below and gives an empty list.
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(targetIp), DEFAULT_PORT);

                try
                {
                    adapterIdx++;
                    bool repeatDone = false;
                    udpSend = new UdpClient();
                    udpSend.ExclusiveAddressUse = false;
                    udpSend.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    udpSend.EnableBroadcast = true;
                    IPEndPoint clientLocalEp = new IPEndPoint(IPAddress.Parse(adapterIp), 0);
                    udpSend.Client.Bind(clientLocalEp);

                    udpRec = new UdpClient();
                    udpRec.ExclusiveAddressUse = false;
                    udpRec.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    udpRec.EnableBroadcast = true;
                    IPEndPoint upperLocalEp = new IPEndPoint(IPAddress.Parse(adapterIp), 12129);
                    udpRec.Client.Bind(upperLocalEp);
                    IPEndPoint from = null;

                    udpSend.Send(buffer, buffer.Length, ip);
                    DateTime startTime = DateTime.Now;
                    while (true)
                    {
                        // the LAN search goes in two throws: send early (after)
                        // one second of wait and send again (another search)
                        // this is to avoid the failure to start the device discovery
                        // when the communications with the Master module are running
                        TimeSpan d = DateTime.Now - startTime;
                        if (d.TotalMilliseconds > DISCOVERY_TIMEOUT) // search finished
                            break;

                        if (d.TotalMilliseconds > DISCOVERY_RESEND && !repeatDone) // send again after some milliseconds
                        {
                            udpSend.Send(buffer, buffer.Length, ip); // send again
                            repeatDone = true;                       // do this once
                        }

                        if (udpRec.Available > 0)
                        {
                            byte[] response = udpRec.Receive(ref from);
                            if (response != null)
                            {
                                BaseNetPacket pkt = PacketFactory.BuildPacket(response);
                                if (pkt is NetPacketWhat)
                                {
                                    // Deduplicated by device IP, so the reply to the 500 ms resend
                                    // does not add a second entry for the same device.
                                    if (!IsEntryInWhatList(devList, (pkt as NetPacketWhat).DevIpAddr))
                                    {
                                        devList.Add(pkt as NetPacketWhat);
                            
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // exceptions are because some ipV4 addresses do not support broadcast. 
                }

                if (udpRec != null)
                {
                    udpRec.Close();
                    udpRec = null;
                }

                if (udpSend != null)
                {
                    udpSend.Close();
                    udpSend = null;
                }
            }
            finally
            {
                if (udpSend != null)
                {
                    udpSend.Close();
                }
                if (udpRec != null)
                {
                    udpRec.Close();
                }
            }
            return (devList);
        }


        /// <summary>
        /// Checks presence of the discovered entry inside the discovery list.
        /// </summary>
        /// <param name="discRecs">List of discovered modules.</param>
        /// <param name="incoming">IP of entry to check.</param>
        /// <returns>Is presente.</returns>
        private bool IsEntryInDiscoveryList(List<DiscoveryRecord> discRecs, IPAddress incoming)
        {
            // A null or empty list means "not present".
            if (discRecs == null)
            {
                return (false);
            }

            if (discRecs.Count == 0)
            {
                return (false);
            }

            foreach (DiscoveryRecord rec in discRecs)
            {
                // IPAddress.Equals compares address values, not references. Every stored packet
                // must have a non-null DevIpAddr.
                if (rec.ExplPacket.DevIpAddr.Equals(incoming))
                {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Checks presence of the discovered entry inside the discovery list.
        /// </summary>
        /// <param name="whatList">List of discovered modules.</param>
        /// <param name="incoming">IP of entry to check.</param>
        /// <returns>Is presente.</returns>
        private bool IsEntryInWhatList(List<NetPacketWhat> whatList, IPAddress incoming)
        {
            if (whatList == null)
            {
                return (false);
            }

            if (whatList.Count == 0)
            {
                return (false);
            }

            foreach (NetPacketWhat rec in whatList)
            {
                // Same value comparison as IsEntryInDiscoveryList, applied to NetPacketWhat
                // replies.
                if (rec.DevIpAddr.Equals(incoming))
                {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Registered module.
        /// </summary>
        public class DiscoveryRecord
        {
            /// <summary>
            /// Full packet.
            /// </summary>
            public NetPacketExpl ExplPacket;

            /// <summary>
            /// From which adapter was it received.
            /// </summary>
            public String AdapterIp;

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="e"></param>
            /// <param name="ip"></param>
            public DiscoveryRecord(NetPacketExpl e, String ip)
            {
                ExplPacket = e;
                AdapterIp = ip;
            }
        }
    }
}
