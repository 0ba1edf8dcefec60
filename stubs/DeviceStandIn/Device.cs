// Stand-in for the device, not the device: the unit's state in memory and the reply to each request,
// computed from the request and that state. Packets are parsed and built with SolteTo.Device.Net.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using Nv = SolteTo.Device.Net.NetPacketNvcf.NvConfigItemId;

namespace DeviceStandIn
{
    /// <summary>
    /// A datagram in the wire format of NetDataStream. Requests are parsed by the program's own
    /// parser; where a request's length word miscounts its payload (an NVCF write counts 2 bytes more,
    /// an FIPC with a user hardware name keeps 63), the payload is taken up to the trailing CRC.
    /// </summary>
    public class Datagram : NetPacketGenericReply
    {
        private const int SEQNUM_INDEX = 5;
        private const int PAYLOAD_INDEX = 13;

        public Datagram(string command, ushort seqNum, IEnumerable<byte> payload)
        {
            _cmdStr = command;
            SeqNum = seqNum;
            IsFromSlave = true;
            _rxData = new List<byte>(payload);
        }

        public static Datagram Parse(byte[] bs)
        {
            if (bs.Length <= PAYLOAD_INDEX || !IsProtocolIdValid(bs) || IsPacketFromSlave(bs))
                return null;
            try
            {
                var rq = new NetPacketGenericReply(bs);
                return new Datagram(rq.Command, rq.SeqNum, rq.ReceivedData);
            }
            catch (Exception)
            {
                if (Crc8.GetCrc8Type1FromDataList(bs.Take(bs.Length - 1).ToList()) != bs[bs.Length - 1])
                    return null;
                return new Datagram(GetCommandTypeFromStream(bs), NetDataStream.ConvertBytesToUInt16(bs, SEQNUM_INDEX),
                                    bs.Skip(PAYLOAD_INDEX).Take(bs.Length - PAYLOAD_INDEX - 1));
            }
        }

        public override byte[] ByteStream
        {
            get
            {
                var ds = new NetDataStream();
                ds.StartPacket(this);
                ds.AddData((ushort)(COMMAND_LENGTH + _rxData.Count));
                ds.AddCommandString(_cmdStr);
                ds.AddData(_rxData.ToArray());
                ds.EndPacket();
                return ds.ToByteStream();
            }
        }
    }

    public class Device
    {
        private const double SEIZE_TIMEOUT_S = 10.0;
        private const uint NACK_REFUSED = 0x00010001;
        private const double FULL_SCALE = 524287.0;         // NetPacketSmon

        private readonly Model _model;
        private readonly byte[] _eeprom = Enumerable.Repeat((byte)0xFF, MasterPresetObjectsBlock.TOTAL_EEPROM_SIZE).ToArray();
        private readonly Dictionary<Nv, byte[]> _nv = new Dictionary<Nv, byte[]>();
        private readonly Dictionary<Nv, byte[]> _nvAtRestart = new Dictionary<Nv, byte[]>();   // an FIPC's settings
        private int _activePreset;
        private string _seizedBy;
        private DateTime _seizeRenewed;
        private byte[] _firmware;

        public Device(Model model, IPAddress address)
        {
            _model = model;
            _firmware = model.Version;
            _nv[Nv.ITEM_NV_XCL_SERIAL_INFO] = Text("SI-000001", NetPacketNvcf.SERIAL_MAX_LENGTH);
            _nv[Nv.ITEM_NV_XCL_MAC_ADDR] = new byte[] { 0x02, 0x53, 0x49, 0x00, 0x00, (byte)(model is ProcessorModel ? 2 : 1) };
            _nv[Nv.ITEM_NV_XCL_IP_ADDR] = address.GetAddressBytes();
            _nv[Nv.ITEM_NV_XCL_NM_ADDR] = new byte[] { 255, 0, 0, 0 };
            _nv[Nv.ITEM_NV_XCL_GW_ADDR] = address.GetAddressBytes();
            _nv[Nv.ITEM_NV_XCL_NAME] = Text(model.Name, NetPacketNvcf.NAME_MAX_LENGTH);
            _nv[Nv.ITEM_NV_XCL_DHCP_ENABLED] = new byte[1];
            _nv[Nv.ITEM_NV_XCL_ERASE_FLAGS] = new byte[1];
            _nv[Nv.ITEM_NV_XCL_HARDWARE_REV_ID] = new byte[] { 1 };
            _nv[Nv.ITEM_NV_XCL_HARDWARE_PASSWORD] = NetPacketPass.EncodeHardwarePassword(string.Empty);
            _nv[Nv.ITEM_NV_XCL_HW_PASSWORD_ENFORCED] = new byte[1];
            _nv[Nv.ITEM_NV_XCL_HW_USER_HW_NAME] = NameStringEncodingHelper.EncodeUserHwName(model.Name + " stand-in");
            _nv[Nv.ITEM_NV_XCL_EXT_SERIAL_INFO] = Text("SI-000001 stand-in", NetPacketNvcf.EXT_SERIAL_MAX_LENGTH);
            SaveGlobals(_model.GlobalsAt);
            SavePreset(0, _model.PresetAt(0));
        }

