// Stand-in for the device, not the device: what differs between the two products it plays. The
// objects, their EEPROM layout and their encodings are the programs' own classes.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using PotConfig = PotProcessor.Device.Config;
using PotGlobal = PotProcessor.Device.GlobalObj;
using PotPreset = PotProcessor.Device.PresetObj;

namespace DeviceStandIn
{
    /// <summary>
    /// One product: identity, EEPROM addresses, global and preset objects (preset 0 is the live
    /// preset, 1 to 5 the stored ones), the object lists of each SYNC id and the signal levels.
    /// </summary>
    public abstract class Model
    {
        public const int PRESETS = 5;
        public const int PAGE = 128;

        public abstract string Name { get; }
        public abstract byte[] Version { get; }     // major, minor, revision (big-endian)
        public abstract byte BuildState { get; }
        public abstract int GlobalsAt { get; }
        public abstract int GlobalsCopyAt { get; }
        public abstract int PresetCopyAt { get; }
        public abstract int PresetAt(int preset);

        /// <summary>Null for an object this product does not hold.</summary>
        public abstract BaseGlobalObject Global(ushort id);
        public abstract BasePresetObject Preset(int preset, ushort id);
        public abstract List<byte> GlobalPages();
        public abstract List<byte> PresetPages(int preset);
        public abstract void LoadGlobals(byte[] image, int at);
        public abstract void LoadPreset(int preset, byte[] image, int at);
        /// <summary>The objects of one SYNC id, in wire order; null for an id the product has no bucket for.</summary>
        public abstract IEnumerable<object> SyncObjects(byte syncId);
        public abstract bool PresetInUse(int preset);
        public abstract bool Standby { get; }
        public abstract bool Override { get; }
        /// <summary>Level of each SMON readback in dB full scale (NetPacketSmon.SigMonReadbackIndex order).</summary>
        public abstract double[] Levels();

        /// <summary>What SYNC carries after the objects (the processor's status bytes).</summary>
        public virtual IEnumerable<byte> SyncTrailer() { return Enumerable.Empty<byte>(); }
        /// <summary>What SMON carries between the levels and the unit's address (the processor's paging table).</summary>
        public virtual IEnumerable<byte> SmonTrailer() { return Enumerable.Empty<byte>(); }

        /// <summary>
        /// One NV page as GetBulkNvMemoryPages lays it out, from its start; a record whose CRC
        /// fails is left as it is.
        /// </summary>
        protected static void LoadGlobalPage(IEnumerable<BaseGlobalObject> page, byte[] image, int at)
        {
            foreach (BaseGlobalObject obj in page)
            {
                int length = obj.GetGlobalObjectWriteRawData().Count;
                var record = new List<byte>(image.Skip(at).Take(length - 1));
                if (Crc8.GetCrc8Type1FromDataList(record) == image[at + length - 1])
                    obj.AttemptToSet(image, at);
                at += length;
            }
        }

        /// <summary>An object's data as SYNC carries it: its record without the trailing CRC.</summary>
        public static IEnumerable<byte> SyncData(object obj)
        {
            var g = obj as BaseGlobalObject;
            if (g != null)
                return g.GetGlobalObjectWriteRawData().Take(g.GetGlobalObjectByteLength());
            var p = (BasePresetObject)obj;
            return p.GetPresetObjectWriteRawData().Take(p.GetPresetObjectRamStoreByteLength());
        }

        public static Model Create(string product)
        {
            switch (product)
            {
                case "amplifier": return new AmplifierModel();
                case "processor": return new ProcessorModel();
            }
            return null;
        }
    }

