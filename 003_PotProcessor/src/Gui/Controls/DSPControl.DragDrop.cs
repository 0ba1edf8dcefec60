/*
 * Lets the user copy preset settings from one DSP element button to another of the same kind by
 * dragging, and drives this control's signal level meters. AttachDragHandlers fills _ddHelperList,
 * pairing each button with a DragDropContentId and the numbers its DragDropHelper uses to fetch
 * preset objects from the document, then hooks mouse and drag events on every listed button. A
 * mouse press arms the shared _dragState, a move of more than 3 pixels starts DoDragDrop with the
 * source button's preset objects, DragEnter accepts only a different button with the same content
 * id, and DragDrop copies item by item, then marks the document modified, notifies and transmits
 * each accepted copy. Device status changes and signal monitor packets set or clear the meters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PotProcessor.Device;
using PotProcessor.Device.Config;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Sync;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Controls
{
    public partial class DSPControl : PotProcessor.Gui.Controls.BaseCommsControl
	{
        #region DSP drag-drop helpers
        /// <summary>
        /// Attach drag/drop event handlers to DSP element buttons
        /// in order to enable drag/drop operation of preset data.
        /// </summary>
        private void AttachDragHandlers()
        {
            #region Create a list of DragDropHelpers for future convenience
            // The list is built here and then read by StartDragDrop, OnDspBtnDragEnter and
            // OnDspButtonEndDragDrop to map a button back to its content id and preset objects, so
            // it must exist before any drag event can fire.
            _ddHelperList = new List<DragDropHelper>();

            // Generator inputs
            _ddHelperList.Add(new DragDropHelper(btnInputML1, DragDropContentId.InputGenMicLine, new ushort[] { 1, 3 }));
            _ddHelperList.Add(new DragDropHelper(btnInputML2, DragDropContentId.InputGenMicLine, new ushort[] { 11, 13 }));
            _ddHelperList.Add(new DragDropHelper(btnInputML3, DragDropContentId.InputGenMicLine, new ushort[] { 21, 23 }));
            _ddHelperList.Add(new DragDropHelper(btnInputML4, DragDropContentId.InputGenMicLine, new ushort[] { 31, 33 }));
            // Besides the array form, helpers are also built with a single number followed by 1;
            // both forms are used throughout, and the numbers are passed unchanged to
            // DragDropHelper.
            _ddHelperList.Add(new DragDropHelper(btnInputBG1, DragDropContentId.InputGenBgm, 41, 1));
            _ddHelperList.Add(new DragDropHelper(btnInputBG2, DragDropContentId.InputGenBgm, 47, 1));
            _ddHelperList.Add(new DragDropHelper(btnInputBG3, DragDropContentId.InputGenBgm, 53, 1));

            // Input dynamics
            _ddHelperList.Add(new DragDropHelper(btnDrcML1, DragDropContentId.InputDrc, 4, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrcML2, DragDropContentId.InputDrc, 14, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrcML3, DragDropContentId.InputDrc, 24, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrcML4, DragDropContentId.InputDrc, 34, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrcBG1, DragDropContentId.InputDrc, 42, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrcBG2, DragDropContentId.InputDrc, 48, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrcBG3, DragDropContentId.InputDrc, 54, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrcCS1, DragDropContentId.InputDrc, 61, 1));

            // Input EQ bands
            ushort[] mlEqArr1 = new ushort[] { 6, 7, 8, 9, 10, 5 };
            // A drop copies source[j] into destination[j], so buttons sharing a content id need
            // lists in matching order; every mic/line channel follows the same shape, e.g. 6..10
            // then 5 for channel 1 and 16..20 then 15 for channel 2.
            ushort[] mlEqArr2 = new ushort[] { 16, 17, 18, 19, 20, 15 };
            ushort[] mlEqArr3 = new ushort[] { 26, 27, 28, 29, 30, 25 };
            ushort[] mlEqArr4 = new ushort[] { 36, 37, 38, 39, 40, 35 };
            _ddHelperList.Add(new DragDropHelper(btnFiltersML1, DragDropContentId.InputEqMicLine, mlEqArr1));
            _ddHelperList.Add(new DragDropHelper(btnFiltersML2, DragDropContentId.InputEqMicLine, mlEqArr2));
            _ddHelperList.Add(new DragDropHelper(btnFiltersML3, DragDropContentId.InputEqMicLine, mlEqArr3));
            _ddHelperList.Add(new DragDropHelper(btnFiltersML4, DragDropContentId.InputEqMicLine, mlEqArr4));
            // Background inputs list four numbers where mic/line lists six, and they use a
            // separate content id, so the two EQ kinds never accept each other's drags.
            ushort[] bg1EqArr = new ushort[] { 44, 45, 46, 43 };
            ushort[] bg2EqArr = new ushort[] { 50, 51, 52, 49 };
            ushort[] bg3EqArr = new ushort[] { 56, 57, 58, 55 };
            _ddHelperList.Add(new DragDropHelper(btnFiltersBG1, DragDropContentId.InputEqBgm, bg1EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFiltersBG2, DragDropContentId.InputEqBgm, bg2EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFiltersBG3, DragDropContentId.InputEqBgm, bg3EqArr));

            
            // Output crossover
            ushort[] xo1EqArr = new ushort[] { 67, 68, 66 };
            // Each output channel's numbers sit 23 above the previous channel's, e.g. 67, 68, 66
            // for channel 1 and 90, 91, 89 for channel 2; the same step holds for the EQ, delay,
            // dynamics and gain entries below.
            ushort[] xo2EqArr = new ushort[] { 90, 91, 89 };
            ushort[] xo3EqArr = new ushort[] { 113, 114, 112 };
            ushort[] xo4EqArr = new ushort[] { 136, 137, 135 };
            ushort[] xo5EqArr = new ushort[] { 159, 160, 158 };
            ushort[] xo6EqArr = new ushort[] { 182, 183, 181 };
            ushort[] xo7EqArr = new ushort[] { 205, 206, 204 };
            ushort[] xo8EqArr = new ushort[] { 228, 229, 227 };
            _ddHelperList.Add(new DragDropHelper(btnCrossover1, DragDropContentId.OutputCrossover, xo1EqArr));
            _ddHelperList.Add(new DragDropHelper(btnCrossover2, DragDropContentId.OutputCrossover, xo2EqArr));
            _ddHelperList.Add(new DragDropHelper(btnCrossover3, DragDropContentId.OutputCrossover, xo3EqArr));
            _ddHelperList.Add(new DragDropHelper(btnCrossover4, DragDropContentId.OutputCrossover, xo4EqArr));
            _ddHelperList.Add(new DragDropHelper(btnCrossover5, DragDropContentId.OutputCrossover, xo5EqArr));
            _ddHelperList.Add(new DragDropHelper(btnCrossover6, DragDropContentId.OutputCrossover, xo6EqArr));
            _ddHelperList.Add(new DragDropHelper(btnCrossover7, DragDropContentId.OutputCrossover, xo7EqArr));
            _ddHelperList.Add(new DragDropHelper(btnCrossover8, DragDropContentId.OutputCrossover, xo8EqArr));

            // Output EQ
            ushort[] oq1EqArr = new ushort[] { 70, 71, 72, 73, 74, 75, 76, 69 };
            ushort[] oq2EqArr = new ushort[] { 93, 94, 95, 96, 97, 98, 99, 92 };
            ushort[] oq3EqArr = new ushort[] { 116, 117, 118, 119, 120, 121, 122, 115 };
            ushort[] oq4EqArr = new ushort[] { 139, 140, 141, 142, 143, 144, 145, 138 };
            ushort[] oq5EqArr = new ushort[] { 162, 163, 164, 165, 166, 167, 168, 161 };
            ushort[] oq6EqArr = new ushort[] { 185, 186, 187, 188, 189, 190, 191, 184 };
            ushort[] oq7EqArr = new ushort[] { 208, 209, 210, 211, 212, 213, 214, 207 };
            ushort[] oq8EqArr = new ushort[] { 231, 232, 233, 234, 235, 236, 237, 230 };
            // Output EQ lists have eight entries, seven consecutive numbers followed by the one
            // just before them, e.g. 70..76 then 69.
            _ddHelperList.Add(new DragDropHelper(btnFilter1, DragDropContentId.OutputEq, oq1EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFilter2, DragDropContentId.OutputEq, oq2EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFilter3, DragDropContentId.OutputEq, oq3EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFilter4, DragDropContentId.OutputEq, oq4EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFilter5, DragDropContentId.OutputEq, oq5EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFilter6, DragDropContentId.OutputEq, oq6EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFilter7, DragDropContentId.OutputEq, oq7EqArr));
            _ddHelperList.Add(new DragDropHelper(btnFilter8, DragDropContentId.OutputEq, oq8EqArr));

            // Output delay
            _ddHelperList.Add(new DragDropHelper(btnDelay1, DragDropContentId.OutputDelay, 77, 1));
            _ddHelperList.Add(new DragDropHelper(btnDelay2, DragDropContentId.OutputDelay, 100, 1));
            _ddHelperList.Add(new DragDropHelper(btnDelay3, DragDropContentId.OutputDelay, 123, 1));
            _ddHelperList.Add(new DragDropHelper(btnDelay4, DragDropContentId.OutputDelay, 146, 1));
            _ddHelperList.Add(new DragDropHelper(btnDelay5, DragDropContentId.OutputDelay, 169, 1));
            _ddHelperList.Add(new DragDropHelper(btnDelay6, DragDropContentId.OutputDelay, 192, 1));
            _ddHelperList.Add(new DragDropHelper(btnDelay7, DragDropContentId.OutputDelay, 215, 1));
            _ddHelperList.Add(new DragDropHelper(btnDelay8, DragDropContentId.OutputDelay, 238, 1));

            // Output dynamics
            _ddHelperList.Add(new DragDropHelper(btnDrc1, DragDropContentId.OutputDrc, 78, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrc2, DragDropContentId.OutputDrc, 101, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrc3, DragDropContentId.OutputDrc, 124, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrc4, DragDropContentId.OutputDrc, 147, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrc5, DragDropContentId.OutputDrc, 170, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrc6, DragDropContentId.OutputDrc, 193, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrc7, DragDropContentId.OutputDrc, 216, 1));
            _ddHelperList.Add(new DragDropHelper(btnDrc8, DragDropContentId.OutputDrc, 239, 1));

            // Output voltage gain
            _ddHelperList.Add(new DragDropHelper(btnOutput1, DragDropContentId.OutputGen, new ushort[] { 80, 79 }));
            _ddHelperList.Add(new DragDropHelper(btnOutput2, DragDropContentId.OutputGen, new ushort[] { 103, 102 }));
            _ddHelperList.Add(new DragDropHelper(btnOutput3, DragDropContentId.OutputGen, new ushort[] { 126, 125 }));
            _ddHelperList.Add(new DragDropHelper(btnOutput4, DragDropContentId.OutputGen, new ushort[] { 149, 148 }));
            _ddHelperList.Add(new DragDropHelper(btnOutput5, DragDropContentId.OutputGen, new ushort[] { 172, 171 }));
            _ddHelperList.Add(new DragDropHelper(btnOutput6, DragDropContentId.OutputGen, new ushort[] { 195, 194 }));
            _ddHelperList.Add(new DragDropHelper(btnOutput7, DragDropContentId.OutputGen, new ushort[] { 218, 217 }));
            _ddHelperList.Add(new DragDropHelper(btnOutput8, DragDropContentId.OutputGen, new ushort[] { 241, 240 }));
            #endregion

            // Attach all the event handlers
            foreach (DragDropHelper ddHlpr in _ddHelperList)
            {
                // WinForms raises DragEnter and DragDrop on a control only when AllowDrop is true,
                // so without this the buttons could start drags but never receive them.
                ddHlpr.Button.AllowDrop = true;
                ddHlpr.Button.DragEnter += OnDspBtnDragEnter;
                ddHlpr.Button.DragLeave += OnDspBtnDragLeave;
                ddHlpr.Button.MouseDown += OnDspBtnDragMouseDown;
                ddHlpr.Button.MouseMove += OnDspBtnDragMouseMove;
                ddHlpr.Button.MouseUp += OnDspBtnDragMouseUp;
                ddHlpr.Button.DragDrop += OnDspButtonEndDragDrop;
                
            }
        }

        /// <summary>
        /// One _dragState and start point are shared by all buttons, since only one press can be
        /// active at a time; the preview box is hidden as soon as the press begins.
        /// </summary>
        private void OnDspBtnDragMouseDown(object sender, MouseEventArgs e)
        {
            _dragState = (int)DragState.MouseDown;
            _dragStartX = e.X;
            _dragStartY = e.Y;
            HidePreviewBox();
        }

        private void OnDspBtnDragMouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only after a press on one of these buttons, and only once the pointer
            // moves more than 3 pixels on either axis: from (10,10), moving to (14,11) gives
            // deltaX 4 and starts a drag, while (13,13) does not.
            if (_dragState == (int)DragState.MouseDown)
            {
                int deltaX = Math.Abs(e.X - _dragStartX);
                int deltaY = Math.Abs(e.Y - _dragStartY);
                if ((deltaX > 3) || (deltaY > 3))
                {
                    // The state is reset before starting so later MouseMove events from the same
                    // press cannot start a second drag.
                    _dragState = (int)DragState.None;

                    // Start the operation
                    StartDragDrop(sender as Control);
                }
            }
        }

        private void OnDspBtnDragMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse before the threshold is passed disarms the drag, so the press
            // acts as a plain click.
            if (_dragState != (int)DragState.None)
            {
                _dragState = (int)DragState.None;
            }
        }

        private void OnDspBtnDragLeave(object sender, EventArgs e)
        {
            // Only the custom DspButtonControl is told that the drag left it; other senders are
            // ignored.
            if (sender is AlriVex.Controls.DspButtonControl)
            {
                AlriVex.Controls.DspButtonControl dspBtn = sender as AlriVex.Controls.DspButtonControl;
                dspBtn.DragDropExitedControl();
            }
        }

        private void StartDragDrop(Control sender)
        {
            // The source's preset objects are fetched from the current document when the drag
            // begins and carried inside ActiveDragDropData, together with the content id and the
            // source button that DragEnter and DragDrop check.
            PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;
            ActiveDragDropData data = new ActiveDragDropData();
            // Find the match of the sender to the drag/drop helpers
            for (int i = 0; i < _ddHelperList.Count; i++)
            {
                if (sender == _ddHelperList[i].Button)
                {
                    // If no helper matches the sender, the loop finishes without filling data and
                    // the drag still starts with its fields unset.
                    data.Data = _ddHelperList[i].GetPresetObjects(doc);
                    data.DataContentId = _ddHelperList[i].Content;
                    data.Sender = sender;
                    break;
                }
            }

            // Now perform the drag-drop operation
            sender.DoDragDrop(data, DragDropEffects.Copy);
        }

        private void OnDspBtnDragEnter(object sender, DragEventArgs e)
        {
            // Slight safety check
            ActiveDragDropData dragData;
            try
            {
                // GetData with the type asks for data of exactly ActiveDragDropData; any exception
                // while reading it returns without setting Effect.
                dragData = (ActiveDragDropData)e.Data.GetData(typeof(ActiveDragDropData));
            }
            catch
            {
                return;
            }
            if (dragData == null)
            {
                // A null result means the drag carries some other kind of data, so the drop is
                // refused.
                e.Effect = DragDropEffects.None;
                return;
            }

            // The dragged object cannot be dragged-dropped onto itself
            if (dragData.Sender == sender)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Find the match of the sender button to the drag/drop helpers
            for (int i = 0; i < _ddHelperList.Count; i++)
            {
                // Both the target button and the content id must match: a drag from btnDrcML1
                // (InputDrc) is accepted by btnDrcBG2 but refused by btnDelay1 (OutputDelay).
                if ((sender == _ddHelperList[i].Button) && (dragData.DataContentId == _ddHelperList[i].Content))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }

            // Buttons not in the helper list, or with another content id, show the no-drop effect.
            e.Effect = DragDropEffects.None;
            return;
        }

        private void OnDspButtonEndDragDrop(object sender, DragEventArgs e)
        {
            ActiveDragDropData dragData;
            try
            {
                // The checks in DragEnter are repeated here, because this handler still runs the
                // match against _ddHelperList before copying anything.
                dragData = (ActiveDragDropData)e.Data.GetData(typeof(ActiveDragDropData));
            }
            catch
            {
                return;
            }
            // Dropping a button onto itself changes nothing.
            if (dragData.Sender == sender)
            {
                return;
            }

            // Find the match of the sender button to the drag/drop helpers
            for (int i = 0; i < _ddHelperList.Count; i++)
            {
                if ((sender == _ddHelperList[i].Button) && (dragData.DataContentId == _ddHelperList[i].Content))
                {
                    PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;
                    List<BasePresetObject> source = new List<BasePresetObject>();
                    List<BasePresetObject> destination = new List<BasePresetObject>();
                    // The dragged list is copied into a new list, while the destination objects
                    // are read fresh from the document so the copy writes into the live preset
                    // objects.
                    source.AddRange(dragData.Data as List<BasePresetObject>);
                    destination = _ddHelperList[i].GetPresetObjects(doc);
                    // The loop runs over source.Count and pairs entries by position, so
                    // destination must have at least as many entries as source; matching content
                    // ids are what pair lists of the same shape here.
                    for (int j = 0; j < source.Count; j++)
                    {
                        // Perform the 'copy' from one preset object to another
                        bool success = destination[j].AttemptToCopy(source[j]);
                        // An object that refuses the copy is skipped without any update, and the
                        // remaining pairs are still processed.
                        if (success)
                        {
                            // Update metadata only for preset objects that accepted the copy
                            this.ApplyUpdate(true, destination[j]);
                            // Mark the config as modified
                            doc.IsModified = true;
                            // Send a message to notify that this element changed
                            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, destination[j]);
                            // Then transmit for each preset that has changed
                            TransmitPresetObject(destination[j], false);
                        }
                    }
                    // Only the first helper that matches the target is used.
                    return;
                }
            }
        }
        #endregion

        #region Overridden methods from the BaseCommsControl class
        /// <summary>
        /// Clears all sixteen meters: eight inputs (four mic/line, three background, CS1) and eight
        /// outputs.
        /// </summary>
        private void SetAllMetersToOff()
        {
            meterInputML1.ClearMeter();
            meterInputML2.ClearMeter();
            meterInputML3.ClearMeter();
            meterInputML4.ClearMeter();
            meterInputBG1.ClearMeter();
            meterInputBG2.ClearMeter();
            meterInputBG3.ClearMeter();
            meterInputCS1.ClearMeter();
            meterOutput1.ClearMeter();
            meterOutput2.ClearMeter();
            meterOutput3.ClearMeter();
            meterOutput4.ClearMeter();
            meterOutput5.ClearMeter();
            meterOutput6.ClearMeter();
            meterOutput7.ClearMeter();
            meterOutput8.ClearMeter();
        }

        protected override void OnDeviceStatusChanged(DeviceStatus status)
        {
            // Status changes may arrive off the UI thread; the call is re-sent through Invoke so
            // the base handler and the meter updates run on the control's thread.
            if (InvokeRequired)
            {
                Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), status);
                return;
            }
            base.OnDeviceStatusChanged(status);

            // Always respect the status of the device as the highest priority
            if (status == _knownStatus)
            {
                return;
            }
            // _knownStatus changes only when the status differs, so repeated reports of the same
            // status skip the meter logic.
            _knownStatus = status;

            // Any change to a status other than Online clears the meters, so they never show stale
            // levels from a device that is no longer reachable.
            if (status != DeviceStatus.Online)
            {
                SetAllMetersToOff();
            }
        }

        protected override void OnSigMonPacketReceived(NetPacketSmon packet)
        {
            base.OnSigMonPacketReceived(packet);
            // While this control is locked out or a modal worker control is active, every packet
            // clears the meters instead of showing levels.
            if (_isLockedOut || ConfigObserver.ModalWorkerControlActive)
            {
                SetAllMetersToOff();
                return;
            }

            // Each meter reads its own readback index from the packet; the CS1 meter reads the
            // DSP_MON_INPUT_PS1 entry.
            meterInputML1.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML1));
            meterInputML2.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML2));
            meterInputML3.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML3));
            meterInputML4.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_ML4));
            meterInputBG1.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_BG1));
            meterInputBG2.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_BG2));
            meterInputBG3.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_BG3));
            meterInputCS1.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_PS1));
            meterOutput1.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER1));
            meterOutput2.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER2));
            meterOutput3.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER3));
            meterOutput4.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER4));
            meterOutput5.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER5));
            meterOutput6.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER6));
            meterOutput7.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER7));
            meterOutput8.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_MASTER8));
        }

        #endregion

        #region Clean up any resources being used.
        /// <summary>
        /// Disposes the components container only when called from Dispose, not from a finalizer,
        /// and then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
