/*
 * Holds the whole in-memory mixer configuration: a block of global objects, a list of preset
 * blocks with the live preset at index 0 followed by the stored presets, a list of zone access
 * entries and the last connection details. All of these are exposed as public read/write
 * properties, so the XML serialiser can save and restore them. OnNewDocument builds fresh blocks
 * and fills them with factory defaults through SetInitialConfigValues, its two preset helpers and
 * SetInitialZoneControlValues. OnValidateDocument checks a loaded file's version, upgrading older
 * files block by block and rejecting newer ones. GetAllWritePackets and GetAllBulkNvWritePackets
 * turn the current state into device packets.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device.PresetObj.Display;
using PotProcessor.Device.Tools;
using SolteTo.Framework.Config;
using PotProcessor.Gui.Localisation;
using GlobalObjs = SolteTo.Device.GlobalObj.BaseGlobalObject.GlobalObjects;
using Bgmutex = PotProcessor.Device.PresetObj.Control.PresetObjCbBgmMutex;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using ConnectionInfo = SolteTo.Device.Config.ConnectionInfo;


namespace PotProcessor.Device.Config
{
    /// <summary>
    /// DSP Mixer XML configuration file document.
    /// Main file data class.
    /// </summary>
    [XmlInclude(typeof(PotProcessorCfgDoc))]
    public class PotProcessorCfgDoc : BaseConfigDocument, SolteTo.Device.Config.IDspConfigDocument
    {
        #region Definitions

        // Holds version number when 'changes' are made. Version.History.xls explains the changes.
        public const double ConfigCurrentVersion = 1.5;
        /// <summary>
        /// Named older file versions. OnValidateDocument compares only against
        /// ConfigCurrentVersion, so any number below 1.5 takes the DoConfigFileVersioning path.
        /// There, each block's UpdateFromOldVersion receives the old number as its argument.
        /// </summary>
        public const double OldConfigVersion_1point4 = 1.4;
        public const double OldConfigVersion_1point3 = 1.3;
        public const double OldConfigVersion_1point2 = 1.2;

        #endregion


        #region Data Members

        /// <summary>
        /// Starts at the current version, so a newly built document saves as 1.5. On load the
        /// VersionNumber setter overwrites it with the stored number before validation; with
        /// XmlSerializer, a file without that element keeps this initial value and is treated as
        /// current. OnValidateDocument compares it with exact double equality, which holds because
        /// the text "1.5" and the literal 1.5 parse to the same double.
        /// </summary>
        double _versionNumber = ConfigCurrentVersion;
        /// <summary>
        /// Null until SetInitialConfigValues assigns the default description or a loaded file sets
        /// UserFileDescription.
        /// </summary>
        string _userFileDesc;
        /// <summary>
        /// Replaced with a new, built block in OnNewDocument. DeleteContents leaves it untouched,
        /// so global settings survive a contents delete.
        /// </summary>
        MasterGlobalObjectsBlock _globalObjects = new MasterGlobalObjectsBlock ();
        /// <summary>
        /// Layout rule: index 0 is the live preset and index n is stored preset n. LivePreset,
        /// GetStoredPreset and both packet builders index this list directly, so anything that
        /// refills it must keep that order.
        /// </summary>
        List<MasterPresetObjectsBlock> _presetObjects = new List<MasterPresetObjectsBlock> ();
        /// <summary>
        /// Reset to exactly eight entries, Z1 to Z8, by SetInitialZoneControlValues whenever a new
        /// document is made or the contents are deleted.
        /// </summary>
        List<ZoneAccess> _zoneAccessList = new List<ZoneAccess> ();

        /// <summary>
        /// Null on construction and an empty string after OnNewDocument. This class only stores and
        /// returns it through CachedConnectionStr.
        /// </summary>
        string _cachedConnectionStr = null;
        /// <summary>
        /// False until OnValidateDocument runs. It is reset at the start of each call, so it always
        /// reflects the most recent validation and not the file itself.
        /// </summary>
        bool _isValid;
        
        // Connection info (Last connection info)
        ConnectionInfo _connectionInfo = new ConnectionInfo ();
        
        #endregion


        #region Constructor and Destructor
        
        /// <summary>
        /// Does no setup of its own: the field initialisers give empty lists, a fresh global block
        /// and the current version, and defaults are only applied in OnNewDocument. A public
        /// parameterless constructor is what XmlSerializer needs to create the object before it
        /// sets the properties read from the file.
        /// </summary>
        public PotProcessorCfgDoc ()
        {
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Deletes the document contents.
        /// </summary>
        override public void DeleteContents ()
        {
            // Only the preset list is emptied; the global block, connection info and version are
            // kept. Until the list is refilled, LivePreset and GetStoredPreset index an empty list
            // and throw ArgumentOutOfRangeException.
            if (_presetObjects != null)
            {
                _presetObjects.Clear();
            }

            // A null list, which can only come from the public ZoneAccessList setter, is skipped,
            // because the reset method calls Clear on the field.
            if (_zoneAccessList != null)
            {
                // Resets rather than empties the zone list, so after DeleteContents the document
                // still holds the eight standard zone entries.
                SetInitialZoneControlValues ();
            }
        }

        /// <summary>
        /// Gets called when a new document gets created.
        /// </summary>
        override public bool OnNewDocument ()
        {
            // If the base class refuses the new document, return before any field is touched,
            // leaving the previous contents exactly as they were.
            if (!base.OnNewDocument())
            {
                return false;
            }

            // The old global block is dropped and the new one has Build called on it before
            // SetInitialConfigValues writes into its members further down, so the defaults are set
            // on the built objects.
            _globalObjects = new MasterGlobalObjectsBlock ();
            _globalObjects.Build ();

            // Create the live preset and the stored presets.
            _presetObjects = new List<MasterPresetObjectsBlock> ();
            // The live preset is added first so it lands at index 0, which LivePreset,
            // GetAllWritePackets and GetAllBulkNvWritePackets all rely on.
            _presetObjects.Add (new MasterPresetObjectsBlock (AudioSysConstants.LivePreset));      // Live preset

            // Stored presets are appended in ascending number order. Preset n therefore sits at
            // index n only while MinStoredPreset is 1; with presets 1 to 5, for example, the list
            // holds six blocks and preset 3 is at index 3.
            for (int i = AudioSysConstants.MinStoredPreset; i <= AudioSysConstants.MaxStoredPreset; i++)
            {
                MasterPresetObjectsBlock presetObjs = new MasterPresetObjectsBlock (i);
                // Each stored block is built with its own preset number, and the constructor's
                // argument is the only thing that differs between blocks before the defaults below
                // make them identical.
                _presetObjects.Add (presetObjs);
            }

            // Clear connection info after New document.
            _cachedConnectionStr = string.Empty;
            // The existing ConnectionInfo object is kept and only its fields are blanked, so code
            // holding a reference to it sees the cleared values rather than a stale copy.
            _connectionInfo.LastIpAddress = string.Empty;
            _connectionInfo.LastMacAddress = string.Empty;
            // Clearing the three last-known values means a new document carries no address or
            // hardware name from the previous one.
            _connectionInfo.LastUserHwName = string.Empty;


            // Initialise config values
            SetInitialConfigValues ();
            // Both defaults steps come after the preset list is built, because the preset helpers
            // called from SetInitialConfigValues loop over _presetObjects and would do nothing on
            // an empty list.
            SetInitialZoneControlValues ();

            // Success is reported only after globals, presets, connection info and zones have all
            // been rebuilt.
            return true;
        }

        /// <summary>
        /// Decides validity by version number alone. For a file at 1.3 the blocks are upgraded in
        /// place and the call returns true; at 1.5 nothing changes and it returns true; at 1.6 the
        /// not-supported message is appended and it returns false. Entries already in
        /// validationErrors are left as they are.
        /// </summary>
        override public bool OnValidateDocument (ref List<string> validationErrors)
        {
            // Reset on every call so a previous failure does not stick once a supported version is
            // loaded.
            _isValid = true;

            // Check version update for the file
            if (_versionNumber < ConfigCurrentVersion)
            {
                // The upgrade runs during validation, so after a successful call VersionNumber
                // reads ConfigCurrentVersion and a later save writes the upgraded form.
                DoConfigFileVersioning ();
            }
            else if (_versionNumber != ConfigCurrentVersion)
            {
                // Only accept the current version, since multiple versions config security is not clear.
                validationErrors.Add(Strings.IdVersionNotSupported);
                // Newer files are not upgraded or changed in any way; only the flag and the error
                // list record the rejection.
                _isValid = false;
            }

            // Same value as IsValid until the next validation.
            return _isValid;
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Excluded from the XML so validity is never loaded from a file; it only exists after
        /// OnValidateDocument has run in this session.
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            get { return _isValid; }
        }

        /// <summary>
        /// The public setter lets the serialiser restore the file's number. Setting it by hand
        /// below ConfigCurrentVersion makes the next OnValidateDocument run the upgrade again on
        /// the blocks.
        /// </summary>
        public double VersionNumber
        {
            get { return _versionNumber; }
            set { _versionNumber = value; }
        }

        /// <summary>
        /// Plain text stored with the file; the default is written by SetInitialConfigValues.
        /// </summary>
        public string UserFileDescription 
        {
            get { return _userFileDesc; } 
            set { _userFileDesc = value; }
        }

        /// <summary>
        /// The setter replaces the whole block, as the serialiser does on load; an assigned block
        /// is neither rebuilt nor given defaults.
        /// </summary>
        public MasterGlobalObjectsBlock GlobalObjects
        {
            get { return _globalObjects; }
            set { _globalObjects = value; }
        }

        /// <summary>
        /// Any list assigned here must keep the live preset first and the stored presets at their
        /// own numbers, or LivePreset and GetStoredPreset return the wrong block.
        /// </summary>
        public List<MasterPresetObjectsBlock> PresetObjects
        {
            get { return _presetObjects; }
            set { _presetObjects = value; }
        }

        /// <summary>
        /// Always index 0; throws when the list is empty, for example right after DeleteContents.
        /// </summary>
        public MasterPresetObjectsBlock LivePreset
        {
            get { return _presetObjects[0]; }
        }

        /// <summary>
        /// On load the serialiser supplies the entries; SetInitialZoneControlValues later replaces
        /// them if DeleteContents or OnNewDocument is called.
        /// </summary>
        public List<ZoneAccess> ZoneAccessList
        {
            get { return _zoneAccessList; }
            set { _zoneAccessList = value; }
        }

        /// <summary>
        /// Holds whatever string the caller last assigned; OnNewDocument sets it to empty.
        /// </summary>
        public string CachedConnectionStr
        {
            get { return _cachedConnectionStr; }
            set { _cachedConnectionStr = value; }
        }


        /// <summary>
        /// These explicit interface members forward to the typed members above, so callers using
        /// IDspConfigDocument get the same block objects and the same range check.
        /// </summary>
        SolteTo.Device.Config.IGlobalObjectsBlock SolteTo.Device.Config.IDspConfigDocument.GlobalObjects { get { return GlobalObjects; } }
        SolteTo.Device.Config.IPresetObjectsBlock SolteTo.Device.Config.IDspConfigDocument.LivePreset { get { return LivePreset; } }
        /// <summary>
        /// Returns the concrete block typed as the interface; an out-of-range number throws exactly
        /// as in the public method.
        /// </summary>
        SolteTo.Device.Config.IPresetObjectsBlock SolteTo.Device.Config.IDspConfigDocument.GetStoredPreset(int presetNum) { return GetStoredPreset(presetNum); }

        /// Returns Master preset objects.
        public MasterPresetObjectsBlock GetStoredPreset (int presetNum)
        {
            // Numbers outside MinStoredPreset to MaxStoredPreset are rejected. Inside the range
            // the number doubles as the list index, so preset 2 returns _presetObjects[2].
            if (presetNum < AudioSysConstants.MinStoredPreset ||
                presetNum > AudioSysConstants.MaxStoredPreset)
            {
                // A plain Exception is thrown, so callers cannot catch this case separately from
                // other exceptions by type.
                throw new Exception ("GetStoredPreset::Illegal stored preset number.");
            }

            // An in-range number still throws ArgumentOutOfRangeException if the list has not been
            // filled up to that index, as after DeleteContents.
            return _presetObjects[presetNum];
        }


        /// <summary>
        /// Gets the connection info.
        /// </summary>
        /// <value>The connection info.</value>
        public ConnectionInfo ConnectionInfo
        {
            // Returns the live object itself, so changes made through it change this document.
            get { return this._connectionInfo; }
            // Replacing the object here detaches any earlier reference; OnNewDocument then clears
            // the fields of whichever object is current.
            set { this._connectionInfo = value; }
        }

        #endregion


        /// <summary>
        /// Gets all objects to be written.
        /// </summary>
        /// <returns></returns>
        public List<BaseNetPacket> GetAllWritePackets ()
        {
            // Packets are added in order: all global write blocks first, then the live preset.
            // Stored presets are never included by this method.
            List<BaseNetPacket> rval = new List<BaseNetPacket> ();

            // All global writable blocks
            rval.AddRange (_globalObjects.GetAllGlobalObjWriteBlocks ());


            // *** DFU ***
            // Currently writes only the Live preset objects + applies all blocks
            // (Device will reset all preset objects).
            rval.AddRange (LivePreset.GetAllPresetObjWriteBlocks ());


            // A new list on every call, so callers can change it without affecting the document.
            return rval;
        }

        /// <summary>
        /// Gets all objects to be written.
        /// </summary>
        /// <returns></returns>
        public List<BaseNetPacket> GetAllBulkNvWritePackets()
        {
            // Builds a fixed order: globals, then the live preset at index 0, then the stored
            // presets in ascending number. Globals and the live preset are encoded with second
            // argument false.
            List<BaseNetPacket> rval = new List<BaseNetPacket>();


            // All global writable blocks
            rval.AddRange(_globalObjects.GetBulkEncoding(true, false));


            // *** DFU ***
            // Writes the Live preset objects.
            rval.AddRange(_presetObjects[0].GetBulkEncoding(true, false));


            // Write the stored presets only if they are flagged as saved.
            for (int presetNum = AudioSysConstants.MinStoredPreset;
                 presetNum <= AudioSysConstants.MaxStoredPreset; presetNum++)
            {
                // Defaults to false, so a preset number the switch does not cover is skipped; only
                // presets 1 to 5 have an in-use flag here.
                bool presetFlag = false;

                // Maps a preset number to its in-use flag in the global block. With only
                // GObjPresetInUse2 and GObjPresetInUse4 set, presets 2 and 4 are appended after
                // the live preset and presets 1, 3 and 5 are left out.
                switch (presetNum)
                {
                    case 1:
                        presetFlag = _globalObjects.GObjPresetInUse1.Flag;
                        break;
                    case 2:
                        presetFlag = _globalObjects.GObjPresetInUse2.Flag;
                        break;
                    case 3:
                        presetFlag = _globalObjects.GObjPresetInUse3.Flag;
                        break;
                    case 4:
                        presetFlag = _globalObjects.GObjPresetInUse4.Flag;
                        break;
                    case 5:
                        presetFlag = _globalObjects.GObjPresetInUse5.Flag;
                        break;
                }
                // On a new document every in-use flag is false, so the result holds only the
                // global and live preset encodings.
                if (presetFlag)
                {
                    // Stored presets pass true as the second GetBulkEncoding argument, unlike
                    // globals and the live preset. Indexing by presetNum follows the live-at-zero
                    // layout, and the loop bounds keep it inside the stored range.
                    rval.AddRange (_presetObjects[presetNum].GetBulkEncoding (true, true));
                }
            }


            // Returned list is built fresh each call and holds no reference back into the
            // document's own lists.
            return rval;
        }


        #region Private Methods

        /// <summary>
        /// Function that sets the predefined settings for the configuration file.
        /// </summary>
        void SetInitialConfigValues ()
        {
            // override default file description (cannot find description in sample file).
            _userFileDesc = "New Ixdalin PLM-8M8 Configuration File";

            
            // * Misc global objects
            _globalObjects.GObjAlertEnabled.Flag = true;
            // Alert, evac and override start enabled with their force flags cleared, so none of
            // them starts in a forced state.
            _globalObjects.GObjForceAlert.Flag = false;
            _globalObjects.GObjEvacEnabled.Flag = true;
            _globalObjects.GObjForceEvac.Flag = false;
            _globalObjects.GObjOverrideEnabled.Flag = true;
            _globalObjects.GObjForceOverride.Flag = false;
            // The global tone and override levels share the value -12, the same value given to the
            // paging and override preamble levels further down.
            _globalObjects.GObjGlobalTonesLevel.Level = -12.00;
            _globalObjects.GObjGlobalOverrideLevel.Level = -12.00;

            // *** Globals - Names
            _globalObjects.GObjNameInputMl1.NameString = Strings.IdMicLine + ' ' + (0 + 1);
            _globalObjects.GObjNameInputMl2.NameString = Strings.IdMicLine + ' ' + (1 + 1);
            _globalObjects.GObjNameInputMl3.NameString = Strings.IdMicLine + ' ' + (2 + 1);
            _globalObjects.GObjNameInputMl4.NameString = Strings.IdMicLine + ' ' + (3 + 1);
            // Three BGM inputs are named, numbered 1 to 3 by the same zero-based plus one pattern
            // as the mic/line names.
            _globalObjects.GObjNameInputBg1.NameString = Strings.IdBGM + ' ' + (0 + 1);
            _globalObjects.GObjNameInputBg2.NameString = Strings.IdBGM + ' ' + (1 + 1);
            _globalObjects.GObjNameInputBg3.NameString = Strings.IdBGM + ' ' + (2 + 1);
            // All eight zone outputs get a localised name with a one-based number, Z1 as 1 up to
            // Z8 as 8.
            _globalObjects.GObjNameOutputZ1.NameString = Strings.IdZone + ' ' + (0 + 1);
            _globalObjects.GObjNameOutputZ2.NameString = Strings.IdZone + ' ' + (1 + 1);
            _globalObjects.GObjNameOutputZ3.NameString = Strings.IdZone + ' ' + (2 + 1);
            _globalObjects.GObjNameOutputZ4.NameString = Strings.IdZone + ' ' + (3 + 1);
            _globalObjects.GObjNameOutputZ5.NameString = Strings.IdZone + ' ' + (4 + 1);
            _globalObjects.GObjNameOutputZ6.NameString = Strings.IdZone + ' ' + (5 + 1);
            _globalObjects.GObjNameOutputZ7.NameString = Strings.IdZone + ' ' + (6 + 1);
            _globalObjects.GObjNameOutputZ8.NameString = Strings.IdZone + ' ' + (7 + 1);

            // *** Globals - Misc
            _globalObjects.GObjDuckFlagsZ1.BgmDuckerEnabled = false;
            // Each of the eight zones gets BGM ducking off and paging ducking on; the threshold,
            // depth and hold values that follow are single global objects, not per-zone ones.
            _globalObjects.GObjDuckFlagsZ1.PagingDuckerEnabled = true;
            _globalObjects.GObjDuckFlagsZ2.BgmDuckerEnabled = false;
            _globalObjects.GObjDuckFlagsZ2.PagingDuckerEnabled = true;
            _globalObjects.GObjDuckFlagsZ3.BgmDuckerEnabled = false;
            _globalObjects.GObjDuckFlagsZ3.PagingDuckerEnabled = true;
            _globalObjects.GObjDuckFlagsZ4.BgmDuckerEnabled = false;
            _globalObjects.GObjDuckFlagsZ4.PagingDuckerEnabled = true;
            _globalObjects.GObjDuckFlagsZ5.BgmDuckerEnabled = false;
            _globalObjects.GObjDuckFlagsZ5.PagingDuckerEnabled = true;
            _globalObjects.GObjDuckFlagsZ6.BgmDuckerEnabled = false;
            _globalObjects.GObjDuckFlagsZ6.PagingDuckerEnabled = true;
            _globalObjects.GObjDuckFlagsZ7.BgmDuckerEnabled = false;
            _globalObjects.GObjDuckFlagsZ7.PagingDuckerEnabled = true;
            _globalObjects.GObjDuckFlagsZ8.BgmDuckerEnabled = false;
            _globalObjects.GObjDuckFlagsZ8.PagingDuckerEnabled = true;
            // BGM ducking uses a threshold of -40 and a depth of -50, and paging ducking below
            // uses the same depth of -50.
            _globalObjects.GObjBgmDuckThreshold.Level = -40.00;
            _globalObjects.GObjBgmDuckDepth.Level = -50.00;
            _globalObjects.GObjBgmDuckHoldTime.Time = 3.00;
            _globalObjects.GObjPagingDuckDepth.Level = -50.0;
            // The int literal 3 and the 3.00 above assign the same hold time to both duckers.
            _globalObjects.GObjPagingDuckHoldTime.Time = 3;
            // Only call station 1 gets a priority here; stations 2 to 8 keep whatever their
            // objects start with.
            _globalObjects.GObjPagingConfigCs1.CsPriority = GlobalObjCallStationConfig.CallStationPriorityId.CS_PRIORITY_HIGHEST;
            // Same -12 value as the override preamble set later in this method.
            _globalObjects.GObjPagingPreambleLevel.Level = -12;

            // * Additional Global objects
            _globalObjects.GObjNameCs1.NameString = Strings.IdCallStation + ' ' + (0 + 1);
            // Eight call station names, numbered 1 to 8 with the same string concatenation as the
            // inputs.
            _globalObjects.GObjNameCs2.NameString = Strings.IdCallStation + ' ' + (1 + 1);
            _globalObjects.GObjNameCs3.NameString = Strings.IdCallStation + ' ' + (2 + 1);
            _globalObjects.GObjNameCs4.NameString = Strings.IdCallStation + ' ' + (3 + 1);
            _globalObjects.GObjNameCs5.NameString = Strings.IdCallStation + ' ' + (4 + 1);
            _globalObjects.GObjNameCs6.NameString = Strings.IdCallStation + ' ' + (5 + 1);
            _globalObjects.GObjNameCs7.NameString = Strings.IdCallStation + ' ' + (6 + 1);
            _globalObjects.GObjNameCs8.NameString = Strings.IdCallStation + ' ' + (7 + 1);
            // Standby starts enabled but not forced, and the spare input is not used for it.
            _globalObjects.GObjStandbyEnabled.Flag = true;
            _globalObjects.GObjForceStandby.Flag = false;
            _globalObjects.GObjUseSpareInputForStandby.Flag = false;

            // Default stream ID to 0.
            _globalObjects.GObjAvbSetup.StreamId = 0;
            
            // Disable AVB by default
            _globalObjects.GObjAvbSetup.Enabled = false;

            // Global mute is allowed but not forced on.
            _globalObjects.GObjGlobalMuteAllowed.Flag = true;
            _globalObjects.GObjForceGlobalMute.Flag = false;
            // Eight output channel names, numbered 1 to 8 like the zone names.
            _globalObjects.GObjNameOutputChan1.NameString = Strings.IdOutput + ' ' + (0 + 1);
            _globalObjects.GObjNameOutputChan2.NameString = Strings.IdOutput + ' ' + (1 + 1);
            _globalObjects.GObjNameOutputChan3.NameString = Strings.IdOutput + ' ' + (2 + 1);
            _globalObjects.GObjNameOutputChan4.NameString = Strings.IdOutput + ' ' + (3 + 1);
            _globalObjects.GObjNameOutputChan5.NameString = Strings.IdOutput + ' ' + (4 + 1);
            _globalObjects.GObjNameOutputChan6.NameString = Strings.IdOutput + ' ' + (5 + 1);
            _globalObjects.GObjNameOutputChan7.NameString = Strings.IdOutput + ' ' + (6 + 1);
            _globalObjects.GObjNameOutputChan8.NameString = Strings.IdOutput + ' ' + (7 + 1);

            // All five access fields are set true for each of the sixteen access flag objects, Cp1
            // to Cp16.
            _globalObjects.GObjAccessFlagsCp1.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp2.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp3.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp4.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp5.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp6.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp7.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp8.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp9.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp10.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp11.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp12.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp13.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp14.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp15.SetAllFields (true, true, true, true, true);
            _globalObjects.GObjAccessFlagsCp16.SetAllFields (true, true, true, true, true);

            // Every stored preset starts not in use, so GetAllBulkNvWritePackets on a new document
            // sends only the globals and the live preset.
            _globalObjects.GObjPresetInUse1.Flag = false;
            _globalObjects.GObjPresetInUse2.Flag = false;
            _globalObjects.GObjPresetInUse3.Flag = false;
            _globalObjects.GObjPresetInUse4.Flag = false;
            _globalObjects.GObjPresetInUse5.Flag = false;

            // String.Format gives the same shape as the concatenations above, for example "Preset
            // 1" if IdPreset read "Preset".
            _globalObjects.GObjNamePreset1.NameString = String.Format ("{0} 1", Strings.IdPreset);
            _globalObjects.GObjNamePreset2.NameString = String.Format ("{0} 2", Strings.IdPreset);
            _globalObjects.GObjNamePreset3.NameString = String.Format ("{0} 3", Strings.IdPreset);
            _globalObjects.GObjNamePreset4.NameString = String.Format ("{0} 4", Strings.IdPreset);
            _globalObjects.GObjNamePreset5.NameString = String.Format ("{0} 5", Strings.IdPreset);
            
            // Tone and override trims for all eight zones start at 0.
            _globalObjects.GObjTonesTrimZ1.Level = 0;
            _globalObjects.GObjTonesTrimZ2.Level = 0;
            _globalObjects.GObjTonesTrimZ3.Level = 0;
            _globalObjects.GObjTonesTrimZ4.Level = 0;
            _globalObjects.GObjTonesTrimZ5.Level = 0;
            _globalObjects.GObjTonesTrimZ6.Level = 0;
            _globalObjects.GObjTonesTrimZ7.Level = 0;
            _globalObjects.GObjTonesTrimZ8.Level = 0;
            _globalObjects.GObjOverrideTrimZ1.Level = 0;
            _globalObjects.GObjOverrideTrimZ2.Level = 0;
            _globalObjects.GObjOverrideTrimZ3.Level = 0;
            _globalObjects.GObjOverrideTrimZ4.Level = 0;
            _globalObjects.GObjOverrideTrimZ5.Level = 0;
            _globalObjects.GObjOverrideTrimZ6.Level = 0;
            _globalObjects.GObjOverrideTrimZ7.Level = 0;
            _globalObjects.GObjOverrideTrimZ8.Level = 0;
            // The override preamble gets a level of -12 but is not played.
            _globalObjects.GObjOverridePreambleLevel.Level = -12.0;
            _globalObjects.GObjOverridePlayPreamble.Flag = false;

            

            // * Volume Limits
            // Limit 1
            _globalObjects.GObjLimitsCp1.AllowMuteBelowMin = false;
            // Each of the sixteen limit objects, Cp1 to Cp16, gets the same four values;
            // VolumeLutMax 201 is the same index the control presets use for levels marked 0dB.
            _globalObjects.GObjLimitsCp1.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp1.VolumeRange = 60;
            _globalObjects.GObjLimitsCp1.VolumeInterval = 6;
            // Limit 2
            _globalObjects.GObjLimitsCp2.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp2.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp2.VolumeRange = 60;
            _globalObjects.GObjLimitsCp2.VolumeInterval = 6;
            // Limit 3
            _globalObjects.GObjLimitsCp3.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp3.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp3.VolumeRange = 60;
            _globalObjects.GObjLimitsCp3.VolumeInterval = 6;
            // Limit 4
            _globalObjects.GObjLimitsCp4.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp4.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp4.VolumeRange = 60;
            _globalObjects.GObjLimitsCp4.VolumeInterval = 6;
            // Limit 5
            _globalObjects.GObjLimitsCp5.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp5.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp5.VolumeRange = 60;
            _globalObjects.GObjLimitsCp5.VolumeInterval = 6;
            // Limit 6
            _globalObjects.GObjLimitsCp6.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp6.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp6.VolumeRange = 60;
            _globalObjects.GObjLimitsCp6.VolumeInterval = 6;
            // Limit 7
            _globalObjects.GObjLimitsCp7.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp7.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp7.VolumeRange = 60;
            _globalObjects.GObjLimitsCp7.VolumeInterval = 6;
            // Limit 8
            _globalObjects.GObjLimitsCp8.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp8.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp8.VolumeRange = 60;
            _globalObjects.GObjLimitsCp8.VolumeInterval = 6;
            // Limit 9
            _globalObjects.GObjLimitsCp9.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp9.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp9.VolumeRange = 60;
            _globalObjects.GObjLimitsCp9.VolumeInterval = 6;
            // Limit 10
            _globalObjects.GObjLimitsCp10.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp10.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp10.VolumeRange = 60;
            _globalObjects.GObjLimitsCp10.VolumeInterval = 6;
            // Limit 11
            _globalObjects.GObjLimitsCp11.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp11.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp11.VolumeRange = 60;
            _globalObjects.GObjLimitsCp11.VolumeInterval = 6;
            // Limit 12
            _globalObjects.GObjLimitsCp12.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp12.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp12.VolumeRange = 60;
            _globalObjects.GObjLimitsCp12.VolumeInterval = 6;
            // Limit 13
            _globalObjects.GObjLimitsCp13.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp13.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp13.VolumeRange = 60;
            _globalObjects.GObjLimitsCp13.VolumeInterval = 6;
            // Limit 14
            _globalObjects.GObjLimitsCp14.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp14.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp14.VolumeRange = 60;
            _globalObjects.GObjLimitsCp14.VolumeInterval = 6;
            // Limit 15
            _globalObjects.GObjLimitsCp15.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp15.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp15.VolumeRange = 60;
            _globalObjects.GObjLimitsCp15.VolumeInterval = 6;
            // Limit 16
            _globalObjects.GObjLimitsCp16.AllowMuteBelowMin = false;
            _globalObjects.GObjLimitsCp16.VolumeLutMax = 201;
            _globalObjects.GObjLimitsCp16.VolumeRange = 60;
            _globalObjects.GObjLimitsCp16.VolumeInterval = 6;


            
            // Preset objects
            SetInitialConfigValues_PObj_Dsp ();
            // The DSP helper runs before the control helper, and both loop over every block in
            // _presetObjects, so the live and stored presets start identical.
            SetInitialConfigValues_PObj_Cb ();
        }

        /// <summary>
        /// Helper function that sets a power on state for DSP preset objects. 
        /// Only uses DSP objects.
        /// </summary>
        void SetInitialConfigValues_PObj_Dsp ()
        {
            // Runs the same assignments on every block, live and stored; on an empty list it does
            // nothing.
            foreach (MasterPresetObjectsBlock presetObject in _presetObjects)
            {
                //* Alternative Setup
                presetObject.PObjZ1CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_MIC_LINE_1;
                // Zones 1 to 4 take mic/line inputs 1 to 4, zones 5 to 7 take BGM 1 to 3 and zone
                // 8 takes the PA input; these Cb selections are set in this DSP helper, not the
                // control one.
                presetObject.PObjZ2CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_MIC_LINE_2;
                presetObject.PObjZ3CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_MIC_LINE_3;
                presetObject.PObjZ4CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_MIC_LINE_4;
                presetObject.PObjZ5CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_BGM_1;
                presetObject.PObjZ6CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_BGM_2;
                presetObject.PObjZ7CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_BGM_3;
                presetObject.PObjZ8CbInputSelect.Selection = (int)PresetObjCbInput.ZoneInput.ZONE_INPUT_PA;


                // * Noise Gates (Bypassed)
                presetObject.PObjMl1DspNoiseGate.GateEnabled = false;
                // All four mic/line noise gates start disabled.
                presetObject.PObjMl2DspNoiseGate.GateEnabled = false;
                presetObject.PObjMl3DspNoiseGate.GateEnabled = false;
                presetObject.PObjMl4DspNoiseGate.GateEnabled = false;


                // * HPF filters for Calls (Bypassed)
                // Note: Filter types will not allow shelving, therefore other filters use shelving.
                // Mic Line 1
                presetObject.PObjMl1DspHpf.Bypass = true;
                // Each mic/line high-pass is bypassed but still given a full 100 Hz
                // ButterworthHigh2 setting, so the block holds a complete filter while bypassed.
                presetObject.PObjMl1DspHpf.Frequency = 100.00;
                presetObject.PObjMl1DspHpf.FilterType = PresetObjDspFilter.GeneralFilterType.ButterworthHigh2;
                // Mic Line 2
                presetObject.PObjMl2DspHpf.Bypass = true;
                presetObject.PObjMl2DspHpf.Frequency = 100.00;
                presetObject.PObjMl2DspHpf.FilterType = PresetObjDspFilter.GeneralFilterType.ButterworthHigh2;
                // Mic Line 3
                presetObject.PObjMl3DspHpf.Bypass = true;
                presetObject.PObjMl3DspHpf.Frequency = 100.00;
                presetObject.PObjMl3DspHpf.FilterType = PresetObjDspFilter.GeneralFilterType.ButterworthHigh2;
                // Mic Line 4
                presetObject.PObjMl4DspHpf.Bypass = true;
                presetObject.PObjMl4DspHpf.Frequency = 100.00;
                presetObject.PObjMl4DspHpf.FilterType = PresetObjDspFilter.GeneralFilterType.ButterworthHigh2;


                // * Mic Line filters (BYPASSED)
                // Mic Line 1 
                presetObject.PObjMl1DspFilter1.Frequency = 125.00;                                                  // C1 
                presetObject.PObjMl1DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;      // C1
                // Band 1 at 125 Hz is a low shelf and band 5 at 8000 Hz a high shelf; bands 2 to 4
                // at 500, 1000 and 2000 Hz get only a frequency and keep the type the block starts
                // with.
                presetObject.PObjMl1DspFilter2.Frequency = 500.00;                                                  
                presetObject.PObjMl1DspFilter3.Frequency = 1000.00;                                                 
                presetObject.PObjMl1DspFilter4.Frequency = 2000.00;                                                 
                presetObject.PObjMl1DspFilter5.Frequency = 8000.00;                                                  // C1
                presetObject.PObjMl1DspFilter5.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;      // C1
                // The bank is bypassed through its group flag while every band's own Bypass is
                // cleared; both levels are written so neither depends on earlier state.
                presetObject.PObjMl1DspBypassFilters.Flag = true;
                presetObject.PObjMl1DspFilter1.Bypass = false;
                presetObject.PObjMl1DspFilter2.Bypass = false;
                presetObject.PObjMl1DspFilter3.Bypass = false;
                presetObject.PObjMl1DspFilter4.Bypass = false;
                presetObject.PObjMl1DspFilter5.Bypass = false;

                // Mic Line 2
                presetObject.PObjMl2DspFilter1.Frequency = 125.00;                                                  // C2
                presetObject.PObjMl2DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;      // C2
                presetObject.PObjMl2DspFilter2.Frequency = 500.00;
                presetObject.PObjMl2DspFilter3.Frequency = 1000.00;
                presetObject.PObjMl2DspFilter4.Frequency = 2000.00;
                presetObject.PObjMl2DspFilter5.Frequency = 8000.00;                                                  // C2
                presetObject.PObjMl2DspFilter5.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;      // C2
                presetObject.PObjMl2DspBypassFilters.Flag = true;
                presetObject.PObjMl2DspFilter1.Bypass = false;
                presetObject.PObjMl2DspFilter2.Bypass = false;
                presetObject.PObjMl2DspFilter3.Bypass = false;
                presetObject.PObjMl2DspFilter4.Bypass = false;
                presetObject.PObjMl2DspFilter5.Bypass = false;

                // Mic Line 3
                presetObject.PObjMl3DspFilter1.Frequency = 125.00;                                                  // C3
                presetObject.PObjMl3DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;      // C3
                presetObject.PObjMl3DspFilter2.Frequency = 500.00;
                presetObject.PObjMl3DspFilter3.Frequency = 1000.00;
                presetObject.PObjMl3DspFilter4.Frequency = 2000.00;
                presetObject.PObjMl3DspFilter5.Frequency = 8000.00;                                                  // C3
                presetObject.PObjMl3DspFilter5.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;      // C3
                presetObject.PObjMl3DspBypassFilters.Flag = true;
                presetObject.PObjMl3DspFilter1.Bypass = false;
                presetObject.PObjMl3DspFilter2.Bypass = false;
                presetObject.PObjMl3DspFilter3.Bypass = false;
                presetObject.PObjMl3DspFilter4.Bypass = false;
                presetObject.PObjMl3DspFilter5.Bypass = false;

                // Mic Line 4
                presetObject.PObjMl4DspFilter1.Frequency = 125.00;                                                  // C4
                presetObject.PObjMl4DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;      // C4
                presetObject.PObjMl4DspFilter2.Frequency = 500.00;
                presetObject.PObjMl4DspFilter3.Frequency = 1000.00;
                presetObject.PObjMl4DspFilter4.Frequency = 2000.00;
                presetObject.PObjMl4DspFilter5.Frequency = 8000.00;                                                  // C4
                presetObject.PObjMl4DspFilter5.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;      // C4
                presetObject.PObjMl4DspBypassFilters.Flag = true;
                presetObject.PObjMl4DspFilter1.Bypass = false;
                presetObject.PObjMl4DspFilter2.Bypass = false;
                presetObject.PObjMl4DspFilter3.Bypass = false;
                presetObject.PObjMl4DspFilter4.Bypass = false;
                presetObject.PObjMl4DspFilter5.Bypass = false;


                // * BGM gates
                presetObject.PObjBg1DspNoiseGate.GateEnabled = false;
                // All three BGM noise gates start disabled, like the mic/line gates.
                presetObject.PObjBg2DspNoiseGate.GateEnabled = false;
                presetObject.PObjBg3DspNoiseGate.GateEnabled = false;

                // * BGM EQ
                // Bgm 1
                presetObject.PObjBg1DspFilter1.Frequency = 125.00;
                // Each BGM bank has three bands: a 125 Hz low shelf, 1000 Hz with its starting
                // type and an 8000 Hz high shelf, with group bypass on and band bypass off for BGM
                // 1 to 3.
                presetObject.PObjBg1DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjBg1DspFilter2.Frequency = 1000.00;
                presetObject.PObjBg1DspFilter3.Frequency = 8000.00;
                presetObject.PObjBg1DspFilter3.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjBg1DspBypassFilters.Flag = true;
                presetObject.PObjBg1DspFilter1.Bypass = false;
                presetObject.PObjBg1DspFilter2.Bypass = false;
                presetObject.PObjBg1DspFilter3.Bypass = false;
                // Bgm 2
                presetObject.PObjBg2DspFilter1.Frequency = 125.00;
                presetObject.PObjBg2DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjBg2DspFilter2.Frequency = 1000.00;
                presetObject.PObjBg2DspFilter3.Frequency = 8000.00;
                presetObject.PObjBg2DspFilter3.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjBg2DspBypassFilters.Flag = true;
                presetObject.PObjBg2DspFilter1.Bypass = false;
                presetObject.PObjBg2DspFilter2.Bypass = false;
                presetObject.PObjBg2DspFilter3.Bypass = false;
                // Bgm 3
                presetObject.PObjBg3DspFilter1.Frequency = 125.00;
                presetObject.PObjBg3DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjBg3DspFilter2.Frequency = 1000.00;
                presetObject.PObjBg3DspFilter3.Frequency = 8000.00;
                presetObject.PObjBg3DspFilter3.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjBg3DspBypassFilters.Flag = true;
                presetObject.PObjBg3DspFilter1.Bypass = false;
                presetObject.PObjBg3DspFilter2.Bypass = false;
                presetObject.PObjBg3DspFilter3.Bypass = false;


                // * PA Gate
                presetObject.PObjPs1DspNoiseGate.GateEnabled = false;

                // * PA/Menu EQ
                presetObject.PObjPs1DspFilter1.Frequency = 200.00;
                // The PA bank has two bands at 200 and 2000 Hz and sets no filter type for either,
                // so both keep the type the block starts with.
                presetObject.PObjPs1DspFilter2.Frequency = 2000.00;
                presetObject.PObjPs1DspBypassFilters.Flag = true;
                presetObject.PObjPs1DspFilter1.Bypass = false;
                presetObject.PObjPs1DspFilter2.Bypass = false;


                // * GEQ's (Bypassed)
                // Zone 1
                presetObject.PObjZ1DspBypassFilters.Flag = true;
                // Each zone graphic EQ has seven bands, each double the last: 125, 250, 500, 1000,
                // 2000, 4000, 8000 Hz. Only band 1 and band 7 get shelving types.
                presetObject.PObjZ1DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ1DspFilter1.Frequency = 125.00;
                presetObject.PObjZ1DspFilter2.Frequency = 250.00;
                presetObject.PObjZ1DspFilter3.Frequency = 500.00;
                presetObject.PObjZ1DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ1DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ1DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ1DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ1DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ1DspFilter1.Bypass = false;
                presetObject.PObjZ1DspFilter2.Bypass = false;
                presetObject.PObjZ1DspFilter3.Bypass = false;
                presetObject.PObjZ1DspFilter4.Bypass = false;
                presetObject.PObjZ1DspFilter5.Bypass = false;
                presetObject.PObjZ1DspFilter6.Bypass = false;
                presetObject.PObjZ1DspFilter7.Bypass = false;
                // Zone 2
                presetObject.PObjZ2DspBypassFilters.Flag = true;
                // Zones 2 to 8 repeat the zone 1 EQ exactly, including the group bypass flag and
                // cleared band bypasses.
                presetObject.PObjZ2DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ2DspFilter1.Frequency = 125.00;
                presetObject.PObjZ2DspFilter2.Frequency = 250.00;
                presetObject.PObjZ2DspFilter3.Frequency = 500.00;
                presetObject.PObjZ2DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ2DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ2DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ2DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ2DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ2DspFilter1.Bypass = false;
                presetObject.PObjZ2DspFilter2.Bypass = false;
                presetObject.PObjZ2DspFilter3.Bypass = false;
                presetObject.PObjZ2DspFilter4.Bypass = false;
                presetObject.PObjZ2DspFilter5.Bypass = false;
                presetObject.PObjZ2DspFilter6.Bypass = false;
                presetObject.PObjZ2DspFilter7.Bypass = false;
                // Zone 3
                presetObject.PObjZ3DspBypassFilters.Flag = true;
                presetObject.PObjZ3DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ3DspFilter1.Frequency = 125.00;
                presetObject.PObjZ3DspFilter2.Frequency = 250.00;
                presetObject.PObjZ3DspFilter3.Frequency = 500.00;
                presetObject.PObjZ3DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ3DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ3DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ3DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ3DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ3DspFilter1.Bypass = false;
                presetObject.PObjZ3DspFilter2.Bypass = false;
                presetObject.PObjZ3DspFilter3.Bypass = false;
                presetObject.PObjZ3DspFilter4.Bypass = false;
                presetObject.PObjZ3DspFilter5.Bypass = false;
                presetObject.PObjZ3DspFilter6.Bypass = false;
                presetObject.PObjZ3DspFilter7.Bypass = false;
                // Zone 4
                presetObject.PObjZ4DspBypassFilters.Flag = true;
                presetObject.PObjZ4DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ4DspFilter1.Frequency = 125.00;
                presetObject.PObjZ4DspFilter2.Frequency = 250.00;
                presetObject.PObjZ4DspFilter3.Frequency = 500.00;
                presetObject.PObjZ4DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ4DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ4DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ4DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ4DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ4DspFilter1.Bypass = false;
                presetObject.PObjZ4DspFilter2.Bypass = false;
                presetObject.PObjZ4DspFilter3.Bypass = false;
                presetObject.PObjZ4DspFilter4.Bypass = false;
                presetObject.PObjZ4DspFilter5.Bypass = false;
                presetObject.PObjZ4DspFilter6.Bypass = false;
                presetObject.PObjZ4DspFilter7.Bypass = false;
                // Zone 5
                presetObject.PObjZ5DspBypassFilters.Flag = true;
                presetObject.PObjZ5DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ5DspFilter1.Frequency = 125.00;
                presetObject.PObjZ5DspFilter2.Frequency = 250.00;
                presetObject.PObjZ5DspFilter3.Frequency = 500.00;
                presetObject.PObjZ5DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ5DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ5DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ5DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ5DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ5DspFilter1.Bypass = false;
                presetObject.PObjZ5DspFilter2.Bypass = false;
                presetObject.PObjZ5DspFilter3.Bypass = false;
                presetObject.PObjZ5DspFilter4.Bypass = false;
                presetObject.PObjZ5DspFilter5.Bypass = false;
                presetObject.PObjZ5DspFilter6.Bypass = false;
                presetObject.PObjZ5DspFilter7.Bypass = false;
                // Zone 6
                presetObject.PObjZ6DspBypassFilters.Flag = true;
                presetObject.PObjZ6DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ6DspFilter1.Frequency = 125.00;
                presetObject.PObjZ6DspFilter2.Frequency = 250.00;
                presetObject.PObjZ6DspFilter3.Frequency = 500.00;
                presetObject.PObjZ6DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ6DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ6DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ6DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ6DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ6DspFilter1.Bypass = false;
                presetObject.PObjZ6DspFilter2.Bypass = false;
                presetObject.PObjZ6DspFilter3.Bypass = false;
                presetObject.PObjZ6DspFilter4.Bypass = false;
                presetObject.PObjZ6DspFilter5.Bypass = false;
                presetObject.PObjZ6DspFilter6.Bypass = false;
                presetObject.PObjZ6DspFilter7.Bypass = false;
                // Zone 7
                presetObject.PObjZ7DspBypassFilters.Flag = true;
                presetObject.PObjZ7DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ7DspFilter1.Frequency = 125.00;
                presetObject.PObjZ7DspFilter2.Frequency = 250.00;
                presetObject.PObjZ7DspFilter3.Frequency = 500.00;
                presetObject.PObjZ7DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ7DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ7DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ7DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ7DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ7DspFilter1.Bypass = false;
                presetObject.PObjZ7DspFilter2.Bypass = false;
                presetObject.PObjZ7DspFilter3.Bypass = false;
                presetObject.PObjZ7DspFilter4.Bypass = false;
                presetObject.PObjZ7DspFilter5.Bypass = false;
                presetObject.PObjZ7DspFilter6.Bypass = false;
                presetObject.PObjZ7DspFilter7.Bypass = false;
                // Zone 8
                presetObject.PObjZ8DspBypassFilters.Flag = true;
                presetObject.PObjZ8DspFilter1.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
                presetObject.PObjZ8DspFilter1.Frequency = 125.00;
                presetObject.PObjZ8DspFilter2.Frequency = 250.00;
                presetObject.PObjZ8DspFilter3.Frequency = 500.00;
                presetObject.PObjZ8DspFilter4.Frequency = 1000.00;
                presetObject.PObjZ8DspFilter5.Frequency = 2000.00;
                presetObject.PObjZ8DspFilter6.Frequency = 4000.00;
                presetObject.PObjZ8DspFilter7.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingHigh2;
                presetObject.PObjZ8DspFilter7.Frequency = 8000.00;
                presetObject.PObjZ8DspFilter1.Bypass = false;
                presetObject.PObjZ8DspFilter2.Bypass = false;
                presetObject.PObjZ8DspFilter3.Bypass = false;
                presetObject.PObjZ8DspFilter4.Bypass = false;
                presetObject.PObjZ8DspFilter5.Bypass = false;
                presetObject.PObjZ8DspFilter6.Bypass = false;
                presetObject.PObjZ8DspFilter7.Bypass = false;


                // * CROSSOVERS (Bypassed)
                // Bypass all filters
                // High pass
                // Low pass
                // Butterworth
                // 4th order
                // 60hz
                // 16kHz
                // Zone 1
                presetObject.PObjZ1DspBypassCrossovers.Flag = true;
                // Crossover 1 is a 60 Hz high-pass and crossover 2 a 16000 Hz low-pass, both
                // Butterworth4, with the zone's group crossover flag set and each filter's own
                // Bypass cleared; zones 2 to 8 are identical.
                presetObject.PObjZ1DspCrossover1.Bypass = false;
                presetObject.PObjZ1DspCrossover2.Bypass = false;
                presetObject.PObjZ1DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ1DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ1DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ1DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ1DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ1DspCrossover2.Frequency = 16000.00;
                // Zone 2
                presetObject.PObjZ2DspBypassCrossovers.Flag = true;
                presetObject.PObjZ2DspCrossover1.Bypass = false;
                presetObject.PObjZ2DspCrossover2.Bypass = false;
                presetObject.PObjZ2DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ2DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ2DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ2DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ2DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ2DspCrossover2.Frequency = 16000.00;
                // Zone 3
                presetObject.PObjZ3DspBypassCrossovers.Flag = true;
                presetObject.PObjZ3DspCrossover1.Bypass = false;
                presetObject.PObjZ3DspCrossover2.Bypass = false;
                presetObject.PObjZ3DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ3DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ3DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ3DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ3DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ3DspCrossover2.Frequency = 16000.00;
                // Zone 4
                presetObject.PObjZ4DspBypassCrossovers.Flag = true;
                presetObject.PObjZ4DspCrossover1.Bypass = false;
                presetObject.PObjZ4DspCrossover2.Bypass = false;
                presetObject.PObjZ4DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ4DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ4DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ4DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ4DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ4DspCrossover2.Frequency = 16000.00;
                // Zone 5
                presetObject.PObjZ5DspBypassCrossovers.Flag = true;
                presetObject.PObjZ5DspCrossover1.Bypass = false;
                presetObject.PObjZ5DspCrossover2.Bypass = false;
                presetObject.PObjZ5DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ5DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ5DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ5DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ5DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ5DspCrossover2.Frequency = 16000.00;
                // Zone 6
                presetObject.PObjZ6DspBypassCrossovers.Flag = true;
                presetObject.PObjZ6DspCrossover1.Bypass = false;
                presetObject.PObjZ6DspCrossover2.Bypass = false;
                presetObject.PObjZ6DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ6DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ6DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ6DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ6DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ6DspCrossover2.Frequency = 16000.00;
                // Zone 7
                presetObject.PObjZ7DspBypassCrossovers.Flag = true;
                presetObject.PObjZ7DspCrossover1.Bypass = false;
                presetObject.PObjZ7DspCrossover2.Bypass = false;
                presetObject.PObjZ7DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ7DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ7DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ7DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ7DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ7DspCrossover2.Frequency = 16000.00;
                // Zone 8
                presetObject.PObjZ8DspBypassCrossovers.Flag = true;
                presetObject.PObjZ8DspCrossover1.Bypass = false;
                presetObject.PObjZ8DspCrossover2.Bypass = false;
                presetObject.PObjZ8DspCrossover1.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                presetObject.PObjZ8DspCrossover1.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ8DspCrossover1.Frequency = 60.00;
                presetObject.PObjZ8DspCrossover2.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                presetObject.PObjZ8DspCrossover2.AdvCrossoverType = PresetObjDspAdvCrossover.AdvCrossoverFilterType.Butterworth4;
                presetObject.PObjZ8DspCrossover2.Frequency = 16000.00;
            }
        }

        /// <summary>
        /// Helper function that sets a power on state for control preset objects. 
        /// Only uses CONTROL objects.
        /// </summary>
        void SetInitialConfigValues_PObj_Cb ()
        {
            // Runs over every preset block, so each one gets the same control defaults as the live
            // preset.
            foreach (MasterPresetObjectsBlock presetObject in _presetObjects)
            {
                
                // Zone 1
                presetObject.PObjZ1CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ1CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ1CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ1CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ1CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                // The enum value is cast to int before one is added, so the stored mutex is one
                // above BGM_MUTEX_TOP_PRIORITY.
                presetObject.PObjZ1CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ1CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ1CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                
                // Zone 2
                presetObject.PObjZ2CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ2CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ2CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ2CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ2CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ2CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ2CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ2CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                
                // Zone 3
                presetObject.PObjZ3CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ3CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ3CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ3CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ3CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ3CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ3CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ3CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                
                // Zone 4
                presetObject.PObjZ4CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ4CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ4CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ4CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ4CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ4CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ4CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ4CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                
                // Zone 5
                presetObject.PObjZ5CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ5CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ5CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ5CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ5CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ5CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ5CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ5CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                
                // Zone 6
                presetObject.PObjZ6CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ6CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ6CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ6CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ6CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ6CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ6CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ6CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                
                // Zone 7
                presetObject.PObjZ7CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ7CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ7CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ7CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ7CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ7CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ7CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ7CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                
                // Zone 8
                presetObject.PObjZ8CbMl1Level.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ8CbMl2Level.VolumeIndex = 0;
                presetObject.PObjZ8CbMl3Level.VolumeIndex = 0;
                presetObject.PObjZ8CbMl4Level.VolumeIndex = 0;
                presetObject.PObjZ8CbBgmMutex.VolumeIndex = 201;                                     // 0dB (Untouched)
                presetObject.PObjZ8CbBgmMutex.MutexValue =
                (int)Bgmutex.BgmMutex.BGM_MUTEX_TOP_PRIORITY + 1;           // I.E. 'Mutex 1'
                presetObject.PObjZ8CbMasterLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
                presetObject.PObjZ8CbPagingLevel.VolumeIndex = 201;                                                    // 0dB (Untouched)
            }
        }

        /// <summary>
        /// Initialises zone control settings.
        /// </summary>
        void SetInitialZoneControlValues ()
        {
            // Clear list to ensure we only create the 'standard' number of zones
            // ('It' does happen!!).
            _zoneAccessList.Clear ();

            // One entry per zone, Z1 to Z8 in order, each built from that zone's name object id;
            // any entries loaded from a file are discarded by the reset.
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z1));
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z2));
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z3));
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z4));
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z5));
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z6));
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z7));
            _zoneAccessList.Add (new ZoneAccess (GlobalObjs.GOBJ_NAME_OUTPUT_Z8));
        }


        /// <summary>
        /// Does the configuration file versioning.
        /// </summary>
        void DoConfigFileVersioning ()
        {
            // === Global Objects ===
            _globalObjects.UpdateFromOldVersion (_versionNumber);


            // === Preset Objects ===
            foreach (MasterPresetObjectsBlock presetObjectsBlock in _presetObjects)
            {
                // Each preset block gets the same old number as the global block, so every block
                // knows which version its data came from.
                presetObjectsBlock.UpdateFromOldVersion (_versionNumber);
            }


            // Set only after every block is updated, because the calls above are passed
            // _versionNumber and must see the old value; if an update throws, the document keeps
            // its old version.
            _versionNumber = ConfigCurrentVersion;
        }

        #endregion
    }
}