    /// <summary>The amplifier SolteTo configures: MasterGlobalObjectsBlock and six MasterPresetObjectsBlocks.</summary>
    public class AmplifierModel : Model
    {
        // Global NV pages as MasterGlobalObjectsBlock.GetBulkNvMemoryPages groups them (object numbers).
        private static readonly ushort[][] GlobalPageGroups =
        {
            new ushort[] { 2, 3, 4, 5 }, new ushort[] { 6, 7, 8, 9 }, new ushort[] { 1, 10, 11, 12, 13, 14, 15, 16 },
            new ushort[] { 17, 18, 19, 20 }, new ushort[] { 21, 22, 23, 24, 25, 26 },
        };
        // Per channel, the preset object numbers (1 to 26, channel n adds 26 * (n - 1)) in SYNC order (SyncDecoder).
        private static readonly int[] ChannelSyncOrder = { 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 7, 1, 19, 20, 21, 22, 23, 24, 25, 26 };
        private const int CHANNEL_OBJECTS = 26;
        private const int VOLUME_OBJECT = 7;
        private const double SIGNAL_DBFS = -20.0;    // the level of the test signal at each input

        private readonly MasterGlobalObjectsBlock _globals;
        private readonly MasterPresetObjectsBlock[] _presets;

        /// <summary>A unit as it leaves the factory: the objects of a new SolteTo document.</summary>
        public AmplifierModel()
        {
            var factory = new SolteToCfgDoc();
            factory.OnNewDocument();
            _globals = factory.GlobalObjects;
            _presets = factory.PresetObjects.ToArray();
        }

        public override string Name { get { return "SolteTo Amplifier"; } }
        public override byte[] Version { get { return new byte[] { 1, 1, 0, 3 }; } }
        public override byte BuildState { get { return 0; } }
        public override int GlobalsAt { get { return MasterGlobalObjectsBlock.FIRMWARE_EEPROM_REAL_START_LOC; } }
        public override int GlobalsCopyAt { get { return MasterGlobalObjectsBlock.FIRMWARE_EEPROM_COPY_START_LOC; } }
        public override int PresetCopyAt { get { return MasterPresetObjectsBlock.FIRMWARE_EEPROM_COPY_START_LOC; } }

        public override int PresetAt(int preset)
        {
            return MasterPresetObjectsBlock.FIRMWARE_EEPROM_REAL_START_LOC + preset * MasterPresetObjectsBlock.FIRMWARE_PRESETOBJ_NV_SIZE;
        }

        public override BaseGlobalObject Global(ushort id) { return _globals.GetGlobalObject(id); }
        public override BasePresetObject Preset(int preset, ushort id) { return _presets[preset].GetPresetObject(id); }

        public override List<byte> GlobalPages()
        {
            var pages = new List<byte>();
            _globals.GetBulkNvMemoryPages(pages);
            return pages;
        }

        public override List<byte> PresetPages(int preset)
        {
            var pages = new List<byte>();
            _presets[preset].GetBulkNvMemoryPages(pages);
            return pages;
        }

        public override void LoadGlobals(byte[] image, int at)
        {
            for (int page = 0; page < GlobalPageGroups.Length; page++)
                LoadGlobalPage(GlobalPageGroups[page].Select(id => Global(id)), image, at + page * PAGE);
        }

        public override void LoadPreset(int preset, byte[] image, int at)
        {
            _presets[preset].DecodeBulkData(image, at);
        }

        public override IEnumerable<object> SyncObjects(byte syncId)
        {
            switch ((NetPacketSync.SyncIdType)syncId)
            {
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1: return GlobalList(2, 3, 4, 5, 6, 7, 8, 9);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2: return GlobalList(1, 10, 11, 12, 13, 14, 15, 16);
                case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2: return GlobalList(17, 18, 19, 20, 21, 22, 23, 24, 25, 26);
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                    int channelBase = (syncId - (int)NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1) * CHANNEL_OBJECTS;
                    return ChannelSyncOrder.Select(n => (object)Preset(0, (ushort)(channelBase + n)));
            }
            return null;
        }

        private IEnumerable<object> GlobalList(params ushort[] ids)
        {
            return ids.Select(id => (object)Global(id));
        }

        public override bool PresetInUse(int preset)
        {
            return ((GlobalObjBooleanFlag)Global((ushort)(BaseGlobalObject.GlobalObjects.GOBJ_PRESET_IN_USE1 + preset - 1))).Flag;
        }

        public override bool Standby { get { return _globals.GObjForceStandby.Flag; } }
        public override bool Override { get { return _globals.GObjForceGlobalMute.Flag; } }

