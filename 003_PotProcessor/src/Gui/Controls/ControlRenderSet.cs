using System.Collections.Generic;
using SolteTo.Gui.Controls;
using SigMonReadbackIndex = SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// One shared control of each page that DSPControl and MainControl retarget
    /// (ChangeControlObjects) and render into their hover previews. Each starts on input or
    /// zone 1, with the object numbers MasterPresetObjectsBlock builds.
    /// </summary>
    public static class ControlRenderSet
    {
        public static readonly ZoneSummaryControl ZoneSummaryControl = new ZoneSummaryControl(1);

        public static readonly MicLineInputNoMetersControl MicLineInputRenderControl =
            new MicLineInputNoMetersControl(9, 1, 3, SigMonReadbackIndex.DSP_MON_INPUT_ML1);

        public static readonly BgmInputNoMetersControl BgmInputRenderControl =
            new BgmInputNoMetersControl(13, 41, SigMonReadbackIndex.DSP_MON_INPUT_BG1);

        public static readonly CompressorGateNoMetersControl DrcGateRenderControl =
            new CompressorGateNoMetersControl(9, 4, 249, SigMonReadbackIndex.DSP_MON_INPUT_ML1);

        public static readonly FilterControlLg FilterRender2Control =
            new FilterControlLg(Localisation.Strings.IdPaging, 62, new List<ushort> { 63, 64 }, 2);

        public static readonly FilterControlLg FilterRender3Control =
            new FilterControlLg(13, 43, new List<ushort> { 44, 45, 46 }, 3);

        public static readonly FilterControlLg FilterRender5Control =
            new FilterControlLg(9, 5, new List<ushort> { 6, 7, 8, 9, 10 }, 5);

        public static readonly FilterControlLg FilterRender7Control =
            new FilterControlLg(60, 69, new List<ushort> { 70, 71, 72, 73, 74, 75, 76 }, 7);

        public static readonly CrossoverControl2 CrossoverRenderControl =
            new CrossoverControl2(60, 66, new List<ushort> { 67, 68 }, 2);

        public static readonly OutputDelayControl DelayRenderControl = CreateDelayRenderControl();

        public static readonly CompressorNoMetersControl DrcRenderControl = CreateDrcRenderControl();

        public static readonly OutputControl OutputRenderControl = new OutputControl(60, 79, 80);

        private static OutputDelayControl CreateDelayRenderControl()
        {
            OutputDelayControl ctrl = new OutputDelayControl(60, 77);
            ctrl.ReverseDrawingOrderForPreview();
            return ctrl;
        }

        private static CompressorNoMetersControl CreateDrcRenderControl()
        {
            CompressorNoMetersControl ctrl = new CompressorNoMetersControl(60, 78, SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC1);
            ctrl.ReverseDrawingOrderForPreview();
            return ctrl;
        }
    }
}
