using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PotProcessor.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using Xunit;

namespace Tests
{
    public class PotProcessorDocumentTests
    {
        private static byte[] Raw(BasePresetObject o)
        {
            return o.GetPresetObjectWriteRawData().ToArray();
        }

        private static byte[] Raw(BaseGlobalObject o)
        {
            return o.GetGlobalObjectWriteRawData().ToArray();
        }

        /// <summary>
        /// New fills the defaults; Save then Open into another document gives every global,
        /// preset and zone-access value back.
        /// </summary>
        [Fact]
        public void NewSaveOpenRoundTripsTheDocument()
        {
            // The serializer takes the document type from the document manager, as the program
            // sets it in InitInstance.
            FieldInfo manager = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);
            object previous = manager.GetValue(null);
            manager.SetValue(null, new SingleDocumentController(null, typeof(PotProcessorCfgDoc), ".potp", "PotProcessor"));
            string path = Path.GetTempFileName();
            try
            {
                PotProcessorCfgDoc doc = new PotProcessorCfgDoc();
                Assert.True(doc.OnNewDocument());
                Assert.Equal(6, doc.PresetObjects.Count);
                Assert.Equal(8, doc.ZoneAccessList.Count);
                Assert.Equal(201, doc.LivePreset.PObjZ1CbMl1Level.VolumeIndex);

                doc.GlobalObjects.GObjNameOutputZ3.NameString = "Hall";
                doc.GlobalObjects.GObjForceGlobalMute.Flag = true;
                doc.LivePreset.PObjZ3CbMl2Level.VolumeIndex = 150;
                doc.GetStoredPreset(2).PObjZ5CbBgmMutex.MutexValue = 3;
                doc.ZoneAccessList[4].BGM = false;
                doc.UserFileDescription = "Round trip";
                Assert.True(doc.OnSaveDocument(path));

                PotProcessorCfgDoc loaded = new PotProcessorCfgDoc();
                Assert.True(loaded.OnOpenDocument(path));
                List<string> errors = new List<string>();
                Assert.True(loaded.OnValidateDocument(ref errors));

                Assert.Equal("Hall", loaded.GlobalObjects.GObjNameOutputZ3.NameString);
                Assert.Equal("Round trip", loaded.UserFileDescription);
                Assert.False(loaded.ZoneAccessList[4].BGM);
                Assert.True(loaded.ZoneAccessList[3].BGM);
                Assert.Equal(doc.GlobalObjects.GetAllGlobalObjects().Select(Raw), loaded.GlobalObjects.GetAllGlobalObjects().Select(Raw));
                Assert.Equal(6, loaded.PresetObjects.Count);
                for (int i = 0; i < 6; i++)
                {
                    Assert.Equal(doc.PresetObjects[i].GetAllPresetObjects().Select(Raw), loaded.PresetObjects[i].GetAllPresetObjects().Select(Raw));
                }
            }
            finally
            {
                manager.SetValue(null, previous);
                File.Delete(path);
            }
        }
    }

    public class PotProcessorBulkEncodingTests
    {
        private static byte[] Pages(BaseNetPacket[] packets)
        {
            return packets.Cast<NetPacketFcmd>().SelectMany(p => p.Data).ToArray();
        }

        /// <summary>
        /// The EEPROM image of a preset decodes into a fresh block as the same objects.
        /// </summary>
        [Fact]
        public void PresetBulkEncodingDecodesToTheSameObjects()
        {
            MasterPresetObjectsBlock source = new MasterPresetObjectsBlock(2);
            source.PObjZ4CbMl3Level.VolumeIndex = 99;
            source.PObjZ8CbBgmMutex.MutexValue = 2;
            source.PObjMl2DspFilter3.Frequency = 2500.0;
            source.PObjBg1DspTrim.Volume = -6.0;
            source.PObjZ6DspCrossover1.Frequency = 120.0;

            BaseNetPacket[] packets = source.GetBulkEncoding(true, true);
            Assert.All(packets, p => Assert.Equal(53, ((NetPacketFcmd)p).ProgrammingCommand));
            Assert.Equal((uint)(0x2000 + 2 * MasterPresetObjectsBlock.FIRMWARE_PRESETOBJ_NV_SIZE), ((NetPacketFcmd)packets[0]).StartAddress);

            MasterPresetObjectsBlock decoded = new MasterPresetObjectsBlock(2);
            Assert.True(decoded.DecodeBulkData(Pages(packets), 0));
            Assert.Equal(source.GetAllPresetObjects().Select(o => o.GetPresetObjectWriteRawData()),
                decoded.GetAllPresetObjects().Select(o => o.GetPresetObjectWriteRawData()));

            // A read asks for the same pages with the read command.
            BaseNetPacket[] reads = source.GetBulkEncoding(false, false);
            Assert.Equal(packets.Length, reads.Length);
            Assert.All(reads, p => Assert.Equal(18, ((NetPacketFcmd)p).ProgrammingCommand));
        }

        /// <summary>
        /// The global objects' EEPROM pages hold runs of objects in number order; setting each
        /// object from its place in the pages gives the same objects back.
        /// </summary>
        [Fact]
        public void GlobalBulkEncodingDecodesToTheSameObjects()
        {
            MasterGlobalObjectsBlock source = new MasterGlobalObjectsBlock();
            source.Build();
            source.GObjNameCs5.NameString = "Reception";
            source.GObjForceStandby.Flag = true;
            source.GObjBgmDuckThreshold.Level = -30.0;
            source.GObjPagingConfigCs3.ButtonZoneMap2 = 0x81;

            byte[] pages = Pages(source.GetBulkEncoding(true, true));
            int pageSize = MasterGlobalObjectsBlock.GLOBAL_OBJECTS_NV_PAGE_SIZE;
            // The first object number of each page, as GetBulkNvMemoryPages closes them.
            int[] pageStarts = { 1, 12, 16, 20, 24, 40, 44, 50, 60, 64, 68, 84, 88, 94, 102, 110 };
            Assert.Equal(pageStarts.Length * pageSize, pages.Length);

            MasterGlobalObjectsBlock decoded = new MasterGlobalObjectsBlock();
            decoded.Build();
            int index = 0;
            foreach (BaseGlobalObject o in decoded.GetAllGlobalObjects())
            {
                int page = System.Array.IndexOf(pageStarts, (int)o.GlobalObjectNumber);
                if (page >= 0)
                {
                    index = page * pageSize;
                }
                o.AttemptToSet(pages, index);
                index += o.GetGlobalObjectWriteRawData().Count;
            }

            Assert.Equal(source.GetAllGlobalObjects().Select(o => o.GetGlobalObjectWriteRawData()),
                decoded.GetAllGlobalObjects().Select(o => o.GetGlobalObjectWriteRawData()));
            Assert.Equal("Reception", decoded.GObjNameCs5.NameString);
        }
    }
}
