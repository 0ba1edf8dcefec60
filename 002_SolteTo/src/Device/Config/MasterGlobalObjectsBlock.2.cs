using System;
using System.Collections.Generic;
using SolteTo.Device.Net;
using SolteTo.Device.GlobalObj;

namespace SolteTo.Device.Config
{
    /// <summary>
    /// List of Global Objects involved with the memory block for Global Objects.
    /// Assists the formatting of packets that access NV memory and RAM for Global Objects.
    /// NOTE: Currently these are only NV Memory accesses.
    /// This class is similar to MasterUserSettingsBlock.cs for User Settings NV memory block.
    /// </summary>
    public class MasterGlobalObjectsBlock
    {
        #region Constants

        /// <summary>
        /// This is the NV memory page size.
        /// </summary>
        public const int GLOBAL_OBJECTS_NV_PAGE_SIZE = 128;
        /// <summary>
        /// Five pages of 128 bytes, the count GetBulkNvMemoryPages lays out. It is also the
        /// distance from the real image at 0x800 to the copy at 0xA80 (0xA80 - 0x800 = 0x280 =
        /// 640), so the two images sit back to back.
        /// </summary>
        public const int FIRMWARE_GLOBALOBJ_NV_SIZE = 640;

        /// <summary>
        /// The Real image NV memory local has a start location of 0x00000800.
        /// </summary>
        public const ushort FIRMWARE_EEPROM_REAL_START_LOC = 0x00000800;

        /// <summary>
        /// The Copy image NV memory local has a start location of 0x00000A80.
        /// </summary>
        public const ushort FIRMWARE_EEPROM_COPY_START_LOC = 0x00000A80;

        #endregion // Constants

        #region Fields

        /// <summary>
        /// Force amplifier to go into standby.
        /// </summary>
        private GlobalObjBooleanFlag gObjForceStandby = null;

        /// <summary>
        /// Channel 1 input name.
        /// </summary>
        private GlobalObjNameString gObjNameInput1 = null;

        /// <summary>
        /// Channel 2 input name.
        /// </summary>
        private GlobalObjNameString gObjNameInput2 = null;

        /// <summary>
        /// Channel 3 input name.
        /// </summary>
        private GlobalObjNameString gObjNameInput3 = null;

        /// <summary>
        /// Channel 4 input name
        /// </summary>
        private GlobalObjNameString gObjNameInput4 = null;

        /// <summary>
        /// Channel 1 output name.
        /// </summary>
        private GlobalObjNameString gObjNameOutput1 = null;

        /// <summary>
        /// Channel 2 output name.
        /// </summary>
        private GlobalObjNameString gObjNameOutput2 = null;

        /// <summary>
        /// Channel 3 output name.
        /// </summary>
        private GlobalObjNameString gObjNameOutput3 = null;

        /// <summary>
        /// Channel 4 output name.
        /// </summary>
        private GlobalObjNameString gObjNameOutput4 = null;

        /// <summary>
        /// Channel 1 AVB Setup.
        /// </summary>
        private GlobalObjAmpAvbSetup gObjAvbSetupChan1 = null;
        
        /// <summary>
        /// Channel 2 AVB Setup.
        /// </summary>
        private GlobalObjAmpAvbSetup gObjAvbSetupChan2 = null;

        /// <summary>
        /// Channel 3 AVB Setup.
        /// </summary>
        private GlobalObjAmpAvbSetup gObjAvbSetupChan3 = null;

        /// <summary>
        /// Channel 4 AVB Setup.
        /// </summary>
        private GlobalObjAmpAvbSetup gObjAvbSetupChan4 = null;

        /// <summary>
        /// Standby mode setup.
        /// </summary>
        private GlobalObjStandbySetup gObjStandbySetup = null;

        /// <summary>
        /// Preset 1 Name.
        /// </summary>
        private GlobalObjNameString gObjNamePreset1 = null;

        /// <summary>
        /// Preset 2 Name.
        /// </summary>
        private GlobalObjNameString gObjNamePreset2 = null;

        /// <summary>
        /// Preset 3 Name.
        /// </summary>
        private GlobalObjNameString gObjNamePreset3 = null;

        /// <summary>
        /// Preset 4 Name.
        /// </summary>
        private GlobalObjNameString gObjNamePreset4 = null;

        /// <summary>
        /// Preset 5 Name.
        /// </summary>
        private GlobalObjNameString gObjNamePreset5 = null;

