/*
 * A user control that sets one level item, chosen by MultiZoneAdjust, across up to eight zones at
 * once. The constructor maps the adjust type to eight preset object numbers, one per zone, and
 * decides where the header name comes from. OnInitialUpdate wires the events, locks the zone
 * buttons the access list denies when the user is not authenticated, and selects the controlling
 * zone. OnUpdate and the observer callbacks then pull names and volume objects from the document
 * into the labels and fader. When the user moves the fader, types a level or toggles mute,
 * OnMix1Changed writes that mute state and level into each selected zone's live preset object,
 * transmits it and refreshes the display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using SolteTo.Framework;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
	/// <summary>
	/// Document, DisableEventsFlag, TransmitPresetObject and DoNotifyPresetObjectChange come from
	/// BaseCommsControl; Document is cast to PotProcessorCfgDoc wherever it is read.
	/// </summary>
	public class MultiZoneLevelAdjControl : BaseCommsControl
	{
		#region Enumerations

		/// <summary>
		/// Configures which control we are going to adjust across multiple zones
		/// </summary>
		public enum MultiZoneAdjust
		{
			MicLine1   = 0, 
			MicLine2   = 1,
			MicLine3   = 2,
			MicLine4   = 3,
			Master     = 4,
			Paging     = 5,
		}

		#endregion

		#region Fields

		/// <summary>
		/// Set while OnMix1Changed runs, so that if a fader or text change it makes itself raises
		/// the sibling control's event, the nested call returns at once instead of bouncing between
		/// the two controls or writing the zones twice.
		/// </summary>
		private bool							_blockFaderTextEvents;

		/// <summary>
		/// 1-based zone number whose preset object drives the fader, text box and mute button;
		/// OnDefaultClicked selects button index _controllingZone - 1, so it must be 1 to 8 for
		/// that index to exist.
		/// </summary>
		private int								_controllingZone;

		/// <summary>
		/// The eight zone select buttons in zone order, built in OnInitialUpdate; index i is zone i
		/// + 1 and matches _pObjZones[i] and labelVal(i+1). A lit LED means OnMix1Changed writes
		/// that zone.
		/// </summary>
		private List<ButtonControl>				_selButtons;
		private MultiZoneAdjust					_adjType;
		/// <summary>
		/// Preset object number of the adjusted item in each zone, index i for zone i + 1, filled
		/// by the constructor from the adjust type.
		/// </summary>
		private ushort[]						_pObjZones;

		/// <summary>
		/// When true the header shows global name object _gObjItemName and follows its changes;
		/// when false the localised _fixedItemName is shown instead.
		/// </summary>
		private bool							_itemNameIsGObj;
		private ushort							_gObjItemName;

		private string							_fixedItemName;

		private IContainer						components;
		private Label							labelHdrCtrl;
		private ButtonControl					btnMute1;
		private FaderControl					faderControl1;
		private VolumeTextEdit					tb1;
		private ButtonControl					btnSelect1;
		private Label							labelHdrSelZones;
		private ButtonControl					btnSelect2;
		private ButtonControl					btnSelect3;
		private ButtonControl					btnSelect4;
		private ButtonControl					btnSelect5;
		private ButtonControl					btnSelect8;
		private ButtonControl					btnSelect7;
		private ButtonControl					btnSelect6;
		private Label							labelVal1;
		private Label							labelVal2;
		private Label							labelVal3;
		private Label							labelVal4;
		private Label							labelVal5;
		private Label							labelVal6;
		private Label							labelVal7;
		private Label							labelVal8;
		private Label							labelHdrVal;
		private Label							labelHdrCtrlItem;
		private ButtonControl					btnSelectAll;
		private ButtonControl					btnDefault;

		#endregion

		#region Construction / Destruction
		
		public MultiZoneLevelAdjControl()
		{
			InitializeComponent();
		}

		
		/// <summary>
		/// Only this constructor fills _pObjZones and the name source; the parameterless one just
		/// builds the child controls, and OnUpdate and OnMix1Changed read _pObjZones. An adjust
		/// value outside the enum leaves _pObjZones null.
		/// </summary>
		public MultiZoneLevelAdjControl(MultiZoneAdjust adj, int controllingZone) : this()
		{
			_pObjZones = new ushort[8];
			_controllingZone = controllingZone;

			_fixedItemName = string.Empty;

			_adjType = adj;
			// Each case lists the same item's object number for zones 1 to 8 in order; the
			// mic/line cases take their header from a global name object, Master and Paging from
			// fixed localised strings.
			switch(adj)
			{
				case MultiZoneAdjust.MicLine1:
					_pObjZones[0] = 81;
					_pObjZones[1] = 104;
					_pObjZones[2] = 127;
					_pObjZones[3] = 150;
					_pObjZones[4] = 173;
					_pObjZones[5] = 196;
					_pObjZones[6] = 219;
					_pObjZones[7] = 242;
					_itemNameIsGObj = true;
					_gObjItemName = 9;
					break;

				case MultiZoneAdjust.MicLine2:
					_pObjZones[0] = 82;
					_pObjZones[1] = 105;
					_pObjZones[2] = 128;
					_pObjZones[3] = 151;
					_pObjZones[4] = 174;
					_pObjZones[5] = 197;
					_pObjZones[6] = 220;
					_pObjZones[7] = 243;
					_itemNameIsGObj = true;
					_gObjItemName = 10;
					break;

				case MultiZoneAdjust.MicLine3:
					_pObjZones[0] = 83;
					_pObjZones[1] = 106;
					_pObjZones[2] = 129;
					_pObjZones[3] = 152;
					_pObjZones[4] = 175;
					_pObjZones[5] = 198;
					_pObjZones[6] = 221;
					_pObjZones[7] = 244;
					_itemNameIsGObj = true;
					_gObjItemName = 11;
					break;

				case MultiZoneAdjust.MicLine4:
					_pObjZones[0] = 84;
					_pObjZones[1] = 107;
					_pObjZones[2] = 130;
					_pObjZones[3] = 153;
					_pObjZones[4] = 176;
					_pObjZones[5] = 199;
					_pObjZones[6] = 222;
					_pObjZones[7] = 245;
					_itemNameIsGObj = true;
					_gObjItemName = 12;
					break;

				case MultiZoneAdjust.Master:
					_pObjZones[0] = 86;
					_pObjZones[1] = 109;
					_pObjZones[2] = 132;
					_pObjZones[3] = 155;
					_pObjZones[4] = 178;
					_pObjZones[5] = 201;
					_pObjZones[6] = 224;
					_pObjZones[7] = 247;

					_itemNameIsGObj = false;
					_gObjItemName = 0;
					_fixedItemName = Strings.IdMixMaster;

					// Only the Master variant recolours the fader knob.
					faderControl1.FaderKnobColour = FaderControl.FaderColour.Mix;
					break;

				case MultiZoneAdjust.Paging:
					_pObjZones[0] = 87;
					_pObjZones[1] = 110;
					_pObjZones[2] = 133;
					_pObjZones[3] = 156;
					_pObjZones[4] = 179;
					_pObjZones[5] = 202;
					_pObjZones[6] = 225;
					_pObjZones[7] = 248;
					_itemNameIsGObj = false;
					_gObjItemName = 0;
					_fixedItemName = Strings.IdCallMaster;
					break;

				default:
					_pObjZones = null;
					break;
			}
		}


		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#endregion

		#region Base Comms Control Interface

		/// <summary>
		/// Called by framework just after we are done loading the descriptor from XML and right after we are added as a child
		/// but prior to the first draw.
		/// Good place to put your post child construction code.
		/// </summary>
		public override void OnInitialUpdate()
		{
			// Runs once before the first draw. It sets localised headers, hooks the mute, text and
			// fader events to one handler, builds _selButtons and applies zone locks, and finally
			// selects the default zone. The locks must be set before OnDefaultClicked runs so that
			// it can skip a zone that has just been disabled.
			base.OnInitialUpdate();

			labelHdrVal.Text = Strings.IdCurrentValue;
			labelHdrSelZones.Text = Strings.IdChangeThisItemInZone;

			labelHdrCtrlItem.Text = Strings.IdControlItem;

			btnMute1.Click += new EventHandler(OnMix1Changed);
			tb1.VolumeChanged += new EventHandler(OnMix1Changed);
			faderControl1.ValueChanged += new EventHandler(OnMix1Changed);

			btnSelectAll.Click += new EventHandler(OnSelectOrClearAllClicked);
			btnDefault.Click += new EventHandler(OnDefaultClicked);

			_selButtons = new List<ButtonControl>();
			_selButtons.Add(btnSelect1);
			_selButtons.Add(btnSelect2);
			_selButtons.Add(btnSelect3);
			_selButtons.Add(btnSelect4);
			_selButtons.Add(btnSelect5);
			_selButtons.Add(btnSelect6);
			_selButtons.Add(btnSelect7);
			_selButtons.Add(btnSelect8);
			foreach(ButtonControl b in _selButtons)
			{
				b.Click += new EventHandler(OnSelZoneChanged);
			}

			PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;

			// Grey out any controls based on access allowed for our controling zone
			if(!ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated)
			{
				// Only unauthenticated users are restricted: for each zone the access flag
				// matching _adjType decides whether its select button is usable. A disabled button
				// shows a lock and has its LED forced off, so OnMix1Changed never writes that
				// zone.
				for(int i = 0; i < _selButtons.Count; i++)
				{
					bool access = true;
					// If the access lookup throws, for example when the list has fewer entries
					// than there are zones, the exception is swallowed and access stays true,
					// leaving that zone unlocked.
					try
					{
						switch(_adjType)
						{
							case MultiZoneAdjust.MicLine1:		access = doc.ZoneAccessList[i].MicLine1; break;
							case MultiZoneAdjust.MicLine2:		access = doc.ZoneAccessList[i].MicLine2; break;
							case MultiZoneAdjust.MicLine3:		access = doc.ZoneAccessList[i].MicLine3; break;
							case MultiZoneAdjust.MicLine4:		access = doc.ZoneAccessList[i].MicLine4; break;
							case MultiZoneAdjust.Master:		access = doc.ZoneAccessList[i].MixMaster; break;
							case MultiZoneAdjust.Paging:		access = doc.ZoneAccessList[i].PagingMaster; break;
						}
					}
					catch {}
					
					_selButtons[i].ShowLockImageWhenDisabled = true;
					_selButtons[i].Enabled = access;
					if(!access)
					{
						_selButtons[i].ButtonLedState = false;
					}
				}
			}

			// Clears every selection, then selects only the controlling zone if it is enabled.
			OnDefaultClicked(null, null);
		}


		/// <summary>
		/// Called by main GUI thread when we need to update our GUI with the latest configuration data
		/// </summary>
		public override void OnUpdate()
		{
			// Full refresh from the document: header name, the eight zone names, then the eight
			// volume objects. All are passed with forceUpdate true, so the fader and text box are
			// overwritten even while the text box has focus. ApplyUpdate matches each object by
			// its number, so the call order does not matter.
			base.OnUpdate();

			PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;

			if(_itemNameIsGObj)
			{
				ApplyUpdate(true, doc.GlobalObjects.GetGlobalObject(_gObjItemName) as GlobalObjNameString);
			}
			else
			{
				labelHdrCtrl.Text = _fixedItemName;
			}

			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ1);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ2);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ3);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ4);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ5);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ6);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ7);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ8);

			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[0]) as PresetObjDspVolumeLut);
			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[1]) as PresetObjDspVolumeLut);
			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[2]) as PresetObjDspVolumeLut);
			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[3]) as PresetObjDspVolumeLut);
			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[4]) as PresetObjDspVolumeLut);
			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[5]) as PresetObjDspVolumeLut);
			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[6]) as PresetObjDspVolumeLut);
			ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjZones[7]) as PresetObjDspVolumeLut);
		}


		/// <summary>
		/// Routes a global name object to the header if it is the item name. Otherwise it goes to
		/// the select button whose caption it supplies: numbers 16 to 23 go to zones 1 to 8 in
		/// order, and other numbers are ignored. DisableEventsFlag is held while the captions
		/// change.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
		{
			DisableEventsFlag = true;
			if(_itemNameIsGObj && gObj.GlobalObjectNumber == _gObjItemName)
			{
				labelHdrCtrl.Text = gObj.NameString;
				DisableEventsFlag = false;
				return;
			}

			switch(gObj.GlobalObjectNumber)
			{
				case 16:
					btnSelect1.ButtonText = gObj.NameString;
					break;

				case 17:
					btnSelect2.ButtonText = gObj.NameString;
					break;

				case 18:
					btnSelect3.ButtonText = gObj.NameString;
					break;

				case 19:
					btnSelect4.ButtonText = gObj.NameString;
					break;

				case 20:
					btnSelect5.ButtonText = gObj.NameString;
					break;

				case 21:
					btnSelect6.ButtonText = gObj.NameString;
					break;

				case 22:
					btnSelect7.ButtonText = gObj.NameString;
					break;

				case 23:
					btnSelect8.ButtonText = gObj.NameString;
					break;
			}

			DisableEventsFlag = false;
		}

		
		/// <summary>
		/// Searches _pObjZones for the zone that owns the preset object; objects of other items
		/// match nothing and change nothing. The zone's value label shows the level and mute state,
		/// and for the controlling zone the fader, text box and mute LED follow as well.
		/// DisableEventsFlag is raised so that these programmatic control changes do not reach
		/// OnMix1Changed and get written back.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, PresetObjDspVolumeLut pObj)
		{
			DisableEventsFlag = true;
			Label currentLabel = null;
			for(int i = 0; i < _pObjZones.Length; i++)
			{
				if(pObj.PresetObjectNumber == _pObjZones[i])
				{
					switch(i)
					{
						case 0: currentLabel = labelVal1; break;
						case 1: currentLabel = labelVal2; break;
						case 2: currentLabel = labelVal3; break;
						case 3: currentLabel = labelVal4; break;
						case 4: currentLabel = labelVal5; break;
						case 5: currentLabel = labelVal6; break;
						case 6: currentLabel = labelVal7; break;
						case 7: currentLabel = labelVal8; break;
					}
		
					if(currentLabel != null)
					{
						double volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
						string s = string.Empty;
									
						// Levels below -100 dB show the localised off text; otherwise the level
						// gets one decimal, so -12.34 gives "-12.3dB". A muted zone turns red and
						// has the mute text appended in brackets, as in "-12.3dB [mute text]".
						if(volume < -100.0)
						{
							s = Strings.IdOff;
						}
						else
						{
							s = string.Format("{0}dB", volume.ToString("N1"));
						}

						if(pObj.Muted)
						{
							currentLabel.ForeColor = Color.Red;
							string fStr = string.Format("{0} [{1}]", s, pObj.Muted ? Strings.IdMute : string.Empty);
							currentLabel.Text = fStr;
						}
						else
						{
							currentLabel.ForeColor = Color.WhiteSmoke;
							currentLabel.Text = s;
						}

						// Update the fader if this is our controlling zone
						if(i + 1 == _controllingZone)
						{
							// forceUpdate is false for observer notifications and for
							// OnMix1Changed; skipping the fader and text box while tb1 has focus
							// keeps a value being typed from being replaced. The mute LED is
							// synced in either case.
							if(forceUpdate || !tb1.Focused)
							{
								faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
								tb1.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
							}

							btnMute1.ButtonLedState = pObj.Muted;
						}
					}

					break;
				}
			}

			DisableEventsFlag = false;
		}


		/// <summary>
		/// Called by control when a configuration notification for a Global Object Change is received
		/// </summary>
		/// <param name="src">Who is sending this notification</param>
		/// <param name="gObj">What Global Object has chanted</param>
		/// <param name="notificationSrcObject">Source of the notification - should not be ourselves!</param>
		protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

			// If this event is being generated by an instance of this control - ignore it for now (for times the change is already showing)
			if(notificationSrcObject == this)
				return;
			
			// Only name objects are handled; other global object types are ignored.
			if(gObj as GlobalObjNameString != null)
			{
				ApplyUpdate(false, gObj as GlobalObjNameString);
			}
		}


		/// <summary>
		/// Called by control when a configuration notification for a Preset Object Change is received
		/// </summary>
		/// <param name="src">Who is sending this notification</param>
		/// <param name="pObj">What Preset Object has chanted</param>
		/// <param name="notificationSrcObject">Source of the notification - should not be ourselves!</param>
		protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

			// If this event is being generated by an instance of this control - ignore it for now (for times the change is already showing)
			if(notificationSrcObject == this)
				return;
			
			// Non-volume preset objects are ignored here; volume objects that are not in
			// _pObjZones are passed over by ApplyUpdate itself.
			if(pObj as PresetObjDspVolumeLut != null)
			{
				ApplyUpdate(false, pObj as PresetObjDspVolumeLut);
			}
		}
		#endregion

		#region Event Handling

		/// <summary>
		/// Toggles a zone's selection; a disabled, locked button is never toggled, so it stays off.
		/// </summary>
		private void OnSelZoneChanged(object sender, EventArgs e)
		{
			ButtonControl button = sender as ButtonControl;

			if(!button.Enabled)
				return;

			button.ButtonLedState = !button.ButtonLedState;
		}


		/// <summary>
		/// Selects every enabled zone when the sender is btnSelectAll and clears them for any other
		/// sender, including null from OnDefaultClicked; locked zones are forced off either way.
		/// </summary>
		private void OnSelectOrClearAllClicked(object sender, EventArgs e)
		{
			bool newState = false;

			if(sender == null)
			{
				newState = false;
			}
			else if(sender == btnSelectAll)
			{
				newState = true;
			}

			for(int i = 0; i < 8; i++)
			{
				bool toggle = false;
				if(!_selButtons[i].Enabled)
				{
					toggle = false;
				}
				else
				{
					toggle = newState;
				}
				_selButtons[i].ButtonLedState = toggle;
			}
		}


		/// <summary>
		/// Resets the selection to the controlling zone alone. For example, with _controllingZone 3
		/// every LED is cleared and then btnSelect3 is lit, unless zone 3 is locked, in which case
		/// nothing stays selected.
		/// </summary>
		private void OnDefaultClicked(object sender, EventArgs e)
		{
			OnSelectOrClearAllClicked(null, e);

			if(_selButtons[_controllingZone - 1].Enabled)
			{
				_selButtons[_controllingZone - 1].ButtonLedState = true;
			}
		}

		/// <summary>
		/// Single handler for the mute button, the text box and the fader. It first syncs the other
		/// control to the one that changed, then writes the resulting mute state and text box level
		/// to every selected zone. The text box holds the level that gets written: a fader move is
		/// converted to a volume and stored in tb1 before any zone is written.
		/// </summary>
		private void OnMix1Changed(object sender, EventArgs e)
		{
			// Set while ApplyUpdate pushes document values into the controls, so those changes are
			// not written back to the device.
			if(DisableEventsFlag)
				return;

			if(_blockFaderTextEvents)
				return;

			_blockFaderTextEvents = true;

			if(sender == btnMute1)
			{
				// Toggle the LED state
				btnMute1.ButtonLedState = !btnMute1.ButtonLedState;

				// Mute is shown by colouring the text box and header red; unmuting restores the
				// colours set in the designer.
				if(btnMute1.ButtonLedState)
				{
					tb1.ForeColor = Color.Red;
					labelHdrCtrl.ForeColor = Color.Red;
				}
				else
				{
					tb1.ForeColor = Color.FromArgb(173, 255, 0);
					labelHdrCtrl.ForeColor = Color.WhiteSmoke;
				}
			}
			else if(sender == tb1)
			{
				// Convert the value to a percentage the fader will use and update it
				faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(tb1.Volume);
			}
			else if(sender == faderControl1)
			{
				// Convert the fader percentage to a volume and update the text
				tb1.Volume = FaderLut.GetFaderValueFromPercentage(faderControl1.Value, true);
			}
			
			PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;

			// Each selected zone gets the same mute flag and LUT index, so zones that started at
			// different levels all end up equal. For each one the document is marked modified,
			// observers are notified with a User source, the object is transmitted, and its label
			// is refreshed directly here.
			for(int i = 0; i < _selButtons.Count; i++)
			{
				PresetObjDspVolumeLut pObj = null;
				
				if(_selButtons[i].ButtonLedState)
				{
					pObj = doc.LivePreset.GetPresetObject(_pObjZones[i]) as PresetObjDspVolumeLut;

					pObj.Muted = btnMute1.ButtonLedState;
					pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tb1.Volume);

					doc.IsModified = true;
					DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
					TransmitPresetObject(pObj, true);
					ApplyUpdate(false, pObj);
				}
			}

			_blockFaderTextEvents = false;
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Designer layout. Placeholder texts set here are replaced at run time: select button
		/// captions by zone names in ApplyUpdate, value labels by levels, and header labels in
		/// OnInitialUpdate and OnUpdate. tb1 is limited to -100 to 10 dB and shows one decimal.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelHdrCtrl = new Label();
			this.btnMute1 = new ButtonControl();
			this.faderControl1 = new FaderControl();
			this.tb1 = new VolumeTextEdit();
			this.btnSelect1 = new ButtonControl();
			this.labelHdrSelZones = new Label();
			this.btnSelect2 = new ButtonControl();
			this.btnSelect3 = new ButtonControl();
			this.btnSelect4 = new ButtonControl();
			this.btnSelect5 = new ButtonControl();
			this.btnSelect8 = new ButtonControl();
			this.btnSelect7 = new ButtonControl();
			this.btnSelect6 = new ButtonControl();
			this.labelVal1 = new Label();
			this.labelVal2 = new Label();
			this.labelVal3 = new Label();
			this.labelVal4 = new Label();
			this.labelVal5 = new Label();
			this.labelVal6 = new Label();
			this.labelVal7 = new Label();
			this.labelVal8 = new Label();
			this.labelHdrVal = new Label();
			this.labelHdrCtrlItem = new Label();
			this.btnSelectAll = new ButtonControl();
			this.btnDefault = new ButtonControl();
			((ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _ignorePacketControl
			// 
			this._ignorePacketControl.Location = new Point(291, 60);
			// 
			// labelHdrCtrl
			// 
			this.labelHdrCtrl.AutoEllipsis = true;
			this.labelHdrCtrl.BackColor = Color.Transparent;
			this.labelHdrCtrl.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrCtrl.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrCtrl, "");
			this.labelHdrCtrl.Location = new Point(38, 60);
			this.labelHdrCtrl.Name = "labelHdrCtrl";
			this.labelHdrCtrl.Size = new Size(100, 16);
			this.labelHdrCtrl.TabIndex = 81;
			this.labelHdrCtrl.Text = "IdMultiChangeSrc";
			this.labelHdrCtrl.TextAlign = ContentAlignment.TopCenter;
			// 
			// btnMute1
			// 
			this.btnMute1.BackColor = Color.Transparent;
			this.btnMute1.ButtonLed = ButtonControl.ButtonLedType.Red;
			this.btnMute1.ButtonLedState = false;
			this.btnMute1.ButtonText = "IdMute";
			this.btnMute1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnMute1.IsHoverEnabled = true;
			this.btnMute1.Location = new Point(35, 350);
			this.btnMute1.Margin = new Padding(4);
			this.btnMute1.Name = "btnMute1";
			this.btnMute1.Size = new Size(107, 39);
			this.btnMute1.TabIndex = 82;
			this.btnMute1.UseSmallHoverHighlight = true;
			// 
			// faderControl1
			// 
			this.faderControl1.BackColor = Color.Transparent;
			this.faderControl1.FaderKnobColour = FaderControl.FaderColour.Default;
			this.faderControl1.FaderScrewsVisible = false;
			this.faderControl1.Location = new Point(53, 59);
			this.faderControl1.Name = "faderControl1";
			this.faderControl1.Size = new Size(84, 262);
			this.faderControl1.TabIndex = 83;
			this.faderControl1.Value = 100D;
			// 
			// tb1
			// 
			this.tb1.BackColor = Color.FromArgb(42, 42, 42);
			this.tb1.BorderStyle = BorderStyle.FixedSingle;
			this.tb1.DecimalPointsString = "N1";
			this.tb1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.tb1.ForeColor = Color.FromArgb(173, 255, 0);
			this.tb1.Location = new Point(44, 320);
			this.tb1.MaxValue = 10D;
			this.tb1.MinValue = -100D;
			this.tb1.Name = "tb1";
			this.tb1.Size = new Size(88, 21);
			this.tb1.TabIndex = 84;
			this.tb1.Text = "0.0dB";
			this.tb1.TextAlign = HorizontalAlignment.Center;
			this.tb1.Units = "dB";
			this.tb1.Volume = 0D;
			// 
			// btnSelect1
			// 
			this.btnSelect1.BackColor = Color.Transparent;
			this.btnSelect1.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect1.ButtonLedState = false;
			this.btnSelect1.ButtonText = "IdMute";
			this.btnSelect1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect1.IsHoverEnabled = true;
			this.btnSelect1.Location = new Point(200, 70);
			this.btnSelect1.Margin = new Padding(4);
			this.btnSelect1.Name = "btnSelect1";
			this.btnSelect1.Size = new Size(200, 39);
			this.btnSelect1.TabIndex = 90;
			this.btnSelect1.Tag = "1";
			this.btnSelect1.UseSmallHoverHighlight = true;
			// 
			// labelHdrSelZones
			// 
			this.labelHdrSelZones.AutoEllipsis = true;
			this.labelHdrSelZones.BackColor = Color.Transparent;
			this.labelHdrSelZones.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrSelZones.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrSelZones, "");
			this.labelHdrSelZones.Location = new Point(200, 40);
			this.labelHdrSelZones.Name = "labelHdrSelZones";
			this.labelHdrSelZones.Size = new Size(200, 16);
			this.labelHdrSelZones.TabIndex = 94;
			this.labelHdrSelZones.Text = "IdSelectedZones";
			this.labelHdrSelZones.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnSelect2
			// 
			this.btnSelect2.BackColor = Color.Transparent;
			this.btnSelect2.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect2.ButtonLedState = false;
			this.btnSelect2.ButtonText = "IdMute";
			this.btnSelect2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect2.IsHoverEnabled = true;
			this.btnSelect2.Location = new Point(200, 110);
			this.btnSelect2.Margin = new Padding(4);
			this.btnSelect2.Name = "btnSelect2";
			this.btnSelect2.Size = new Size(200, 39);
			this.btnSelect2.TabIndex = 105;
			this.btnSelect2.Tag = "2";
			this.btnSelect2.UseSmallHoverHighlight = true;
			// 
			// btnSelect3
			// 
			this.btnSelect3.BackColor = Color.Transparent;
			this.btnSelect3.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect3.ButtonLedState = false;
			this.btnSelect3.ButtonText = "IdMute";
			this.btnSelect3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect3.IsHoverEnabled = true;
			this.btnSelect3.Location = new Point(200, 150);
			this.btnSelect3.Margin = new Padding(4);
			this.btnSelect3.Name = "btnSelect3";
			this.btnSelect3.Size = new Size(200, 39);
			this.btnSelect3.TabIndex = 106;
			this.btnSelect3.Tag = "3";
			this.btnSelect3.UseSmallHoverHighlight = true;
			// 
			// btnSelect4
			// 
			this.btnSelect4.BackColor = Color.Transparent;
			this.btnSelect4.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect4.ButtonLedState = false;
			this.btnSelect4.ButtonText = "IdMute";
			this.btnSelect4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect4.IsHoverEnabled = true;
			this.btnSelect4.Location = new Point(200, 190);
			this.btnSelect4.Margin = new Padding(4);
			this.btnSelect4.Name = "btnSelect4";
			this.btnSelect4.Size = new Size(200, 39);
			this.btnSelect4.TabIndex = 107;
			this.btnSelect4.Tag = "4";
			this.btnSelect4.UseSmallHoverHighlight = true;
			// 
			// btnSelect5
			// 
			this.btnSelect5.BackColor = Color.Transparent;
			this.btnSelect5.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect5.ButtonLedState = false;
			this.btnSelect5.ButtonText = "IdMute";
			this.btnSelect5.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect5.IsHoverEnabled = true;
			this.btnSelect5.Location = new Point(200, 230);
			this.btnSelect5.Margin = new Padding(4);
			this.btnSelect5.Name = "btnSelect5";
			this.btnSelect5.Size = new Size(200, 39);
			this.btnSelect5.TabIndex = 108;
			this.btnSelect5.Tag = "5";
			this.btnSelect5.UseSmallHoverHighlight = true;
			// 
			// btnSelect8
			// 
			this.btnSelect8.BackColor = Color.Transparent;
			this.btnSelect8.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect8.ButtonLedState = false;
			this.btnSelect8.ButtonText = "IdMute";
			this.btnSelect8.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect8.IsHoverEnabled = true;
			this.btnSelect8.Location = new Point(200, 350);
			this.btnSelect8.Margin = new Padding(4);
			this.btnSelect8.Name = "btnSelect8";
			this.btnSelect8.Size = new Size(200, 39);
			this.btnSelect8.TabIndex = 111;
			this.btnSelect8.Tag = "8";
			this.btnSelect8.UseSmallHoverHighlight = true;
			// 
			// btnSelect7
			// 
			this.btnSelect7.BackColor = Color.Transparent;
			this.btnSelect7.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect7.ButtonLedState = false;
			this.btnSelect7.ButtonText = "IdMute";
			this.btnSelect7.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect7.IsHoverEnabled = true;
			this.btnSelect7.Location = new Point(200, 310);
			this.btnSelect7.Margin = new Padding(4);
			this.btnSelect7.Name = "btnSelect7";
			this.btnSelect7.Size = new Size(200, 39);
			this.btnSelect7.TabIndex = 110;
			this.btnSelect7.Tag = "7";
			this.btnSelect7.UseSmallHoverHighlight = true;
			// 
			// btnSelect6
			// 
			this.btnSelect6.BackColor = Color.Transparent;
			this.btnSelect6.ButtonLed = ButtonControl.ButtonLedType.Green;
			this.btnSelect6.ButtonLedState = false;
			this.btnSelect6.ButtonText = "IdMute";
			this.btnSelect6.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect6.IsHoverEnabled = true;
			this.btnSelect6.Location = new Point(200, 270);
			this.btnSelect6.Margin = new Padding(4);
			this.btnSelect6.Name = "btnSelect6";
			this.btnSelect6.Size = new Size(200, 39);
			this.btnSelect6.TabIndex = 109;
			this.btnSelect6.Tag = "6";
			this.btnSelect6.UseSmallHoverHighlight = true;
			// 
			// labelVal1
			// 
			this.labelVal1.AutoEllipsis = true;
			this.labelVal1.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal1.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal1.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal1, "");
			this.labelVal1.Location = new Point(430, 80);
			this.labelVal1.Name = "labelVal1";
			this.labelVal1.Padding = new Padding(0, 1, 0, 0);
			this.labelVal1.Size = new Size(140, 20);
			this.labelVal1.TabIndex = 112;
			this.labelVal1.Text = "Input 1";
			this.labelVal1.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelVal2
			// 
			this.labelVal2.AutoEllipsis = true;
			this.labelVal2.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal2.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal2.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal2, "");
			this.labelVal2.Location = new Point(430, 120);
			this.labelVal2.Name = "labelVal2";
			this.labelVal2.Padding = new Padding(0, 1, 0, 0);
			this.labelVal2.Size = new Size(140, 20);
			this.labelVal2.TabIndex = 113;
			this.labelVal2.Text = "Input 1";
			this.labelVal2.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelVal3
			// 
			this.labelVal3.AutoEllipsis = true;
			this.labelVal3.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal3.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal3.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal3, "");
			this.labelVal3.Location = new Point(430, 160);
			this.labelVal3.Name = "labelVal3";
			this.labelVal3.Padding = new Padding(0, 1, 0, 0);
			this.labelVal3.Size = new Size(140, 20);
			this.labelVal3.TabIndex = 114;
			this.labelVal3.Text = "Input 1";
			this.labelVal3.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelVal4
			// 
			this.labelVal4.AutoEllipsis = true;
			this.labelVal4.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal4.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal4.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal4, "");
			this.labelVal4.Location = new Point(430, 200);
			this.labelVal4.Name = "labelVal4";
			this.labelVal4.Padding = new Padding(0, 1, 0, 0);
			this.labelVal4.Size = new Size(140, 20);
			this.labelVal4.TabIndex = 115;
			this.labelVal4.Text = "Input 1";
			this.labelVal4.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelVal5
			// 
			this.labelVal5.AutoEllipsis = true;
			this.labelVal5.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal5.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal5.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal5.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal5, "");
			this.labelVal5.Location = new Point(430, 240);
			this.labelVal5.Name = "labelVal5";
			this.labelVal5.Padding = new Padding(0, 1, 0, 0);
			this.labelVal5.Size = new Size(140, 20);
			this.labelVal5.TabIndex = 116;
			this.labelVal5.Text = "Input 1";
			this.labelVal5.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelVal6
			// 
			this.labelVal6.AutoEllipsis = true;
			this.labelVal6.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal6.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal6.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal6.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal6, "");
			this.labelVal6.Location = new Point(430, 280);
			this.labelVal6.Name = "labelVal6";
			this.labelVal6.Padding = new Padding(0, 1, 0, 0);
			this.labelVal6.Size = new Size(140, 20);
			this.labelVal6.TabIndex = 117;
			this.labelVal6.Text = "Input 1";
			this.labelVal6.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelVal7
			// 
			this.labelVal7.AutoEllipsis = true;
			this.labelVal7.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal7.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal7.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal7.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal7, "");
			this.labelVal7.Location = new Point(430, 320);
			this.labelVal7.Name = "labelVal7";
			this.labelVal7.Padding = new Padding(0, 1, 0, 0);
			this.labelVal7.Size = new Size(140, 20);
			this.labelVal7.TabIndex = 118;
			this.labelVal7.Text = "Input 1";
			this.labelVal7.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelVal8
			// 
			this.labelVal8.AutoEllipsis = true;
			this.labelVal8.BackColor = Color.FromArgb(35, 35, 35);
			this.labelVal8.BorderStyle = BorderStyle.FixedSingle;
			this.labelVal8.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelVal8.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal8, "");
			this.labelVal8.Location = new Point(430, 360);
			this.labelVal8.Name = "labelVal8";
			this.labelVal8.Padding = new Padding(0, 1, 0, 0);
			this.labelVal8.Size = new Size(140, 20);
			this.labelVal8.TabIndex = 119;
			this.labelVal8.Text = "Input 1";
			this.labelVal8.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelHdrVal
			// 
			this.labelHdrVal.AutoEllipsis = true;
			this.labelHdrVal.BackColor = Color.Transparent;
			this.labelHdrVal.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrVal.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrVal, "");
			this.labelHdrVal.Location = new Point(430, 39);
			this.labelHdrVal.Name = "labelHdrVal";
			this.labelHdrVal.Size = new Size(140, 16);
			this.labelHdrVal.TabIndex = 120;
			this.labelHdrVal.Text = "IdZoneItemValue";
			this.labelHdrVal.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelHdrCtrlItem
			// 
			this.labelHdrCtrlItem.AutoEllipsis = true;
			this.labelHdrCtrlItem.BackColor = Color.Transparent;
			this.labelHdrCtrlItem.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrCtrlItem.ForeColor = Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrCtrlItem, "");
			this.labelHdrCtrlItem.Location = new Point(38, 40);
			this.labelHdrCtrlItem.Name = "labelHdrCtrlItem";
			this.labelHdrCtrlItem.Size = new Size(100, 16);
			this.labelHdrCtrlItem.TabIndex = 121;
			this.labelHdrCtrlItem.Text = "IdControlItem";
			this.labelHdrCtrlItem.TextAlign = ContentAlignment.TopCenter;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.BackColor = Color.Transparent;
			this.btnSelectAll.ButtonLed = ButtonControl.ButtonLedType.None;
			this.btnSelectAll.ButtonLedState = false;
			this.btnSelectAll.ButtonText = "IdSelectAllZones";
			this.btnSelectAll.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSelectAll.IsHoverEnabled = true;
			this.btnSelectAll.Location = new Point(95, 410);
			this.btnSelectAll.Margin = new Padding(4);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new Size(200, 39);
			this.btnSelectAll.TabIndex = 123;
			this.btnSelectAll.Tag = "8";
			this.btnSelectAll.UseSmallHoverHighlight = true;
			// 
			// btnDefault
			// 
			this.btnDefault.BackColor = Color.Transparent;
			this.btnDefault.ButtonLed = ButtonControl.ButtonLedType.None;
			this.btnDefault.ButtonLedState = false;
			this.btnDefault.ButtonText = "IdRevertToDefaultZone";
			this.btnDefault.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnDefault.IsHoverEnabled = true;
			this.btnDefault.Location = new Point(305, 410);
			this.btnDefault.Margin = new Padding(4);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new Size(200, 39);
			this.btnDefault.TabIndex = 124;
			this.btnDefault.Tag = "8";
			this.btnDefault.UseSmallHoverHighlight = true;
			// 
			// MultiZoneLevelAdjControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = PotProcessor.Properties.Resources.Processor_multi;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.Controls.Add(this.btnDefault);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.labelHdrCtrlItem);
			this.Controls.Add(this.labelHdrCtrl);
			this.Controls.Add(this.labelHdrVal);
			this.Controls.Add(this.labelVal8);
			this.Controls.Add(this.labelVal7);
			this.Controls.Add(this.labelVal6);
			this.Controls.Add(this.labelVal5);
			this.Controls.Add(this.labelVal4);
			this.Controls.Add(this.labelVal3);
			this.Controls.Add(this.labelVal2);
			this.Controls.Add(this.labelVal1);
			this.Controls.Add(this.btnSelect8);
			this.Controls.Add(this.btnSelect7);
			this.Controls.Add(this.btnSelect6);
			this.Controls.Add(this.btnSelect5);
			this.Controls.Add(this.btnSelect4);
			this.Controls.Add(this.btnSelect3);
			this.Controls.Add(this.btnSelect2);
			this.Controls.Add(this.labelHdrSelZones);
			this.Controls.Add(this.btnSelect1);
			this.Controls.Add(this.tb1);
			this.Controls.Add(this.faderControl1);
			this.Controls.Add(this.btnMute1);
			this.Name = "MultiZoneLevelAdjControl";
			this.Size = new Size(630, 500);
			this.Controls.SetChildIndex(this.btnMute1, 0);
			this.Controls.SetChildIndex(this.faderControl1, 0);
			this.Controls.SetChildIndex(this.tb1, 0);
			this.Controls.SetChildIndex(this.btnSelect1, 0);
			this.Controls.SetChildIndex(this.labelHdrSelZones, 0);
			this.Controls.SetChildIndex(this._ignorePacketControl, 0);
			this.Controls.SetChildIndex(this.btnSelect2, 0);
			this.Controls.SetChildIndex(this.btnSelect3, 0);
			this.Controls.SetChildIndex(this.btnSelect4, 0);
			this.Controls.SetChildIndex(this.btnSelect5, 0);
			this.Controls.SetChildIndex(this.btnSelect6, 0);
			this.Controls.SetChildIndex(this.btnSelect7, 0);
			this.Controls.SetChildIndex(this.btnSelect8, 0);
			this.Controls.SetChildIndex(this.labelVal1, 0);
			this.Controls.SetChildIndex(this.labelVal2, 0);
			this.Controls.SetChildIndex(this.labelVal3, 0);
			this.Controls.SetChildIndex(this.labelVal4, 0);
			this.Controls.SetChildIndex(this.labelVal5, 0);
			this.Controls.SetChildIndex(this.labelVal6, 0);
			this.Controls.SetChildIndex(this.labelVal7, 0);
			this.Controls.SetChildIndex(this.labelVal8, 0);
			this.Controls.SetChildIndex(this.labelHdrVal, 0);
			this.Controls.SetChildIndex(this.labelHdrCtrl, 0);
			this.Controls.SetChildIndex(this.labelHdrCtrlItem, 0);
			this.Controls.SetChildIndex(this.btnSelectAll, 0);
			this.Controls.SetChildIndex(this.btnDefault, 0);
			((ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
