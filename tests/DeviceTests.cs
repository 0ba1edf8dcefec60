using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using Xunit;

namespace Tests
{
    public class DevicePacketTests
    {
        // The device answers in the request's own format with the slave origin marker.
        private static byte[] AsDeviceReply(BaseNetPacket request)
        {
            request.IsFromSlave = true;
            return request.ByteStream;
        }

        [Fact]
        public void RequestsRoundTripThroughByteStreamAndPacketFactory()
        {
            var sync = new NetPacketSync { SyncId = NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2 };
            var parsedSync = Assert.IsType<NetPacketSync>(PacketFactory.BuildPacket(AsDeviceReply(sync)));
            Assert.Equal(NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2, parsedSync.SyncId);
            Assert.Equal(sync.SeqNum, parsedSync.SeqNum);

            var nvcf = new NetPacketNvcf { IsReadRequest = true, NvcId = NetPacketNvcf.NvConfigItemId.ITEM_NV_XCL_NAME };
            var parsedNvcf = Assert.IsType<NetPacketNvcf>(PacketFactory.BuildPacket(AsDeviceReply(nvcf)));
            Assert.True(parsedNvcf.IsReadRequest);
            Assert.Equal(NetPacketNvcf.NvConfigItemId.ITEM_NV_XCL_NAME, parsedNvcf.NvcId);

            var fcmd = new NetPacketFcmd { ProgrammingCommand = NetPacketFcmd.PROG_CMD_EE_WRITE, StartAddress = 0x800, Data = new byte[] { 9, 8, 7 }, ForceWait = true };
            var parsedFcmd = Assert.IsType<NetPacketFcmd>(PacketFactory.BuildPacket(AsDeviceReply(fcmd)));
            Assert.Equal(NetPacketFcmd.PROG_CMD_EE_WRITE, parsedFcmd.ProgrammingCommand);
            Assert.Equal(0x800u, parsedFcmd.StartAddress);
            Assert.Equal(3, parsedFcmd.ReadLength);
            Assert.Equal(new byte[] { 9, 8, 7 }, parsedFcmd.ReceivedData.Skip(parsedFcmd.ReadDataStartIndex).ToArray());

            var tlog = new NetPacketTlog { CmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG };
            Assert.Equal(NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG,
                Assert.IsType<NetPacketTlog>(PacketFactory.BuildPacket(AsDeviceReply(tlog))).CmdId);

            Assert.IsType<NetPacketSmon>(PacketFactory.BuildPacket(AsDeviceReply(new NetPacketSmon())));
            Assert.IsType<NetPacketPass>(PacketFactory.BuildPacket(AsDeviceReply(new NetPacketPass())));

            var gobj = new NetPacketGobj { ObjectId = 14, NvCommit = true, Data = new byte[] { 1, 2 } };
            var parsedGobj = new NetPacketGobj(AsDeviceReply(gobj));
            Assert.Equal(14, parsedGobj.ObjectId);
            Assert.Equal(gobj.KeyIdentifier, parsedGobj.KeyIdentifier);
            Assert.Equal(new byte[] { 0, 0, 14, 1, 1, 2 }, parsedGobj.ReceivedData);

            var pobj = new NetPacketPobj { IsReadRequest = true, PresetId = 3, ObjectId = 0x10 };
            Assert.Equal(0x02030010u, new NetPacketPobj(AsDeviceReply(pobj)).KeyIdentifier);

            // Requests the device never sends back: command string and payload as built.
            var boot = new NetPacketBoot { IntendedTargetIp = IPAddress.Loopback };
            var others = new BaseNetPacket[]
            {
                new NetPacketPing { RequestBroadcastResponse = true }, boot,
                new NetPacketSeiz { SeizeCommand = NetPacketSeiz.SeizeCommandType.Poll },
                new NetPacketPset { TargetNum = 2 }, new NetPacketCtrl(), new NetPacketFipc(),
            };
            var expected = new[] { "PING 01", "BOOT 7F000001", "SEIZ 1F", "PSET 020200", "CTRL", "FIPC" };
            for (int i = 0; i < others.Length; i++)
            {
                var parsed = new NetPacketGenericReply(AsDeviceReply(others[i]));
                string text = parsed.Command + " " + BitConverter.ToString(parsed.ReceivedData).Replace("-", "");
                Assert.StartsWith(expected[i], text);
                Assert.Equal(others[i].SeqNum, parsed.SeqNum);
            }

            // The length field counts the user hardware name and its two CRC bytes as well.
            var fipcWithName = new NetPacketFipc { SendWithUserHwName = true };
            Assert.Equal(59 + NetPacketNvcf.USER_HW_NAME_LENGTH + 2, new NetPacketGenericReply(AsDeviceReply(fipcWithName)).ReceivedData.Length);
        }