        /// <summary>
        /// The test signal after each channel's volume (pre-dynamics readbacks 4 to 7); the amplifier
        /// outputs (0 to 3) carry it unless the channel is muted, the unit is in standby or globally muted.
        /// </summary>
        public override double[] Levels()
        {
            var levels = new double[(int)NetPacketSmon.SigMonReadbackIndex.NUM_READBACKS];
            for (int ch = 0; ch < 4; ch++)
            {
                var volume = (PresetObjDspVolume)Preset(0, (ushort)(ch * CHANNEL_OBJECTS + VOLUME_OBJECT));
                double level = Math.Min(0.0, SIGNAL_DBFS + volume.Volume);
                levels[(int)NetPacketSmon.SigMonReadbackIndex.DSP_MON_PREDYN_CH1 + ch] = level;
                levels[(int)NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH1 + ch] =
                    (volume.Muted || Standby || Override) ? double.NegativeInfinity : level;
            }
            return levels;
        }
    }

    /// <summary>
    /// The processor PotProcessor configures: 003's MasterGlobalObjectsBlock and six
    /// MasterPresetObjectsBlocks, SYNC lists from 003's Gui/Sync/SyncDecoder, 32 SMON readbacks and
    /// the zone paging table, and the RS485 bus: the control panels and call stations attached
    /// (--rs485 cp=1,2 cs=1) and the station that holds its first button down (--rs485 page=1).
    /// </summary>
    public class ProcessorModel : Model
    {
        // Global NV pages as MasterGlobalObjectsBlock.GetBulkNvMemoryPages groups them (first object of each page).
        private static readonly ushort[] GlobalPageStarts = { 1, 12, 16, 20, 24, 40, 44, 50, 60, 64, 68, 84, 88, 94, 102, 110, 128 };
        // SyncDecoder: per mic/line input (10 objects from 1), per BGM input (6 from 41), per zone (23 from 65).
        private static readonly int[] MicLineSyncOrder = { 2, 5, 6, 7, 8, 9, 10, 3, 1, 4 };
        private static readonly int[] BgmSyncOrder = { 1, 3, 4, 5, 6, 2 };
        private static readonly int[] ZoneSyncOrder = { 1, 2, 3, 4, 16, 13, 15, 5, 6, 7, 8, 9, 10, 11, 12, 17, 18, 19, 20, 21, 22, 23, 14 };
        private const int ZONE_BASE = 64, ZONE_OBJECTS = 23;
        private const int ZONE_ML1_LEVEL = 17, ZONE_BGM = 21, ZONE_MASTER = 22;
        private const double SIGNAL_DBFS = -20.0;    // the level of the test signal at each input
        private const int COPY_PLACEHOLDER = 7;

        private readonly PotConfig.MasterGlobalObjectsBlock _globals;
        private readonly PotConfig.MasterPresetObjectsBlock[] _presets;
        private readonly List<int> _panels = new List<int>();
        private readonly List<int> _stations = new List<int>();
        private int _pagingStation;

        /// <summary>A unit as it leaves the factory: the objects of a new PotProcessor document.</summary>
        public ProcessorModel()
        {
            var factory = new PotConfig.PotProcessorCfgDoc();
            factory.OnNewDocument();
            _globals = factory.GlobalObjects;
            _presets = factory.PresetObjects.ToArray();
        }

        /// <summary>The RS485 bus: "cp=1,2 cs=1,3 page=3" (call station 3 pages the zones of its first button).</summary>
        public void SetRs485(string bus)
        {
            foreach (string item in bus.Split(' ', ';'))
            {
                string[] kv = item.Split('=');
                if (kv.Length != 2)
                    continue;
                List<int> numbers = kv[1].Split(',').Where(n => n.Length > 0).Select(int.Parse).ToList();
                if (kv[0] == "cp")
                    _panels.AddRange(numbers.Where(n => n >= 1 && n <= 16));
                else if (kv[0] == "cs")
                    _stations.AddRange(numbers.Where(n => n >= 1 && n <= 8));
                else if (kv[0] == "page" && numbers.Count == 1)
                    _pagingStation = numbers[0];
            }
        }

