// Stand-in for the device, not the device: what differs between the two products it plays. The
// objects, their EEPROM layout and their encodings are the programs' own classes.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;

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
        /// <summary>The objects of one SYNC id, in wire order; null for an id the product has no list for.</summary>
        public abstract IEnumerable<object> SyncObjects(byte syncId);
        public abstract bool PresetInUse(int preset);
        public abstract bool Standby { get; }
        public abstract bool Override { get; }
        /// <summary>Level of each SMON readback in dB full scale (NetPacketSmon.SigMonReadbackIndex order).</summary>
        public abstract double[] Levels();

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

        private readonly MasterGlobalObjectsBlock _globals = new MasterGlobalObjectsBlock();
        private readonly MasterPresetObjectsBlock[] _presets;

        public AmplifierModel()
        {
            _globals.Build();
            _presets = Enumerable.Range(0, PRESETS + 1).Select(n => new MasterPresetObjectsBlock(n)).ToArray();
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

        /// <summary>Walks the pages as GetBulkNvMemoryPages lays them out; a record whose CRC fails is left as it is.</summary>
        public override void LoadGlobals(byte[] image, int at)
        {
            foreach (ushort[] group in GlobalPageGroups)
            {
                foreach (ushort id in group)
                {
                    BaseGlobalObject obj = Global(id);
                    int length = obj.GetGlobalObjectWriteRawData().Count;
                    var record = new List<byte>(image.Skip(at).Take(length - 1));
                    if (Crc8.GetCrc8Type1FromDataList(record) == image[at + length - 1])
                        obj.AttemptToSet(image, at);
                    at += length;
                }
                at = (at + PAGE - 1) / PAGE * PAGE;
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
    /// The processor PotProcessor configures. Its identity and EEPROM addresses are those of
    /// 003_PotProcessor (MasterGlobalObjectsBlock, MasterPresetObjectsBlock); its object blocks are not in
    /// the build yet, so it holds no objects: GOBJ/POBJ are refused (NACK), SYNC carries the header
    /// only, and the EEPROM image is kept byte for byte. When 003 compiles, the overrides below take its
    /// blocks as AmplifierModel takes 002's (and its SYNC lists from 003's Gui/Sync/SyncDecoder).
    /// </summary>
    public class ProcessorModel : Model
    {
        public override string Name { get { return "PotProcessor"; } }
        public override byte[] Version { get { return new byte[] { 1, 1, 0, 17 }; } }
        public override byte BuildState { get { return 0; } }
        public override int GlobalsAt { get { return 0x0800; } }
        public override int GlobalsCopyAt { get { return 0x1000; } }
        public override int PresetCopyAt { get { return 54272; } }
        public override int PresetAt(int preset) { return 8192 + preset * 30 * 256; }
        public override BaseGlobalObject Global(ushort id) { return null; }
        public override BasePresetObject Preset(int preset, ushort id) { return null; }
        public override List<byte> GlobalPages() { return null; }
        public override List<byte> PresetPages(int preset) { return null; }
        public override void LoadGlobals(byte[] image, int at) { }
        public override void LoadPreset(int preset, byte[] image, int at) { }
        public override IEnumerable<object> SyncObjects(byte syncId) { return Enumerable.Empty<object>(); }
        public override bool PresetInUse(int preset) { return false; }
        public override bool Standby { get { return false; } }
        public override bool Override { get { return false; } }
        public override double[] Levels() { return Enumerable.Repeat(double.NegativeInfinity, (int)NetPacketSmon.SigMonReadbackIndex.NUM_READBACKS).ToArray(); }
    }
}