        /// <summary>The hardware password the unit enforces (as the program's hardware password change leaves it).</summary>
        public void EnforceHardwarePassword(string password)
        {
            _nv[Nv.ITEM_NV_XCL_HARDWARE_PASSWORD] = NetPacketPass.EncodeHardwarePassword(password);
            _nv[Nv.ITEM_NV_XCL_HW_PASSWORD_ENFORCED] = new byte[] { 1 };
        }

        /// <summary>The firmware version (major.minor.revision) the unit reports in WHAT and EXPL.</summary>
        public void ReportFirmware(string version)
        {
            ushort[] v = version.Split('.').Select(ushort.Parse).ToArray();
            _firmware = new byte[] { (byte)v[0], (byte)v[1], (byte)(v[2] >> 8), (byte)v[2] };
        }

        /// <summary>The unit's IP (NV item); the listener follows it.</summary>
        public IPAddress Address
        {
            get { return new IPAddress(_nv[Nv.ITEM_NV_XCL_IP_ADDR]); }
        }

        /// <summary>The reply to one datagram from sender (address:port), or null when none is due.</summary>
        public BaseNetPacket Handle(byte[] stream, string sender)
        {
            Datagram rq = Datagram.Parse(stream);
            if (rq == null)
                return null;
            byte[] p = rq.ReceivedData;
            bool seizedByOther = _seizedBy != null && _seizedBy != sender && (DateTime.Now - _seizeRenewed).TotalSeconds < SEIZE_TIMEOUT_S;
            if (_seizedBy == sender)
                _seizeRenewed = DateTime.Now;

            switch (rq.Command)
            {
                case "PING":
                    bool expl = p.Length > 0 && p[0] != 0;
                    return Reply(rq, expl ? "EXPL" : "WHAT", WhatData(expl ? IPAddress.Parse(sender.Split(':')[0]) : null));

                case "SYNC":
                    // An id the product has no bucket for (the other product's) carries no objects.
                    IEnumerable<object> objects = _model.SyncObjects(p[0]) ?? Enumerable.Empty<object>();
                    byte faults = 0;    // no channel is in fault
                    return Reply(rq, "SYNC", new[] { p[0], faults, Flag(_model.Override), Flag(_model.Standby) }
                                                 .Concat(objects.SelectMany(Model.SyncData)).Concat(_model.SyncTrailer()));

                case "SMON":
                    return Reply(rq, "SMON", _model.Levels().SelectMany(db => NetDataStream.ConvertUInt32ToBytes(Raw(db)))
                                                 .Concat(_model.SmonTrailer()).Concat(Address.GetAddressBytes()));

                case "GOBJ":
                    {
                        var gobj = new NetPacketGobj(stream);
                        var obj = _model.Global(gobj.ObjectId);
                        if (obj == null)
                            return Nack(rq);
                        if (gobj.IsReadRequest)
                            return Reply(rq, "GOBJ", p.Take(3).Concat(obj.GetGlobalObjectWriteRawData()));
                        if (seizedByOther)
                            return Reply(rq, "IGNO");
                        obj.AttemptToSet(p, 4);
                        if (p[3] != 0)
                            SaveGlobals(_model.GlobalsAt);
                        return Reply(rq, "ACKN");
                    }

                case "POBJ":
                    {
                        var pobj = new NetPacketPobj(stream);
                        var obj = pobj.PresetId <= Model.PRESETS ? _model.Preset(pobj.PresetId, pobj.ObjectId) : null;
                        if (obj == null)
                            return Nack(rq);
                        if (pobj.IsReadRequest)
                            return Reply(rq, "POBJ", p.Take(4).Concat(obj.GetPresetObjectWriteRawData()));
                        if (seizedByOther)
                            return Reply(rq, "IGNO");
                        obj.AttemptToSet(p, 5);
                        if (p[4] != 0 || pobj.PresetId != 0)
                            SavePreset(pobj.PresetId, _model.PresetAt(pobj.PresetId));
                        return Reply(rq, "ACKN");
                    }

                case "NVCF":
                    {
                        var id = (Nv)p[1];
                        if (!_nv.ContainsKey(id))
                            return Nack(rq);
                        if (p[0] != 0)
                            return Reply(rq, "NVCF", p.Take(2).Concat(_nv[id]));
                        if (seizedByOther)
                            return Reply(rq, "IGNO");
                        byte[] value = p.Skip(2).Concat(new byte[_nv[id].Length]).Take(_nv[id].Length).ToArray();
                        if (id == Nv.ITEM_NV_XCL_IP_ADDR && !IPAddress.IsLoopback(new IPAddress(value)))
                            return Nack(rq);    // this stand-in lives on the loopback only
                        _nv[id] = value;
                        return Reply(rq, "ACKN");
                    }

                case "PASS":
                    return Reply(rq, "PASS", _nv[Nv.ITEM_NV_XCL_HW_PASSWORD_ENFORCED].Concat(_nv[Nv.ITEM_NV_XCL_HARDWARE_PASSWORD]));

                case "SEIZ":
                    switch (p[0])
                    {
                        case 0x03:
                            if (seizedByOther)
                                return Reply(rq, "IGNO");
                            _seizedBy = sender;
                            _seizeRenewed = DateTime.Now;
                            return Reply(rq, "ACKN");
                        case 0x0C:
                            if (_seizedBy == sender)
                                _seizedBy = null;
                            return Reply(rq, "ACKN");
                        case 0x1F:
                            return Reply(rq, "SEPL", new[] { Flag(seizedByOther) });
                    }
                    return Nack(rq);

                case "PSET":
                    if (p[0] == 0xFF && p[1] == 0xFF)
                        return Reply(rq, "PSET", new[] { (byte)_activePreset, _model.BuildState }
                                                     .Concat(Enumerable.Range(1, Model.PRESETS).Select(n => Flag(_model.PresetInUse(n)))));
                    if (seizedByOther)
                        return Reply(rq, "IGNO");
                    if (p[0] == Model.PRESETS + 1)
                    {
                        // After a bulk send: the globals and the live preset written to the copy areas take effect.
                        _model.LoadGlobals(_eeprom, _model.GlobalsCopyAt);
                        _model.LoadPreset(0, _eeprom, _model.PresetCopyAt);
                        SaveGlobals(_model.GlobalsAt);
                        SavePreset(0, _model.PresetAt(0));
                    }
                    else if (p[0] >= 1 && p[0] <= Model.PRESETS && _model.PresetInUse(p[0]))
                    {
                        _model.LoadPreset(0, _eeprom, _model.PresetAt(p[0]));
                        _activePreset = p[0];
                    }
                    else
                        return Nack(rq);
                    if (p[2] != 0 && _seizedBy == sender)
                        _seizedBy = null;
                    return Reply(rq, "ACKN");

                case "FCMD":
                    return Fcmd(rq, new NetPacketFcmd(stream), seizedByOther, sender);

                case "FIPC":
                    return Fipc(rq, p);

                case "BOOT":
                    if (!p.Take(4).SequenceEqual(Address.GetAddressBytes()))
                        return null;    // meant for another unit
                    BaseNetPacket back = Reply(rq, "BACK", p.Take(4));
                    Reboot();
                    return back;
            }
            return null;
        }

