using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;

namespace SolteTo.Device.Config
{
    /// <summary>
    /// What the DSP pages both programs share (crossover, delay, DRC, output), the preset store
    /// progress and the hardware password change read from the open document, the amplifier's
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
    }

    /// <summary>
    /// A block of preset objects, looked up by number.
    /// </summary>
    public interface IPresetObjectsBlock
    {
        BasePresetObject GetPresetObject(ushort id);
        BaseNetPacket[] GetBulkEncoding(bool isWrite, bool atRealImageLoc);
    }
}