        public override string Name { get { return "PotProcessor"; } }
        public override byte[] Version { get { return new byte[] { 1, 1, 0, 17 }; } }
        public override byte BuildState { get { return 0; } }
        public override int GlobalsAt { get { return PotConfig.MasterGlobalObjectsBlock.FIRMWARE_EEPROM_REAL_START_LOC; } }
        public override int GlobalsCopyAt { get { return PotConfig.MasterGlobalObjectsBlock.FIRMWARE_EEPROM_COPY_START_LOC; } }
        public override int PresetCopyAt { get { return PotConfig.MasterPresetObjectsBlock.FIRMWARE_EEPROM_COPY_START_LOC; } }

        public override int PresetAt(int preset)
        {
            return PotConfig.MasterPresetObjectsBlock.FIRMWARE_EEPROM_REAL_START_LOC + preset * PotConfig.MasterPresetObjectsBlock.FIRMWARE_PRESETOBJ_NV_SIZE;
        }

        public override BaseGlobalObject Global(ushort id) { return _globals.GetGlobalObject(id); }
        public override BasePresetObject Preset(int preset, ushort id) { return _presets[preset].GetPresetObject(id); }

        public override List<byte> GlobalPages()
        {
            var pages = new List<byte>();
            _globals.GetBulkNvMemoryPages(pages);
            return pages;
        }

        public override List<byte> PresetPages(int preset)
        {
            var pages = new List<byte>();
            _presets[preset].GetBulkNvMemoryPages(pages);
            return pages;
        }

        /// <summary>The copy image (GetBulkEncoding) is the real one 7 bytes later: the loader's version placeholder leads it.</summary>
        public override void LoadGlobals(byte[] image, int at)
        {
            if (at == GlobalsCopyAt)
                at += COPY_PLACEHOLDER;
            for (int page = 0; page + 1 < GlobalPageStarts.Length; page++)
            {
                var ids = Enumerable.Range(GlobalPageStarts[page], GlobalPageStarts[page + 1] - GlobalPageStarts[page]);
                LoadGlobalPage(ids.Select(id => Global((ushort)id)), image, at + page * PAGE);
            }
        }

        public override void LoadPreset(int preset, byte[] image, int at)
        {
            _presets[preset].DecodeBulkData(image, at);
        }

        public override IEnumerable<object> SyncObjects(byte syncId)
        {
            switch ((NetPacketSync.SyncIdType)syncId)
            {
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1: return Globals(1, 15);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2: return Globals(16, 23);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_3: return Globals(24, 44);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_4: return Globals(45, 61);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_5: return Globals(62, 83);
                case NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_3: return Globals(84, 93);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_6: return Globals(94, 101);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_7: return Globals(102, 109);
                case NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_8: return Globals(110, 127);
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1:
                    return Presets(Enumerable.Range(0, 4).SelectMany(ch => MicLineSyncOrder.Select(n => ch * 10 + n)));
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2:
                    return Presets(Enumerable.Range(0, 3).SelectMany(ch => BgmSyncOrder.Select(n => 40 + ch * 6 + n))
                                   .Concat(new[] { 59, 60, 62, 63, 64, 61 }));   // Ov1 trim; Ps1 trim, filters, DRC, bypass
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_5:
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_6:
                    int first = 2 * (syncId == (byte)NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3 || syncId == (byte)NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4
                                     ? syncId - (int)NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3 : syncId - (int)NetPacketSync.SyncIdType.SYNC_PKT_POBJ_5 + 2);
                    return Presets(Enumerable.Range(first, 2).SelectMany(z => ZoneSyncOrder.Select(n => ZONE_BASE + z * ZONE_OBJECTS + n)));
                case NetPacketSync.SyncIdType.SYNC_PKT_POBJ_7:
                    return Presets(Enumerable.Range(249, 8));    // the noise gates
            }
            return null;
        }

        private IEnumerable<object> Globals(int first, int last)
        {
            return Enumerable.Range(first, last - first + 1).Select(id => (object)Global((ushort)id));
        }

        private IEnumerable<object> Presets(IEnumerable<int> ids)
        {
            return ids.Select(id => (object)Preset(0, (ushort)id));
        }