        /// <summary>
        /// Global mute allowed.
        /// </summary>
        private GlobalObjBooleanFlag gObjGlobalMuteAllowed = null;

        /// <summary>
        /// Force global mute.
        /// </summary>
        private GlobalObjBooleanFlag gObjForceGlobalMute = null;

        /// <summary>
        /// Preset in use 1
        /// </summary>
        private GlobalObjBooleanFlag gObjPresetInUse1 = null;

        /// <summary>
        /// Preset in use 2
        /// </summary>
        private GlobalObjBooleanFlag gObjPresetInUse2 = null;

        /// <summary>
        /// Preset in use 3
        /// </summary>
        private GlobalObjBooleanFlag gObjPresetInUse3 = null;

        /// <summary>
        /// Preset in use 4
        /// </summary>
        private GlobalObjBooleanFlag gObjPresetInUse4 = null;

        /// <summary>
        /// Preset in use 5
        /// </summary>
        private GlobalObjBooleanFlag gObjPresetInUse5 = null;

        #endregion // Fields

        #region Constructor

        /// <summary>
        /// All objects stay null until Build runs. Every list, lookup and encoding method below
        /// dereferences them and throws a NullReferenceException before then.
        /// </summary>
        public MasterGlobalObjectsBlock()
        {
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Builds the list of the Global Objects.
        /// </summary>
        public void Build()
        {
            // Master list of all Global Objects.
            // This list is used for various generic tasks
            // that all Global Objects would use, for example, Packet transmissions.
            gObjForceStandby = new GlobalObjBooleanFlag(1);
            
            // Numbers 1 to 26 are each given once. Construction order sets neither the NV layout,
            // which GetBulkNvMemoryPages fixes on its own, nor packet order, which follows
            // GetAllGlobalObjects.
            gObjNameInput1 = new GlobalObjNameString(2);
            gObjNameInput2 = new GlobalObjNameString(3);
            gObjNameInput3 = new GlobalObjNameString(4);
            gObjNameInput4 = new GlobalObjNameString(5);

            gObjNameOutput1 = new GlobalObjNameString(6);
            gObjNameOutput2 = new GlobalObjNameString(7);
            gObjNameOutput3 = new GlobalObjNameString(8);
            gObjNameOutput4 = new GlobalObjNameString(9);

            gObjAvbSetupChan1 = new GlobalObjAmpAvbSetup(10);
            gObjAvbSetupChan2 = new GlobalObjAmpAvbSetup(11);
            gObjAvbSetupChan3 = new GlobalObjAmpAvbSetup(12);
            gObjAvbSetupChan4 = new GlobalObjAmpAvbSetup(13);

            gObjStandbySetup = new GlobalObjStandbySetup(14);
            gObjGlobalMuteAllowed = new GlobalObjBooleanFlag(15);
            gObjForceGlobalMute = new GlobalObjBooleanFlag(16);

            gObjNamePreset1 = new GlobalObjNameString(17);
            gObjNamePreset2 = new GlobalObjNameString(18);
            gObjNamePreset3 = new GlobalObjNameString(19);
            gObjNamePreset4 = new GlobalObjNameString(20);
            gObjNamePreset5 = new GlobalObjNameString(21);

            gObjPresetInUse1 = new GlobalObjBooleanFlag(22);
            gObjPresetInUse2 = new GlobalObjBooleanFlag(23);
            gObjPresetInUse3 = new GlobalObjBooleanFlag(24);
            gObjPresetInUse4 = new GlobalObjBooleanFlag(25);
            gObjPresetInUse5 = new GlobalObjBooleanFlag(26);
        }

        /// <summary>
        /// Forms a list of Write Packets.
        /// Each Write Packet is for each Global Object.
        /// </summary>
        /// <returns></returns>
        public List<BaseNetPacket> GetAllGlobalObjWriteBlocks()
        { 
            // One packet per object in GetAllGlobalObjects order, 26 in all, each object sent on
            // its own rather than as NV pages.
            List<BaseNetPacket> packets = new List<BaseNetPacket>();

            List<BaseGlobalObject> gObj = GetAllGlobalObjects();

            foreach (BaseGlobalObject obj in gObj)
            {
                // IMPORTANT: The parameter tells the Get Write Packet operation whether to
                // get the write packet intended for the device setup.
                packets.Add(obj.GetGlobalObjectWritePacket(true));
            }

            return (packets);
        }

        /// <summary>
        /// Forms a list of Read Packets.
        /// Each Read Packet is for each Global Object stored in NV memory.
        /// NOTE: Peak/hold and clip/overheat group counters are not stored in NV memory
        /// thus is not included in here.
        /// </summary>
        /// <returns></returns>
        public List<BaseNetPacket> GetAllGlobalObjReadBlocks()
        {
            // Every object in the list gets one read packet, also in GetAllGlobalObjects order.
            List<BaseNetPacket> packets = new List<BaseNetPacket>();

            List<BaseGlobalObject> gObj = GetAllGlobalObjects();

            foreach (BaseGlobalObject obj in gObj)
            {
                packets.Add(obj.GetGlobalObjectReadPacket());
            }

            return (packets);
        }

        /// <summary>
        /// Create a list of the Global objects defined in this user settings memory block.
        /// </summary>
        /// <returns>List of user settings.</returns>
        public List<BaseGlobalObject> GetAllGlobalObjects()
        {
            // NOTE: Do not change or remove the existing Blocks.
            // This is used for firmware update, where the user settings blocks
            // may differ in content.
            // Instead, create a new version of this class.
            // You can define a new firmware to use a different version of the user settings block, if necessary.

            // NOTE: The tracking value of all peak, peak hold, clip/overheat counters are not used...
            // In this list.
            List<BaseGlobalObject> obj = new List<BaseGlobalObject>()
            {
                gObjForceStandby,
                gObjNameInput1,
                gObjNameInput2,
                gObjNameInput3,
                gObjNameInput4,
                gObjNameOutput1,
                gObjNameOutput2,
                gObjNameOutput3,
                gObjNameOutput4,

                gObjAvbSetupChan1,
                gObjAvbSetupChan2,
                gObjAvbSetupChan3,
                gObjAvbSetupChan4,
                gObjStandbySetup,
                gObjGlobalMuteAllowed,
                gObjForceGlobalMute,
                gObjNamePreset1,
                gObjNamePreset2,
                gObjNamePreset3,
                gObjNamePreset4,
                gObjNamePreset5,
                gObjPresetInUse1,
                gObjPresetInUse2,
                gObjPresetInUse3,
                gObjPresetInUse4,
                gObjPresetInUse5,              
             
            }; // gObj

            // A new list is built on each call, so callers may add or remove entries without
            // affecting this block, though the entries are the block's own objects. Its order,
            // with ForceStandby first, differs from the NV page order and only decides packet
            // order.
            return (obj);
        }

        /// <summary>
        /// Get a Global Object based on the Global Object ID.
        /// </summary>
        /// <param name="id">Global Object ID.</param>
        /// <returns></returns>
        public BaseGlobalObject GetGlobalObject(ushort id)
        {
            // Linear search over a freshly built list. If two objects report the same
            // GlobalObjectNumber, the first in list order is returned.
            List<BaseGlobalObject> gObjs = this.GetAllGlobalObjects();

            for (int i = 0; i < gObjs.Count; i++)
            {
                if (gObjs[i].GlobalObjectNumber == id)
                {
                    return (gObjs[i]);
                }
            }

            // No object carries this ID.
            return (null);
        }

       
        /// <summary>
        /// Includes all Global Objects
        /// This flattens out the entire set of Global Objects into a list of data.
        /// Pad any leftover bytes so that a whole NV Page is taken (128 bytes).
        /// </summary>
        /// <param name="isWrite">For writing global objects.</param>
        /// <param name="atRealImageLoc"></param>
        /// <returns></returns>
        public BaseNetPacket[] GetBulkEncoding(bool isWrite, bool atRealImageLoc)
        {            
            // Expected: List of bytes of fixed size sent as pages.
            List<byte> bulkData = new List<byte>();

            // Every page group is padded to a multiple of 128, so bulkData holds whole pages:
            // normally 640 bytes, giving five packets. For reads the bytes themselves are unused;
            // only their count decides how many pages are requested.
            GetBulkNvMemoryPages(bulkData);
         
            // Convert all byte data into Write Packets in bulk.
            // Expected: Each Packet is a page, and the data length of the page is the size of a page (128)

            // Place packets in this list
            List<BaseNetPacket> returnPackets = new List<BaseNetPacket>();

            // Set initial start address
            uint startAddress = 0;

            // Determine where the start address is.
            // NOTE: The firmware image start address is different
            // depending on if the copy or real image is being worked on.
            if (atRealImageLoc)
            {
                // Real image pages go to 0x800, 0x880, 0x900, 0x980 and 0xA00. A sixth page here
                // would be addressed at 0xA80, the copy image's first page.
                startAddress = MasterGlobalObjectsBlock.FIRMWARE_EEPROM_REAL_START_LOC;
            }
            else
            {
                // Copy image pages go to 0xA80, 0xB00, 0xB80, 0xC00 and 0xC80.
                startAddress = MasterGlobalObjectsBlock.FIRMWARE_EEPROM_COPY_START_LOC;
            }

            // Go through all the bulk data that was created.
            for (int j = 0; j < bulkData.Count; )
            {
                // Need to populate any missing data and transform it into Packets.                    
                // Each Packet would be considered a 'Page' here.
                if (isWrite)
                {
                    // Page size (128) worth of data at a time...
                    byte[] rawPageData = new byte[GLOBAL_OBJECTS_NV_PAGE_SIZE];
                    // This copy advances j by a full page, which holds only because bulkData.Count
                    // is a multiple of 128. A partial last page would throw
                    // ArgumentOutOfRangeException.
                    for (int k = 0; k < rawPageData.Length; k++)
                    {
                        rawPageData[k] = bulkData[j++]; // move to next byte
                    }

                    // Both branches compute identical page addresses, so reading back a written
                    // image needs the same atRealImageLoc value.
                    NetPacketFcmd packetFcmd = new NetPacketFcmd();
                    packetFcmd.ProgrammingCommand =
                        BaseNetPacket.ProgrammingCommandType.WRITE_FIRMWARE;
                    
                    // Current page's address
                    packetFcmd.StartAddress = startAddress;
                    // Data to be written to the NV memory.
                    packetFcmd.Data = rawPageData;

                    // Sync the data to the actual NVM
                    packetFcmd.ForceWait = true;
                    // Allow NVM to be erased and the new data is written.
                    packetFcmd.WriteRenewSeize = true;

                    returnPackets.Add(packetFcmd);
                }
                else // Read packet
                {
                    // Move to the next page for reading.
                    j += MasterGlobalObjectsBlock.GLOBAL_OBJECTS_NV_PAGE_SIZE;

                    // A read packet carries no data; ReadLength asks for one full page at the
                    // current address.
                    NetPacketFcmd packetFcmd = new NetPacketFcmd();

                    // Command to read from firmware NV memory.
                    packetFcmd.ProgrammingCommand = BaseNetPacket.ProgrammingCommandType.READ_FLASH; 
                    // Current page's starting location
                    packetFcmd.StartAddress = startAddress;
                    // Only 1 page is read at a time.
                    packetFcmd.ReadLength = MasterGlobalObjectsBlock.GLOBAL_OBJECTS_NV_PAGE_SIZE;
                    // Sync the data to the actual NVM
                    packetFcmd.ForceWait = true;

                    returnPackets.Add(packetFcmd);
                }

                // Move to the next start address (page) by adding the number of bytes read.
                startAddress += MasterGlobalObjectsBlock.GLOBAL_OBJECTS_NV_PAGE_SIZE;

            } // for all bytes read...

            // Packets are in ascending address order, page 1 first.
            return (returnPackets.ToArray());

        } // GetBulkEncoding()

        /// <summary>
        /// Include all NV memory pages necessary.
        /// </summary>
        /// <param name="bulkData"></param>
        public void GetBulkNvMemoryPages(List<byte> bulkData)
        {
            // Master Bulk

            // NV - Page 1
            bulkData.AddRange(GObjNameInput1.GetGlobalObjectWriteRawData());
            // This method appends and never clears bulkData. AddPad pads by total count, so the
            // list passed in must be empty or whole pages, or page 1 shrinks. Each group must
            // total at most 128 bytes: AddPad only pads upward, so an oversized group spills into
            // an extra page and moves every later page to a new NV address.
            bulkData.AddRange(GObjNameInput2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(GObjNameInput3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(GObjNameInput4.GetGlobalObjectWriteRawData());
           
            // Pad the rest of the page until we get to 128 bytes. This page is full.
            AddPad(bulkData);
            // Page 1 done...

            // NV - Page 2
            bulkData.AddRange(GObjNameOutput1.GetGlobalObjectWriteRawData());
            // Names are read through the properties, so an object swapped in through a setter is
            // what gets encoded.
            bulkData.AddRange(GObjNameOutput2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(GObjNameOutput3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(GObjNameOutput4.GetGlobalObjectWriteRawData());
            
            // Pad the rest of the page until we get to 128 bytes. This page is full.
            AddPad(bulkData);
            // Page 2 done...

            // NV - Page 3
            bulkData.AddRange(gObjForceStandby.GetGlobalObjectWriteRawData());
            // Order within a page is the byte order in NV memory; moving an object here shifts the
            // offset of everything after it on this page.
            bulkData.AddRange(gObjAvbSetupChan1.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjAvbSetupChan2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjAvbSetupChan3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjAvbSetupChan4.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjStandbySetup.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjGlobalMuteAllowed.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjForceGlobalMute.GetGlobalObjectWriteRawData());
           
            // Pad the rest of the page until we get to 128 bytes. This page is full.
            AddPad(bulkData);
            // Page 3 done...

            // NV - Page 4
            bulkData.AddRange(GObjNamePreset1.GetGlobalObjectWriteRawData());
            bulkData.AddRange(GObjNamePreset2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(GObjNamePreset3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(GObjNamePreset4.GetGlobalObjectWriteRawData());
            
            // Pad the rest of the page until we get to 128 bytes. This page is full.
            AddPad(bulkData);
            // Page 4 done...

            // NV - Page 5
            bulkData.AddRange(GObjNamePreset5.GetGlobalObjectWriteRawData());

            // Preset 5's name shares this page with the five in-use flags, because page 4 holds
            // only presets 1 to 4.
            bulkData.AddRange(gObjPresetInUse1.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjPresetInUse2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjPresetInUse3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjPresetInUse4.GetGlobalObjectWriteRawData());
            bulkData.AddRange(gObjPresetInUse5.GetGlobalObjectWriteRawData());

            // Pad the rest of the page until we get to 128 bytes. This page is full.
            AddPad(bulkData);
            // Page 5 done...
        } // GetBulkNvMemoryPages()

        
        private void AddPad(List<byte> list)
        {
            // Zeros are added up to the next multiple of 128: a count of 300 grows to 384, while
            // 256 stays as it is. An empty group therefore adds no page, and the following group
            // takes its place.
            while (list.Count % MasterGlobalObjectsBlock.GLOBAL_OBJECTS_NV_PAGE_SIZE > 0)
            {
                list.Add(0);
            }
        }		
        #endregion // Methods

        #region Properties

        /// <summary>
        /// Force amplifier to go into standby.
        /// </summary>
        public GlobalObjBooleanFlag GObjForceStandby
        {
            get { return gObjForceStandby; }
            // Setters accept any value, including null, which makes the encoding and lookup
            // methods throw.
            set { gObjForceStandby = value; }
        }

        /// <summary>
        /// Channel 1 input name.
        /// </summary>
        public GlobalObjNameString GObjNameInput1
        {
            get { return gObjNameInput1; }
            set { gObjNameInput1 = value; }
        }

        /// <summary>
        /// Channel 2 input name.
        /// </summary>
        public GlobalObjNameString GObjNameInput2
        {
            get { return gObjNameInput2; }
            set { gObjNameInput2 = value; }
        }

        /// <summary>
        /// Channel 3 input name.
        /// </summary>
        public GlobalObjNameString GObjNameInput3
        {
            get { return gObjNameInput3; }
            set { gObjNameInput3 = value; }
        }

        /// <summary>
        /// Channel 4 input name
        /// </summary>
        public GlobalObjNameString GObjNameInput4
        {
            get { return gObjNameInput4; }
            set { gObjNameInput4 = value; }
        }

        /// <summary>
        /// Channel 1 output name.
        /// </summary>
        public GlobalObjNameString GObjNameOutput1
        {
            get { return gObjNameOutput1; }
            set { gObjNameOutput1 = value; }
        }

        /// <summary>
        /// Channel 2 output name.
        /// </summary>
        public GlobalObjNameString GObjNameOutput2
        {
            get { return gObjNameOutput2; }
            set { gObjNameOutput2 = value; }
        }

        /// <summary>
        /// Channel 3 output name.
        /// </summary>
        public GlobalObjNameString GObjNameOutput3
        {
            get { return gObjNameOutput3; }
            set { gObjNameOutput3 = value; }
        }

        /// <summary>
        /// Channel 4 output name.
        /// </summary>
        public GlobalObjNameString GObjNameOutput4
        {
            get { return gObjNameOutput4; }
            set { gObjNameOutput4 = value; }
        }

        /// <summary>
        /// Channel 1 AVB Setup.
        /// </summary>
        public GlobalObjAmpAvbSetup GObjAvbSetupChan1
        {
            get { return gObjAvbSetupChan1; }
            set { gObjAvbSetupChan1 = value; }
        }

        /// <summary>
        /// Channel 2 AVB Setup.
        /// </summary>
        public GlobalObjAmpAvbSetup GObjAvbSetupChan2
        {
            get { return gObjAvbSetupChan2; }
            set { gObjAvbSetupChan2 = value; }
        }

        /// <summary>
        /// Channel 3 AVB Setup.
        /// </summary>
        public GlobalObjAmpAvbSetup GObjAvbSetupChan3
        {
            get { return gObjAvbSetupChan3; }
            set { gObjAvbSetupChan3 = value; }
        }

        /// <summary>
        /// Channel 4 AVB Setup.
        /// </summary>
        public GlobalObjAmpAvbSetup GObjAvbSetupChan4
        {
            get { return gObjAvbSetupChan4; }
            set { gObjAvbSetupChan4 = value; }
        }

        /// <summary>
        /// Standby mode setup.
        /// </summary>
        public GlobalObjStandbySetup GObjStandbySetup
        {
            get { return gObjStandbySetup; }
            set { gObjStandbySetup = value; }
        }

        /// <summary>
        /// Preset 1 Name.
        /// </summary>
        public GlobalObjNameString GObjNamePreset1
        {
            get { return gObjNamePreset1; }
            set { gObjNamePreset1 = value; }
        }

        /// <summary>
        /// Preset 2 Name.
        /// </summary>
        public GlobalObjNameString GObjNamePreset2
        {
            get { return gObjNamePreset2; }
            set { gObjNamePreset2 = value; }
        }

        /// <summary>
        /// Preset 3 Name.
        /// </summary>
        public GlobalObjNameString GObjNamePreset3
        {
            get { return gObjNamePreset3; }
            set { gObjNamePreset3 = value; }
        }

        /// <summary>
        /// Preset 4 Name.
        /// </summary>
        public GlobalObjNameString GObjNamePreset4
        {
            get { return gObjNamePreset4; }
            set { gObjNamePreset4 = value; }
        }

        /// <summary>
        /// Preset 5 Name.
        /// </summary>
        public GlobalObjNameString GObjNamePreset5
        {
            get { return gObjNamePreset5; }
            set { gObjNamePreset5 = value; }
        }

        /// <summary>
        /// Global mute allowed.
        /// </summary>
        public GlobalObjBooleanFlag GObjGlobalMuteAllowed
        {
            get { return gObjGlobalMuteAllowed; }
            set { gObjGlobalMuteAllowed = value; }
        }

        /// <summary>
        /// Force global mute.
        /// </summary>
        public GlobalObjBooleanFlag GObjForceGlobalMute
        {
            get { return gObjForceGlobalMute; }
            set { gObjForceGlobalMute = value; }
        }

        /// <summary>
        /// Preset in use 1
        /// </summary>
        public GlobalObjBooleanFlag GObjPresetInUse1
        {
            get { return gObjPresetInUse1; }
            set { gObjPresetInUse1 = value; }
        }

        /// <summary>
        /// Preset in use 2
        /// </summary>
        public GlobalObjBooleanFlag GObjPresetInUse2
        {
            get { return gObjPresetInUse2; }
            set { gObjPresetInUse2 = value; }
        }

        /// <summary>
        /// Preset in use 3
        /// </summary>
        public GlobalObjBooleanFlag GObjPresetInUse3
        {
            get { return gObjPresetInUse3; }
            set { gObjPresetInUse3 = value; }
        }

        /// <summary>
        /// Preset in use 4
        /// </summary>
        public GlobalObjBooleanFlag GObjPresetInUse4
        {
            get { return gObjPresetInUse4; }
            set { gObjPresetInUse4 = value; }
        }

        /// <summary>
        /// Preset in use 5
        /// </summary>
        public GlobalObjBooleanFlag GObjPresetInUse5
        {
            get { return gObjPresetInUse5; }
            set { gObjPresetInUse5 = value; }
        }

  
        #endregion // Properties

        #region Update Methods
        /// <summary>
        /// Used after updating the firmware to upgrade the local content as appropriate.
        /// By default it's empty, override it and put the operation in here
        /// when the firmware version on the local PC is greater than on the device.
        /// </summary>
        /// <param name="oldVersion">The old firmware version on the device.</param>
        public void UpdateFromOldVersion(double oldVersion)
        {
        }
        #endregion // Update Methods
    }
}
