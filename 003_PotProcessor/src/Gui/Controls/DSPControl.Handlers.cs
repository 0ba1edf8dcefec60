using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolteTo.Device.GlobalObj;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Observer;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Localisation;
using SigMonReadbackIndex = SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// The input, input filter, input DRC, crossover, name and zone route handlers that
    /// OnInitialUpdate wires. Object numbers are those MasterPresetObjectsBlock builds: mic/line k
    /// uses (k-1)*10 + 1 (preamp), +2 (trim), +3 (hpf), +4 (drc), +5 (filter bypass), +6..+10
    /// (filters) and 248 + k (noise gate); BGM k uses 41 + (k-1)*6 (trim), +1 (drc), +2 (filter
    /// bypass), +3..+5 (filters) and 252 + k (noise gate); the call station uses 60 (trim), 61
    /// (drc), 62 (filter bypass), 63..64 (filters) and 256 (noise gate); zone k starts at
    /// 65 + (k-1)*23.
    /// </summary>
    public partial class DSPControl
    {
        private const ushort GOBJ_NAME_CS1 = 38;

        private static int TagOf(object sender)
        {
            return Convert.ToInt32((sender as Control).Tag);
        }

        /// <summary>
        /// While _tempClickBlock is set the page is only kept for the preview (_tempCtrlStore);
        /// otherwise it opens as a dialog.
        /// </summary>
        private void ShowInputPage(BaseCommsControl page, string title)
        {
            if (_tempClickBlock)
            {
                _tempCtrlStore = page;
                return;
            }
            HidePreviewBox();
            new BaseConfigDialog(page, null, title, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true).ShowDialog();
        }

        private void OnMicLineInputClicked(object sender, EventArgs e)
        {
            int k = TagOf(sender);
            if (k < 1 || k > 4) return;
            ushort first = (ushort)((k - 1) * 10 + 1);
            ushort gObjName = (ushort)(GlobalObjectIds.GObjNameInputMl1 + k - 1);
            SigMonReadbackIndex rb = SigMonReadbackIndex.DSP_MON_INPUT_ML1 + (k - 1);
            if (_tempClickBlock)
            {
                MicLineInputNoMetersControl preview = _tempCtrlStore as MicLineInputNoMetersControl;
                if (preview == null)
                {
                    preview = new MicLineInputNoMetersControl(gObjName, first, (ushort)(first + 2), rb);
                }
                else
                {
                    preview.ChangeControlObjects(gObjName, first, (ushort)(first + 2), rb);
                }
                _tempCtrlStore = preview;
                return;
            }
            ShowInputPage(new MicLineInputControl(gObjName, first, (ushort)(first + 2), rb), Strings.IdMicLineInputControl);
        }

        private void OnBgmInputClicked(object sender, EventArgs e)
        {
            int k = TagOf(sender);
            if (k < 1 || k > 3) return;
            ushort trim = (ushort)(41 + (k - 1) * 6);
            ushort gObjName = (ushort)(GlobalObjectIds.GObjNameInputBg1 + k - 1);
            SigMonReadbackIndex rb = SigMonReadbackIndex.DSP_MON_INPUT_BG1 + (k - 1);
            if (_tempClickBlock)
            {
                BgmInputNoMetersControl preview = _tempCtrlStore as BgmInputNoMetersControl;
                if (preview == null)
                {
                    preview = new BgmInputNoMetersControl(gObjName, trim, rb);
                }
                else
                {
                    preview.ChangeControlObjects(gObjName, trim, rb);
                }
                _tempCtrlStore = preview;
                return;
            }
            ShowInputPage(new BgmInputControl(gObjName, trim, rb), Strings.IdBgmInputControl);
        }

        private void OnCsInputClicked(object sender, EventArgs e)
        {
            if (_tempClickBlock)
            {
                BgmInputNoMetersControl preview = _tempCtrlStore as BgmInputNoMetersControl;
                if (preview == null)
                {
                    preview = new BgmInputNoMetersControl(Strings.IdPaging, 60, SigMonReadbackIndex.DSP_MON_INPUT_PS1);
                }
                else
                {
                    preview.ChangeControlObjects(Strings.IdPaging, 60, SigMonReadbackIndex.DSP_MON_INPUT_PS1);
                }
                _tempCtrlStore = preview;
                return;
            }
            ShowInputPage(new BgmInputControl(Strings.IdPaging, 60, SigMonReadbackIndex.DSP_MON_INPUT_PS1), Strings.IdInputControl);
        }

        private void ShowInputFilters(ushort gObjName, string fixedName, ushort bypass, int numFilters)
        {
            List<ushort> filters = new List<ushort>();
            for (int i = 1; i <= numFilters; i++)
            {
                filters.Add((ushort)(bypass + i));
            }
            FilterControlLg page = _tempClickBlock ? _tempCtrlStore as FilterControlLg : null;
            if (page == null)
            {
                page = (fixedName == null) ? new FilterControlLg(gObjName, bypass, filters, numFilters)
                                           : new FilterControlLg(fixedName, bypass, filters, numFilters);
            }
            else if (fixedName == null)
            {
                page.ChangeControlObjects(gObjName, bypass, filters, numFilters);
            }
            else
            {
                page.ChangeControlObjects(fixedName, bypass, filters, numFilters);
            }
            ShowInputPage(page, Strings.IdFilterControl);
        }

        private void OnMicLineFiltersClicked(object sender, EventArgs e)
        {
            int k = TagOf(sender);
            if (k < 1 || k > 4) return;
            ShowInputFilters((ushort)(GlobalObjectIds.GObjNameInputMl1 + k - 1), null, (ushort)((k - 1) * 10 + 5), 5);
        }

        private void OnBgmFiltersClicked(object sender, EventArgs e)
        {
            int k = TagOf(sender);
            if (k < 1 || k > 3) return;
            ShowInputFilters((ushort)(GlobalObjectIds.GObjNameInputBg1 + k - 1), null, (ushort)(43 + (k - 1) * 6), 3);
        }

        private void OnCsFiltersClicked(object sender, EventArgs e)
        {
            ShowInputFilters(0, Strings.IdPaging, 62, 2);
        }

        private void ShowInputDrc(ushort gObjName, string fixedName, ushort drc, ushort gate, SigMonReadbackIndex rb)
        {
            CompressorGateNoMetersControl page = _tempClickBlock ? _tempCtrlStore as CompressorGateNoMetersControl : null;
            if (page == null)
            {
                page = (fixedName == null) ? new CompressorGateNoMetersControl(gObjName, drc, gate, rb)
                                           : new CompressorGateNoMetersControl(fixedName, drc, gate, rb);
            }
            else if (fixedName == null)
            {
                page.ChangeControlObjects(gObjName, drc, gate);
            }
            else
            {
                page.ChangeControlObjects(fixedName, drc, gate);
            }
            ShowInputPage(page, Strings.IdDynamicsControl);
        }

        private void OnMicLineDrcClicked(object sender, EventArgs e)
        {
            int k = TagOf(sender);
            if (k < 1 || k > 4) return;
            ShowInputDrc((ushort)(GlobalObjectIds.GObjNameInputMl1 + k - 1), null, (ushort)((k - 1) * 10 + 4), (ushort)(248 + k),
                SigMonReadbackIndex.DSP_MON_INPUT_ML1 + (k - 1));
        }

        private void OnBgmDrcClicked(object sender, EventArgs e)
        {
            int k = TagOf(sender);
            if (k < 1 || k > 3) return;
            ShowInputDrc((ushort)(GlobalObjectIds.GObjNameInputBg1 + k - 1), null, (ushort)(42 + (k - 1) * 6), (ushort)(252 + k),
                SigMonReadbackIndex.DSP_MON_INPUT_BG1 + (k - 1));
        }

        private void OnCsDrcClicked(object sender, EventArgs e)
        {
            ShowInputDrc(0, Strings.IdPaging, 61, 256, SigMonReadbackIndex.DSP_MON_INPUT_PS1);
        }

        /// <summary>
        /// Zone k's crossover: bypass 66 + (k-1)*23 and the two crossover objects after it.
        /// </summary>
        private void OnCrossoversClicked(object sender, EventArgs e)
        {
            int k = TagOf(sender);
            if (k < 1 || k > 8) return;
            ushort bypass = (ushort)(66 + (k - 1) * 23);
            List<ushort> crossovers = new List<ushort> { (ushort)(bypass + 1), (ushort)(bypass + 2) };
            ushort gObjName = (ushort)(GlobalObjectIds.GObjNameOutputChan1 + k - 1);
            if (_tempClickBlock && _tempCtrlStore != null)
            {
                (_tempCtrlStore as SolteTo.Gui.Controls.CrossoverControl2).ChangeControlObjects(gObjName, bypass, crossovers, 2);
                return;
            }
            var page = new SolteTo.Gui.Controls.CrossoverControl2(gObjName, bypass, crossovers, 2);
            if (_tempClickBlock)
            {
                _tempCtrlStore = page;
                return;
            }
            HidePreviewBox();
            new BaseConfigDialog(page, null, Strings.IdCrossoverControl, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true).ShowDialog();
        }

        /// <summary>
        /// Edits a name string through the text field form, as the call-station page does.
        /// </summary>
        private void EditName(object sender, ushort gObjNumber, string title)
        {
            if (DisableEventsFlag)
                return;

            PotProcessorCfgDoc configDoc = (PotProcessorCfgDoc)Document;
            GlobalObjNameString gObj = (GlobalObjNameString)configDoc.GlobalObjects.GetGlobalObject(gObjNumber);

            SolteTo.Gui.Windows.TextFieldForm text = new SolteTo.Gui.Windows.TextFieldForm();
            text.Text = title;
            text.LabelText = Strings.IdEnterNewNameText;
            text.EditBoxText = gObj.NameString;
            text.MaxEncodedByteLength = 31;

            if (text.ShowDialog() == DialogResult.OK)
            {
                gObj.NameString = text.EditBoxText;
                (sender as LinkLabel).Text = gObj.NameString;
                configDoc.IsModified = true;
                DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);
                TransmitGlobalObject(gObj, false);
            }
        }

        private void OnMicLineNameClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int k = TagOf(sender);
            EditName(sender, (ushort)(GlobalObjectIds.GObjNameInputMl1 + k - 1), Strings.IdEditMicLineNameText + " " + k);
        }

        private void OnBgmNameClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int k = TagOf(sender);
            EditName(sender, (ushort)(GlobalObjectIds.GObjNameInputBg1 + k - 1), Strings.IdEditBgmNameText + " " + k);
        }

        private void OnOutputNameClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int k = TagOf(sender);
            EditName(sender, (ushort)(GlobalObjectIds.GObjNameOutputChan1 + k - 1), Strings.IdEditOutputNameText + " " + k);
        }

        /// <summary>
        /// Zone route combo k selects the input of zone k (PObjZkCbInputSelect, 65 + (k-1)*23).
        /// </summary>
        private void OnZoneAssignChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            ComboBox combo = sender as ComboBox;
            int k = TagOf(sender);
            if (k < 1 || k > 8 || combo.SelectedIndex < 0) return;

            PotProcessorCfgDoc configDoc = (PotProcessorCfgDoc)Document;
            PotProcessor.Device.PresetObj.PresetObjDspSelect select =
                (PotProcessor.Device.PresetObj.PresetObjDspSelect)configDoc.LivePreset.GetPresetObject((ushort)(65 + (k - 1) * 23));
            select.Selection = (byte)combo.SelectedIndex;
            configDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, select);
            TransmitPresetObject(select, false);
        }
    }
}
