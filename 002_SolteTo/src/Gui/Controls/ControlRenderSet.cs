using SolteTo.Device.GlobalObj;

using PresetObjects = SolteTo.Device.PresetObj.BasePresetObject.PresetObjects;
using SigMonReadbackIndex = SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// One shared control of each DSP page, which DSPControl retargets to a channel
    /// (ChangeControlObjects) and renders into its hover previews. Each starts on output 1.
    /// </summary>
    public static class ControlRenderSet
    {
        public static readonly BaseCommsControl InputMixRenderControl = new InputMixControl(
            (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
            (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT1, (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT2,
            (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT3, (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT4,
            (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXOVERRIDE, (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXPINKNOISE);

        public static readonly BaseCommsControl CrossoverRenderControl = new CrossoverControl2(
            (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1, (ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS,
            new System.Collections.Generic.List<ushort> {
                (ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1, (ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER2 }, 2);

        public static readonly BaseCommsControl FilterRender8Control = new FilterControl(
            (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1, (ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_FILTERS,
            (ushort)PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE,
            new System.Collections.Generic.List<ushort> {
                (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER1, (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER2,
                (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER3, (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER4,
                (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER5, (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER6,
                (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER7, (ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER8 }, 8);

        public static readonly BaseCommsControl DelayRenderControl = CreateDelayRenderControl();

        public static readonly BaseCommsControl DrcRenderControl = CreateDrcRenderControl();

        public static readonly BaseCommsControl OutputRenderControl = new OutputControl(
            (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
            (ushort)PresetObjects.POBJ_AMPCH1_DSP_INVERT, (ushort)PresetObjects.POBJ_AMPCH1_DSP_VOLUME);

        private static BaseCommsControl CreateDelayRenderControl()
        {
            OutputDelayControl ctrl = new OutputDelayControl((ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
                (ushort)PresetObjects.POBJ_AMPCH1_DSP_DELAY);
            ctrl.ReverseDrawingOrderForPreview();
            return ctrl;
        }

        private static BaseCommsControl CreateDrcRenderControl()
        {
            CompressorNoMetersControl ctrl = new CompressorNoMetersControl((ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
                (ushort)PresetObjects.POBJ_AMPCH1_DSP_DYNAMICS, SigMonReadbackIndex.DSP_MON_PREDYN_CH1);
            ctrl.ReverseDrawingOrderForPreview();
            return ctrl;
        }
    }
}