        private BaseNetPacket Fcmd(Datagram rq, NetPacketFcmd fcmd, bool seizedByOther, string sender)
        {
            byte cmd = fcmd.ProgrammingCommand;
            int address = (int)(fcmd.StartAddress & 0x3FFFFFFF);
            int length = fcmd.ReadLength;
            if (cmd == NetPacketFcmd.PROG_CMD_EE_READ)
            {
                if (address + length > _eeprom.Length || length > NetPacketFcmd.MAXIMUM_DATA_READ_LENGTH)
                    return Nack(rq);
                return Reply(rq, "FCMD", rq.ReceivedData.Take(7).Concat(_eeprom.Skip(address).Take(length)));
            }
            if (cmd != NetPacketFcmd.PROG_CMD_EE_WRITE)
                return Nack(rq);
            if (seizedByOther)
                return Reply(rq, "IGNO");
            byte[] data = rq.ReceivedData.Skip(7).ToArray();
            if (address + data.Length > _eeprom.Length)
                return Nack(rq);
            Array.Copy(data, 0, _eeprom, address, data.Length);
            // A stored preset written into its slot is what a recall or a read later finds.
            for (int n = 1; n <= Model.PRESETS; n++)
            {
                if (address >= _model.PresetAt(n) && address < _model.PresetAt(n + 1))
                    _model.LoadPreset(n, _eeprom, _model.PresetAt(n));
            }
            return Reply(rq, "ACKN");
        }

