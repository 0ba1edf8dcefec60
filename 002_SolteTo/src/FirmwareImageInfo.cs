/*
 * Reads the firmware version stored inside the embedded amplifier image and builds the ordered
 * list of programming packets that sends the image to the device. The list interleaves the
 * commands with plain enable packets and copies three fixed regions of the image in 256-byte
 * pieces. It can also append a further set of production packets.
 */
using System.Collections.Generic;
using SolteTo.Properties;
using SolteTo.Device.Net;

internal class FirmwareImageInfo
{
    private readonly byte _versionMajor;
    private readonly byte _versionMinor;
    private readonly ushort _revision;

    public FirmwareImageInfo()
    {
        // The version bytes sit at fixed offsets in the image resource. The revision is
        // big-endian, so bytes 0x01 then 0x02 give 0x0102, which is 258.
        var data = Resources.Amplifier_FwImage;

        _versionMajor = data[0x5D1C0];
        _versionMinor = data[0x5D1C1];
        _revision = (ushort)((data[0x5D1C2] << 8) + data[0x5D1C3]);
    }

    public byte FirmwareVersionMajor
    {
        get { return _versionMajor; }
    }

    public byte FirmwareVersionMinor
    {
        get { return _versionMinor; }
    }

    public ushort FirmwareRevision
    {
        get { return _revision; }
    }

    /// <summary>
    /// Packet order is send order. An enable comes first. Then come command 119 for values 3 to 6
    /// and command 68 for values 13 to 16, each value repeated twice as data and followed by an
    /// enable. The image data follows, and the production packets come last when forceProduction is
    /// true.
    /// </summary>
    public NetPacketFcmd[] BuildUpdatePackets(bool forceProduction)
    {
        var pktList = new List<NetPacketFcmd>();
        pktList.Add(_fwEnable());
        for (var i = 3; i <= 6; i++)
        {
            pktList.Add(new NetPacketFcmd { ProgrammingCommand = 119, Data = new[] { (byte)i, (byte)i } });
            pktList.Add(_fwEnable());
        }

        for (var i = 13; i <= 16; i++)
        {
            pktList.Add(new NetPacketFcmd { ProgrammingCommand = 68, Data = new[] { (byte)i, (byte)i } });
            pktList.Add(_fwEnable());
        }

        byte[] fileData = Resources.Amplifier_FwImage;
        // Three regions of 0x20000 bytes each are taken in the order 0x20000, 0x60000, 0x40000,
        // and each image offset is also sent as the StartAddress. With 256-byte pieces, each
        // region gives 512 data packets, 1536 in all, and each is followed by an enable.
        for (var partitionNum = 0; partitionNum < 3; partitionNum++)
        {
            uint byteCnt;
            uint byteStartAddr;
            switch (partitionNum)
            {
                case 0:
                    byteCnt = 0x20000;
                    byteStartAddr = 0x20000;
                    break;
                case 1:
                    byteCnt = 0x20000;
                    byteStartAddr = 0x60000;
                    break;
                case 2:
                    byteCnt = 0x20000;
                    byteStartAddr = 0x40000;
                    break;
                default:
                    continue;
            }

            while (byteCnt > 0)
            {
                var packet = new NetPacketFcmd { ProgrammingCommand = 35 };
                uint rxByteLen;
                // Caps a piece at 256 bytes. A shorter last piece would occur only if a region's
                // size were not a multiple of 256, and none of the three regions is.
                if (byteCnt >= 256)
                {
                    rxByteLen = 256;
                }
                else
                {
                    rxByteLen = byteCnt;
                }
                packet.StartAddress = byteStartAddr;
                var fragData = new List<byte>();
                for (var j = 0; j < rxByteLen; j++)
                {
                    fragData.Add(fileData[byteStartAddr + j]);
                }
                packet.Data = fragData.ToArray();
                packet.WriteRenewSeize = true;
                pktList.Add(packet);
                pktList.Add(_fwEnable());
                byteStartAddr += rxByteLen;
                byteCnt -= rxByteLen;
            }
        }

        if (forceProduction)
        {
            // The counter runs 2048, 2176 and on up to 16256, giving (16384 - 2048) / 128 = 112
            // command-81 packets. Each carries the value as two bytes from ConvertUInt16ToBytes.
            for (var cnt = 2048u; cnt < 0x4000; cnt += 128)
            {
                var nvWritePkt = new NetPacketFcmd
                                     {
                                         ProgrammingCommand = 81,
                                         Data = NetDataStream.ConvertUInt16ToBytes((ushort)cnt)
                                     };
                pktList.Add(nvWritePkt);
            }

            // Sends command 113 with data [2,2], [3,3] and [4,4]. Unlike the earlier steps, no
            // enable packets are placed between the production packets.
            for (var i = 1; i < 4; i++)
            {
                pktList.Add(new NetPacketFcmd { ProgrammingCommand = 113, Data = new[] { (byte)(i + 1), (byte)(i + 1) } });
            }
        }

        return pktList.ToArray();
    }

    /// <summary>
    /// Returns a new command-1 packet with no data on every call, so each list entry is a separate
    /// object.
    /// </summary>
    private NetPacketFcmd _fwEnable()
    {
        return new NetPacketFcmd { ProgrammingCommand = 1 };
    }
}