        /// <summary>Operating state (1 standby, 2 tones, 3 voice, 4 override), call stations, panels 9-16, panels 1-8 online.</summary>
        public override IEnumerable<byte> SyncTrailer()
        {
            byte state = (byte)(_globals.GObjForceOverride.Flag ? 4 : _globals.GObjForceEvac.Flag ? 3 : _globals.GObjForceAlert.Flag ? 2 : Standby ? 1 : 0);
            return new[] { state, Bits(_stations, 1), Bits(_panels, 9), Bits(_panels, 1) };
        }

        private static byte Bits(List<int> numbers, int first)
        {
            return (byte)numbers.Where(n => n >= first && n < first + 8).Sum(n => 1 << (n - first));
        }

        /// <summary>The paging table: per zone 1 to 8, the call station paging it (0 when none).</summary>
        public override IEnumerable<byte> SmonTrailer()
        {
            byte zones = 0;
            if (_stations.Contains(_pagingStation))
                zones = ((PotGlobal.GlobalObjCallStationConfig)Global((ushort)(_globals.GObjPagingConfigCs1.GlobalObjectNumber + _pagingStation - 1))).ButtonZoneMap1;
            return Enumerable.Range(0, 8).Select(z => (zones & (1 << z)) != 0 ? (byte)_pagingStation : (byte)0);
        }

        public override bool PresetInUse(int preset)
        {
            return ((GlobalObjBooleanFlag)Global((ushort)(_globals.GObjPresetInUse1.GlobalObjectNumber + preset - 1))).Flag;
        }

        public override bool Standby { get { return _globals.GObjForceStandby.Flag; } }
        public override bool Override { get { return _globals.GObjForceGlobalMute.Flag; } }

        /// <summary>
        /// The test signal at each input after its trim; each zone mixes the mic/line inputs at its
        /// crosspoint levels and the selected BGM source at the BGM level, then the zone master
        /// (full mix, pre-DRC and master readbacks alike); silent when muted, in standby or globally muted.
        /// </summary>
        public override double[] Levels()
        {
            var levels = new double[32];
            int[] trims = { 2, 12, 22, 32, 41, 47, 53, 60 };    // ML1-4, BG1-3, PS1
            for (int i = 0; i < trims.Length; i++)
                levels[i] = Math.Min(0.0, SIGNAL_DBFS + ((PresetObjDspVolume)Preset(0, (ushort)trims[i])).Volume);
            for (int z = 0; z < 8; z++)
            {
                int zone = ZONE_BASE + z * ZONE_OBJECTS;
                double power = 0.0;
                for (int ml = 0; ml < 4; ml++)
                {
                    var level = (PresetObjDspVolumeLut)Preset(0, (ushort)(zone + ZONE_ML1_LEVEL + ml));
                    if (!level.Muted)
                        power += Power(levels[ml] + Db(level.VolumeIndex));
                }
                var bgm = (PotPreset.PresetObjDspMutex)Preset(0, (ushort)(zone + ZONE_BGM));
                if (!bgm.Muted && bgm.MutexValue >= 1 && bgm.MutexValue <= 3)
                    power += Power(levels[3 + bgm.MutexValue] + Db(bgm.VolumeIndex));
                var master = (PresetObjDspVolumeLut)Preset(0, (ushort)(zone + ZONE_MASTER));
                double mix = (master.Muted || Standby || Override || power == 0.0)
                                 ? double.NegativeInfinity : Math.Min(0.0, 10.0 * Math.Log10(power) + Db(master.VolumeIndex));
                levels[8 + z] = levels[16 + z] = levels[24 + z] = mix;
            }
            return levels;
        }

        /// <summary>Fader index to dB: 201 is unity, half a dB a step; 0 is off.</summary>
        private static double Db(byte index)
        {
            return index == 0 ? double.NegativeInfinity : (index - PresetObjDspVolumeLut.VOLUME_INDEX_UNITY) * 0.5;
        }

        private static double Power(double db)
        {
            return Math.Pow(10.0, db / 10.0);
        }
    }
}