        /// <summary>
        /// FIPC: intended target IP, then IP, mask, gateway, name, DHCP (and the user hardware name), each
        /// followed by its CRC-8 type 1 and type 2. They take effect when the unit restarts (the BOOT that follows).
        /// </summary>
        private BaseNetPacket Fipc(Datagram rq, byte[] p)
        {
            if (p.Length < 4 || !p.Take(4).SequenceEqual(Address.GetAddressBytes()))
                return null;    // meant for another unit
            var fields = new List<byte[]>();
            int at = 4;
            foreach (int length in new[] { 4, 4, 4, NetPacketFipc.NAME_MAX_LENGTH, 1, NetPacketNvcf.USER_HW_NAME_LENGTH })
            {
                if (at + length + 2 > p.Length)
                    break;
                byte[] field = p.Skip(at).Take(length).ToArray();
                if (p[at + length] != Crc8.EndCrc8Type1(Crc8.UpdateCrc8Type1(Crc8.StartCrc8Type1(), field)) ||
                    p[at + length + 1] != Crc8.EndCrc8Type2(Crc8.UpdateCrc8Type2(Crc8.StartCrc8Type2(), field)))
                    return Nack(rq);
                fields.Add(field);
                at += length + 2;
            }
            if (fields.Count < 5 || !IPAddress.IsLoopback(new IPAddress(fields[0])))
                return Nack(rq);        // this stand-in lives on the loopback only
            BaseNetPacket back = Reply(rq, "BACK", p.Take(4));
            Nv[] items = { Nv.ITEM_NV_XCL_IP_ADDR, Nv.ITEM_NV_XCL_NM_ADDR, Nv.ITEM_NV_XCL_GW_ADDR, Nv.ITEM_NV_XCL_NAME, Nv.ITEM_NV_XCL_DHCP_ENABLED, Nv.ITEM_NV_XCL_HW_USER_HW_NAME };
            for (int i = 0; i < fields.Count; i++)
                _nvAtRestart[items[i]] = fields[i];
            return back;
        }

        /// <summary>The unit restarts: an FIPC's settings applied, seize dropped, globals and the live preset reloaded from the EEPROM.</summary>
        private void Reboot()
        {
            foreach (KeyValuePair<Nv, byte[]> item in _nvAtRestart)
                _nv[item.Key] = item.Value;
            _nvAtRestart.Clear();
            _seizedBy = null;
            _model.LoadGlobals(_eeprom, _model.GlobalsAt);
            _model.LoadPreset(0, _eeprom, _model.PresetAt(0));
        }

        /// <summary>WHAT (57 + 81 bytes), or EXPL (WHAT's first 57, the intended target IP, then the user hardware name).</summary>
        private IEnumerable<byte> WhatData(IPAddress explTarget)
        {
            var data = new List<byte>(_firmware);
            data.AddRange(_nv[Nv.ITEM_NV_XCL_MAC_ADDR]);
            data.AddRange(_nv[Nv.ITEM_NV_XCL_IP_ADDR]);
            data.AddRange(_nv[Nv.ITEM_NV_XCL_NM_ADDR]);
            data.AddRange(_nv[Nv.ITEM_NV_XCL_GW_ADDR]);
            data.Add(_nv[Nv.ITEM_NV_XCL_DHCP_ENABLED][0]);
            data.Add(_model.BuildState);
            data.Add(1);    // this program may talk to the unit
            data.AddRange(_nv[Nv.ITEM_NV_XCL_NAME]);
            if (explTarget != null)
                data.AddRange(explTarget.GetAddressBytes());
            data.AddRange(_nv[Nv.ITEM_NV_XCL_HW_USER_HW_NAME]);
            return data;
        }

        private void SaveGlobals(int at)
        {
            List<byte> pages = _model.GlobalPages();
            if (pages != null)
                pages.CopyTo(_eeprom, at);
        }

        private void SavePreset(int preset, int at)
        {
            List<byte> pages = _model.PresetPages(preset);
            if (pages != null)
                pages.CopyTo(_eeprom, at);
        }

        private static Datagram Reply(Datagram rq, string command, IEnumerable<byte> payload = null)
        {
            return new Datagram(command, rq.SeqNum, payload ?? Enumerable.Empty<byte>());
        }

        private static Datagram Nack(Datagram rq)
        {
            return Reply(rq, "NACK", NetDataStream.ConvertUInt32ToBytes(NACK_REFUSED));
        }

        private static uint Raw(double dbfs)
        {
            return double.IsNegativeInfinity(dbfs) ? 0u : (uint)Math.Round(FULL_SCALE * Math.Pow(10.0, dbfs / 20.0));
        }

        private static byte Flag(bool value)
        {
            return value ? (byte)1 : (byte)0;
        }

        private static byte[] Text(string text, int length)
        {
            return Encoding.ASCII.GetBytes(text).Concat(new byte[length]).Take(length).ToArray();
        }
    }
}
