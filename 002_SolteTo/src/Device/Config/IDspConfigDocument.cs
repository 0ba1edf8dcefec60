using System.Collections.Generic;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;

namespace SolteTo.Device.Config
{
    /// <summary>
    /// What the DSP pages both programs share (crossover, delay, DRC, output), the preset store
    /// progress, the presets page and the hardware password change read from the open document, the amplifier's
    /// or the processor's.
    /// </summary>
    public interface IDspConfigDocument
    {
        IGlobalObjectsBlock GlobalObjects { get; }
        IPresetObjectsBlock LivePreset { get; }
        bool IsModified { get; set; }
        string CachedConnectionStr { get; set; }
        ConnectionInfo ConnectionInfo { get; }
        IPresetObjectsBlock GetStoredPreset(int presetNum);
    }

    /// <summary>
    /// The global objects of a document, looked up by number.
    /// </summary>
    public interface IGlobalObjectsBlock
    {
        BaseGlobalObject GetGlobalObject(ushort id);
        GlobalObjNameString GObjNamePreset1 { get; }
        GlobalObjNameString GObjNamePreset2 { get; }
        GlobalObjNameString GObjNamePreset3 { get; }
        GlobalObjNameString GObjNamePreset4 { get; }
        GlobalObjNameString GObjNamePreset5 { get; }
        GlobalObjBooleanFlag GObjPresetInUse1 { get; }
        GlobalObjBooleanFlag GObjPresetInUse2 { get; }
        GlobalObjBooleanFlag GObjPresetInUse3 { get; }
        GlobalObjBooleanFlag GObjPresetInUse4 { get; }
        GlobalObjBooleanFlag GObjPresetInUse5 { get; }
    }

    /// <summary>
    /// A block of preset objects, looked up by number.
    /// </summary>
    public interface IPresetObjectsBlock
    {
        BasePresetObject GetPresetObject(ushort id);
        List<BasePresetObject> GetAllPresetObjects();
        BaseNetPacket[] GetBulkEncoding(bool isWrite, bool atRealImageLoc);
    }
}
