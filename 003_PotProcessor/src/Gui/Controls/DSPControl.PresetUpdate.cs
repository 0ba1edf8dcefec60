// System Using Clauses
using System.Security;
using System.Windows.Forms;
// Ixdalin Using Clauses

using AlriVex;
using PotProcessor.Device.Config;
using PotProcessor.Device.PresetObj;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
    public partial class DSPControl : BaseCommsControl
    {
        //******************************************************************
        #region Update Routines
        private void ApplyUpdate(bool forceUpdate, BasePresetObject pObj)
        {
            // The flag is raised before any button or combo box is touched and lowered only in the
            // last statement, so every control change below is made while it is set. Code that
            // reads DisableEventsFlag can tell that these changes come from the preset model and
            // not from the user.
            DisableEventsFlag = true;

            // Every group below reads the live preset through this typed reference and not through
            // pObj. If Document is not a PotProcessorCfgDoc, the explicit cast throws
            // InvalidCastException before any control changes, which leaves DisableEventsFlag set.
            PotProcessorCfgDoc refDoc = (PotProcessorCfgDoc)Document;

            // A dynamics processor and a noise gate feed the same button for each ML, BG and PS
            // source. Both types are admitted here so that a change to either one recomputes the
            // shared button.
            if ((pObj is PresetObjDspDynamics) || (pObj is PresetObjDspSimpleNoiseGate))
            {
                // Both locals start as null and are filled only in the paired source cases. The
                // zone cases never read them, because zones have no noise gate.
                PresetObjDspDynamics drc = null;
                // The gate and the dynamics object are looked up from the live preset inside each
                // case. That lets a change to one of them recompute the button from the current
                // state of both.
                PresetObjDspSimpleNoiseGate nGate = null;
                // The object number is cast to the PresetObjects enum and compared against
                // explicit labels. The switch has no default, so any number not listed here, such
                // as a filter or delay number, leaves every dynamics button as it was.
                switch ((BasePresetObject.PresetObjects)pObj.PresetObjectNumber)
                {
                    // The DRC label and the noise-gate label share one body. Whichever of the pair
                    // changed, both objects are read back from the live preset, so the button
                    // never goes stale when only one of them is edited.
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjMl1DspDrc;
                        nGate = refDoc.LivePreset.PObjMl1DspNoiseGate;
                        // The button is selected when the dynamics stage or the gate is enabled.
                        // For example, DynamicsEnabled false and GateEnabled true gives true, and
                        // only both false gives false.
                        btnDrcML1.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    // ML2 uses the same DRC-or-gate rule as ML1, reading its own pair from the
                    // live preset and driving btnDrcML2.
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjMl2DspDrc;
                        nGate = refDoc.LivePreset.PObjMl2DspNoiseGate;
                        btnDrcML2.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    // ML3 uses the same pairing rule and reads PObjMl3DspDrc together with
                    // PObjMl3DspNoiseGate.
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjMl3DspDrc;
                        nGate = refDoc.LivePreset.PObjMl3DspNoiseGate;
                        btnDrcML3.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    // ML4 follows the same pattern. Its button turns off only when both its
                    // dynamics and gate objects report disabled.
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjMl4DspDrc;
                        nGate = refDoc.LivePreset.PObjMl4DspNoiseGate;
                        btnDrcML4.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    // The BG sources use the same combined rule as the ML sources. Each of BG1 to
                    // BG3 pairs its own DRC and noise-gate objects from the live preset.
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjBg1DspDrc;
                        nGate = refDoc.LivePreset.PObjBg1DspNoiseGate;
                        btnDrcBG1.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjBg2DspDrc;
                        nGate = refDoc.LivePreset.PObjBg2DspNoiseGate;
                        btnDrcBG2.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjBg3DspDrc;
                        nGate = refDoc.LivePreset.PObjBg3DspNoiseGate;
                        btnDrcBG3.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    // PS1 pairs PObjPs1DspDrc with PObjPs1DspNoiseGate, but its result goes to
                    // btnDrcCS1. A change to the PS1 pair therefore shows on the button of that
                    // name.
                    case BasePresetObject.PresetObjects.POBJ_PS1_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_PS1_DSP_NOISE_GATE:
                        drc = refDoc.LivePreset.PObjPs1DspDrc;
                        nGate = refDoc.LivePreset.PObjPs1DspNoiseGate;
                        // Same OR rule as the other sources. Selected if either the PS1 dynamics
                        // or the PS1 gate is enabled.
                        btnDrcCS1.IsSelected = drc.DynamicsEnabled || nGate.GateEnabled;
                        break;
                    // Zones have only a DRC label here and no gate partner. The value comes
                    // straight from the incoming object, not from the live preset.
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_DRC:
                        // The direct cast to PresetObjDspDynamics relies on this number belonging
                        // to a dynamics object. A PresetObjDspSimpleNoiseGate would also pass the
                        // type test above, and with this number the cast would throw.
                        btnDrc1.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                    // Zones 2 to 8 repeat the zone 1 rule, each driving its own numbered btnDrc
                    // button from the incoming object's DynamicsEnabled.
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_DRC:
                        btnDrc2.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_DRC:
                        btnDrc3.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_DRC:
                        btnDrc4.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_DRC:
                        btnDrc5.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_DRC:
                        btnDrc6.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_DRC:
                        btnDrc7.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_DRC:
                        // Zone 8 is the last dynamics label. Any other dynamics or gate number
                        // leaves the switch with no button changed.
                        btnDrc8.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
                        break;
                }
            }

            // Delay objects map one-to-one onto zone delay buttons. Only zone delay numbers are
            // labelled, so a delay object with any other number changes nothing.
            if (pObj is PresetObjDspDelay)
            {
                // The object number chooses the button, and the incoming object's own Bypass value
                // sets it.
                switch ((BasePresetObject.PresetObjects)pObj.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_DELAY:
                        // The delay button is inverted against Bypass, so it shows "active".
                        // Bypass true gives an unselected button, and Bypass false gives a
                        // selected one.
                        btnDelay1.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_DELAY:
                        btnDelay2.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_DELAY:
                        btnDelay3.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_DELAY:
                        btnDelay4.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_DELAY:
                        btnDelay5.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_DELAY:
                        btnDelay6.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_DELAY:
                        btnDelay7.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_DELAY:
                        // Zone 8 is the last delay label. No delay object is looked up from the
                        // live preset, so only the object that was passed in affects its button.
                        btnDelay8.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
                        break;
                }
            }

            // Input-select objects drive the route combo boxes rather than toggle buttons. This is
            // the only block where forceUpdate changes the outcome.
            if (pObj is PresetObjDspSelect)
            {
                // Each zone's input-select number maps to the combo box with the same zone digit.
                switch ((BasePresetObject.PresetObjects)pObj.PresetObjectNumber)
                {
                    // Zone 1 input select updates comboRoute1 from the live preset's
                    // PObjZ1CbInputSelect. The incoming object is used only for its number.
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_INPUT_SELECT:
                        // A combo that has keyboard focus is left alone unless forceUpdate is
                        // true. That keeps an in-progress user choice from being overwritten by a
                        // model update; a forced refresh overrides it.
                        if (forceUpdate || !comboRoute1.Focused)
                        {
                            // Selection is used directly as a list index, so it must be -1 or a
                            // valid index into the combo's items. The WinForms SelectedIndex
                            // setter throws ArgumentOutOfRangeException for any other value.
                            comboRoute1.SelectedIndex = refDoc.LivePreset.PObjZ1CbInputSelect.Selection;
                        }
                        break;
                    // Zones 2 to 8 use the same focus check and the same direct index assignment,
                    // each on its own comboRoute control.
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_INPUT_SELECT:
                        if (forceUpdate || !comboRoute2.Focused)
                        {
                            comboRoute2.SelectedIndex = refDoc.LivePreset.PObjZ2CbInputSelect.Selection;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_INPUT_SELECT:
                        if (forceUpdate || !comboRoute3.Focused)
                        {
                            comboRoute3.SelectedIndex = refDoc.LivePreset.PObjZ3CbInputSelect.Selection;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z4_CB_INPUT_SELECT:
                        if (forceUpdate || !comboRoute4.Focused)
                        {
                            comboRoute4.SelectedIndex = refDoc.LivePreset.PObjZ4CbInputSelect.Selection;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_INPUT_SELECT:
                        if (forceUpdate || !comboRoute5.Focused)
                        {
                            comboRoute5.SelectedIndex = refDoc.LivePreset.PObjZ5CbInputSelect.Selection;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z6_CB_INPUT_SELECT:
                        if (forceUpdate || !comboRoute6.Focused)
                        {
                            comboRoute6.SelectedIndex = refDoc.LivePreset.PObjZ6CbInputSelect.Selection;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_INPUT_SELECT:
                        if (forceUpdate || !comboRoute7.Focused)
                        {
                            comboRoute7.SelectedIndex = refDoc.LivePreset.PObjZ7CbInputSelect.Selection;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z8_CB_INPUT_SELECT:
                        if (forceUpdate || !comboRoute8.Focused)
                        {
                            // Zone 8 is the last input-select label. An input-select object with
                            // any other number leaves all combo boxes unchanged.
                            comboRoute8.SelectedIndex = refDoc.LivePreset.PObjZ8CbInputSelect.Selection;
                        }
                        break;
                }
            }

            // Volume objects drive the per-zone output buttons from their mute state.
            if (pObj is PresetObjDspVolume)
            {
                // Only the zone TRIM numbers are labelled here. ML, BG, OV and PS trim numbers
                // match no case and change nothing in this block.
                switch ((BasePresetObject.PresetObjects)pObj.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_TRIM:
                        // The output button is the inverse of Muted. Muted true shows the button
                        // unselected, and Muted false shows it selected.
                        btnOutput1.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_TRIM:
                        btnOutput2.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_TRIM:
                        btnOutput3.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_TRIM:
                        btnOutput4.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_TRIM:
                        btnOutput5.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_TRIM:
                        btnOutput6.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_TRIM:
                        btnOutput7.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_TRIM:
                        // Zone 8 trim drives btnOutput8. Like the other zone cases, it takes the
                        // value from the incoming object, not from the live preset.
                        btnOutput8.IsSelected = !((PresetObjDspVolume)pObj).Muted;
                        break;
                }
            }

            // Boolean objects are admitted alongside crossovers because the zone bypass-crossovers
            // flag is a boolean that feeds the same button. The filter block below also accepts
            // boolean objects, so one boolean can pass through both blocks.
            if ((pObj is PresetObjDspAdvCrossover) || (pObj is PresetObjDspBoolean))
            {
                // The two crossover locals are filled only when the zone's master bypass flag is
                // clear, and then read straight away in that case.
                PresetObjDspAdvCrossover advCrossover = null;
                PresetObjDspAdvCrossover advCrossover2 = null;
                // The bypass flag and both crossovers of a zone share one case body. A change to
                // any of the three recomputes the zone's crossover button from all three current
                // values in the live preset.
                switch ((BasePresetObject.PresetObjects)pObj.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_CROSSOVER2:
                        // The zone-wide bypass flag takes precedence. While it is true, the button
                        // is forced off whatever the two crossovers report.
                        if (refDoc.LivePreset.PObjZ1DspBypassCrossovers.Flag)
                        {
                            // Forced unselected because the whole crossover section of the zone is
                            // bypassed.
                            btnCrossover1.IsSelected = false;
                        }
                        else
                        {
                            // With the master bypass clear, both crossovers are read from the live
                            // preset, so the button reflects their current state and not just the
                            // object that triggered the update.
                            advCrossover = refDoc.LivePreset.PObjZ1DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ1DspCrossover2;
                            // Selected if at least one crossover is active. For example,
                            // Crossover1.Bypass true and Crossover2.Bypass false gives false OR
                            // true, which is true; both bypassed gives false.
                            btnCrossover1.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                    // Zones 2 to 8 follow the same master-flag-then-either-crossover rule, each
                    // with its own bypass flag, crossover pair and numbered button.
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_CROSSOVER2:
                        if (refDoc.LivePreset.PObjZ2DspBypassCrossovers.Flag)
                        {
                            btnCrossover2.IsSelected = false;
                        }
                        else
                        {
                            advCrossover = refDoc.LivePreset.PObjZ2DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ2DspCrossover2;
                            btnCrossover2.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_CROSSOVER2:
                        if (refDoc.LivePreset.PObjZ3DspBypassCrossovers.Flag)
                        {
                            btnCrossover3.IsSelected = false;
                        }
                        else
                        {
                            advCrossover = refDoc.LivePreset.PObjZ3DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ3DspCrossover2;
                            btnCrossover3.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_CROSSOVER2:
                        if (refDoc.LivePreset.PObjZ4DspBypassCrossovers.Flag)
                        {
                            btnCrossover4.IsSelected = false;
                        }
                        else
                        {
                            advCrossover = refDoc.LivePreset.PObjZ4DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ4DspCrossover2;
                            btnCrossover4.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_CROSSOVER2:
                        if (refDoc.LivePreset.PObjZ5DspBypassCrossovers.Flag)
                        {
                            btnCrossover5.IsSelected = false;
                        }
                        else
                        {
                            advCrossover = refDoc.LivePreset.PObjZ5DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ5DspCrossover2;
                            btnCrossover5.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_CROSSOVER2:
                        if (refDoc.LivePreset.PObjZ6DspBypassCrossovers.Flag)
                        {
                            btnCrossover6.IsSelected = false;
                        }
                        else
                        {
                            advCrossover = refDoc.LivePreset.PObjZ6DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ6DspCrossover2;
                            btnCrossover6.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_CROSSOVER2:
                        if (refDoc.LivePreset.PObjZ7DspBypassCrossovers.Flag)
                        {
                            btnCrossover7.IsSelected = false;
                        }
                        else
                        {
                            advCrossover = refDoc.LivePreset.PObjZ7DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ7DspCrossover2;
                            btnCrossover7.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_CROSSOVER1:
                    // Zone 8 is the last crossover group. A boolean object whose number is not a
                    // crossover bypass flag falls through this switch untouched and is then
                    // checked by the filter switch.
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_CROSSOVER2:
                        if (refDoc.LivePreset.PObjZ8DspBypassCrossovers.Flag)
                        {
                            btnCrossover8.IsSelected = false;
                        }
                        else
                        {
                            advCrossover = refDoc.LivePreset.PObjZ8DspCrossover1;
                            advCrossover2 = refDoc.LivePreset.PObjZ8DspCrossover2;
                            btnCrossover8.IsSelected = !advCrossover.Bypass || !advCrossover2.Bypass;
                        }
                        break;
                }
            }

            // Update the Filter button state based on whether all the filter in the array are Bypassed or not.
            if ((pObj is PresetObjDspFilter) || (pObj is PresetObjDspBoolean))
            {
                // This switch first lists numbers that must leave the filter buttons alone, then
                // handles each source's filter group.
                switch ((BasePresetObject.PresetObjects)pObj.PresetObjectNumber)
                {
                    // Every label from here down to the shared break is an object number that can
                    // reach this block, mostly as a boolean, but has no filter button. They all
                    // land on one break with no action. Because the switch has no default, any
                    // unlisted number also does nothing.
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_PREAMP:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_HPF:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_PREAMP:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_HPF:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_PREAMP:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_HPF:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_OV1_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_PS1_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_PS1_DSP_DRC:
                    // The zone input-select and level numbers in this list change no filter button
                    // here. Input selects were already handled by the combo block above.
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_INPUT_SELECT:

                    // The crossover numbers appear here as well because a crossover bypass boolean
                    // passes both type tests. Its crossover button was updated in the previous
                    // block, and in this one it just breaks.
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_CROSSOVER2:

                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_DELAY:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_INVERT:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_ML1_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_ML2_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_ML3_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_ML4_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_BGM_MUTEX:
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_MASTER_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z1_CB_PAGING_LEVEL:
                    // The same run of no-op labels continues for each zone: input select,
                    // crossover group, delay, DRC, invert, trim and level numbers. Each one leaves
                    // the filter buttons unchanged.
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_INPUT_SELECT:

                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_CROSSOVER2:

                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_DELAY:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_INVERT:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_ML1_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_ML2_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_ML3_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_ML4_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_BGM_MUTEX:
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_MASTER_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z2_CB_PAGING_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_INPUT_SELECT:

                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_CROSSOVER2:

                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_DELAY:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_INVERT:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_ML1_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_ML2_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_ML3_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_ML4_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_BGM_MUTEX:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_MASTER_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z3_CB_PAGING_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z4_CB_INPUT_SELECT:

                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_CROSSOVER2:

                    // The zone 5 no-op labels begin with delay. As elsewhere in this list, a
                    // number that is present or absent makes no difference to the filter buttons.
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_DELAY:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_INVERT:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_ML1_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_ML2_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_ML3_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_ML4_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_BGM_MUTEX:
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_MASTER_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z5_CB_PAGING_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z6_CB_INPUT_SELECT:

                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_CROSSOVER2:

                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_DELAY:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_DRC:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_INVERT:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_TRIM:
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_ML1_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_ML2_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_ML3_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_ML4_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_BGM_MUTEX:
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_MASTER_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z7_CB_PAGING_LEVEL:
                    case BasePresetObject.PresetObjects.POBJ_Z8_CB_INPUT_SELECT:

                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_CROSSOVER2:
                        // The single break for all the labels above. Control leaves the switch
                        // without changing any filter button.
                        break;

                    // The ML1 bypass flag and its five filters share one body. A change to any of
                    // the six recomputes btnFiltersML1 from the current live-preset values.
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_ML1_DSP_FILTER5:
                        // The source-wide bypass flag wins. While it is true, the filter button is
                        // off regardless of the individual filter states.
                        if (refDoc.LivePreset.PObjMl1DspBypassFilters.Flag)
                        {
                            // Forced unselected because every filter in the ML1 chain is bypassed
                            // as a group.
                            btnFiltersML1.IsSelected = false;
                        }
                        else
                        {
                            // Selected when at least one of the five ML1 filters is not bypassed.
                            // For example, filters 1 to 4 bypassed and filter 5 active gives true;
                            // all five bypassed gives false.
                            btnFiltersML1.IsSelected = !refDoc.LivePreset.PObjMl1DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjMl1DspFilter2.Bypass ||
                                                        !refDoc.LivePreset.PObjMl1DspFilter3.Bypass ||
                                                        !refDoc.LivePreset.PObjMl1DspFilter4.Bypass ||
                                                        !refDoc.LivePreset.PObjMl1DspFilter5.Bypass;
                        }
                        break;
                    // ML2 to ML4 use the same five-filter rule, each with its own bypass flag and
                    // btnFiltersML button.
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_ML2_DSP_FILTER5:
                        if (refDoc.LivePreset.PObjMl2DspBypassFilters.Flag)
                        {
                            btnFiltersML2.IsSelected = false;
                        }
                        else
                        {
                            btnFiltersML2.IsSelected = !refDoc.LivePreset.PObjMl2DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjMl2DspFilter2.Bypass ||
                                                        !refDoc.LivePreset.PObjMl2DspFilter3.Bypass ||
                                                        !refDoc.LivePreset.PObjMl2DspFilter4.Bypass ||
                                                        !refDoc.LivePreset.PObjMl2DspFilter5.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_ML3_DSP_FILTER5:
                        if (refDoc.LivePreset.PObjMl3DspBypassFilters.Flag)
                        {
                            btnFiltersML3.IsSelected = false;
                        }
                        else
                        {
                            btnFiltersML3.IsSelected = !refDoc.LivePreset.PObjMl3DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjMl3DspFilter2.Bypass ||
                                                        !refDoc.LivePreset.PObjMl3DspFilter3.Bypass ||
                                                        !refDoc.LivePreset.PObjMl3DspFilter4.Bypass ||
                                                        !refDoc.LivePreset.PObjMl3DspFilter5.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_ML4_DSP_FILTER5:
                        if (refDoc.LivePreset.PObjMl4DspBypassFilters.Flag)
                        {
                            btnFiltersML4.IsSelected = false;
                        }
                        else
                        {
                            btnFiltersML4.IsSelected = !refDoc.LivePreset.PObjMl4DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjMl4DspFilter2.Bypass ||
                                                        !refDoc.LivePreset.PObjMl4DspFilter3.Bypass ||
                                                        !refDoc.LivePreset.PObjMl4DspFilter4.Bypass ||
                                                        !refDoc.LivePreset.PObjMl4DspFilter5.Bypass;
                        }
                        break;
                    // The BG sources have three filters each, so the OR below covers Filter1 to
                    // Filter3 only. The master flag still overrides.
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_BG1_DSP_FILTER3:
                        if (refDoc.LivePreset.PObjBg1DspBypassFilters.Flag)
                        {
                            btnFiltersBG1.IsSelected = false;
                        }
                        else
                        {
                            // Selected if any of BG1's three filters is active. Three bypassed
                            // filters give false.
                            btnFiltersBG1.IsSelected = !refDoc.LivePreset.PObjBg1DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjBg1DspFilter2.Bypass ||
                                                        !refDoc.LivePreset.PObjBg1DspFilter3.Bypass;
                        }
                        break;
                    // BG2 and BG3 repeat the three-filter pattern with their own objects and
                    // buttons.
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_BG2_DSP_FILTER3:
                        if (refDoc.LivePreset.PObjBg2DspBypassFilters.Flag)
                        {
                            btnFiltersBG2.IsSelected = false;
                        }
                        else
                        {
                            btnFiltersBG2.IsSelected = !refDoc.LivePreset.PObjBg2DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjBg2DspFilter2.Bypass ||
                                                        !refDoc.LivePreset.PObjBg2DspFilter3.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_BG3_DSP_FILTER3:
                        if (refDoc.LivePreset.PObjBg3DspBypassFilters.Flag)
                        {
                            btnFiltersBG3.IsSelected = false;
                        }
                        else
                        {
                            btnFiltersBG3.IsSelected = !refDoc.LivePreset.PObjBg3DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjBg3DspFilter2.Bypass ||
                                                        !refDoc.LivePreset.PObjBg3DspFilter3.Bypass;
                        }
                        break;
                    // PS1 has only two filters. Its result drives btnFiltersCS1, the same button
                    // name used for the PS1 dynamics pairing above.
                    case BasePresetObject.PresetObjects.POBJ_PS1_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_PS1_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_PS1_DSP_FILTER2:
                        if (refDoc.LivePreset.PObjPs1DspBypassFilters.Flag)
                        {
                            // The PS1 bypass flag forces the CS1 filter button off.
                            btnFiltersCS1.IsSelected = false;
                        }
                        else
                        {
                            // Selected when either PS1 filter is not bypassed. Filter1 bypassed
                            // and Filter2 active gives true.
                            btnFiltersCS1.IsSelected = !refDoc.LivePreset.PObjPs1DspFilter1.Bypass ||
                                                        !refDoc.LivePreset.PObjPs1DspFilter2.Bypass;
                        }
                        break;
                    // Each zone has seven filters plus its own bypass flag. All eight numbers
                    // share the body, so editing any one of them recomputes the zone's filter
                    // button.
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z1_DSP_FILTER7:
                        // As with the sources, a set zone bypass flag overrides the seven
                        // individual filters.
                        if (refDoc.LivePreset.PObjZ1DspBypassFilters.Flag)
                        {
                            btnFilter1.IsSelected = false;
                        }
                        else
                        {
                            // Selected if any of the seven zone 1 filters is active. Only when all
                            // seven report Bypass true does the button go off.
                            btnFilter1.IsSelected = !refDoc.LivePreset.PObjZ1DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ1DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ1DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ1DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ1DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ1DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ1DspFilter7.Bypass;
                        }
                        break;
                    // Zones 2 to 8 follow the identical seven-filter rule. Each reads only its own
                    // PObjZn objects and sets only its own btnFilter button.
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z2_DSP_FILTER7:
                        if (refDoc.LivePreset.PObjZ2DspBypassFilters.Flag)
                        {
                            btnFilter2.IsSelected = false;
                        }
                        else
                        {
                            btnFilter2.IsSelected = !refDoc.LivePreset.PObjZ2DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ2DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ2DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ2DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ2DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ2DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ2DspFilter7.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z3_DSP_FILTER7:
                        if (refDoc.LivePreset.PObjZ3DspBypassFilters.Flag)
                        {
                            btnFilter3.IsSelected = false;
                        }
                        else
                        {
                            btnFilter3.IsSelected = !refDoc.LivePreset.PObjZ3DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ3DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ3DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ3DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ3DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ3DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ3DspFilter7.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z4_DSP_FILTER7:
                        if (refDoc.LivePreset.PObjZ4DspBypassFilters.Flag)
                        {
                            btnFilter4.IsSelected = false;
                        }
                        else
                        {
                            btnFilter4.IsSelected = !refDoc.LivePreset.PObjZ4DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ4DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ4DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ4DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ4DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ4DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ4DspFilter7.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z5_DSP_FILTER7:
                        if (refDoc.LivePreset.PObjZ5DspBypassFilters.Flag)
                        {
                            btnFilter5.IsSelected = false;
                        }
                        else
                        {
                            btnFilter5.IsSelected = !refDoc.LivePreset.PObjZ5DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ5DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ5DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ5DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ5DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ5DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ5DspFilter7.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z6_DSP_FILTER7:
                        if (refDoc.LivePreset.PObjZ6DspBypassFilters.Flag)
                        {
                            btnFilter6.IsSelected = false;
                        }
                        else
                        {
                            btnFilter6.IsSelected = !refDoc.LivePreset.PObjZ6DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ6DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ6DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ6DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ6DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ6DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ6DspFilter7.Bypass;
                        }
                        break;
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z7_DSP_FILTER7:
                        if (refDoc.LivePreset.PObjZ7DspBypassFilters.Flag)
                        {
                            btnFilter7.IsSelected = false;
                        }
                        else
                        {
                            btnFilter7.IsSelected = !refDoc.LivePreset.PObjZ7DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ7DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ7DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ7DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ7DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ7DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ7DspFilter7.Bypass;
                        }
                        break;
                    // Zone 8 is the final filter group. A filter object with any number not listed
                    // in this switch changes no button.
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_Z8_DSP_FILTER7:
                        if (refDoc.LivePreset.PObjZ8DspBypassFilters.Flag)
                        {
                            btnFilter8.IsSelected = false;
                        }
                        else
                        {
                            btnFilter8.IsSelected = !refDoc.LivePreset.PObjZ8DspFilter1.Bypass ||
                                                     !refDoc.LivePreset.PObjZ8DspFilter2.Bypass ||
                                                     !refDoc.LivePreset.PObjZ8DspFilter3.Bypass ||
                                                     !refDoc.LivePreset.PObjZ8DspFilter4.Bypass ||
                                                     !refDoc.LivePreset.PObjZ8DspFilter5.Bypass ||
                                                     !refDoc.LivePreset.PObjZ8DspFilter6.Bypass ||
                                                     !refDoc.LivePreset.PObjZ8DspFilter7.Bypass;
                        }
                        break;
                }
            }

            // Lowered only after every block has run, because a single object can update controls
            // in more than one block, as a crossover boolean does. Clearing it earlier would leave
            // the later control changes made with the flag down.
            DisableEventsFlag = false;
        }
        #endregion Update Routines
    }
}
