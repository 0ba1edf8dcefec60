/*
 * Assembles one preset's DSP and routing objects into an ordered list and turns that list, or a
 * flat non-volatile memory image of the preset, into network packets for writing to or reading
 * from the device. Build creates every object section by section, and GetAllPresetObjects then
 * collects them once into a cached list in the same section order. The per-object packet methods
 * and the lookup by number all work from that cached list. GetBulkEncoding instead cuts a byte
 * image into fixed-size pages and issues one flash command per page at consecutive addresses
 * derived from the preset number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device.Net;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Device.Config
{
    public partial class MasterPresetObjectsBlock
    {
        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private void Add_ZoneOutputs(List<BasePresetObject> list)
        {
            // Appends the zone output objects for zones 1 to 8, 23 per zone in the same fixed
            // sequence, 184 in all. This order sets each object's position in the cached list and
            // so the order of the packets built from it.
            list.Add(_pObjZ1CbInputSelect);
            list.Add(_pObjZ1DspBypassCrossovers);
            list.Add(_pObjZ1DspCrossover1);
            list.Add(_pObjZ1DspCrossover2);
            list.Add(_pObjZ1DspBypassFilters);
            list.Add(_pObjZ1DspFilter1);
            list.Add(_pObjZ1DspFilter2);
            list.Add(_pObjZ1DspFilter3);
            list.Add(_pObjZ1DspFilter4);
            list.Add(_pObjZ1DspFilter5);
            list.Add(_pObjZ1DspFilter6);
            list.Add(_pObjZ1DspFilter7);
            list.Add(_pObjZ1DspDelay);
            list.Add(_pObjZ1DspDrc);
            list.Add(_pObjZ1DspInvert);
            list.Add(_pObjZ1DspTrim);
            list.Add(_pObjZ1CbMl1Level);
            list.Add(_pObjZ1CbMl2Level);
            list.Add(_pObjZ1CbMl3Level);
            list.Add(_pObjZ1CbMl4Level);
            list.Add(_pObjZ1CbBgmMutex);
            list.Add(_pObjZ1CbMasterLevel);
            list.Add(_pObjZ1CbPagingLevel);

            // Zone 2 repeats zone 1's 23-entry sequence. Keeping the sequence identical across
            // zones puts the k-th object of zone n at offset (n-1)*23+k within this method's part
            // of the list.
            list.Add(_pObjZ2CbInputSelect);
            list.Add(_pObjZ2DspBypassCrossovers);
            list.Add(_pObjZ2DspCrossover1);
            list.Add(_pObjZ2DspCrossover2);
            list.Add(_pObjZ2DspBypassFilters);
            list.Add(_pObjZ2DspFilter1);
            list.Add(_pObjZ2DspFilter2);
            list.Add(_pObjZ2DspFilter3);
            list.Add(_pObjZ2DspFilter4);
            list.Add(_pObjZ2DspFilter5);
            list.Add(_pObjZ2DspFilter6);
            list.Add(_pObjZ2DspFilter7);
            list.Add(_pObjZ2DspDelay);
            list.Add(_pObjZ2DspDrc);
            list.Add(_pObjZ2DspInvert);
            list.Add(_pObjZ2DspTrim);
            list.Add(_pObjZ2CbMl1Level);
            list.Add(_pObjZ2CbMl2Level);
            list.Add(_pObjZ2CbMl3Level);
            list.Add(_pObjZ2CbMl4Level);
            list.Add(_pObjZ2CbBgmMutex);
            list.Add(_pObjZ2CbMasterLevel);
            list.Add(_pObjZ2CbPagingLevel);

            list.Add(_pObjZ3CbInputSelect);
            list.Add(_pObjZ3DspBypassCrossovers);
            list.Add(_pObjZ3DspCrossover1);
            list.Add(_pObjZ3DspCrossover2);
            list.Add(_pObjZ3DspBypassFilters);
            list.Add(_pObjZ3DspFilter1);
            list.Add(_pObjZ3DspFilter2);
            list.Add(_pObjZ3DspFilter3);
            list.Add(_pObjZ3DspFilter4);
            list.Add(_pObjZ3DspFilter5);
            list.Add(_pObjZ3DspFilter6);
            list.Add(_pObjZ3DspFilter7);
            list.Add(_pObjZ3DspDelay);
            list.Add(_pObjZ3DspDrc);
            list.Add(_pObjZ3DspInvert);
            list.Add(_pObjZ3DspTrim);
            list.Add(_pObjZ3CbMl1Level);
            list.Add(_pObjZ3CbMl2Level);
            list.Add(_pObjZ3CbMl3Level);
            list.Add(_pObjZ3CbMl4Level);
            list.Add(_pObjZ3CbBgmMutex);
            list.Add(_pObjZ3CbMasterLevel);
            list.Add(_pObjZ3CbPagingLevel);

            list.Add(_pObjZ4CbInputSelect);
            list.Add(_pObjZ4DspBypassCrossovers);
            list.Add(_pObjZ4DspCrossover1);
            list.Add(_pObjZ4DspCrossover2);
            list.Add(_pObjZ4DspBypassFilters);
            list.Add(_pObjZ4DspFilter1);
            list.Add(_pObjZ4DspFilter2);
            list.Add(_pObjZ4DspFilter3);
            list.Add(_pObjZ4DspFilter4);
            list.Add(_pObjZ4DspFilter5);
            list.Add(_pObjZ4DspFilter6);
            list.Add(_pObjZ4DspFilter7);
            list.Add(_pObjZ4DspDelay);
            list.Add(_pObjZ4DspDrc);
            list.Add(_pObjZ4DspInvert);
            list.Add(_pObjZ4DspTrim);
            list.Add(_pObjZ4CbMl1Level);
            list.Add(_pObjZ4CbMl2Level);
            list.Add(_pObjZ4CbMl3Level);
            list.Add(_pObjZ4CbMl4Level);
            list.Add(_pObjZ4CbBgmMutex);
            list.Add(_pObjZ4CbMasterLevel);
            list.Add(_pObjZ4CbPagingLevel);

            list.Add(_pObjZ5CbInputSelect);
            list.Add(_pObjZ5DspBypassCrossovers);
            list.Add(_pObjZ5DspCrossover1);
            list.Add(_pObjZ5DspCrossover2);
            list.Add(_pObjZ5DspBypassFilters);
            list.Add(_pObjZ5DspFilter1);
            list.Add(_pObjZ5DspFilter2);
            list.Add(_pObjZ5DspFilter3);
            list.Add(_pObjZ5DspFilter4);
            list.Add(_pObjZ5DspFilter5);
            list.Add(_pObjZ5DspFilter6);
            list.Add(_pObjZ5DspFilter7);
            list.Add(_pObjZ5DspDelay);
            list.Add(_pObjZ5DspDrc);
            list.Add(_pObjZ5DspInvert);
            list.Add(_pObjZ5DspTrim);
            list.Add(_pObjZ5CbMl1Level);
            list.Add(_pObjZ5CbMl2Level);
            list.Add(_pObjZ5CbMl3Level);
            list.Add(_pObjZ5CbMl4Level);
            list.Add(_pObjZ5CbBgmMutex);
            list.Add(_pObjZ5CbMasterLevel);
            list.Add(_pObjZ5CbPagingLevel);

            list.Add(_pObjZ6CbInputSelect);
            list.Add(_pObjZ6DspBypassCrossovers);
            list.Add(_pObjZ6DspCrossover1);
            list.Add(_pObjZ6DspCrossover2);
            list.Add(_pObjZ6DspBypassFilters);
            list.Add(_pObjZ6DspFilter1);
            list.Add(_pObjZ6DspFilter2);
            list.Add(_pObjZ6DspFilter3);
            list.Add(_pObjZ6DspFilter4);
            list.Add(_pObjZ6DspFilter5);
            list.Add(_pObjZ6DspFilter6);
            list.Add(_pObjZ6DspFilter7);
            list.Add(_pObjZ6DspDelay);
            list.Add(_pObjZ6DspDrc);
            list.Add(_pObjZ6DspInvert);
            list.Add(_pObjZ6DspTrim);
            list.Add(_pObjZ6CbMl1Level);
            list.Add(_pObjZ6CbMl2Level);
            list.Add(_pObjZ6CbMl3Level);
            list.Add(_pObjZ6CbMl4Level);
            list.Add(_pObjZ6CbBgmMutex);
            list.Add(_pObjZ6CbMasterLevel);
            list.Add(_pObjZ6CbPagingLevel);

            list.Add(_pObjZ7CbInputSelect);
            list.Add(_pObjZ7DspBypassCrossovers);
            list.Add(_pObjZ7DspCrossover1);
            list.Add(_pObjZ7DspCrossover2);
            list.Add(_pObjZ7DspBypassFilters);
            list.Add(_pObjZ7DspFilter1);
            list.Add(_pObjZ7DspFilter2);
            list.Add(_pObjZ7DspFilter3);
            list.Add(_pObjZ7DspFilter4);
            list.Add(_pObjZ7DspFilter5);
            list.Add(_pObjZ7DspFilter6);
            list.Add(_pObjZ7DspFilter7);
            list.Add(_pObjZ7DspDelay);
            list.Add(_pObjZ7DspDrc);
            list.Add(_pObjZ7DspInvert);
            list.Add(_pObjZ7DspTrim);
            list.Add(_pObjZ7CbMl1Level);
            list.Add(_pObjZ7CbMl2Level);
            list.Add(_pObjZ7CbMl3Level);
            list.Add(_pObjZ7CbMl4Level);
            list.Add(_pObjZ7CbBgmMutex);
            list.Add(_pObjZ7CbMasterLevel);
            list.Add(_pObjZ7CbPagingLevel);

            list.Add(_pObjZ8CbInputSelect);
            list.Add(_pObjZ8DspBypassCrossovers);
            list.Add(_pObjZ8DspCrossover1);
            list.Add(_pObjZ8DspCrossover2);
            list.Add(_pObjZ8DspBypassFilters);
            list.Add(_pObjZ8DspFilter1);
            list.Add(_pObjZ8DspFilter2);
            list.Add(_pObjZ8DspFilter3);
            list.Add(_pObjZ8DspFilter4);
            list.Add(_pObjZ8DspFilter5);
            list.Add(_pObjZ8DspFilter6);
            list.Add(_pObjZ8DspFilter7);
            list.Add(_pObjZ8DspDelay);
            list.Add(_pObjZ8DspDrc);
            list.Add(_pObjZ8DspInvert);
            list.Add(_pObjZ8DspTrim);
            list.Add(_pObjZ8CbMl1Level);
            list.Add(_pObjZ8CbMl2Level);
            list.Add(_pObjZ8CbMl3Level);
            list.Add(_pObjZ8CbMl4Level);
            list.Add(_pObjZ8CbBgmMutex);
            list.Add(_pObjZ8CbMasterLevel);
            // Zone 8 closes the section; the section is fixed at 184 objects because every zone
            // adds the same 23 fields.
            list.Add(_pObjZ8CbPagingLevel);

        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        // PRESET OBJECTS
        public PresetObjDspSimpleNoiseGate PObjMl1DspNoiseGate { get { return _pObjMl1DspNoiseGate; } set { _pObjMl1DspNoiseGate = value; } }
        /// <summary>
        /// Each property reads or replaces its backing field directly. Assigning a new object after
        /// GetAllPresetObjects has run leaves the cached list holding the earlier object.
        /// </summary>
        public PresetObjDspSimpleNoiseGate PObjMl2DspNoiseGate { get { return _pObjMl2DspNoiseGate; } set { _pObjMl2DspNoiseGate = value; } }
        public PresetObjDspSimpleNoiseGate PObjMl3DspNoiseGate { get { return _pObjMl3DspNoiseGate; } set { _pObjMl3DspNoiseGate = value; } }
        public PresetObjDspSimpleNoiseGate PObjMl4DspNoiseGate { get { return _pObjMl4DspNoiseGate; } set { _pObjMl4DspNoiseGate = value; } }
        public PresetObjDspSimpleNoiseGate PObjBg1DspNoiseGate { get { return _pObjBg1DspNoiseGate; } set { _pObjBg1DspNoiseGate = value; } }
        public PresetObjDspSimpleNoiseGate PObjBg2DspNoiseGate { get { return _pObjBg2DspNoiseGate; } set { _pObjBg2DspNoiseGate = value; } }
        public PresetObjDspSimpleNoiseGate PObjBg3DspNoiseGate { get { return _pObjBg3DspNoiseGate; } set { _pObjBg3DspNoiseGate = value; } }
        public PresetObjDspSimpleNoiseGate PObjPs1DspNoiseGate { get { return _pObjPs1DspNoiseGate; } set { _pObjPs1DspNoiseGate = value; } }

        // Extension Block 1
        private void Build_ExtensionBlock1()
        {
            // Creates a new gate object for each of the eight fields, replacing any earlier
            // instance. Every call passes 0x00 as the first argument, and the second runs
            // consecutively from 249 to 256 in the same order that Add_ExtensionBlock1 appends
            // them.
            _pObjMl1DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 249);
            _pObjMl2DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 250);
            _pObjMl3DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 251);
            _pObjMl4DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 252);
            _pObjBg1DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 253);
            _pObjBg2DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 254);
            _pObjBg3DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 255);
            _pObjPs1DspNoiseGate = new PresetObjDspSimpleNoiseGate(0x00, 256);
        }
        private void Add_ExtensionBlock1(List<BasePresetObject> list)
        {
            // Appends the eight gate objects in their construction order, after all zone outputs.
            list.Add(_pObjMl1DspNoiseGate);
            list.Add(_pObjMl2DspNoiseGate);
            list.Add(_pObjMl3DspNoiseGate);
            list.Add(_pObjMl4DspNoiseGate);
            list.Add(_pObjBg1DspNoiseGate);
            list.Add(_pObjBg2DspNoiseGate);
            list.Add(_pObjBg3DspNoiseGate);
            list.Add(_pObjPs1DspNoiseGate);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        public MasterPresetObjectsBlock()
        {
        }

        public MasterPresetObjectsBlock(int presetNum)
        {
            // The preset number must be stored before Build runs and before any encoding, because
            // GetBulkEncoding derives the real image address from it.
            _presetNumber = presetNum;
            // Creates every object at construction, so GetAllPresetObjects finds populated fields
            // when it fills its cache. With the parameterless constructor, the caller has to call
            // Build first.
            Build();
        }

        public void Build()
        {
            // Each Build_* call populates the fields for one section, in the same section order
            // that GetAllPresetObjects later appends them. Calling Build again replaces the fields
            // but not an already cached list.
            Build_MicLineInputs();
            Build_BgmInputs();
            Build_MiscInputs();
            Build_ZoneOutputs();
            Build_ExtensionBlock1();
        }

        public int PresetNumber
        {
            // Changing the number does not rebuild any object. It only shifts the address used by
            // later GetBulkEncoding calls with atRealImageLoc set.
            get { return _presetNumber; }
            set { _presetNumber = value; }
        }
        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

        // Get all presetObj write blocks (NET packets) with default encoding
        public List<BaseNetPacket> GetAllPresetObjWriteBlocks()
        {
            // Produces one write packet per object, in cached-list order, passing true to each
            // object's packet builder. An empty list gives an empty result.
            List<BaseNetPacket> netWriteList = new List<BaseNetPacket>();
            List<BasePresetObject> blocks = GetAllPresetObjects();
            foreach (BasePresetObject block in blocks)
            {
                netWriteList.Add(block.GetPresetObjectWritePacket(true));
            }
            return netWriteList;
        }

        // Get all presetObj read blocks (NET packets) with default encoding
        public List<BaseNetPacket> GetAllPresetObjReadBlocks()
        {
            // Mirrors the write method, producing one read packet per object in the same order, so
            // replies can be matched to objects by position.
            List<BaseNetPacket> netWriteList = new List<BaseNetPacket>();
            List<BasePresetObject> blocks = GetAllPresetObjects();
            foreach (BasePresetObject block in blocks)
            {
                netWriteList.Add(block.GetPresetObjectReadPacket());
            }
            return netWriteList;
        }

        public List<BasePresetObject> GetAllPresetObjects()
        {
            // Fills the list only on the first call and returns the same instance afterwards.
            // Every caller therefore shares one list, and it reflects the objects the fields
            // referenced at that first call.
            if (_completeList == null)
            {
                _completeList = new List<BasePresetObject>();
                // The sections are appended in the same order as in Build: mic/line inputs,
                // background music inputs, miscellaneous inputs, zone outputs, then the eight
                // gates.
                Add_MicLineInputs(_completeList);
                Add_BgmInputs(_completeList);
                Add_MiscInputs(_completeList);
                Add_ZoneOutputs(_completeList);
                Add_ExtensionBlock1(_completeList);
            }

            // The list is returned by reference, so a caller that adds or removes items changes
            // the cache for every later call.
            return _completeList;
        }

        public BasePresetObject GetPresetObject(UInt16 id)
        {
            // Scans the cached list from the front. With duplicate numbers the first match wins,
            // and null is returned if no object carries the id.
            List<BasePresetObject> list = GetAllPresetObjects();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].PresetObjectNumber == id)
                    return list[i];
            }
            return null;
        }

        // Encode this class into the specified NV Memory format
        public BaseNetPacket[] GetBulkEncoding(bool isWrite, bool atRealImageLoc /*otherwise at cache temp loc*/)
        {
            // GetBulkNvMemoryPages fills this byte list with the preset image. Its length alone
            // determines how many page packets are produced, for reads as well as writes.
            List<byte> nvEncoding = new List<byte>();
            GetBulkNvMemoryPages(nvEncoding);

            List<BaseNetPacket> nvPackets = new List<BaseNetPacket>();

            UInt32 addr;
            // A real image sits at 0x2000 plus the preset number times FIRMWARE_PRESETOBJ_NV_SIZE,
            // so preset 0 starts at 0x2000. The temporary cache location is fixed at 0xD400
            // whatever the preset number.
            if (atRealImageLoc)
                addr = (UInt32)(0x2000 + (_presetNumber * FIRMWARE_PRESETOBJ_NV_SIZE));
            else
                addr = 0xD400;

            // The loop has no increment clause. Each branch advances i by one page, either byte by
            // byte while copying or in a single step, so every iteration emits exactly one packet.
            for (int i = 0; i < nvEncoding.Count; )
            {
                if (isWrite)
                {
                    // The write path copies PRESET_OBJECTS_NV_PAGE_SIZE bytes per page. If the
                    // encoding length is not a whole multiple of that size, the last copy indexes
                    // past the end of the list and throws ArgumentOutOfRangeException.
                    byte[] nvp = new byte[PRESET_OBJECTS_NV_PAGE_SIZE];
                    int j;
                    for (j = 0; j < nvp.Length; j++)
                    {
                        nvp[j] = nvEncoding[i++];
                    }

                    NetPacketFcmd fcmd = new NetPacketFcmd();
                    // Each page is sent as a program-and-renew command that carries its own start
                    // address and data. ForceWait and WriteRenewSeize are set on every page alike.
                    fcmd.ProgrammingCommand = (int)SSLProtNvCommands.FCMD_PROGRAM_AND_RENEW_INIT;
                    fcmd.StartAddress = addr;
                    fcmd.Data = nvp;
                    fcmd.ForceWait = true;
                    fcmd.WriteRenewSeize = true;

                    nvPackets.Add(fcmd);
                }
                else
                {
                    // A read needs no bytes from the encoding, so i skips a whole page at once.
                    // The local encoding is used only to count how many page reads to issue.
                    i += PRESET_OBJECTS_NV_PAGE_SIZE;
                    NetPacketFcmd fcmd = new NetPacketFcmd();
                    fcmd.ProgrammingCommand = (int)SSLProtNvCommands.FCMD_READ;
                    fcmd.StartAddress = addr;
                    // Each read requests exactly one page length starting at the current address.
                    fcmd.ReadLength = PRESET_OBJECTS_NV_PAGE_SIZE;
                    fcmd.ForceWait = true;

                    nvPackets.Add(fcmd);
                }
                // The address advances by 128 after every page in both branches. For example,
                // three pages at the cache location go to 0xD400, 0xD480 and 0xD500.
                addr += 128;
            }

            // Packets are returned in ascending address order, matching the order of the pages in
            // the encoding.
            return nvPackets.ToArray();
        }
    }
}
