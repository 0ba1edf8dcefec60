/*
 * Holds one device configuration: a block of global objects, a list of preset blocks with the live
 * preset first and the stored presets after it, output channel access switches and cached
 * connection details. OnNewDocument builds every block and fills it with factory defaults.
 * OnValidateDocument checks a loaded document's version and passes older ones to CfgUpgradeDoc,
 * which upgrades each block and stamps the current version. LivePreset and GetStoredPreset index
 * the preset list directly, so they depend on the order OnNewDocument creates. Two packet builders
 * turn the blocks into network packets: one writes only the globals and the live preset, and the
 * other bulk-encodes the globals, the live preset and each stored preset marked in use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Tools;
using SolteTo.Framework.Config;
using SolteTo.Gui.Localisation;


namespace SolteTo.Device.Config
{
    /// <summary>
    /// The document is saved and loaded through XML serialization, so its public read/write
    /// properties form the saved file. IsValid is excluded by XmlIgnore, and the get-only
    /// LivePreset is not written on its own, so the live preset is saved only as element 0 of
    /// PresetObjects.
    /// </summary>
    [XmlInclude(typeof(SolteToCfgDoc))]
    public class SolteToCfgDoc : BaseConfigDocument, IDspConfigDocument
    {
        /// <summary>
        /// Public constants
        /// </summary>

        public const double ConfigCurrentVersion = 1.2;

        /// <summary>
        /// Local data
        /// </summary>
        private string _userFileDescription;
        /// <summary>
        /// Holds the result of the last OnValidateDocument call. It stays false on a document that
        /// has never been validated, including one just built by OnNewDocument.
        /// </summary>
        private bool _isValid;

        /// <summary>
        /// Starts at the current version, so a document created in code needs no upgrade. A loaded
        /// file's value replaces it through the VersionNumber setter, and OnValidateDocument
        /// compares that value.
        /// </summary>
        private double _versionNumber = ConfigCurrentVersion;
        /// <summary>
        /// Replaced by a freshly built block in OnNewDocument; the initializer only keeps the field
        /// non-null before that.
        /// </summary>
        private MasterGlobalObjectsBlock _masterGlobalObjects = new MasterGlobalObjectsBlock();
        /// <summary>
        /// Index 0 is the live preset, and the stored presets follow in ascending number.
        /// LivePreset, GetStoredPreset and GetAllBulkNvWritePackets all index into this layout
        /// without searching.
        /// </summary>
        private List<MasterPresetObjectsBlock> _masterPresetObjects = new List<MasterPresetObjectsBlock>();

        /// <summary>
        /// OnNewDocument keeps this same instance and only resets its four channel switches to
        /// true.
        /// </summary>
        private OutputChannelAccess _outputChannelAccess = new OutputChannelAccess();
        /// <summary>
        /// OnNewDocument keeps this same instance and clears its last address, MAC, hardware name
        /// and LastAmpIs220 flag rather than replacing it.
        /// </summary>
        private ConnectionInfo _connectionInfo = new ConnectionInfo();
        /// <summary>
        /// Cleared to an empty string by OnNewDocument together with the ConnectionInfo fields.
        /// </summary>
        private string _cachedConnectionStr = String.Empty;

        public SolteToCfgDoc()
            : base()
        {
        }

        /// <summary>
        /// A version equal to ConfigCurrentVersion passes, and a lower version is upgraded in place
        /// and still reports success. A higher version adds a localized message to validationErrors
        /// and returns false. For example, a file saved as 1.1 goes through CfgUpgradeDoc and ends
        /// at 1.2, while 1.3 is refused and left unchanged.
        /// </summary>
        public override bool OnValidateDocument(ref List<string> validationErrors)
        {
            // Reset first so that a document rejected earlier can pass once its version changes;
            // only the unsupported-version branch clears it.
            _isValid = true;

            if (_versionNumber < ConfigCurrentVersion)
            {
                CfgUpgradeDoc();
            }
            else if (_versionNumber != ConfigCurrentVersion)
            {
                validationErrors.Add(Strings.IdVersionNotSupported);
                _isValid = false;
            }

            return _isValid;
        }

        /// <summary>
        /// Not serialized, so after each load the flag holds nothing until the document is
        /// validated again.
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            get { return _isValid; }
        }

        /// <summary>
        /// Empties only the preset list; the global block, channel access and connection data stay
        /// as they were. Until the list is rebuilt, for example by OnNewDocument, LivePreset and
        /// GetStoredPreset throw on the empty list.
        /// </summary>
        public override void DeleteContents()
        {
            // The PresetObjects setter can leave this field null, so the clear is guarded.
            if (_masterPresetObjects != null)
            {
                _masterPresetObjects.Clear();
            }
        }

        /// <summary>
        /// Returns false without touching any field when the base class refuses a new document.
        /// Otherwise it replaces the global block and the preset list, clears the connection cache
        /// and then applies the defaults. The defaults run last because DefaultGlobalObjectValues
        /// loops over the preset list built above it.
        /// </summary>
        public override bool OnNewDocument()
        {
            if (!base.OnNewDocument())
            {
                return false;
            }

            // The constructor doesn't set any defaults for us... We need to do it.
            _masterGlobalObjects = new MasterGlobalObjectsBlock();
            // Build runs before DefaultGlobalObjectValues writes defaults into the block's
            // members.
            _masterGlobalObjects.Build();

            // Create the preset data...
            // Live is at index 0, user presets 1...5
            _masterPresetObjects = new List<MasterPresetObjectsBlock>();
            // Live preset
            _masterPresetObjects.Add(new MasterPresetObjectsBlock(AudioSysConstants.LivePreset));
            // User presets
            for (int presetNum = AudioSysConstants.MinStoredPreset; presetNum <= AudioSysConstants.MaxStoredPreset; presetNum++)
            {
                // Stored presets are appended in ascending number right after the live preset,
                // which is the layout GetStoredPreset indexes into directly.
                MasterPresetObjectsBlock pbBlock = new MasterPresetObjectsBlock(presetNum);
                _masterPresetObjects.Add(pbBlock);
            }

            // Reset connection caching
            _cachedConnectionStr = string.Empty;
            _connectionInfo.LastIpAddress = string.Empty;
            _connectionInfo.LastMacAddress = string.Empty;
            _connectionInfo.LastUserHwName = string.Empty;
            _connectionInfo.LastAmpIs220 = false;

            DefaultFileDescription();
            DefaultGlobalObjectValues();
            DefaultOutputChannelAccess();

            return true;
        }

        /// <summary>
        /// Public read/write, so it is saved and restored with the document. CfgUpgradeDoc sets it
        /// to ConfigCurrentVersion after the blocks are upgraded.
        /// </summary>
        public double VersionNumber
        {
            get { return _versionNumber; }
            set { _versionNumber = value; }
        }

        public string UserFileDescription
        {
            get { return _userFileDescription; }
            set { _userFileDescription = value; }
        }

        /// <summary>
        /// The setter replaces the whole block reference, so callers still holding the previous
        /// block keep the old object.
        /// </summary>
        public MasterGlobalObjectsBlock GlobalObjects
        {
            get { return _masterGlobalObjects; }
            set { _masterGlobalObjects = value; }
        }

        /// <summary>
        /// A list assigned here must keep the live preset at index 0, followed by the stored
        /// presets in number order, because LivePreset and GetStoredPreset index it without
        /// searching.
        /// </summary>
        public List<MasterPresetObjectsBlock> PresetObjects
        {
            get { return _masterPresetObjects; }
            set { _masterPresetObjects = value; }
        }

        /// <summary>
        /// Always element 0 of PresetObjects, and it throws if that list is empty.
        /// </summary>
        public MasterPresetObjectsBlock LivePreset
        {
            get { return _masterPresetObjects[0]; }
        }

        /// <summary>
        /// These explicit interface members return the same concrete blocks typed as the
        /// interfaces, so callers using IDspConfigDocument see the same objects as callers using
        /// this class.
        /// </summary>
        IGlobalObjectsBlock IDspConfigDocument.GlobalObjects { get { return GlobalObjects; } }
        IPresetObjectsBlock IDspConfigDocument.LivePreset { get { return LivePreset; } }
        IPresetObjectsBlock IDspConfigDocument.GetStoredPreset(int presetNum) { return GetStoredPreset(presetNum); }

        /// <summary>
        /// Numbers outside MinStoredPreset to MaxStoredPreset are rejected with a plain Exception,
        /// so the live preset cannot be fetched here. An accepted number is used directly as the
        /// list index.
        /// </summary>
        public MasterPresetObjectsBlock GetStoredPreset(int presetNum)
        {
            if (presetNum < AudioSysConstants.MinStoredPreset || presetNum > AudioSysConstants.MaxStoredPreset)
            {
                throw new Exception("GetStoredPreset::Illegal stored preset number.");
            }
            return _masterPresetObjects[presetNum];
        }

        public OutputChannelAccess OutputChannelAccess
        {
            get { return _outputChannelAccess; }
            set { _outputChannelAccess = value; }
        }

        public ConnectionInfo ConnectionInfo
        {
            get { return _connectionInfo; }
            set { _connectionInfo = value; }
        }

        public string CachedConnectionStr
        {
            get { return _cachedConnectionStr; }
            set { _cachedConnectionStr = value; }
        }


        /// <summary>
        /// Collects the global block's write packets followed by the live preset's. Stored presets
        /// are left out.
        /// </summary>
        public List<BaseNetPacket> GetAllWritePackets()
        {
            List<BaseNetPacket> results = new List<BaseNetPacket>();

            results.AddRange(_masterGlobalObjects.GetAllGlobalObjWriteBlocks());
            results.AddRange(LivePreset.GetAllPresetObjWriteBlocks());

            return results;
        }

        /// <summary>
        /// Bulk-encodes the globals and the live preset with GetBulkEncoding(true, false), then
        /// each stored preset whose in-use flag is set in the global block with
        /// GetBulkEncoding(true, true). For example, with only PresetInUse2 and PresetInUse4 set,
        /// the result holds globals, live, preset 2 and preset 4, in that order.
        /// </summary>
        public List<BaseNetPacket> GetAllBulkNvWritePackets()
        {
            List<BaseNetPacket> results = new List<BaseNetPacket>();

            results.AddRange(_masterGlobalObjects.GetBulkEncoding(true, false));
            // Element 0 is the live preset, the same block that LivePreset returns.
            results.AddRange(_masterPresetObjects[0].GetBulkEncoding(true, false));
            for (int j = AudioSysConstants.MinStoredPreset; j <= AudioSysConstants.MaxStoredPreset; j++)
            {
                // A number with no matching case keeps this false, so only presets 1 to 5 can ever
                // be included.
                bool currentFlag = false;
                switch (j)
                {
                    case 1:
                        currentFlag = _masterGlobalObjects.GObjPresetInUse1.Flag;
                        break;
                    case 2:
                        currentFlag = _masterGlobalObjects.GObjPresetInUse2.Flag;
                        break;
                    case 3:
                        currentFlag = _masterGlobalObjects.GObjPresetInUse3.Flag;
                        break;
                    case 4:
                        currentFlag = _masterGlobalObjects.GObjPresetInUse4.Flag;
                        break;
                    case 5:
                        currentFlag = _masterGlobalObjects.GObjPresetInUse5.Flag;
                        break;
                }
                if (currentFlag)
                {
                    // Indexed by preset number, which relies on the list layout built by
                    // OnNewDocument.
                    results.AddRange(_masterPresetObjects[j].GetBulkEncoding(true, true));
                }
            }

            return results;
        }

        /// <summary>
        /// A fixed, unlocalized description that OnNewDocument gives each new document;
        /// UserFileDescription can replace it.
        /// </summary>
        void DefaultFileDescription()
        {
            _userFileDescription = "New Ixdalin PLM-4Px2x Configuration File";
        }

        /// <summary>
        /// Sets factory values on the global block and on every preset block, the live one
        /// included, so all presets start identical. Standby and forced mute are off, global mute
        /// is allowed, and inputs, outputs and presets get localized default names. All five
        /// presets are marked not in use, so GetAllBulkNvWritePackets includes no stored preset
        /// until one of these flags is set.
        /// </summary>
        void DefaultGlobalObjectValues()
        {
            _masterGlobalObjects.GObjForceStandby.Flag = false;
            _masterGlobalObjects.GObjNameInput1.NameString = Strings.IdInput1;
            _masterGlobalObjects.GObjNameInput2.NameString = Strings.IdInput2;
            _masterGlobalObjects.GObjNameInput3.NameString = Strings.IdInput3;
            _masterGlobalObjects.GObjNameInput4.NameString = Strings.IdInput4;
            _masterGlobalObjects.GObjNameOutput1.NameString = Strings.IdOutput1;
            _masterGlobalObjects.GObjNameOutput2.NameString = Strings.IdOutput2;
            _masterGlobalObjects.GObjNameOutput3.NameString = Strings.IdOutput3;
            _masterGlobalObjects.GObjNameOutput4.NameString = Strings.IdOutput4;
            _masterGlobalObjects.GObjGlobalMuteAllowed.Flag = true;
            _masterGlobalObjects.GObjForceGlobalMute.Flag = false;
            _masterGlobalObjects.GObjNamePreset1.NameString = Strings.IdPreset1;
            _masterGlobalObjects.GObjNamePreset2.NameString = Strings.IdPreset2;
            _masterGlobalObjects.GObjNamePreset3.NameString = Strings.IdPreset3;
            _masterGlobalObjects.GObjNamePreset4.NameString = Strings.IdPreset4;
            _masterGlobalObjects.GObjNamePreset5.NameString = Strings.IdPreset5;
            _masterGlobalObjects.GObjPresetInUse1.Flag = false;
            _masterGlobalObjects.GObjPresetInUse2.Flag = false;
            _masterGlobalObjects.GObjPresetInUse3.Flag = false;
            _masterGlobalObjects.GObjPresetInUse4.Flag = false;
            _masterGlobalObjects.GObjPresetInUse5.Flag = false;

            // Each channel group below sets every field it touches on each preset. The result
            // therefore does not depend on what MasterPresetObjectsBlock holds at construction,
            // except for the FilterType of filters 2 to 7, which is left as constructed.
            foreach (MasterPresetObjectsBlock pb in _masterPresetObjects)
            {
                { //  PresetObjectsAmpCh1
                    // CB Mix
                    pb.PObjAmpCh1CbMixInput1.VolumeIndex = 201;
                    // Routing is one-to-one: amp channel 1 takes input 1 at volume index 201,
                    // unmuted, while the other inputs and pink noise sit at index 0, muted. The
                    // override and the output level are also 201 and unmuted.
                    pb.PObjAmpCh1CbMixInput1.Muted = false;
                    pb.PObjAmpCh1CbMixInput2.VolumeIndex = 0;
                    pb.PObjAmpCh1CbMixInput2.Muted = true;
                    pb.PObjAmpCh1CbMixInput3.VolumeIndex = 0;
                    pb.PObjAmpCh1CbMixInput3.Muted = true;
                    pb.PObjAmpCh1CbMixInput4.VolumeIndex = 0;
                    pb.PObjAmpCh1CbMixInput4.Muted = true;
                    pb.PObjAmpCh1CbMixPinkNoise.VolumeIndex = 0;
                    pb.PObjAmpCh1CbMixPinkNoise.Muted = true;
                    pb.PObjAmpCh1CbMixOverride.VolumeIndex = 201;
                    pb.PObjAmpCh1CbMixOverride.Muted = false;
                    pb.PObjAmpCh1CbOutputLevel.VolumeIndex = 201;
                    pb.PObjAmpCh1CbOutputLevel.Muted = false;
                }
                { //  PresetObjectsAmpCh2
                    // CB Mix
                    pb.PObjAmpCh2CbMixInput1.VolumeIndex = 0;
                    // Same pattern as channel 1, with input 2 as the only open input. Channels 3
                    // and 4 follow with inputs 3 and 4.
                    pb.PObjAmpCh2CbMixInput1.Muted = true;
                    pb.PObjAmpCh2CbMixInput2.VolumeIndex = 201;
                    pb.PObjAmpCh2CbMixInput2.Muted = false;
                    pb.PObjAmpCh2CbMixInput3.VolumeIndex = 0;
                    pb.PObjAmpCh2CbMixInput3.Muted = true;
                    pb.PObjAmpCh2CbMixInput4.VolumeIndex = 0;
                    pb.PObjAmpCh2CbMixInput4.Muted = true;
                    pb.PObjAmpCh2CbMixPinkNoise.VolumeIndex = 0;
                    pb.PObjAmpCh2CbMixPinkNoise.Muted = true;
                    pb.PObjAmpCh2CbMixOverride.VolumeIndex = 201;
                    pb.PObjAmpCh2CbMixOverride.Muted = false;
                    pb.PObjAmpCh2CbOutputLevel.VolumeIndex = 201;
                    pb.PObjAmpCh2CbOutputLevel.Muted = false;
                }
                { //  PresetObjectsAmpCh3
                    // CB Mix
                    pb.PObjAmpCh3CbMixInput1.VolumeIndex = 0;
                    pb.PObjAmpCh3CbMixInput1.Muted = true;
                    pb.PObjAmpCh3CbMixInput2.VolumeIndex = 0;
                    pb.PObjAmpCh3CbMixInput2.Muted = true;
                    pb.PObjAmpCh3CbMixInput3.VolumeIndex = 201;
                    pb.PObjAmpCh3CbMixInput3.Muted = false;
                    pb.PObjAmpCh3CbMixInput4.VolumeIndex = 0;
                    pb.PObjAmpCh3CbMixInput4.Muted = true;
                    pb.PObjAmpCh3CbMixPinkNoise.VolumeIndex = 0;
                    pb.PObjAmpCh3CbMixPinkNoise.Muted = true;
                    pb.PObjAmpCh3CbMixOverride.VolumeIndex = 201;
                    pb.PObjAmpCh3CbMixOverride.Muted = false;
                    pb.PObjAmpCh3CbOutputLevel.VolumeIndex = 201;
                    pb.PObjAmpCh3CbOutputLevel.Muted = false;
                }
                { //  PresetObjectsAmpCh4
                    // CB Mix
                    pb.PObjAmpCh4CbMixInput1.VolumeIndex = 0;
                    pb.PObjAmpCh4CbMixInput1.Muted = true;
                    pb.PObjAmpCh4CbMixInput2.VolumeIndex = 0;
                    pb.PObjAmpCh4CbMixInput2.Muted = true;
                    pb.PObjAmpCh4CbMixInput3.VolumeIndex = 0;
                    pb.PObjAmpCh4CbMixInput3.Muted = true;
                    pb.PObjAmpCh4CbMixInput4.VolumeIndex = 201;
                    pb.PObjAmpCh4CbMixInput4.Muted = false;
                    pb.PObjAmpCh4CbMixPinkNoise.VolumeIndex = 0;
                    pb.PObjAmpCh4CbMixPinkNoise.Muted = true;
                    pb.PObjAmpCh4CbMixOverride.VolumeIndex = 201;
                    pb.PObjAmpCh4CbMixOverride.Muted = false;
                    pb.PObjAmpCh4CbOutputLevel.VolumeIndex = 201;
                    pb.PObjAmpCh4CbOutputLevel.Muted = false;
                }
                { //  PresetObjectsAmpCh1
                    // DSP Filters
                    pb.PObjAmpCh1DspBypassFilters.Flag = true;
                    // The whole filter bank starts with the bypass flag above set to true, while
                    // each filter's own Bypass is false.
                    pb.PObjAmpCh1DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                    // Filter 1 is a low shelf and filter 8 a high shelf. Each frequency roughly
                    // doubles the one before: 78, 156, 312, then 625 (rounded from 624), up to
                    // 5000 for filter 7 and 10000 for filter 8.
                    pb.PObjAmpCh1DspFilter1.Frequency = 78.0;
                    pb.PObjAmpCh1DspFilter2.Frequency = 156.0;
                    pb.PObjAmpCh1DspFilter3.Frequency = 312.0;
                    pb.PObjAmpCh1DspFilter4.Frequency = 625.0;
                    pb.PObjAmpCh1DspFilter5.Frequency = 1250.0;
                    pb.PObjAmpCh1DspFilter6.Frequency = 2500.0;
                    pb.PObjAmpCh1DspFilter7.Frequency = 5000.0;
                    pb.PObjAmpCh1DspFilter8.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                    pb.PObjAmpCh1DspFilter8.Frequency = 10000.0;
                    pb.PObjAmpCh1DspFilter1.Bypass = false;
                    pb.PObjAmpCh1DspFilter2.Bypass = false;
                    pb.PObjAmpCh1DspFilter3.Bypass = false;
                    pb.PObjAmpCh1DspFilter4.Bypass = false;
                    pb.PObjAmpCh1DspFilter5.Bypass = false;
                    pb.PObjAmpCh1DspFilter6.Bypass = false;
                    pb.PObjAmpCh1DspFilter7.Bypass = false;
                    pb.PObjAmpCh1DspFilter8.Bypass = false;
                }
                { //  PresetObjectsAmpCh2
                    // DSP Filters
                    pb.PObjAmpCh2DspBypassFilters.Flag = true;
                    // Channels 2 to 4 repeat the channel 1 filter types, frequencies and bypass
                    // settings exactly.
                    pb.PObjAmpCh2DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                    pb.PObjAmpCh2DspFilter1.Frequency = 78.0;
                    pb.PObjAmpCh2DspFilter2.Frequency = 156.0;
                    pb.PObjAmpCh2DspFilter3.Frequency = 312.0;
                    pb.PObjAmpCh2DspFilter4.Frequency = 625.0;
                    pb.PObjAmpCh2DspFilter5.Frequency = 1250.0;
                    pb.PObjAmpCh2DspFilter6.Frequency = 2500.0;
                    pb.PObjAmpCh2DspFilter7.Frequency = 5000.0;
                    pb.PObjAmpCh2DspFilter8.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                    pb.PObjAmpCh2DspFilter8.Frequency = 10000.0;
                    pb.PObjAmpCh2DspFilter1.Bypass = false;
                    pb.PObjAmpCh2DspFilter2.Bypass = false;
                    pb.PObjAmpCh2DspFilter3.Bypass = false;
                    pb.PObjAmpCh2DspFilter4.Bypass = false;
                    pb.PObjAmpCh2DspFilter5.Bypass = false;
                    pb.PObjAmpCh2DspFilter6.Bypass = false;
                    pb.PObjAmpCh2DspFilter7.Bypass = false;
                    pb.PObjAmpCh2DspFilter8.Bypass = false;
                }
                { //  PresetObjectsAmpCh3
                    // DSP Filters
                    pb.PObjAmpCh3DspBypassFilters.Flag = true;
                    pb.PObjAmpCh3DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                    pb.PObjAmpCh3DspFilter1.Frequency = 78.0;
                    pb.PObjAmpCh3DspFilter2.Frequency = 156.0;
                    pb.PObjAmpCh3DspFilter3.Frequency = 312.0;
                    pb.PObjAmpCh3DspFilter4.Frequency = 625.0;
                    pb.PObjAmpCh3DspFilter5.Frequency = 1250.0;
                    pb.PObjAmpCh3DspFilter6.Frequency = 2500.0;
                    pb.PObjAmpCh3DspFilter7.Frequency = 5000.0;
                    pb.PObjAmpCh3DspFilter8.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                    pb.PObjAmpCh3DspFilter8.Frequency = 10000.0;
                    pb.PObjAmpCh3DspFilter1.Bypass = false;
                    pb.PObjAmpCh3DspFilter2.Bypass = false;
                    pb.PObjAmpCh3DspFilter3.Bypass = false;
                    pb.PObjAmpCh3DspFilter4.Bypass = false;
                    pb.PObjAmpCh3DspFilter5.Bypass = false;
                    pb.PObjAmpCh3DspFilter6.Bypass = false;
                    pb.PObjAmpCh3DspFilter7.Bypass = false;
                    pb.PObjAmpCh3DspFilter8.Bypass = false;
                }
                { //  PresetObjectsAmpCh4
                    // DSP Filters
                    pb.PObjAmpCh4DspBypassFilters.Flag = true;
                    pb.PObjAmpCh4DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                    pb.PObjAmpCh4DspFilter1.Frequency = 78.0;
                    pb.PObjAmpCh4DspFilter2.Frequency = 156.0;
                    pb.PObjAmpCh4DspFilter3.Frequency = 312.0;
                    pb.PObjAmpCh4DspFilter4.Frequency = 625.0;
                    pb.PObjAmpCh4DspFilter5.Frequency = 1250.0;
                    pb.PObjAmpCh4DspFilter6.Frequency = 2500.0;
                    pb.PObjAmpCh4DspFilter7.Frequency = 5000.0;
                    pb.PObjAmpCh4DspFilter8.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                    pb.PObjAmpCh4DspFilter8.Frequency = 10000.0;
                    pb.PObjAmpCh4DspFilter1.Bypass = false;
                    pb.PObjAmpCh4DspFilter2.Bypass = false;
                    pb.PObjAmpCh4DspFilter3.Bypass = false;
                    pb.PObjAmpCh4DspFilter4.Bypass = false;
                    pb.PObjAmpCh4DspFilter5.Bypass = false;
                    pb.PObjAmpCh4DspFilter6.Bypass = false;
                    pb.PObjAmpCh4DspFilter7.Bypass = false;
                    pb.PObjAmpCh4DspFilter8.Bypass = false;
                }
                { //  PresetObjectsAmpCh1
                    // Advanced Crossovers
                    pb.PObjAmpCh1DspBypassCrossovers.Flag = true;
                    // The crossover bank also starts with its bypass flag set. Crossover 1 is a
                    // Butterworth4 high pass at 60 and crossover 2 a Butterworth4 low pass at
                    // 16000, each with its own Bypass false.
                    pb.PObjAmpCh1DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                    pb.PObjAmpCh1DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh1DspCrossover1.Frequency = 60.0;
                    pb.PObjAmpCh1DspCrossover1.Bypass = false;
                    pb.PObjAmpCh1DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                    pb.PObjAmpCh1DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh1DspCrossover2.Frequency = 16000.0;
                    pb.PObjAmpCh1DspCrossover2.Bypass = false;
                }
                { //  PresetObjectsAmpCh2
                    // Advanced Crossovers
                    pb.PObjAmpCh2DspBypassCrossovers.Flag = true;
                    // Channels 2 to 4 repeat the channel 1 crossover values exactly.
                    pb.PObjAmpCh2DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                    pb.PObjAmpCh2DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh2DspCrossover1.Frequency = 60.0;
                    pb.PObjAmpCh2DspCrossover1.Bypass = false;
                    pb.PObjAmpCh2DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                    pb.PObjAmpCh2DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh2DspCrossover2.Frequency = 16000.0;
                    pb.PObjAmpCh2DspCrossover2.Bypass = false;
                }
                { //  PresetObjectsAmpCh3
                    // Advanced Crossovers
                    pb.PObjAmpCh3DspBypassCrossovers.Flag = true;
                    pb.PObjAmpCh3DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                    pb.PObjAmpCh3DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh3DspCrossover1.Frequency = 60.0;
                    pb.PObjAmpCh3DspCrossover1.Bypass = false;
                    pb.PObjAmpCh3DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                    pb.PObjAmpCh3DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh3DspCrossover2.Frequency = 16000.0;
                    pb.PObjAmpCh3DspCrossover2.Bypass = false;
                }
                { //  PresetObjectsAmpCh4
                    // Advanced Crossovers
                    pb.PObjAmpCh4DspBypassCrossovers.Flag = true;
                    pb.PObjAmpCh4DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                    pb.PObjAmpCh4DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh4DspCrossover1.Frequency = 60.0;
                    pb.PObjAmpCh4DspCrossover1.Bypass = false;
                    pb.PObjAmpCh4DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                    pb.PObjAmpCh4DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                    pb.PObjAmpCh4DspCrossover2.Frequency = 16000.0;
                    pb.PObjAmpCh4DspCrossover2.Bypass = false;
                }
            }
        }

        /// <summary>
        /// Opens all four output channels on the existing OutputChannelAccess object; only
        /// OnNewDocument calls it.
        /// </summary>
        private void DefaultOutputChannelAccess()
        {
            _outputChannelAccess.Channel1 = true;
            _outputChannelAccess.Channel2 = true;
            _outputChannelAccess.Channel3 = true;
            _outputChannelAccess.Channel4 = true;
        }

        /// <summary>
        /// Passes the old version number to the global block and to each preset block before
        /// raising VersionNumber, so each block receives the version the file was saved with.
        /// Setting the version last also means a second OnValidateDocument call finds the current
        /// version and does not upgrade again. The preset list is iterated directly, so it must be
        /// non-null after loading.
        /// </summary>
        private void CfgUpgradeDoc()
        {
            GlobalObjects.UpdateFromOldVersion(_versionNumber);
            foreach (MasterPresetObjectsBlock pb in _masterPresetObjects)
            {
                pb.UpdateFromOldVersion(_versionNumber);
            }
            VersionNumber = ConfigCurrentVersion;
        }
    }
}
