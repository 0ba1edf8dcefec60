/*
 * Holds a fixed set of 26 device global objects and turns them into network packets in two forms.
 * Build creates every object, passing the numbers 1 through 26 to the constructors, and must run
 * before any other method, because until then every field is null. The first form is one read or
 * write packet per object, in the order of GetAllGlobalObjects. The second form is a bulk NV
 * image: GetBulkNvMemoryPages joins the objects' raw write data into zero-padded 128-byte pages,
 * and GetBulkEncoding turns each page into one programming packet at consecutive device addresses.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;

namespace SolteTo.Device.Config
{
    public class MasterGlobalObjectsBlock : IGlobalObjectsBlock
    {
        /// <summary>
        /// Size of one NV page in bytes. It is used for the bulk padding, for the size of each page
        /// packet and for the address step between packets.
        /// </summary>
        public const Int32 GLOBAL_OBJECTS_NV_PAGE_SIZE = 128;
        /// <summary>
        /// Five pages of 128 bytes come to exactly 640 bytes. The copy start (0xA80 = 2688) also
        /// lies 640 bytes after the real start (0x800 = 2048), so the two image areas sit back to
        /// back.
        /// </summary>
        public const Int32 FIRMWARE_GLOBALOBJ_NV_SIZE = 640;
        /// <summary>
        /// Start address for bulk packets when GetBulkEncoding is asked for the real image
        /// location.
        /// </summary>
        public const UInt16 FIRMWARE_EEPROM_REAL_START_LOC = 0x800;
        /// <summary>
        /// Start address for bulk packets when GetBulkEncoding is asked for the copy location.
        /// </summary>
        public const UInt16 FIRMWARE_EEPROM_COPY_START_LOC = 0xA80;

        #region private member variables
        /// <summary>
        /// Each field stays null until Build runs. A property setter can also replace a field
        /// later. The packet and list methods read the fields at call time, so a replaced object is
        /// used from the next call onward.
        /// </summary>
        private GlobalObjBooleanFlag _gObjForceStandby;
        private GlobalObjNameString _gObjNameInput1;
        private GlobalObjNameString _gObjNameInput2;
        private GlobalObjNameString _gObjNameInput3;
        private GlobalObjNameString _gObjNameInput4;
        private GlobalObjNameString _gObjNameOutput1;
        private GlobalObjNameString _gObjNameOutput2;
        private GlobalObjNameString _gObjNameOutput3;
        private GlobalObjNameString _gObjNameOutput4;
        private GlobalObjAmpAvbSetup _gObjAvbSetupChan1;
        private GlobalObjAmpAvbSetup _gObjAvbSetupChan2;
        private GlobalObjAmpAvbSetup _gObjAvbSetupChan3;
        private GlobalObjAmpAvbSetup _gObjAvbSetupChan4;
        private GlobalObjStandbySetup _gObjStandbySetup;
        private GlobalObjBooleanFlag _gObjGlobalMuteAllowed;
        private GlobalObjBooleanFlag _gObjForceGlobalMute;
        private GlobalObjNameString _gObjNamePreset1;
        private GlobalObjNameString _gObjNamePreset2;
        private GlobalObjNameString _gObjNamePreset3;
        private GlobalObjNameString _gObjNamePreset4;
        private GlobalObjNameString _gObjNamePreset5;
        private GlobalObjBooleanFlag _gObjPreset1InUse;
        private GlobalObjBooleanFlag _gObjPreset2InUse;
        private GlobalObjBooleanFlag _gObjPreset3InUse;
        private GlobalObjBooleanFlag _gObjPreset4InUse;
        private GlobalObjBooleanFlag _gObjPreset5InUse;
        #endregion //private member variables

        #region construction
        /// <summary>
        /// This class represents all the Global Objects that should be in device Application code.
        /// </summary>
        public MasterGlobalObjectsBlock()
        {
        }

        /// <summary>
        /// Must be called once before any packet or lookup method. Calling it again discards every
        /// object, including any set through the properties, and creates fresh ones.
        /// </summary>
        public void Build()
        {
            // Make all of the global objects

            _gObjForceStandby = new GlobalObjBooleanFlag(1);

            // The input and output names take numbers 2 to 9. The force-standby flag took 1, so
            // these numbers do not follow the order of the bulk pages.
            _gObjNameInput1 = new GlobalObjNameString(2);
            _gObjNameInput2 = new GlobalObjNameString(3);
            _gObjNameInput3 = new GlobalObjNameString(4);
            _gObjNameInput4 = new GlobalObjNameString(5);
            _gObjNameOutput1 = new GlobalObjNameString(6);
            _gObjNameOutput2 = new GlobalObjNameString(7);
            _gObjNameOutput3 = new GlobalObjNameString(8);
            _gObjNameOutput4 = new GlobalObjNameString(9);

            _gObjAvbSetupChan1 = new GlobalObjAmpAvbSetup(10);
            _gObjAvbSetupChan2 = new GlobalObjAmpAvbSetup(11);
            _gObjAvbSetupChan3 = new GlobalObjAmpAvbSetup(12);
            _gObjAvbSetupChan4 = new GlobalObjAmpAvbSetup(13);

            _gObjStandbySetup = new GlobalObjStandbySetup(14);

            _gObjGlobalMuteAllowed = new GlobalObjBooleanFlag(15);
            _gObjForceGlobalMute = new GlobalObjBooleanFlag(16);

            _gObjNamePreset1 = new GlobalObjNameString(17);
            _gObjNamePreset2 = new GlobalObjNameString(18);
            _gObjNamePreset3 = new GlobalObjNameString(19);
            _gObjNamePreset4 = new GlobalObjNameString(20);
            _gObjNamePreset5 = new GlobalObjNameString(21);

            // The five preset-in-use flags take the last numbers, 22 to 26.
            _gObjPreset1InUse = new GlobalObjBooleanFlag(22);
            _gObjPreset2InUse = new GlobalObjBooleanFlag(23);
            _gObjPreset3InUse = new GlobalObjBooleanFlag(24);
            _gObjPreset4InUse = new GlobalObjBooleanFlag(25);
            _gObjPreset5InUse = new GlobalObjBooleanFlag(26);
        }
        #endregion //construction

        #region public functions
        /// <summary>
        /// This results in write packets with size reduced 
        /// to be just the data area of the global object.
        /// </summary>
        public List<BaseNetPacket> GetAllGlobalObjWriteBlocks()
        {
            // Produces one packet per object, so 26 packets, in the order of GetAllGlobalObjects.
            // Any null field, for example before Build, throws a NullReferenceException in the
            // loop.
            List<BaseNetPacket> allPackets = new List<BaseNetPacket>();
            List<BaseGlobalObject> allGlobalObjs = GetAllGlobalObjects();

            foreach (BaseGlobalObject obj in allGlobalObjs)
            {
                allPackets.Add(obj.GetGlobalObjectWritePacket(true));
            }

            return allPackets;
        }

        /// <summary>
        /// Gets the read packets for all global objects.
        /// Does not reduce the packet size.
        /// </summary>
        public List<BaseNetPacket> GetAllGlobalObjReadBlocks()
        {
            // Uses the same object order as the write blocks, so read and write results can be
            // matched by position.
            List<BaseNetPacket> allPackets = new List<BaseNetPacket>();
            List<BaseGlobalObject> allGlobalObjs = GetAllGlobalObjects();

            foreach (BaseGlobalObject obj in allGlobalObjs)
            {
                allPackets.Add(obj.GetGlobalObjectReadPacket());
            }

            return allPackets;
        }

        public List<BaseGlobalObject> GetAllGlobalObjects()
        {
            // Builds a new list on every call, so changing the returned list does not affect the
            // stored fields. This order differs from the bulk page order in GetBulkNvMemoryPages,
            // where the force-standby flag sits in the third page.
            return new List<BaseGlobalObject>
                        {
                           _gObjForceStandby,

                           _gObjNameInput1,
                           _gObjNameInput2,
                           _gObjNameInput3,
                           _gObjNameInput4,

                           _gObjNameOutput1,
                           _gObjNameOutput2,
                           _gObjNameOutput3,
                           _gObjNameOutput4,

                           _gObjAvbSetupChan1,
                           _gObjAvbSetupChan2,
                           _gObjAvbSetupChan3,
                           _gObjAvbSetupChan4,

                           _gObjStandbySetup,

                           _gObjGlobalMuteAllowed,
                           _gObjForceGlobalMute,

                           _gObjNamePreset1,
                           _gObjNamePreset2,
                           _gObjNamePreset3,
                           _gObjNamePreset4,
                           _gObjNamePreset5,

                           _gObjPreset1InUse,
                           _gObjPreset2InUse,
                           _gObjPreset3InUse,
                           _gObjPreset4InUse,
                           _gObjPreset5InUse
                        };
        }

        /// <summary>
        /// Searches the objects one by one and returns the first whose GlobalObjectNumber equals
        /// id. It returns null when no object matches.
        /// </summary>
        public BaseGlobalObject GetGlobalObject(UInt16 id)
        {
            // A new list is built on every lookup, so the search always reflects the current
            // property values.
            List<BaseGlobalObject> list = GetAllGlobalObjects();

            for (Int32 i = 0; i < list.Count; ++i)
            {
                if (list[i].GlobalObjectNumber == id)
                    return list[i];
            }

            return null;
        }

        /// <summary>
        /// Query the global objects blocks and assembles a bulk of global objects to be programmed into EEProm.
        /// </summary>
        /// <param name="isWrite">Write or read. If read, make read packets.</param>
        /// <param name="atRealImageLoc">The address is the real code image location or the copy location.</param>	
        public BaseNetPacket[] GetBulkEncoding(Boolean isWrite, Boolean atRealImageLoc)
        {
            // This method bulks up the NV memory pages (segments of 128 bytes).
            List<Byte> bulkData = new List<Byte>();
            // The bulk data is built even for reads, only to learn how many pages there are. Its
            // byte values are used only when writing.
            GetBulkNvMemoryPages(bulkData);

            // We need to create multiple packets targeting the
            // NV code address space and place the data here
            List<BaseNetPacket> nvChunks = new List<BaseNetPacket>();

            // Every packet targets the next page after the one before. For example, five pages at
            // the real location go to 0x800, 0x880, 0x900, 0x980 and 0xA00. At the copy location
            // they go to 0xA80 through 0xC80.
            UInt32 addressOnDevice;

            if (atRealImageLoc)
                addressOnDevice = FIRMWARE_EEPROM_REAL_START_LOC;
            else
                addressOnDevice = FIRMWARE_EEPROM_COPY_START_LOC;

            // The loop has no increment clause. Each branch moves index forward by exactly one
            // page. The final padding in GetBulkNvMemoryPages leaves bulkData at a multiple of 128
            // bytes, so the write branch never reads past the end. Empty bulk data produces no
            // packets.
            for (int index = 0; index < bulkData.Count; )
            {
                if (isWrite)
                {
                    // Copies the next 128 bytes of bulk data into a fresh array, one array per
                    // packet.
                    Byte[] pageData = new Byte[GLOBAL_OBJECTS_NV_PAGE_SIZE];

                    for (int k = 0; k < pageData.Length; k++)
                        pageData[k] = bulkData[index++];

                    NetPacketFcmd packet = new NetPacketFcmd();
                    packet.ProgrammingCommand = 53;
                    packet.StartAddress = addressOnDevice;
                    packet.Data = pageData;
                    packet.ForceWait = true;
                    packet.WriteRenewSeize = true;

                    nvChunks.Add(packet);
                }
                else //is Read
                {
                    // A read carries no data, so only the index moves forward. This keeps the
                    // number of read packets equal to the number of write packets for the same
                    // objects.
                    index += GLOBAL_OBJECTS_NV_PAGE_SIZE;

                    NetPacketFcmd packet = new NetPacketFcmd();
                    packet.ProgrammingCommand = 18;
                    packet.StartAddress = addressOnDevice;
                    // Each read asks for exactly one page, matching the size of the write at the
                    // same address.
                    packet.ReadLength = GLOBAL_OBJECTS_NV_PAGE_SIZE;
                    packet.ForceWait = true;

                    nvChunks.Add(packet);
                }

                // The address is a UInt32 built from the UInt16 constants. It grows by 128 per
                // packet in both branches.
                addressOnDevice += GLOBAL_OBJECTS_NV_PAGE_SIZE;
            }

            return nvChunks.ToArray();
        }

        /// <summary>
        /// Appends the raw write data of 26 objects to the caller's list in five groups, padding
        /// after each group to a page boundary. The groups are: input names; output names; force
        /// standby, the four AVB setups, standby setup and both mute flags; preset names 1 to 4;
        /// preset name 5 with the five in-use flags. A group longer than 128 bytes spills into more
        /// pages, which moves every later group and its address. The list is not cleared first, so
        /// any bytes already in it shift the whole layout.
        /// </summary>
        public void GetBulkNvMemoryPages(List<Byte> bulkData)
        {
            bulkData.AddRange(_gObjNameInput1.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNameInput2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNameInput3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNameInput4.GetGlobalObjectWriteRawData());
            // Padding after each group starts the next group on a page boundary.
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_gObjNameOutput1.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNameOutput2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNameOutput3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNameOutput4.GetGlobalObjectWriteRawData());
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_gObjForceStandby.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjAvbSetupChan1.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjAvbSetupChan2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjAvbSetupChan3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjAvbSetupChan4.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjStandbySetup.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjGlobalMuteAllowed.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjForceGlobalMute.GetGlobalObjectWriteRawData());
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_gObjNamePreset1.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNamePreset2.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNamePreset3.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjNamePreset4.GetGlobalObjectWriteRawData());
            AddNvPagePadding(bulkData);

            bulkData.AddRange(_gObjNamePreset5.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjPreset1InUse.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjPreset2InUse.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjPreset3InUse.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjPreset4InUse.GetGlobalObjectWriteRawData());
            bulkData.AddRange(_gObjPreset5InUse.GetGlobalObjectWriteRawData());
            // The final padding keeps the total length a multiple of 128, which the page loop in
            // GetBulkEncoding relies on.
            AddNvPagePadding(bulkData);
        }

        /// <summary>
        /// Appends zero bytes until the count is a multiple of 128. For example, 100 bytes gain 28
        /// zeros and become 128, and 130 bytes become 256. A count of 0 or 128 gets nothing.
        /// </summary>
        private void AddNvPagePadding(List<Byte> bulkData)
        {
            while (bulkData.Count % GLOBAL_OBJECTS_NV_PAGE_SIZE > 0)
                bulkData.Add(0);
        }
        #endregion //public functions

        #region public properties
        /// <summary>
        /// Setters replace the stored object without checking it. A null value makes the packet
        /// methods throw and makes GetGlobalObject throw when it reaches that entry.
        /// </summary>
        public GlobalObjBooleanFlag GObjForceStandby { get { return _gObjForceStandby; } set { _gObjForceStandby = value; } }

        public GlobalObjNameString GObjNameInput1 { get { return _gObjNameInput1; } set { _gObjNameInput1 = value; } }
        public GlobalObjNameString GObjNameInput2 { get { return _gObjNameInput2; } set { _gObjNameInput2 = value; } }
        public GlobalObjNameString GObjNameInput3 { get { return _gObjNameInput3; } set { _gObjNameInput3 = value; } }
        public GlobalObjNameString GObjNameInput4 { get { return _gObjNameInput4; } set { _gObjNameInput4 = value; } }

        public GlobalObjNameString GObjNameOutput1 { get { return _gObjNameOutput1; } set { _gObjNameOutput1 = value; } }
        public GlobalObjNameString GObjNameOutput2 { get { return _gObjNameOutput2; } set { _gObjNameOutput2 = value; } }
        public GlobalObjNameString GObjNameOutput3 { get { return _gObjNameOutput3; } set { _gObjNameOutput3 = value; } }
        public GlobalObjNameString GObjNameOutput4 { get { return _gObjNameOutput4; } set { _gObjNameOutput4 = value; } }

        public GlobalObjAmpAvbSetup GObjAvbSetupChan1 { get { return _gObjAvbSetupChan1; } set { _gObjAvbSetupChan1 = value; } }
        public GlobalObjAmpAvbSetup GObjAvbSetupChan2 { get { return _gObjAvbSetupChan2; } set { _gObjAvbSetupChan2 = value; } }
        public GlobalObjAmpAvbSetup GObjAvbSetupChan3 { get { return _gObjAvbSetupChan3; } set { _gObjAvbSetupChan3 = value; } }
        public GlobalObjAmpAvbSetup GObjAvbSetupChan4 { get { return _gObjAvbSetupChan4; } set { _gObjAvbSetupChan4 = value; } }

        public GlobalObjStandbySetup GObjStandbySetup { get { return _gObjStandbySetup; } set { _gObjStandbySetup = value; } }

        public GlobalObjNameString GObjNamePreset1 { get { return this._gObjNamePreset1; } set { this._gObjNamePreset1 = value; } }
        public GlobalObjNameString GObjNamePreset2 { get { return this._gObjNamePreset2; } set { this._gObjNamePreset2 = value; } }
        public GlobalObjNameString GObjNamePreset3 { get { return this._gObjNamePreset3; } set { this._gObjNamePreset3 = value; } }
        public GlobalObjNameString GObjNamePreset4 { get { return this._gObjNamePreset4; } set { this._gObjNamePreset4 = value; } }
        public GlobalObjNameString GObjNamePreset5 { get { return this._gObjNamePreset5; } set { this._gObjNamePreset5 = value; } }

        public GlobalObjBooleanFlag GObjGlobalMuteAllowed { get { return this._gObjGlobalMuteAllowed; } set { this._gObjGlobalMuteAllowed = value; } }
        public GlobalObjBooleanFlag GObjForceGlobalMute { get { return _gObjForceGlobalMute; } set { _gObjForceGlobalMute = value;} }

        /// <summary>
        /// The property names put the number after "InUse", while the fields put it before.
        /// GObjPresetInUse1 wraps _gObjPreset1InUse.
        /// </summary>
        public GlobalObjBooleanFlag GObjPresetInUse1 { get { return _gObjPreset1InUse; } set { _gObjPreset1InUse = value; } }
        public GlobalObjBooleanFlag GObjPresetInUse2 { get { return _gObjPreset2InUse; } set { _gObjPreset2InUse = value; } }
        public GlobalObjBooleanFlag GObjPresetInUse3 { get { return _gObjPreset3InUse; } set { _gObjPreset3InUse = value; } }
        public GlobalObjBooleanFlag GObjPresetInUse4 { get { return _gObjPreset4InUse; } set { _gObjPreset4InUse = value; } }
        public GlobalObjBooleanFlag GObjPresetInUse5 { get { return _gObjPreset5InUse; } set { _gObjPreset5InUse = value; } }
        #endregion //public properties

        /// <summary>
        /// The oldVersion argument is ignored, and the stored objects stay unchanged.
        /// </summary>
        public void UpdateFromOldVersion(double oldVersion)
        {
            // Since this can differ between 
            // different projects, this function is 
            // empty here and the appropriate changes 
            // can be made in custom code.
        }
    }
}
