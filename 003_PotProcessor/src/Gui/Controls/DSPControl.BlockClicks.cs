/*
 * Turns clicks on the per-output filter, delay, dynamics and output buttons into editor controls,
 * mapping each button's Tag (1 to 8) to a fixed output number and a fixed block of device object
 * ids. Each click handler runs in one of two modes chosen by _tempClickBlock. When the flag is
 * set, it builds one preview control, or retargets the one it built earlier, and keeps it in
 * _tempCtrlStore; nothing is opened. Otherwise it hides the preview box and opens a ViewDspDialog
 * that hosts a new control for that output. The two observer overrides re-apply name-string and
 * preset changes that came from anywhere other than this control.
 */
using System;
using PotPermissions;
using PotProcessor.Device;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using static SolteTo.Gui.Observer.ConfigObserver;
using PotProcessor.Gui.Windows;
using System.Windows.Forms;
using PotProcessor.Gui.Controls;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Net;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
	public partial class DSPControl : BaseCommsControl
	{
		#region Event handlers

		/// <summary>
		/// Resolves the filter objects for the clicked output. Output N uses output number 59+N and
		/// filter global object 69+23*(N-1), followed by the seven ids after it. For example,
		/// button 3 gives output 62, filter object 115 and objects 116 to 122. The same stride of
		/// 23 per output also holds for the delay, dynamics and output handlers below.
		/// </summary>
		private void OnFiltersClicked(Object sender, EventArgs e)
		{
			// A null Tag converts to 0, so it falls into the default case and the click does
			// nothing.
			int buttonNum = Convert.ToInt32((sender as Control).Tag);
			System.Collections.Generic.List<ushort> dspObjs = new System.Collections.Generic.List<ushort>();
			// These locals start out unassigned. The compiler accepts their later use only because
			// every non-default case sets both, and the default case returns. Any new case must
			// assign both of them as well.
			ushort outputAbsNum, filtGlobObjId;
			
			// Preview mode: it fills in or retargets the shared preview control, and it neither
			// hides the preview box nor opens a dialog.
			if (_tempClickBlock)
			{
				switch (buttonNum)
				{
					default:
						return;
					case 1:
						dspObjs.Add(70);
						dspObjs.Add(71);
						dspObjs.Add(72);
						dspObjs.Add(73);
						dspObjs.Add(74);
						dspObjs.Add(75);
						dspObjs.Add(76);
						outputAbsNum = 60;
						filtGlobObjId = 69;
						break;
					case 2:
						dspObjs.Add(93);
						dspObjs.Add(94);
						dspObjs.Add(95);
						dspObjs.Add(96);
						dspObjs.Add(97);
						dspObjs.Add(98);
						dspObjs.Add(99);
						outputAbsNum = 61;
						filtGlobObjId = 92;
						break;
					case 3:
						dspObjs.Add(116);
						dspObjs.Add(117);
						dspObjs.Add(118);
						dspObjs.Add(119);
						dspObjs.Add(120);
						dspObjs.Add(121);
						dspObjs.Add(122);
						outputAbsNum = 62;
						filtGlobObjId = 115;
						break;
					case 4:
						dspObjs.Add(139);
						dspObjs.Add(140);
						dspObjs.Add(141);
						dspObjs.Add(142);
						dspObjs.Add(143);
						dspObjs.Add(144);
						dspObjs.Add(145);
						outputAbsNum = 63;
						filtGlobObjId = 138;
						break;
					case 5:
						dspObjs.Add(162);
						dspObjs.Add(163);
						dspObjs.Add(164);
						dspObjs.Add(165);
						dspObjs.Add(166);
						dspObjs.Add(167);
						dspObjs.Add(168);
						outputAbsNum = 64;
						filtGlobObjId = 161;
						break;
					case 6:
						dspObjs.Add(185);
						dspObjs.Add(186);
						dspObjs.Add(187);
						dspObjs.Add(188);
						dspObjs.Add(189);
						dspObjs.Add(190);
						dspObjs.Add(191);
						outputAbsNum = 65;
						filtGlobObjId = 184;
						break;
					case 7:
						dspObjs.Add(208);
						dspObjs.Add(209);
						dspObjs.Add(210);
						dspObjs.Add(211);
						dspObjs.Add(212);
						dspObjs.Add(213);
						dspObjs.Add(214);
						outputAbsNum = 66;
						filtGlobObjId = 207;
						break;
					case 8:
						dspObjs.Add(231);
						dspObjs.Add(232);
						dspObjs.Add(233);
						dspObjs.Add(234);
						dspObjs.Add(235);
						dspObjs.Add(236);
						dspObjs.Add(237);
						outputAbsNum = 67;
						filtGlobObjId = 230;
						break;
				}
				// The first preview click creates the control. Later clicks reuse it through
				// ChangeControlObjects, so the preview is retargeted rather than rebuilt. The else
				// branch expects _tempCtrlStore to hold the FilterControlLg this branch created.
				if (_tempCtrlStore == null)
				{
					FilterControlLg filtControl = null;
					// The 7 passed here matches the number of ids added to dspObjs above.
					filtControl = new FilterControlLg(outputAbsNum, filtGlobObjId, dspObjs, 7);
					_tempCtrlStore = filtControl;
				}
				else
				{
					(_tempCtrlStore as FilterControlLg).ChangeControlObjects(outputAbsNum, filtGlobObjId, dspObjs, 7);
				}
				// Returning here keeps preview clicks out of the dialog path below.
				return;
			}
			// The preview box is hidden before the switch, so even a click with an unknown Tag
			// hides it before the default case returns.
			HidePreviewBox();
			FilterControlLg control = null;
			// Each case repeats the mapping from the preview switch, with literal values, and
			// pairs it with that output's own filter window id for the dialog.
			switch (buttonNum)
			{
				default:
					return;
				case 1:
					dspObjs.Add(70);
					dspObjs.Add(71);
					dspObjs.Add(72);
					dspObjs.Add(73);
					dspObjs.Add(74);
					dspObjs.Add(75);
					dspObjs.Add(76);
					// The output number, the filter global object and the count here must match
					// case 1 of the preview switch, or the preview and the dialog would edit
					// different objects.
					control = new FilterControlLg(60, 69, dspObjs, 7);
					var window1 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput1_Filter;
					// The dialog takes ownership of this new control. useModalDialogs decides how
					// the dialog is shown, and Execute opens it.
					var dlg1 = new ViewDspDialog(useModalDialogs, window1, control, Strings.IdFilterControl);
					dlg1.Execute();
					break;
				case 2:
					dspObjs.Add(93);
					dspObjs.Add(94);
					dspObjs.Add(95);
					dspObjs.Add(96);
					dspObjs.Add(97);
					dspObjs.Add(98);
					dspObjs.Add(99);
					control = new FilterControlLg(61, 92, dspObjs, 7);
					var window2 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput2_Filter;
					var dlg2 = new ViewDspDialog(useModalDialogs, window2, control, Strings.IdFilterControl);
					dlg2.Execute();
					break;
				case 3:
					dspObjs.Add(116);
					dspObjs.Add(117);
					dspObjs.Add(118);
					dspObjs.Add(119);
					dspObjs.Add(120);
					dspObjs.Add(121);
					dspObjs.Add(122);
					control = new FilterControlLg(62, 115, dspObjs, 7);
					var window3 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput3_Filter;
					var dlg3 = new ViewDspDialog(useModalDialogs, window3, control, Strings.IdFilterControl);
					dlg3.Execute();
					break;
				case 4:
					dspObjs.Add(139);
					dspObjs.Add(140);
					dspObjs.Add(141);
					dspObjs.Add(142);
					dspObjs.Add(143);
					dspObjs.Add(144);
					dspObjs.Add(145);
					control = new FilterControlLg(63, 138, dspObjs, 7);
					var window4 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput4_Filter;
					var dlg4 = new ViewDspDialog(useModalDialogs, window4, control, Strings.IdFilterControl);
					dlg4.Execute();
					break;
				case 5:
					dspObjs.Add(162);
					dspObjs.Add(163);
					dspObjs.Add(164);
					dspObjs.Add(165);
					dspObjs.Add(166);
					dspObjs.Add(167);
					dspObjs.Add(168);
					control = new FilterControlLg(64, 161, dspObjs, 7);
					var window5 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput5_Filter;
					var dlg5 = new ViewDspDialog(useModalDialogs, window5, control, Strings.IdFilterControl);
					dlg5.Execute();
					break;
				case 6:
					dspObjs.Add(185);
					dspObjs.Add(186);
					dspObjs.Add(187);
					dspObjs.Add(188);
					dspObjs.Add(189);
					dspObjs.Add(190);
					dspObjs.Add(191);
					control = new FilterControlLg(65, 184, dspObjs, 7);
					var window6 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput6_Filter;
					var dlg6 = new ViewDspDialog(useModalDialogs, window6, control, Strings.IdFilterControl);
					dlg6.Execute();
					break;
				case 7:
					dspObjs.Add(208);
					dspObjs.Add(209);
					dspObjs.Add(210);
					dspObjs.Add(211);
					dspObjs.Add(212);
					dspObjs.Add(213);
					dspObjs.Add(214);
					control = new FilterControlLg(66, 207, dspObjs, 7);
					var window7 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput7_Filter;
					var dlg7 = new ViewDspDialog(useModalDialogs, window7, control, Strings.IdFilterControl);
					dlg7.Execute();
					break;
				case 8:
					dspObjs.Add(231);
					dspObjs.Add(232);
					dspObjs.Add(233);
					dspObjs.Add(234);
					dspObjs.Add(235);
					dspObjs.Add(236);
					dspObjs.Add(237);
					control = new FilterControlLg(67, 230, dspObjs, 7);
					var window8 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput8_Filter;
					var dlg8 = new ViewDspDialog(useModalDialogs, window8, control, Strings.IdFilterControl);
					dlg8.Execute();
					break;
			}
		}
		
		/// <summary>
		/// Handles the delay button for output N. The output number is 59+N and the delay global
		/// object is 77+23*(N-1), which is the filter object id plus 8. For example, button 2 gives
		/// output 61 and object 100.
		/// </summary>
		private void OnDelayClicked(Object sender, EventArgs e)
		{
			int buttonNum = Convert.ToInt32((sender as Control).Tag);
			// As in the filter handler, the default case returns, so both values are definitely
			// assigned before they are used.
			ushort outputAbsNum, dlayGlobObjId;
			
			// Preview mode builds or retargets one OutputDelayControl in the shared
			// _tempCtrlStore.
			if (_tempClickBlock)
			{
				switch (buttonNum)
				{
					default:
						return;
					case 1:
						outputAbsNum = 60;
						dlayGlobObjId = 77;
						break;
					case 2:
						outputAbsNum = 61;
						dlayGlobObjId = 100;
						break;
					case 3:
						outputAbsNum = 62;
						dlayGlobObjId = 123;
						break;
					case 4:
						outputAbsNum = 63;
						dlayGlobObjId = 146;
						break;
					case 5:
						outputAbsNum = 64;
						dlayGlobObjId = 169;
						break;
					case 6:
						outputAbsNum = 65;
						dlayGlobObjId = 192;
						break;
					case 7:
						outputAbsNum = 66;
						dlayGlobObjId = 215;
						break;
					case 8:
						outputAbsNum = 67;
						dlayGlobObjId = 238;
						break;
				}
				// The else branch casts the stored control to OutputDelayControl, so it relies on
				// this handler having created the stored control.
				if (_tempCtrlStore == null)
				{
					OutputDelayControl delayControl = null;
					delayControl = new OutputDelayControl(outputAbsNum, dlayGlobObjId);
					// The drawing order is reversed only when the control is first created. A
					// retargeted control keeps whatever state that first call left.
					delayControl.ReverseDrawingOrderForPreview();
					_tempCtrlStore = delayControl;
				}
				else
				{
					(_tempCtrlStore as OutputDelayControl).ChangeControlObjects(outputAbsNum, dlayGlobObjId);
				}
				return;
			}
			// The preview box is hidden before any dialog opens, and also when the Tag is unknown.
			HidePreviewBox();
			OutputDelayControl control = null;
			switch (buttonNum)
			{
				default:
					return;
				case 1:
					control = new OutputDelayControl(60, 77);
					var window1 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput1_Delay;
					var dlg1 = new ViewDspDialog(useModalDialogs, window1, control, Strings.IdDelayControl);
					dlg1.Execute();
					break;
				case 2:
					control = new OutputDelayControl(61, 100);
					var window2 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput2_Delay;
					var dlg2 = new ViewDspDialog(useModalDialogs, window2, control, Strings.IdDelayControl);
					dlg2.Execute();
					break;
				case 3:
					control = new OutputDelayControl(62, 123);
					var window3 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput3_Delay;
					var dlg3 = new ViewDspDialog(useModalDialogs, window3, control, Strings.IdDelayControl);
					dlg3.Execute();
					break;
				case 4:
					control = new OutputDelayControl(63, 146);
					var window4 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput4_Delay;
					var dlg4 = new ViewDspDialog(useModalDialogs, window4, control, Strings.IdDelayControl);
					dlg4.Execute();
					break;
				case 5:
					control = new OutputDelayControl(64, 169);
					var window5 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput5_Delay;
					var dlg5 = new ViewDspDialog(useModalDialogs, window5, control, Strings.IdDelayControl);
					dlg5.Execute();
					break;
				case 6:
					control = new OutputDelayControl(65, 192);
					var window6 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput6_Delay;
					var dlg6 = new ViewDspDialog(useModalDialogs, window6, control, Strings.IdDelayControl);
					dlg6.Execute();
					break;
				case 7:
					control = new OutputDelayControl(66, 215);
					var window7 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput7_Delay;
					var dlg7 = new ViewDspDialog(useModalDialogs, window7, control, Strings.IdDelayControl);
					dlg7.Execute();
					break;
				case 8:
					control = new OutputDelayControl(67, 238);
					var window8 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput8_Delay;
					var dlg8 = new ViewDspDialog(useModalDialogs, window8, control, Strings.IdDelayControl);
					dlg8.Execute();
					break;
			}
		}
		
		/// <summary>
		/// Handles the dynamics button for output N. The output number is 59+N and the dynamics
		/// global object is 78+23*(N-1), which is the filter object id plus 9. The signal-monitor
		/// index is the matching PREDRC entry, so button 4 gives output 63, object 147 and
		/// DSP_MON_OUTPUT_PREDRC4.
		/// </summary>
		private void OnDrcClicked(Object sender, EventArgs e)
		{
			int buttonNum = Convert.ToInt32((sender as Control).Tag);
			ushort outputAbsNum, drcGlobObjId;
			// sigMeV reaches the preview control only through its constructor. The retarget call
			// below is given the output number and the object id, but not this index.
			NetPacketSmon.SigMonReadbackIndex sigMeV;
			
			if (_tempClickBlock)
			{
				switch (buttonNum)
				{
					default:
						return;
					case 1:
						outputAbsNum = 60;
						drcGlobObjId = 78;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC1;
						break;
					case 2:
						outputAbsNum = 61;
						drcGlobObjId = 101;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC2;
						break;
					case 3:
						outputAbsNum = 62;
						drcGlobObjId = 124;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC3;
						break;
					case 4:
						outputAbsNum = 63;
						drcGlobObjId = 147;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC4;
						break;
					case 5:
						outputAbsNum = 64;
						drcGlobObjId = 170;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC5;
						break;
					case 6:
						outputAbsNum = 65;
						drcGlobObjId = 193;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC6;
						break;
					case 7:
						outputAbsNum = 66;
						drcGlobObjId = 216;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC7;
						break;
					case 8:
						outputAbsNum = 67;
						drcGlobObjId = 239;
						sigMeV = NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC8;
						break;
				}
				// The preview uses CompressorNoMetersControl, while the dialog path below uses
				// CompressorControl. The cast in the else branch therefore expects the meterless
				// type.
				if (_tempCtrlStore == null)
				{
					CompressorNoMetersControl dynamicsControl = null;
					// The drawing order is reversed once, at creation, in the same way as the
					// delay preview.
					dynamicsControl = new CompressorNoMetersControl(outputAbsNum, drcGlobObjId, sigMeV);
					dynamicsControl.ReverseDrawingOrderForPreview();
					_tempCtrlStore = dynamicsControl;
				}
				else
				{
					(_tempCtrlStore as CompressorNoMetersControl).ChangeControlObjects(outputAbsNum, drcGlobObjId);
				}
				return;
			}
			HidePreviewBox();
			// The dialog path always creates a CompressorControl and passes it the output's PREDRC
			// readback index directly.
			CompressorControl control = null;
			switch (buttonNum)
			{
				default:
					return;
				case 1:
					control = new CompressorControl(60, 78, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC1);
					var window1 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput1_Drc;
					var dlg1 = new ViewDspDialog(useModalDialogs, window1, control, Strings.IdDynamicsControl);
					dlg1.Execute();
					break;
				case 2:
					control = new CompressorControl(61, 101, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC2);
					var window2 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput2_Drc;
					var dlg2 = new ViewDspDialog(useModalDialogs, window2, control, Strings.IdDynamicsControl);
					dlg2.Execute();
					break;
				case 3:
					control = new CompressorControl(62, 124, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC3);
					var window3 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput3_Drc;
					var dlg3 = new ViewDspDialog(useModalDialogs, window3, control, Strings.IdDynamicsControl);
					dlg3.Execute();
					break;
				case 4:
					control = new CompressorControl(63, 147, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC4);
					var window4 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput4_Drc;
					var dlg4 = new ViewDspDialog(useModalDialogs, window4, control, Strings.IdDynamicsControl);
					dlg4.Execute();
					break;
				case 5:
					control = new CompressorControl(64, 170, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC5);
					var window5 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput5_Drc;
					var dlg5 = new ViewDspDialog(useModalDialogs, window5, control, Strings.IdDynamicsControl);
					dlg5.Execute();
					break;
				case 6:
					control = new CompressorControl(65, 193, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC6);
					var window6 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput6_Drc;
					var dlg6 = new ViewDspDialog(useModalDialogs, window6, control, Strings.IdDynamicsControl);
					dlg6.Execute();
					break;
				case 7:
					control = new CompressorControl(66, 216, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC7);
					var window7 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput7_Drc;
					var dlg7 = new ViewDspDialog(useModalDialogs, window7, control, Strings.IdDynamicsControl);
					dlg7.Execute();
					break;
				case 8:
					control = new CompressorControl(67, 239, NetPacketSmon.SigMonReadbackIndex.DSP_MON_OUTPUT_PREDRC8);
					var window8 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput8_Drc;
					var dlg8 = new ViewDspDialog(useModalDialogs, window8, control, Strings.IdDynamicsControl);
					dlg8.Execute();
					break;
			}
		}
		
		/// <summary>
		/// Handles the output-stage button for output N. The output number is 59+N, the output
		/// global object is 79+23*(N-1) (the filter object id plus 10), and the external meter
		/// object is the id right after it. For example, button 8 gives output 67 with objects 240
		/// and 241.
		/// </summary>
		private void OnOutputClicked(Object sender, EventArgs e)
		{
			int buttonNum = Convert.ToInt32((sender as Control).Tag);
			// All three ids are assigned in each non-default case, which is what allows their use
			// after the switch to compile.
			ushort outputAbsNum, outputGlobObjId, extMeterGlobObjId;
			
			if (_tempClickBlock)
			{
				switch (buttonNum)
				{
					default:
						return;
					case 1:
						outputAbsNum = 60;
						outputGlobObjId = 79;
						extMeterGlobObjId = 80;
						break;
					case 2:
						outputAbsNum = 61;
						outputGlobObjId = 102;
						extMeterGlobObjId = 103;
						break;
					case 3:
						outputAbsNum = 62;
						outputGlobObjId = 125;
						extMeterGlobObjId = 126;
						break;
					case 4:
						outputAbsNum = 63;
						outputGlobObjId = 148;
						extMeterGlobObjId = 149;
						break;
					case 5:
						outputAbsNum = 64;
						outputGlobObjId = 171;
						extMeterGlobObjId = 172;
						break;
					case 6:
						outputAbsNum = 65;
						outputGlobObjId = 194;
						extMeterGlobObjId = 195;
						break;
					case 7:
						outputAbsNum = 66;
						outputGlobObjId = 217;
						extMeterGlobObjId = 218;
						break;
					case 8:
						outputAbsNum = 67;
						outputGlobObjId = 240;
						extMeterGlobObjId = 241;
						break;
				}
				// Unlike the delay and dynamics previews, the output preview is stored without any
				// drawing-order call. The else branch expects an OutputControl created here.
				if (_tempCtrlStore == null)
				{
					OutputControl outputControl = null;
					// The output id and the meter id are passed as a pair, and a retarget always
					// replaces both together.
					outputControl = new OutputControl(outputAbsNum, outputGlobObjId, extMeterGlobObjId);
					_tempCtrlStore = outputControl;
				}
				else
				{
					(_tempCtrlStore as OutputControl).ChangeControlObjects(outputAbsNum, outputGlobObjId, extMeterGlobObjId);
				}
				return;
			}
			// Same order as the other handlers: hide the preview, then build a new control and
			// open its dialog for the clicked output.
			HidePreviewBox();
			OutputControl control = null;
			switch (buttonNum)
			{
				default:
					return;
				case 1:
					control = new OutputControl(60, 79, 80);
					var window1 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput1_Output;
					var dlg1 = new ViewDspDialog(useModalDialogs, window1, control, Strings.IdOutputControl);
					dlg1.Execute();
					break;
				case 2:
					control = new OutputControl(61, 102, 103);
					var window2 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput2_Output;
					var dlg2 = new ViewDspDialog(useModalDialogs, window2, control, Strings.IdOutputControl);
					dlg2.Execute();
					break;
				case 3:
					control = new OutputControl(62, 125, 126);
					var window3 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput3_Output;
					var dlg3 = new ViewDspDialog(useModalDialogs, window3, control, Strings.IdOutputControl);
					dlg3.Execute();
					break;
				case 4:
					control = new OutputControl(63, 148, 149);
					var window4 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput4_Output;
					var dlg4 = new ViewDspDialog(useModalDialogs, window4, control, Strings.IdOutputControl);
					dlg4.Execute();
					break;
				case 5:
					control = new OutputControl(64, 171, 172);
					var window5 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput5_Output;
					var dlg5 = new ViewDspDialog(useModalDialogs, window5, control, Strings.IdOutputControl);
					dlg5.Execute();
					break;
				case 6:
					control = new OutputControl(65, 194, 195);
					var window6 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput6_Output;
					var dlg6 = new ViewDspDialog(useModalDialogs, window6, control, Strings.IdOutputControl);
					dlg6.Execute();
					break;
				case 7:
					control = new OutputControl(66, 217, 218);
					var window7 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput7_Output;
					var dlg7 = new ViewDspDialog(useModalDialogs, window7, control, Strings.IdOutputControl);
					dlg7.Execute();
					break;
				case 8:
					control = new OutputControl(67, 240, 241);
					var window8 = SolteTo.Gui.Windows.WindowManager.WindowIdType.ZoneOutput8_Output;
					var dlg8 = new ViewDspDialog(useModalDialogs, window8, control, Strings.IdOutputControl);
					dlg8.Execute();
					break;
			}
		}
		#endregion

		#region Comms extensions and event handlers

		/// <summary>
		/// The base handler runs first so that shared processing in BaseCommsControl still happens
		/// for every global object.
		/// </summary>
		protected override void OnConfigObserverGlobalObjectChanged(NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
			// Notifications this control raised itself are skipped, so its own edits are not
			// applied back to it.
			if (notificationSrcObject == this) { return; }
            
			// Only name-string global objects are applied here, and any other global object type
			// is ignored by this override.
			if (gObj is GlobalObjNameString) { ApplyUpdate(false, gObj as GlobalObjNameString); return; }
		}

		/// <summary>
		/// Base handling runs first. Then every preset object change from another source is passed
		/// to ApplyUpdate, with no filtering by type.
		/// </summary>
		protected override void OnConfigObserverPresetObjectChanged(NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
			if (notificationSrcObject == this) { return; }
            
			// Unlike the global-object override, there is no type check here, so ApplyUpdate
			// receives any preset object that changed.
			ApplyUpdate(false, pObj);
		}

		#endregion
	}
}
