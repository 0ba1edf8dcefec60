/*
 * Hosts an editor for 16 control-panel slots: slots 1 to 8 live in the BGM table and slots 9 to 16
 * in the mic/line table, and each slot has enable flags and volume limits. Input names and zone
 * names are also passed to the tables. OnUpdate copies the document's global objects into the
 * tables. Commit reads the tables back, and for each slot that differs it copies the values into
 * the document, marks the document modified, notifies observers and transmits the object. When
 * CalledDirect is true, both the OK button and the parent form's closing lead to Commit, while
 * Cancel sets DialogResult.Abort so that closing skips it. Name changes from other sources are
 * applied as they arrive; other objects are loaded only by OnUpdate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PotProcessor.Gui.Controls;
using AlriVex.Controls;
using System.Resources;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using PotProcessor.Device;
using PotProcessor.Device.Config;
using PotProcessor.Gui.Sync;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
	/// <summary>
	/// Editor control that sits on a parent form and owns the two enable tables and the OK/Cancel
	/// buttons. It uses Document, DisableEventsFlag, DoNotifyGlobalObjectChange and
	/// TransmitGlobalObject from BaseCommsControl. OnInitialUpdate must run before the buttons or
	/// form closing can do anything, because that is where their handlers are attached.
	/// </summary>
	public class ControlPanelButtonControl : BaseCommsControl
	{
		#region Constructors

		/// <summary>
		/// Only builds the child controls; no document data is loaded until OnUpdate, and no
		/// handlers are attached until OnInitialUpdate.
		/// </summary>
		public ControlPanelButtonControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// When true (the default from the field initializer), OK and any form close not marked
		/// Abort write table changes back to the document and device. When false, the buttons only
		/// set DialogResult and close the form, leaving the document unchanged.
		/// </summary>
		public bool CalledDirect
		{
			get { return _calledDirect; }
			set { _calledDirect = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sizes both tables to their OptimumHeight and attaches the OK, Cancel and FormClosing
		/// handlers. ParentForm is dereferenced here, so the control must already sit on a form
		/// when this runs, and each call adds another set of handlers.
		/// </summary>
		public override void OnInitialUpdate()
		{
			base.OnInitialUpdate();
			btnBgmEnableTable.Height = btnBgmEnableTable.OptimumHeight;
			btnMicLineEnableTable.Height = btnMicLineEnableTable.OptimumHeight;

			PotProcessorCfgDoc pDoc = (PotProcessorCfgDoc)Document;

			btnOK.Click += new EventHandler(OnButtonOkClick);
			btnCancel.Click += new EventHandler(OnButtonCancelClick);

			// Hooking FormClosing means a close by any route, not only the OK button, can reach
			// Commit; the handler removes itself on first use.
			ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
		}

		/// <summary>
		/// Pushes the document's global objects into the tables: 16 access-flag and 16 volume-limit
		/// objects, three BGM and four mic/line input names, and eight zone names. Overload
		/// resolution on the static type of each property picks which ApplyUpdate runs, and each
		/// call sets and clears DisableEventsFlag on its own.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();
			PotProcessorCfgDoc pDoc = (PotProcessorCfgDoc)Document;

			// Slots 1 to 8 land in the BGM table and slots 9 to 16 in the mic/line table, as
			// mapped inside ApplyUpdate.
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp1);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp2);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp3);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp4);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp5);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp6);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp7);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp8);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp9);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp10);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp11);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp12);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp13);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp14);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp15);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjAccessFlagsCp16);
			// Volume limits use the same slot split as the access flags above.
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp1);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp2);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp3);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp4);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp5);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp6);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp7);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp8);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp9);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp10);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp11);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp12);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp13);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp14);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp15);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjLimitsCp16);
			// Input names are routed by number range, so only objects inside the three ranges
			// tested in the name overload change a table.
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameInputBg1);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameInputBg2);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameInputBg3);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameInputMl1);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameInputMl2);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameInputMl3);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameInputMl4);
			// Each zone name is written to both tables at the same index.
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ1);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ2);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ3);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ4);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ5);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ6);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ7);
			ApplyUpdate(true, pDoc.GlobalObjects.GObjNameOutputZ8);
        }

		/// <summary>
		/// Maps an access-flag object to a table and index by its GlobalObjectNumber: CP1 to CP8 go
		/// to the BGM table at index 1 to 8, and CP9 to CP16 go to the mic/line table at index 1 to
		/// 8. For example, GOBJ_ACCESSFLAGS_CP11 becomes mic/line index 3. Any other number falls
		/// to the default and changes nothing.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, GlobalObjCpAccessFlags gObj)
		{
			// DisableEventsFlag is held true only while the table is written, then set to false
			// rather than back to any earlier value.
			DisableEventsFlag = true;

			switch (gObj.GlobalObjectNumber)
			{

				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP1):
					btnBgmEnableTable.SetButtonSelects(1, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP2):
					btnBgmEnableTable.SetButtonSelects(2, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP3):
					btnBgmEnableTable.SetButtonSelects(3, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP4):
					btnBgmEnableTable.SetButtonSelects(4, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP5):
					btnBgmEnableTable.SetButtonSelects(5, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP6):
					btnBgmEnableTable.SetButtonSelects(6, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP7):
					btnBgmEnableTable.SetButtonSelects(7, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP8):
					btnBgmEnableTable.SetButtonSelects(8, gObj);
					break;

				// The second group of eight restarts at index 1, in the other table.
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP9):
					btnMicLineEnableTable.SetButtonSelects(1, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP10):
					btnMicLineEnableTable.SetButtonSelects(2, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP11):
					btnMicLineEnableTable.SetButtonSelects(3, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP12):
					btnMicLineEnableTable.SetButtonSelects(4, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP13):
					btnMicLineEnableTable.SetButtonSelects(5, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP14):
					btnMicLineEnableTable.SetButtonSelects(6, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP15):
					btnMicLineEnableTable.SetButtonSelects(7, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_ACCESSFLAGS_CP16):
					btnMicLineEnableTable.SetButtonSelects(8, gObj);
					break;

				default:
					break;
			}
			DisableEventsFlag = false;
		}

		/// <summary>
		/// Same dispatch as the access-flag overload, applied to volume limits: CP1 to CP8 go to
		/// the BGM table and CP9 to CP16 to the mic/line table, each at index 1 to 8. So
		/// GOBJ_LIMITS_CP9 becomes mic/line index 1.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, GlobalObjCpVolLimits gObj)
		{
			DisableEventsFlag = true;
			switch (gObj.GlobalObjectNumber)
			{
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP1):
					btnBgmEnableTable.SetVolumeLimits(1, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP2):
					btnBgmEnableTable.SetVolumeLimits(2, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP3):
					btnBgmEnableTable.SetVolumeLimits(3, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP4):
					btnBgmEnableTable.SetVolumeLimits(4, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP5):
					btnBgmEnableTable.SetVolumeLimits(5, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP6):
					btnBgmEnableTable.SetVolumeLimits(6, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP7):
					btnBgmEnableTable.SetVolumeLimits(7, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP8):
					btnBgmEnableTable.SetVolumeLimits(8, gObj);
					break;

				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP9):
					btnMicLineEnableTable.SetVolumeLimits(1, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP10):
					btnMicLineEnableTable.SetVolumeLimits(2, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP11):
					btnMicLineEnableTable.SetVolumeLimits(3, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP12):
					btnMicLineEnableTable.SetVolumeLimits(4, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP13):
					btnMicLineEnableTable.SetVolumeLimits(5, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP14):
					btnMicLineEnableTable.SetVolumeLimits(6, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP15):
					btnMicLineEnableTable.SetVolumeLimits(7, gObj);
					break;
				case ((int)PotProcessorPseudoGlobalObjects.GOBJ_LIMITS_CP16):
					btnMicLineEnableTable.SetVolumeLimits(8, gObj);
					break;

				default:
					break;
			}
			DisableEventsFlag = false;
		}


		/// <summary>
		/// Routes a name string by number range and turns the number into a 1-based index by
		/// subtracting the range's first value and adding one. Ranges are tested in order: mic/line
		/// inputs, then BGM inputs, then output zones. A number in none of them changes nothing.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
		{
			DisableEventsFlag = true;
			// MicLine Name Updates
			if (gObj.GlobalObjectNumber >= (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_INPUT_ML1 &&
				 gObj.GlobalObjectNumber <= (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_INPUT_ML4)
			{
				// A number two above GOBJ_NAME_INPUT_ML1 gives 2 + 1 = 3, the third mic/line
				// column.
				btnMicLineEnableTable.SetButtonColumnName(gObj.GlobalObjectNumber - (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_INPUT_ML1 + 1, gObj.NameString);
			}
			// Bgm Name Updates
			else if (gObj.GlobalObjectNumber >= (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_INPUT_BG1 &&
				gObj.GlobalObjectNumber <= (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_INPUT_BG3)
			{
				// BGM inputs use their own first value as the base, so GOBJ_NAME_INPUT_BG1 gives
				// index 1 whatever its numeric value is.
				btnBgmEnableTable.SetButtonColumnName(gObj.GlobalObjectNumber - (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_INPUT_BG1 + 1, gObj.NameString);
			}
			else if (gObj.GlobalObjectNumber >= (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_OUTPUT_Z1 &&
				gObj.GlobalObjectNumber <= (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_OUTPUT_Z8)
			{
				// Zone names go to both tables with the same index, so the zone labels in both
				// tables stay in step.
				btnBgmEnableTable.SetZoneName(gObj.GlobalObjectNumber - (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_OUTPUT_Z1 + 1, gObj.NameString);
				btnMicLineEnableTable.SetZoneName(gObj.GlobalObjectNumber - (int)PotProcessorPseudoGlobalObjects.GOBJ_NAME_OUTPUT_Z1 + 1, gObj.NameString);
			}
			DisableEventsFlag = false;
		}

		/// <summary>
		/// Reads every slot back from the tables and writes any difference into the document, slot
		/// by slot. The order is BGM flags 1 to 8, BGM limits 1 to 8, then mic/line flags and
		/// limits for slots 9 to 16. For each changed slot, IsModified is set, observers are told
		/// with source User, and the document's own object, not the scratch copy, is transmitted.
		/// Unchanged slots send nothing, so a second Commit with no table edits in between sends
		/// nothing.
		/// </summary>
		private void Commit()
		{
			PotProcessorCfgDoc pDoc = (PotProcessorCfgDoc)Document;
			// Two scratch objects are passed to the tables for every slot; they are only read for
			// comparison and are never stored in the document.
			GlobalObjCpAccessFlags fObj = new GlobalObjCpAccessFlags();
			GlobalObjCpVolLimits vObj = new GlobalObjCpVolLimits();

			btnBgmEnableTable.GetButtonSelects(1, fObj);
			// The compare also copies the table values into the document object, so that object
			// already holds the new values when it is notified and transmitted.
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp1, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp1);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp1, false);
			}

			btnBgmEnableTable.GetButtonSelects(2, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp2, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp2);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp2, false);
			}

			btnBgmEnableTable.GetButtonSelects(3, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp3, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp3);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp3, false);
			}
			btnBgmEnableTable.GetButtonSelects(4, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp4, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp4);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp4, false);
			}
			btnBgmEnableTable.GetButtonSelects(5, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp5, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp5);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp5, false);
			}
			btnBgmEnableTable.GetButtonSelects(6, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp6, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp6);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp6, false);
			}
			btnBgmEnableTable.GetButtonSelects(7, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp7, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp7);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp7, false);
			}
			btnBgmEnableTable.GetButtonSelects(8, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp8, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp8);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp8, false);
			}

			// BGM limit indices 1 to 8 pair with document objects GObjLimitsCp1 to GObjLimitsCp8.
			btnBgmEnableTable.GetVolumeLimits(1, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp1, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp1);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp1, false);
			}
			btnBgmEnableTable.GetVolumeLimits(2, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp2, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp2);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp2, false);
			}
			btnBgmEnableTable.GetVolumeLimits(3, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp3, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp3);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp3, false);
			}
			btnBgmEnableTable.GetVolumeLimits(4, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp4, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp4);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp4, false);
			}
			btnBgmEnableTable.GetVolumeLimits(5, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp5, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp5);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp5, false);
			}
			btnBgmEnableTable.GetVolumeLimits(6, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp6, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp6);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp6, false);
			}
			btnBgmEnableTable.GetVolumeLimits(7, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp7, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp7);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp7, false);
			}
			btnBgmEnableTable.GetVolumeLimits(8, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp8, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp8);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp8, false);
			}

			// Microphone and line input section
			//
			btnMicLineEnableTable.GetButtonSelects(1, fObj);
			// Mic/line table index 1 pairs with document slot 9, so table index n maps to slot n +
			// 8, up to slot 16.
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp9, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp9);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp9, false);
			}
			btnMicLineEnableTable.GetButtonSelects(2, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp10, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp10);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp10, false);
			}
			btnMicLineEnableTable.GetButtonSelects(3, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp11, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp11);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp11, false);
			}
			btnMicLineEnableTable.GetButtonSelects(4, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp12, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp12);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp12, false);
			}
			btnMicLineEnableTable.GetButtonSelects(5, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp13, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp13);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp13, false);
			}
			btnMicLineEnableTable.GetButtonSelects(6, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp14, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp14);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp14, false);
			}
			btnMicLineEnableTable.GetButtonSelects(7, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp15, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp15);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp15, false);
			}
			btnMicLineEnableTable.GetButtonSelects(8, fObj);
			if (ButtonSelectsHaveChanged(
				 pDoc.GlobalObjects.GObjAccessFlagsCp16, fObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjAccessFlagsCp16);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjAccessFlagsCp16, false);
			}

			// The mic/line volume limits use the same n + 8 offset, so table index 1 compares
			// against GObjLimitsCp9.
			btnMicLineEnableTable.GetVolumeLimits(1, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp9, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp9);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp9, false);
			}
			btnMicLineEnableTable.GetVolumeLimits(2, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp10, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp10);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp10, false);
			}
			btnMicLineEnableTable.GetVolumeLimits(3, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp11, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp11);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp11, false);
			}
			btnMicLineEnableTable.GetVolumeLimits(4, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp12, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp12);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp12, false);
			}
			btnMicLineEnableTable.GetVolumeLimits(5, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp13, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp13);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp13, false);
			}
			btnMicLineEnableTable.GetVolumeLimits(6, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp14, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp14);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp14, false);
			}
			btnMicLineEnableTable.GetVolumeLimits(7, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp15, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp15);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp15, false);
			}
			btnMicLineEnableTable.GetVolumeLimits(8, vObj);
			if (VolumeLimitsHaveChanged(
				 pDoc.GlobalObjects.GObjLimitsCp16, vObj))
			{
				pDoc.IsModified = true;
				DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, pDoc.GlobalObjects.GObjLimitsCp16);
				TransmitGlobalObject(pDoc.GlobalObjects.GObjLimitsCp16, false);
			}
		}

		/// <summary>
		/// Tests and writes: if any of the five enable fields differ, it copies all five from fNew
		/// into fOrig and returns true. For example, orig Field3 false and new Field3 true returns
		/// true and leaves fOrig matching fNew in all five fields. When all five match, it returns
		/// false and leaves fOrig untouched. No other members of the objects are compared or
		/// copied.
		/// </summary>
		private bool ButtonSelectsHaveChanged(GlobalObjCpAccessFlags fOrig, GlobalObjCpAccessFlags fNew)
		{
			if ((fOrig.Field1Enabled == fNew.Field1Enabled) &&
					 (fOrig.Field2Enabled == fNew.Field2Enabled) &&
					 (fOrig.Field3Enabled == fNew.Field3Enabled) &&
					 (fOrig.Field4Enabled == fNew.Field4Enabled) &&
					 (fOrig.Field5Enabled == fNew.Field5Enabled))
			{
				return false;
			}
			fOrig.Field1Enabled = fNew.Field1Enabled;
			fOrig.Field2Enabled = fNew.Field2Enabled;
			fOrig.Field3Enabled = fNew.Field3Enabled;
			fOrig.Field4Enabled = fNew.Field4Enabled;
			fOrig.Field5Enabled = fNew.Field5Enabled;
			return true;
		}

		/// <summary>
		/// Same test-and-copy rule for VolumeLutMax, VolumeRange and VolumeInterval. If any one
		/// differs, all three are copied into fOrig and it returns true; if all are equal, it
		/// returns false and nothing changes.
		/// </summary>
		private bool VolumeLimitsHaveChanged(GlobalObjCpVolLimits fOrig, GlobalObjCpVolLimits fNew)
		{
			if ((fOrig.VolumeLutMax == fNew.VolumeLutMax) &&
				 (fOrig.VolumeRange == fNew.VolumeRange) &&
				 (fOrig.VolumeInterval == fNew.VolumeInterval))
			{
				return false;
			}
			fOrig.VolumeLutMax = fNew.VolumeLutMax;
			fOrig.VolumeRange = fNew.VolumeRange;
			fOrig.VolumeInterval = fNew.VolumeInterval;
			return true;
		}

		#endregion

		#region Eventhandlers

		/// <summary>
		/// Abort is the value the closing handler checks to skip Commit, so Cancel discards table
		/// edits.
		/// </summary>
		private void OnButtonCancelClick(object sender, EventArgs e)
		{
			ParentForm.DialogResult = DialogResult.Abort;
			ParentForm.Close();
		}

		/// <summary>
		/// OK commits first and then closes. The close fires the FormClosing handler, which calls
		/// Commit again, but the first call has already copied the values into the document, so the
		/// second finds no difference.
		/// </summary>
		private void OnButtonOkClick(object sender, EventArgs e)
		{
			ParentForm.DialogResult = DialogResult.OK;
			if (_calledDirect)
			{
				Commit();
			}
			ParentForm.Close();
		}

		/// <summary>
		/// Runs on any close of the parent form. It commits unless CalledDirect is false or
		/// DialogResult is Abort, so closing through the window frame or other paths also saves
		/// edits.
		/// </summary>
		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{

			// The handler removes itself so it runs once per attached subscription; any exception
			// from the removal is swallowed so the commit check still runs.
			try
			{
				(sender as Form).FormClosing -= new FormClosingEventHandler(ParentForm_FormClosing);
			}
			catch
			{
			}

			// Within this class only Cancel sets Abort, so every other close with CalledDirect
			// true reaches Commit.
			if (_calledDirect && ParentForm.DialogResult != DialogResult.Abort)
			{
				Commit();
			}
		}

		/// <summary>
		/// Receives every global object change from the observer. Changes whose source object is
		/// this control are dropped. Only name strings are applied live; access flags and volume
		/// limits changed elsewhere reach the tables only through OnUpdate.
		/// </summary>
		protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

			// we get notified about *every* global object that changes 
			if (notificationSrcObject == this)
			{
				// but we really only care about changes coming 
				// from someone else, not us
				return;
			}

			// The 'as' cast below cannot yield null, because this 'is' check has just passed.
			if (gObj is GlobalObjNameString)
			{
				ApplyUpdate(false, gObj as GlobalObjNameString);
			}
		}

		/// <summary>
		/// Adds nothing beyond the base class, so preset object changes do not touch the tables.
		/// </summary>
		protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
		}

		#endregion

		#region Dispose Stuff

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose and only if it
			// exists; the base class then releases its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnMicLineEnableTable = new CpMicLineButtonEnableTable();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBgmEnableTable = new CpBgmButtonEnableTable();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMicLineEnableTable
            // 
            this.btnMicLineEnableTable.Location = new System.Drawing.Point(67, 406);
            this.btnMicLineEnableTable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnMicLineEnableTable.Name = "btnMicLineEnableTable";
            this.btnMicLineEnableTable.Size = new System.Drawing.Size(1170, 246);
            this.btnMicLineEnableTable.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.LED_OFF;
            this.btnOK.ButtonLedState = false;
            this.btnOK.ButtonText = "IdApply";
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsHoverEnabled = true;
            this.btnOK.Location = new System.Drawing.Point(1057, 677);
            this.btnOK.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowLockImageWhenDisabled = false;
            this.btnOK.Size = new System.Drawing.Size(187, 49);
            this.btnOK.TabIndex = 91;
            this.btnOK.UseSmallHoverHighlight = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.LED_OFF;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(839, 677);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowLockImageWhenDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(187, 49);
            this.btnCancel.TabIndex = 93;
            this.btnCancel.UseSmallHoverHighlight = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(67, 369);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(275, 18);
            this.label1.TabIndex = 94;
            this.label1.Text = "IdControlPanelMicLineButtonEnables";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(67, 693);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(254, 18);
            this.label2.TabIndex = 96;
            this.label2.Text = "IdChangesMadeAfterCloseOrApply";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, "");
            this.label3.Location = new System.Drawing.Point(64, 55);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(251, 18);
            this.label3.TabIndex = 97;
            this.label3.Text = "IdControlPanelBgmButtonEnables";
            // 
            // btnBgmEnableTable
            // 
            this.btnBgmEnableTable.Location = new System.Drawing.Point(67, 92);
            this.btnBgmEnableTable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnBgmEnableTable.Name = "btnBgmEnableTable";
            this.btnBgmEnableTable.Size = new System.Drawing.Size(1170, 246);
            this.btnBgmEnableTable.TabIndex = 98;
            // 
            // ControlPanelButtonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_multi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnBgmEnableTable);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnMicLineEnableTable);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "ControlPanelButtonControl";
            this.Size = new System.Drawing.Size(1300, 788);
            this.Controls.SetChildIndex(this.btnMicLineEnableTable, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.btnBgmEnableTable, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#region Fields

		/// <summary>
		/// Designer container released in Dispose; it may be null, which Dispose checks before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Table for slots 9 to 16, addressed with indices 1 to 8; it also receives the four
		/// mic/line input names and all eight zone names.
		/// </summary>
		private CpMicLineButtonEnableTable btnMicLineEnableTable;
		/// <summary>
		/// Wired to OnButtonOkClick in OnInitialUpdate.
		/// </summary>
		private AlriVex.Controls.ButtonControl btnOK;
		/// <summary>
		/// Wired to OnButtonCancelClick, which marks the close as Abort.
		/// </summary>
		private AlriVex.Controls.ButtonControl btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Table for slots 1 to 8, addressed with indices 1 to 8; it also receives the three BGM
		/// input names and all eight zone names.
		/// </summary>
		private CpBgmButtonEnableTable btnBgmEnableTable;

		/// <summary>
		/// Backing field for CalledDirect; it starts true, so commits happen unless a caller turns
		/// them off.
		/// </summary>
		private bool _calledDirect = true;	// general status

		#endregion
	}

}
