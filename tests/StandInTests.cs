using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using Xunit;

namespace Tests
{
    /// <summary>The program's comms state (SolteToMasterIf, DevCommsStatusData) is process-wide: these run alone.</summary>
    [CollectionDefinition("Device stand-in", DisableParallelization = true)]
    public class StandInCollection
    {
    }

    /// <summary>The program's own comms against the device stand-in (stubs/DeviceStandIn) on 127.0.0.1.</summary>
    [Collection("Device stand-in")]
    public class StandInTests : IDisposable
    {
        private readonly Process _standIn;
        private readonly int _port;

        public StandInTests()
        {
            _port = FreePortPair();
            _standIn = SolteToCommsFixture.StartStandIn(_port);
        }

        public void Dispose()
        {
            if (!_standIn.HasExited)
                _standIn.Kill();
            _standIn.Dispose();
        }

        [Fact]
        public void AppTaskCommsGoesOnlineWritesAGlobalObjectAndReadsItBack()
        {
            var comms = new AppTaskComms();
            Assert.True(comms.InitialiseDevice("127.0.0.1", "127.0.0.1", _port));
            try
            {
                var what = Assert.IsType<NetPacketWhat>(Exchange(comms, new NetPacketPing(), CommsAction.ACTION_ONLINE));
                Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
                Assert.Equal(IPAddress.Loopback, what.DevIpAddr);

                var name = new GlobalObjNameString((ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_INPUT1) { NameString = "Stage left" };
                Assert.IsType<NetPacketAckn>(Exchange(comms, name.GetGlobalObjectWritePacket(true), CommsAction.ACTION_ONLINE_OBJ_WRITE));

                // Read back as the program reads globals: SYNC GOBJ_1 leads with input 1's name ...
                var sync = Assert.IsType<NetPacketSync>(Exchange(comms, new NetPacketSync { SyncId = NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1 },
                                                                 CommsAction.ACTION_ONLINE_SYNC));
                var synced = new GlobalObjNameString((ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_INPUT1);
                Assert.True(synced.AttemptToSet(sync.ReceivedData, sync.SyncObjectsDataStartIndex));
                Assert.Equal("Stage left", synced.NameString);

                // ... and the NV commit put it at the head of the first global EEPROM page.
                var read = new NetPacketFcmd { ProgrammingCommand = NetPacketFcmd.PROG_CMD_EE_READ, StartAddress = 0x800, ReadLength = 32 };
                var page = Assert.IsType<NetPacketFcmd>(Exchange(comms, read, CommsAction.ACTION_CONFIG_RETRIEVE));
                Assert.Equal(name.GetGlobalObjectWriteRawData(), page.ReceivedData.Skip(page.ReadDataStartIndex));
            }
            finally
            {
                comms.CloseDevice();
                DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
            }
        }

        /// <summary>Queues one packet and runs the comms task until its completion routine has the reply.</summary>
        private static BaseNetPacket Exchange(AppTaskComms comms, BaseNetPacket packet, CommsAction verb)
        {
            BaseNetPacket reply = null;
            var data = new DevCommsData { Packet = packet, Verb = verb };
            data.CompletionRoutine += (p, ok) => reply = p;
            Assert.True(comms.Notify(data));
            DateTime giveUp = DateTime.Now.AddSeconds(10);
            while (reply == null && DateTime.Now < giveUp)
            {
                comms.OnServiceDoWork();
                Thread.Sleep(10);
            }
            Assert.NotNull(reply);
            Assert.Equal(packet.SeqNum, reply.SeqNum);
            return reply;
        }

        /// <summary>A port p with p + 1 free as well (the replies go to the sender's port + 1).</summary>
        internal static int FreePortPair()
        {
            while (true)
            {
                using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
                    try
                    {
                        using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1)))
                            return port;
                    }
                    catch (SocketException)
                    {
                    }
                }
            }
        }
    }
}
