using System.Collections.Generic;
using PotProcessor.Device.Config;
using SolteTo.Device.Net;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// SolteTo's bulk send / retrieve worker on the processor's document: its bulk NV packets,
    /// its stored presets and their places in the EEPROM image.
    /// </summary>
    public class BulkOperationControl : SolteTo.Gui.Controls.BulkOperationControl
    {
        protected override IEnumerable<BaseNetPacket> GetAllBulkNvWritePackets()
        {
            return ((PotProcessorCfgDoc)Document).GetAllBulkNvWritePackets();
        }

        protected override IEnumerable<BaseNetPacket> GetStoredPresetReadPackets(int preset)
        {
            return ((PotProcessorCfgDoc)Document).GetStoredPreset(preset).GetBulkEncoding(false, true);
        }

        protected override void DecodeStoredPreset(int preset, byte[] eepromImage)
        {
            int presetAddress = MasterPresetObjectsBlock.FIRMWARE_EEPROM_REAL_START_LOC + preset * MasterPresetObjectsBlock.FIRMWARE_PRESETOBJ_NV_SIZE;
            ((PotProcessorCfgDoc)Document).PresetObjects[preset].DecodeBulkData(eepromImage, presetAddress);
        }
    }
}