        [Fact]
        public void PacketFactoryDropsStreamsItMustNotBuild()
        {
            var ping = new NetPacketPing();
            Assert.Null(PacketFactory.BuildPacket(ping.ByteStream));          // from the master
            byte[] reply = AsDeviceReply(new NetPacketSmon());
            Assert.Equal(14, reply.Length);
            Assert.Null(PacketFactory.BuildPacket(reply.Take(13).ToArray()));
            Assert.Null(PacketFactory.BuildPacket(new byte[283]));
            byte[] badId = (byte[])reply.Clone();
            badId[0] ^= 0xFF;
            Assert.Null(PacketFactory.BuildPacket(badId));
            byte[] badCrc = (byte[])reply.Clone();
            badCrc[badCrc.Length - 1] ^= 0xFF;
            Assert.ThrowsAny<Exception>(() => PacketFactory.BuildPacket(badCrc));
        }

        [Fact]
        public void Crc8TypesOverKnownBytes()
        {
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xF4, Crc8.EndCrc8Type1(Crc8.UpdateCrc8Type1(Crc8.StartCrc8Type1(), check)));
            Assert.Equal(0xA1, Crc8.EndCrc8Type2(Crc8.UpdateCrc8Type2(Crc8.StartCrc8Type2(), check)));
            Assert.Equal(0xF4, Crc8.GetCrc8Type1FromDataList(check.ToList()));
        }
    }

    public class DeviceObjectTests
    {
        [Fact]
        public void GlobalAndPresetObjectsEncodeAndDecodeTheirData()
        {
            var standby = new GlobalObjStandbySetup(14) { Enabled = true, IsNcPolarity = true, Timeout = 200 };
            List<byte> raw = standby.GetGlobalObjectWriteRawData();
            Assert.Equal(standby.GetGlobalObjectByteLength() + 1, raw.Count);
            Assert.Equal(Crc8.GetCrc8Type1FromDataList(raw.Take(raw.Count - 1).ToList()), raw.Last());
            var copy = new GlobalObjStandbySetup(14);
            Assert.True(copy.AttemptToSet(raw.ToArray(), 0));
            Assert.False(copy.AttemptToSet(raw.ToArray(), 0));
            Assert.True(copy.Enabled && copy.IsNcPolarity && !copy.IsInstantMode);
            Assert.Equal(200u, copy.Timeout);

            var delay = new PresetObjDspDelay(1, 5) { Delay = 12.5, Bypass = false };
            byte[] pRaw = delay.GetPresetObjectWriteRawData().ToArray();
            Assert.Equal(delay.GetPresetObjectNvStoreByteLength(), pRaw.Length);
            var pCopy = new PresetObjDspDelay(1, 5);
            Assert.True(pCopy.AttemptToSet(pRaw, 0));
            Assert.False(pCopy.Bypass);
            Assert.Equal(12.5, pCopy.Delay, 1);
        }

        [Fact]
        public void GlobalObjectsFillTheFiveEepromPages()
        {
            var block = new MasterGlobalObjectsBlock();
            block.Build();
            block.GObjNameInput1.NameString = "Input one";
            var pages = new List<byte>();
            block.GetBulkNvMemoryPages(pages);
            Assert.Equal(MasterGlobalObjectsBlock.FIRMWARE_GLOBALOBJ_NV_SIZE, pages.Count);
            Assert.Equal(5, block.GetBulkEncoding(true, true).Length);

            var names = new GlobalObjNameString(2);
            Assert.True(names.AttemptToSet(pages.ToArray(), 0));
            Assert.Equal("Input one", names.NameString);
        }
    }

    public class DeviceCommsTests
    {
        [Fact]
        public void AppTaskCommsResendsAnUnansweredPacketThenReportsOffline()
        {
            using (var silentDevice = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)silentDevice.Client.LocalEndPoint).Port;
                var comms = new AppTaskComms();
                Assert.True(comms.InitialiseDevice("127.0.0.1", "127.0.0.1", port));
                DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Online;
                var seize = new NetPacketSeiz();
                Assert.True(comms.Notify(new DevCommsData { Packet = seize, Verb = CommsAction.ACTION_CONFIG_SEND }));

                var received = new List<byte[]>();
                DateTime giveUp = DateTime.Now.AddSeconds(20);
                while (SolteToMasterIf.IsInitialised() && DateTime.Now < giveUp)
                {
                    comms.OnServiceDoWork();
                    while (silentDevice.Available > 0)
                    {
                        IPEndPoint from = null;
                        received.Add(silentDevice.Receive(ref from));
                    }
                    Thread.Sleep(25);
                }

                Assert.Equal(DeviceStatus.Offline, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
                Assert.Equal(1 + 14, received.Count);
                Assert.All(received, r => Assert.Equal(seize.ByteStream, r));

                // A keyed write notified behind a queued offline command, which has no packet, is queued too.
                Assert.True(comms.InitialiseDevice("127.0.0.1", "127.0.0.1", port));
                Assert.True(comms.Notify(new DevCommsData { Verb = CommsAction.ACTION_OFFLINE }));
                var gobj = new NetPacketGobj { ObjectId = 14, Data = new byte[] { 1 } };
                Assert.True(comms.Notify(new DevCommsData { Packet = gobj, Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE }));
                comms.OnServiceDoWork();
            }
        }
    }
}
