/*
 * Sets BGM level, mute and source for one or more of eight zones at once, and shows each zone's
 * current value and source. The zone-numbered constructor fixes which zone the fader, text box,
 * mute and source buttons follow. The eight select buttons choose which zones an edit is written
 * to. OnInitialUpdate wires the handlers, limits zone access for anonymous users and selects the
 * controlling zone; OnUpdate then loads names and zone states from the document. Each user edit in
 * OnMix1Changed is copied into every selected zone's mutex preset object, transmitted, and echoed
 * back through ApplyUpdate, which also handles observer notifications raised elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Framework;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using PotProcessor.Properties;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
	public class MultiZoneBgmAdjControl : BaseCommsControl
	{
		// set to true while a GUI fader <-> Textedit sync is occurring (preventing each control
		// from firing it's changed event when updating the value of the other linked control)
		private bool _blockFaderTextEvents;
		
		/// <summary>
		/// One-based zone number whose state drives the fader, text box, mute and source buttons.
		/// OnDefaultClicked indexes _selButtons with it minus one, so it must lie in 1 to 8.
		/// </summary>
		private int _controllingZone;

		/// <summary>
		/// Zone select buttons in zone order, so index i is zone i + 1 and matches the same index
		/// in _pObjZones and ZoneAccessList.
		/// </summary>
		private List<ButtonControl> _selButtons;

		/// <summary>
		/// Preset object number for each zone, indexed by zone minus one. ApplyUpdate maps a preset
		/// object back to its zone by searching this array.
		/// </summary>
		private UInt16[] _pObjZones;

		#region Windows Designer:

		private IContainer components = null;
		private Label labelHdrCtrl;
		private ButtonControl btnMute1;
		private FaderControl faderControl1;
		private VolumeTextEdit tb1;
		private ButtonControl btnSelect1;
		private Label labelHdrSelZones;
		private ButtonControl btnSelect2;
		private ButtonControl btnSelect3;
		private ButtonControl btnSelect4;
		private ButtonControl btnSelect5;
		private ButtonControl btnSelect8;
		private ButtonControl btnSelect7;
		private ButtonControl btnSelect6;
		private Label labelVal1;
		private Label labelVal2;
		private Label labelVal3;
		private Label labelVal4;
		private Label labelVal5;
		private Label labelVal6;
		private Label labelVal7;
		private Label labelVal8;
		private Label labelHdrVal;
		private Label labelHdrCtrlItem;
		private ButtonControl btnSelectAll;
		private ButtonControl btnDefault;
		private Label labelSrc1;
		private Label labelSrc2;
		private Label labelSrc3;
		private Label labelSrc4;
		private Label labelSrc5;
		private Label labelSrc6;
		private Label labelSrc7;
		private Label labelSrc8;
		private Label labelHdrSrc;
		private ButtonControl btnBgmSelOff;
		private ButtonControl btnBgmSel3;
		private ButtonControl btnBgmSel2;
		private ButtonControl btnBgmSel1;
		private Label labelHdrCtrlSrc;
		
		#endregion // :Windows Generated Code

		/// <summary>
		/// The parameterless constructor leaves _pObjZones null and _controllingZone zero, so only
		/// the zone-numbered constructor gives a control that can run OnUpdate or OnDefaultClicked.
		/// </summary>
		public MultiZoneBgmAdjControl()
		{
			InitializeComponent();
		}
		
		public MultiZoneBgmAdjControl(int controllingZone) : this()
		{
			_pObjZones = new UInt16[8];

			_controllingZone = controllingZone;

			_pObjZones[0] = 85;
			_pObjZones[1] = 108;
			_pObjZones[2] = 131;
			_pObjZones[3] = 154;
			_pObjZones[4] = 177;
			_pObjZones[5] = 200;
			_pObjZones[6] = 223;
			_pObjZones[7] = 246;
		}

		public override void OnInitialUpdate()
		{
			base.OnInitialUpdate();
			
			labelHdrVal.Text = Strings.IdCurrentValue;
			labelHdrSrc.Text = Strings.IdCurrentSource;
			labelHdrSelZones.Text = Strings.IdChangeThisItemInZone;
			labelHdrCtrlItem.Text = Strings.IdControlItems;
			labelHdrCtrlSrc.Text = Strings.IdBgmSource;

			// Mute, text box, fader and all four source buttons share one handler, which tells
			// them apart by sender.
			btnMute1.Click += OnMix1Changed;
			tb1.VolumeChanged += OnMix1Changed;
			faderControl1.ValueChanged += OnMix1Changed;
			
			btnBgmSelOff.Click += OnMix1Changed;
			btnBgmSel1.Click += OnMix1Changed;
			btnBgmSel2.Click += OnMix1Changed;
			btnBgmSel3.Click += OnMix1Changed;
			
			btnSelectAll.Click += OnSelectOrClearAllClicked;
			btnDefault.Click += OnDefaultClicked;

			// The list has to exist before the OnDefaultClicked call at the end of this method,
			// which indexes it.
			_selButtons = new List<ButtonControl>();
			_selButtons.Add(btnSelect1);
			_selButtons.Add(btnSelect2);
			_selButtons.Add(btnSelect3);
			_selButtons.Add(btnSelect4);
			_selButtons.Add(btnSelect5);
			_selButtons.Add(btnSelect6);
			_selButtons.Add(btnSelect7);
			_selButtons.Add(btnSelect8);

			foreach (ButtonControl bc in _selButtons)
			{
				bc.Click += OnSelZoneChanged;
			}

			// if anonymous user on zone without BGM authority disable the buttons
			PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;

			// Only anonymous users are restricted; an authenticated user keeps every select button
			// enabled as set in the designer. Zone i + 1 stays enabled only when
			// ZoneAccessList[i].BGM is true.
			if (! ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated)
			{
				for (int i = 0; i < _selButtons.Count; i++)
				{
					bool enabled = doc.ZoneAccessList[i].BGM;
					
					_selButtons[i].ShowLockImageWhenDisabled = true;
					_selButtons[i].Enabled = enabled;

					// if we are an anonymous and this button is disabled, make sure it's led is not
					// lit as this means we could implicitly update that zone
					if (!enabled)
					{
						_selButtons[i].ButtonLedState = false;
					}
				}
			}

			// Passing null clears every selection and then lights only the controlling zone, if
			// that zone's button is enabled.
			OnDefaultClicked(null, null);
		}

		/// <summary>
		/// Copies the three BGM input names and eight zone output names into button captions. It
		/// then refreshes all eight zone objects with forceUpdate true, so the fader and text box
		/// are overwritten even while the text box has focus.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();
			
			PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;
			
			labelHdrCtrl.Text = Strings.IdBgmLevel;

			// see if there is an update for my object
			ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg1);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg2);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg3);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ1);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ2);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ3);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ4);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ5);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ6);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ7);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ8);

			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[0]));
			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[1]));
			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[2]));
			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[3]));
			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[4]));
			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[5]));
			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[6]));
			ApplyUpdate(true, (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[7]));
		}

		/// <summary>
		/// Global object numbers 13 to 15 rename the three BGM source buttons, and 16 to 23 rename
		/// zone select buttons 1 to 8; any other number is ignored. DisableEventsFlag stays set
		/// while captions change so OnMix1Changed ignores any event this raises.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
		{
			DisableEventsFlag = true;
			
			switch (gObj.GlobalObjectNumber)
			{
				// BGM
				case 13:
					btnBgmSel1.ButtonText = gObj.NameString;
					break;
					
				case 14:
					btnBgmSel2.ButtonText = gObj.NameString;
					break;
					
				case 15:
					btnBgmSel3.ButtonText = gObj.NameString;
					break;
					
					// Zone selection buttons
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
					
				default:
					DisableEventsFlag = false;
					return;
			}

			DisableEventsFlag = false;
		}

		/// <summary>
		/// Finds the zone whose preset object number matches pObj and writes its value and source
		/// labels. When that zone is the controlling zone, it also moves the fader, text box, mute
		/// LED and source LEDs. If no zone matches, nothing changes.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, PresetObjDspMutex pObj)
		{
			DisableEventsFlag = true;
			
			Label valueLabel = null;
			Label currentSourceLabel = null;

			for (int i = 0; i < _pObjZones.Length; i++)
			{
				if (pObj.PresetObjectNumber == _pObjZones[i])
				{
					switch (i)
					{
						case 0:
							valueLabel = labelVal1;
							currentSourceLabel = labelSrc1;
							break;

						case 1:
							valueLabel = labelVal2;
							currentSourceLabel = labelSrc2;
							break;

						case 2:
							valueLabel = labelVal3;
							currentSourceLabel = labelSrc3;
							break;

						case 3:
							valueLabel = labelVal4;
							currentSourceLabel = labelSrc4;
							break;

						case 4:
							valueLabel = labelVal5;
							currentSourceLabel = labelSrc5;
							break;

						case 5:
							valueLabel = labelVal6;
							currentSourceLabel = labelSrc6;
							break;

						case 6:
							valueLabel = labelVal7;
							currentSourceLabel = labelSrc7;
							break;

						case 7:
							valueLabel = labelVal8;
							currentSourceLabel = labelSrc8;
							break;
					}
				}

				// The check sits inside the loop so the zone index i is still at hand, and the
				// break below stops the search at the first match. For example, with pObj number
				// 131, i is 2, so labelVal3 and labelSrc3 are written, and the controls follow
				// only if _controllingZone is 3.
				if (valueLabel != null)
				{
					PotProcessorCfgDoc doc = configDocument as PotProcessorCfgDoc;

					// MutexValue 0 shows the no-source string and 1 to 3 show the BGM input names;
					// any other value leaves the source label unchanged.
					switch (pObj.MutexValue)
					{
						case 0: currentSourceLabel.Text = Strings.IdNoSource; break;
						case 1: currentSourceLabel.Text = doc.GlobalObjects.GObjNameInputBg1.NameString; break;
						case 2: currentSourceLabel.Text = doc.GlobalObjects.GObjNameInputBg2.NameString; break;
						case 3: currentSourceLabel.Text = doc.GlobalObjects.GObjNameInputBg3.NameString; break;
					}
			
					double volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
					string volString = string.Empty;

					// Levels below -100 dB show the off string; otherwise one decimal is used, so
					// -12.5 becomes "-12.5dB". A muted zone shows the same text in red, followed
					// by the mute string in brackets.
					if (volume < -100.0)
					{
						volString = Strings.IdOff;
					}
					else
					{
						volString = string.Format("{0}dB", volume.ToString("N1"));
					}

					if (pObj.Muted)
					{
						// red text if muted
						valueLabel.ForeColor = Color.Red;
						string tempString = string.Format("{0} [{1}]", volString, pObj.Muted ? Strings.IdMute : string.Empty);
						valueLabel.Text = tempString;
					}
					else
					{
						valueLabel.ForeColor = Color.WhiteSmoke;
						valueLabel.Text = volString;
					}

					if ((i + 1) == _controllingZone)
					{
						// When not forced, a focused text box is left alone so a value being typed
						// is not overwritten by an echo; the fader is skipped along with it.
						if (forceUpdate || !tb1.Focused)
						{
							faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
							tb1.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
						}

						btnMute1.ButtonLedState = pObj.Muted;

						// Exactly one source LED is lit for values 0 to 3; other values leave the
						// LEDs as they were.
						switch (pObj.MutexValue)
						{
							case 0:
								btnBgmSelOff.ButtonLedState = true;
								btnBgmSel1.ButtonLedState = false;
								btnBgmSel2.ButtonLedState = false;
								btnBgmSel3.ButtonLedState = false;
								break;
							case 1:
								btnBgmSelOff.ButtonLedState = false;
								btnBgmSel1.ButtonLedState = true;
								btnBgmSel2.ButtonLedState = false;
								btnBgmSel3.ButtonLedState = false;
								break;
							case 2:
								btnBgmSelOff.ButtonLedState = false;
								btnBgmSel1.ButtonLedState = false;
								btnBgmSel2.ButtonLedState = true;
								btnBgmSel3.ButtonLedState = false;
								break;
							case 3:
								btnBgmSelOff.ButtonLedState = false;
								btnBgmSel1.ButtonLedState = false;
								btnBgmSel2.ButtonLedState = false;
								btnBgmSel3.ButtonLedState = true;
								break;
						}
					}

					break;
				}
			}
			
			DisableEventsFlag = false;
		}

		/// <summary>
		/// Toggles a zone's selection. The Enabled check keeps a locked zone from being selected.
		/// </summary>
		private void OnSelZoneChanged(object sender, EventArgs e)
		{
			var bc = sender as ButtonControl;

			// if anon and the button is disabled, it should not be selectable
			if (!bc.Enabled)
				return;

			bc.ButtonLedState = !bc.ButtonLedState;
		}

		/// <summary>
		/// A null sender clears all zones and btnSelectAll selects all; any other sender also
		/// clears. Disabled buttons are always left unlit, so OnMix1Changed never writes a locked
		/// zone.
		/// </summary>
		private void OnSelectOrClearAllClicked(object sender, EventArgs e)
		{
			bool res = false;

			if (sender == null)
			{
				res = false;
			}
			else if (sender == btnSelectAll)
			{
				res = true;
			}

			for (int i = 0; i < 8; i++)
			{
				bool status = false;

				if (!_selButtons[i].Enabled)
				{
					status = false;
				}
				else
				{
					status = res;
				}

				_selButtons[i].ButtonLedState = status;
			}
		}

		/// <summary>
		/// Clears the selection and then selects the controlling zone alone, unless that zone's
		/// button is disabled, in which case nothing stays selected.
		/// </summary>
		private void OnDefaultClicked(object sender, EventArgs e)
		{
			OnSelectOrClearAllClicked(null, e);

			if (_selButtons[_controllingZone - 1].Enabled)
			{
				_selButtons[_controllingZone - 1].ButtonLedState = true;
			}
		}

		/// <summary>
		/// Applies the edit to the control group first, then writes the resulting mute, volume and
		/// source to every selected zone.
		/// </summary>
		private void OnMix1Changed(object sender, EventArgs e)
		{
			if (DisableEventsFlag)
				return;
			
			// Setting the fader from the text box, or the reverse, raises the other control's
			// change event. This flag makes that second call return at once, so the pair does not
			// bounce or write the zones twice.
			if (_blockFaderTextEvents)
				return;
			
			_blockFaderTextEvents = true;
			
			
			if (sender == btnMute1)
			{
				btnMute1.ButtonLedState = !btnMute1.ButtonLedState;

				if (btnMute1.ButtonLedState)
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
			else if (sender == tb1)
			{
				faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(tb1.Volume);
			}
			else if (sender == faderControl1)
			{
				tb1.Volume = FaderLut.GetFaderValueFromPercentage(faderControl1.Value, true);
			}
			else if (sender == btnBgmSelOff || sender == btnBgmSel1 || sender == btnBgmSel2 || sender == btnBgmSel3)
			{
				// The four source buttons act as a radio group: clicking an unlit one lights it
				// alone, while clicking the lit one leaves it lit, so a chosen source cannot be
				// cleared by clicking it again.
				ButtonControl bc = sender as ButtonControl;

				if (! bc.ButtonLedState)
				{
					btnBgmSelOff.ButtonLedState = false;
					btnBgmSel1.ButtonLedState = false;
					btnBgmSel2.ButtonLedState = false;
					btnBgmSel3.ButtonLedState = false;
					bc.ButtonLedState = true;
				}
			}

			PotProcessorCfgDoc doc = Document as PotProcessorCfgDoc;

			// Each selected zone gets the same settings, and if no source LED is lit MutexValue
			// keeps its previous value. The volume is stored as a lookup index converted from the
			// text box value, so a fader move reaches the zones only through the text box it just
			// updated.
			for (int i = 0; i < _selButtons.Count; i++)
			{
				PresetObjDspMutex pObj = null;

				if (_selButtons[i].ButtonLedState)
				{
					pObj = (PresetObjDspMutex) doc.LivePreset.GetPresetObject(_pObjZones[i]);

					pObj.Muted = btnMute1.ButtonLedState;
					pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tb1.Volume);
										
					if (btnBgmSelOff.ButtonLedState)
					{
						pObj.MutexValue = 0;
					}
					else if (btnBgmSel1.ButtonLedState)
					{
						pObj.MutexValue = 1;
					}
					else if (btnBgmSel2.ButtonLedState)
					{
						pObj.MutexValue = 2;
					}
					else if (btnBgmSel3.ButtonLedState)
					{
						pObj.MutexValue = 3;
					}
					
					// The document is marked modified, observers are told with source User, and
					// the object is sent to the device. ApplyUpdate then refreshes that zone's
					// labels without forcing the text box.
					doc.IsModified = true;
					DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
					TransmitPresetObject(pObj, true);

					ApplyUpdate(false, pObj);
				}
			}

			_blockFaderTextEvents = false;
		}

		protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

			// Notifications whose source object is this control are skipped, because OnMix1Changed
			// already refreshed the zones it wrote.
			if (notificationSrcObject == this)
				return;

			if (gObj is GlobalObjNameString)
			{
				ApplyUpdate(false, gObj as GlobalObjNameString);
			}
		}
				
		protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
			
			if (notificationSrcObject == this)
				return;
			
			if (pObj is PresetObjDspMutex)
			{
				ApplyUpdate(false, pObj as PresetObjDspMutex);
			}
		}

		/// <summary>
		/// Disposes the designer components before the base class releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		#region Windows Designer:
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelHdrCtrl = new System.Windows.Forms.Label();
			this.btnMute1 = new AlriVex.Controls.ButtonControl();
			this.faderControl1 = new AlriVex.Controls.FaderControl();
			this.tb1 = new AlriVex.Controls.VolumeTextEdit();
			this.btnSelect1 = new AlriVex.Controls.ButtonControl();
			this.labelHdrSelZones = new System.Windows.Forms.Label();
			this.btnSelect2 = new AlriVex.Controls.ButtonControl();
			this.btnSelect3 = new AlriVex.Controls.ButtonControl();
			this.btnSelect4 = new AlriVex.Controls.ButtonControl();
			this.btnSelect5 = new AlriVex.Controls.ButtonControl();
			this.btnSelect8 = new AlriVex.Controls.ButtonControl();
			this.btnSelect7 = new AlriVex.Controls.ButtonControl();
			this.btnSelect6 = new AlriVex.Controls.ButtonControl();
			this.labelVal1 = new System.Windows.Forms.Label();
			this.labelVal2 = new System.Windows.Forms.Label();
			this.labelVal3 = new System.Windows.Forms.Label();
			this.labelVal4 = new System.Windows.Forms.Label();
			this.labelVal5 = new System.Windows.Forms.Label();
			this.labelVal6 = new System.Windows.Forms.Label();
			this.labelVal7 = new System.Windows.Forms.Label();
			this.labelVal8 = new System.Windows.Forms.Label();
			this.labelHdrVal = new System.Windows.Forms.Label();
			this.labelHdrCtrlItem = new System.Windows.Forms.Label();
			this.btnSelectAll = new AlriVex.Controls.ButtonControl();
			this.btnDefault = new AlriVex.Controls.ButtonControl();
			this.labelSrc1 = new System.Windows.Forms.Label();
			this.labelSrc2 = new System.Windows.Forms.Label();
			this.labelSrc3 = new System.Windows.Forms.Label();
			this.labelSrc4 = new System.Windows.Forms.Label();
			this.labelSrc5 = new System.Windows.Forms.Label();
			this.labelSrc6 = new System.Windows.Forms.Label();
			this.labelSrc7 = new System.Windows.Forms.Label();
			this.labelSrc8 = new System.Windows.Forms.Label();
			this.labelHdrSrc = new System.Windows.Forms.Label();
			this.btnBgmSelOff = new AlriVex.Controls.ButtonControl();
			this.btnBgmSel3 = new AlriVex.Controls.ButtonControl();
			this.btnBgmSel2 = new AlriVex.Controls.ButtonControl();
			this.btnBgmSel1 = new AlriVex.Controls.ButtonControl();
			this.labelHdrCtrlSrc = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _ignorePacketControl
			// 
			this._ignorePacketControl.Location = new System.Drawing.Point(566, 410);
			// 
			// labelHdrCtrl
			// 
			this.labelHdrCtrl.AutoEllipsis = true;
			this.labelHdrCtrl.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrCtrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrCtrl.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrCtrl, "");
			this.labelHdrCtrl.Location = new System.Drawing.Point(38, 60);
			this.labelHdrCtrl.Name = "labelHdrCtrl";
			this.labelHdrCtrl.Size = new System.Drawing.Size(100, 16);
			this.labelHdrCtrl.TabIndex = 81;
			this.labelHdrCtrl.Text = "IdMultiChangeSrc";
			this.labelHdrCtrl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnMute1
			// 
			this.btnMute1.BackColor = System.Drawing.Color.Transparent;
			this.btnMute1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
			this.btnMute1.ButtonLedState = false;
			this.btnMute1.ButtonText = "IdMute";
			this.btnMute1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMute1.IsHoverEnabled = true;
			this.btnMute1.Location = new System.Drawing.Point(35, 350);
			this.btnMute1.Margin = new System.Windows.Forms.Padding(4);
			this.btnMute1.Name = "btnMute1";
			this.btnMute1.Size = new System.Drawing.Size(107, 39);
			this.btnMute1.TabIndex = 82;
			this.btnMute1.UseSmallHoverHighlight = true;
			// 
			// faderControl1
			// 
			this.faderControl1.BackColor = System.Drawing.Color.Transparent;
			this.faderControl1.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Blue;
			this.faderControl1.FaderScrewsVisible = false;
			this.faderControl1.Location = new System.Drawing.Point(53, 59);
			this.faderControl1.Name = "faderControl1";
			this.faderControl1.Size = new System.Drawing.Size(84, 262);
			this.faderControl1.TabIndex = 83;
			this.faderControl1.Value = 100;
			// 
			// tb1
			// 
			this.tb1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
			this.tb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb1.DecimalPointsString = "N1";
			this.tb1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tb1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.tb1.Location = new System.Drawing.Point(44, 320);
			this.tb1.MaxValue = 10;
			this.tb1.MinValue = -100;
			this.tb1.Name = "tb1";
			this.tb1.Size = new System.Drawing.Size(88, 21);
			this.tb1.TabIndex = 84;
			this.tb1.Text = "0.0dB";
			this.tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb1.Units = "dB";
			this.tb1.Volume = 0;
			// 
			// btnSelect1
			// 
			this.btnSelect1.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect1.ButtonLedState = false;
			this.btnSelect1.ButtonText = "IdMute";
			this.btnSelect1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect1.IsHoverEnabled = true;
			this.btnSelect1.Location = new System.Drawing.Point(310, 70);
			this.btnSelect1.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect1.Name = "btnSelect1";
			this.btnSelect1.Size = new System.Drawing.Size(170, 39);
			this.btnSelect1.TabIndex = 90;
			this.btnSelect1.Tag = "1";
			this.btnSelect1.UseSmallHoverHighlight = true;
			// 
			// labelHdrSelZones
			// 
			this.labelHdrSelZones.AutoEllipsis = true;
			this.labelHdrSelZones.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrSelZones.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrSelZones.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrSelZones, "");
			this.labelHdrSelZones.Location = new System.Drawing.Point(310, 40);
			this.labelHdrSelZones.Name = "labelHdrSelZones";
			this.labelHdrSelZones.Size = new System.Drawing.Size(170, 16);
			this.labelHdrSelZones.TabIndex = 94;
			this.labelHdrSelZones.Text = "IdSelectedZones";
			this.labelHdrSelZones.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelect2
			// 
			this.btnSelect2.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect2.ButtonLedState = false;
			this.btnSelect2.ButtonText = "IdMute";
			this.btnSelect2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect2.IsHoverEnabled = true;
			this.btnSelect2.Location = new System.Drawing.Point(310, 110);
			this.btnSelect2.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect2.Name = "btnSelect2";
			this.btnSelect2.Size = new System.Drawing.Size(170, 39);
			this.btnSelect2.TabIndex = 105;
			this.btnSelect2.Tag = "2";
			this.btnSelect2.UseSmallHoverHighlight = true;
			// 
			// btnSelect3
			// 
			this.btnSelect3.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect3.ButtonLedState = false;
			this.btnSelect3.ButtonText = "IdMute";
			this.btnSelect3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect3.IsHoverEnabled = true;
			this.btnSelect3.Location = new System.Drawing.Point(310, 150);
			this.btnSelect3.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect3.Name = "btnSelect3";
			this.btnSelect3.Size = new System.Drawing.Size(170, 39);
			this.btnSelect3.TabIndex = 106;
			this.btnSelect3.Tag = "3";
			this.btnSelect3.UseSmallHoverHighlight = true;
			// 
			// btnSelect4
			// 
			this.btnSelect4.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect4.ButtonLedState = false;
			this.btnSelect4.ButtonText = "IdMute";
			this.btnSelect4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect4.IsHoverEnabled = true;
			this.btnSelect4.Location = new System.Drawing.Point(310, 190);
			this.btnSelect4.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect4.Name = "btnSelect4";
			this.btnSelect4.Size = new System.Drawing.Size(170, 39);
			this.btnSelect4.TabIndex = 107;
			this.btnSelect4.Tag = "4";
			this.btnSelect4.UseSmallHoverHighlight = true;
			// 
			// btnSelect5
			// 
			this.btnSelect5.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect5.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect5.ButtonLedState = false;
			this.btnSelect5.ButtonText = "IdMute";
			this.btnSelect5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect5.IsHoverEnabled = true;
			this.btnSelect5.Location = new System.Drawing.Point(310, 230);
			this.btnSelect5.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect5.Name = "btnSelect5";
			this.btnSelect5.Size = new System.Drawing.Size(170, 39);
			this.btnSelect5.TabIndex = 108;
			this.btnSelect5.Tag = "5";
			this.btnSelect5.UseSmallHoverHighlight = true;
			// 
			// btnSelect8
			// 
			this.btnSelect8.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect8.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect8.ButtonLedState = false;
			this.btnSelect8.ButtonText = "IdMute";
			this.btnSelect8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect8.IsHoverEnabled = true;
			this.btnSelect8.Location = new System.Drawing.Point(310, 350);
			this.btnSelect8.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect8.Name = "btnSelect8";
			this.btnSelect8.Size = new System.Drawing.Size(170, 39);
			this.btnSelect8.TabIndex = 111;
			this.btnSelect8.Tag = "8";
			this.btnSelect8.UseSmallHoverHighlight = true;
			// 
			// btnSelect7
			// 
			this.btnSelect7.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect7.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect7.ButtonLedState = false;
			this.btnSelect7.ButtonText = "IdMute";
			this.btnSelect7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect7.IsHoverEnabled = true;
			this.btnSelect7.Location = new System.Drawing.Point(310, 310);
			this.btnSelect7.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect7.Name = "btnSelect7";
			this.btnSelect7.Size = new System.Drawing.Size(170, 39);
			this.btnSelect7.TabIndex = 110;
			this.btnSelect7.Tag = "7";
			this.btnSelect7.UseSmallHoverHighlight = true;
			// 
			// btnSelect6
			// 
			this.btnSelect6.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect6.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnSelect6.ButtonLedState = false;
			this.btnSelect6.ButtonText = "IdMute";
			this.btnSelect6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect6.IsHoverEnabled = true;
			this.btnSelect6.Location = new System.Drawing.Point(310, 270);
			this.btnSelect6.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelect6.Name = "btnSelect6";
			this.btnSelect6.Size = new System.Drawing.Size(170, 39);
			this.btnSelect6.TabIndex = 109;
			this.btnSelect6.Tag = "6";
			this.btnSelect6.UseSmallHoverHighlight = true;
			// 
			// labelVal1
			// 
			this.labelVal1.AutoEllipsis = true;
			this.labelVal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal1, "");
			this.labelVal1.Location = new System.Drawing.Point(488, 80);
			this.labelVal1.Name = "labelVal1";
			this.labelVal1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal1.Size = new System.Drawing.Size(115, 20);
			this.labelVal1.TabIndex = 112;
			this.labelVal1.Text = "Input 1";
			this.labelVal1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVal2
			// 
			this.labelVal2.AutoEllipsis = true;
			this.labelVal2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal2, "");
			this.labelVal2.Location = new System.Drawing.Point(488, 120);
			this.labelVal2.Name = "labelVal2";
			this.labelVal2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal2.Size = new System.Drawing.Size(115, 20);
			this.labelVal2.TabIndex = 113;
			this.labelVal2.Text = "Input 1";
			this.labelVal2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVal3
			// 
			this.labelVal3.AutoEllipsis = true;
			this.labelVal3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal3, "");
			this.labelVal3.Location = new System.Drawing.Point(488, 160);
			this.labelVal3.Name = "labelVal3";
			this.labelVal3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal3.Size = new System.Drawing.Size(115, 20);
			this.labelVal3.TabIndex = 114;
			this.labelVal3.Text = "Input 1";
			this.labelVal3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVal4
			// 
			this.labelVal4.AutoEllipsis = true;
			this.labelVal4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal4, "");
			this.labelVal4.Location = new System.Drawing.Point(488, 200);
			this.labelVal4.Name = "labelVal4";
			this.labelVal4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal4.Size = new System.Drawing.Size(115, 20);
			this.labelVal4.TabIndex = 115;
			this.labelVal4.Text = "Input 1";
			this.labelVal4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVal5
			// 
			this.labelVal5.AutoEllipsis = true;
			this.labelVal5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal5.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal5, "");
			this.labelVal5.Location = new System.Drawing.Point(488, 240);
			this.labelVal5.Name = "labelVal5";
			this.labelVal5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal5.Size = new System.Drawing.Size(115, 20);
			this.labelVal5.TabIndex = 116;
			this.labelVal5.Text = "Input 1";
			this.labelVal5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVal6
			// 
			this.labelVal6.AutoEllipsis = true;
			this.labelVal6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal6.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal6, "");
			this.labelVal6.Location = new System.Drawing.Point(488, 280);
			this.labelVal6.Name = "labelVal6";
			this.labelVal6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal6.Size = new System.Drawing.Size(115, 20);
			this.labelVal6.TabIndex = 117;
			this.labelVal6.Text = "Input 1";
			this.labelVal6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVal7
			// 
			this.labelVal7.AutoEllipsis = true;
			this.labelVal7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal7.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal7, "");
			this.labelVal7.Location = new System.Drawing.Point(488, 320);
			this.labelVal7.Name = "labelVal7";
			this.labelVal7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal7.Size = new System.Drawing.Size(115, 20);
			this.labelVal7.TabIndex = 118;
			this.labelVal7.Text = "Input 1";
			this.labelVal7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVal8
			// 
			this.labelVal8.AutoEllipsis = true;
			this.labelVal8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelVal8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelVal8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVal8.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelVal8, "");
			this.labelVal8.Location = new System.Drawing.Point(488, 360);
			this.labelVal8.Name = "labelVal8";
			this.labelVal8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelVal8.Size = new System.Drawing.Size(115, 20);
			this.labelVal8.TabIndex = 119;
			this.labelVal8.Text = "Input 1";
			this.labelVal8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelHdrVal
			// 
			this.labelHdrVal.AutoEllipsis = true;
			this.labelHdrVal.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrVal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrVal.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrVal, "");
			this.labelHdrVal.Location = new System.Drawing.Point(488, 39);
			this.labelHdrVal.Name = "labelHdrVal";
			this.labelHdrVal.Size = new System.Drawing.Size(115, 16);
			this.labelHdrVal.TabIndex = 120;
			this.labelHdrVal.Text = "IdZoneItemValue";
			this.labelHdrVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelHdrCtrlItem
			// 
			this.labelHdrCtrlItem.AutoEllipsis = true;
			this.labelHdrCtrlItem.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrCtrlItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrCtrlItem.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrCtrlItem, "");
			this.labelHdrCtrlItem.Location = new System.Drawing.Point(38, 40);
			this.labelHdrCtrlItem.Name = "labelHdrCtrlItem";
			this.labelHdrCtrlItem.Size = new System.Drawing.Size(100, 16);
			this.labelHdrCtrlItem.TabIndex = 121;
			this.labelHdrCtrlItem.Text = "IdControlItems";
			this.labelHdrCtrlItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
			this.btnSelectAll.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnSelectAll.ButtonLedState = false;
			this.btnSelectAll.ButtonText = "IdSelectAllZones";
			this.btnSelectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelectAll.IsHoverEnabled = true;
			this.btnSelectAll.Location = new System.Drawing.Point(190, 410);
			this.btnSelectAll.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(200, 39);
			this.btnSelectAll.TabIndex = 123;
			this.btnSelectAll.Tag = "8";
			this.btnSelectAll.UseSmallHoverHighlight = true;
			// 
			// btnDefault
			// 
			this.btnDefault.BackColor = System.Drawing.Color.Transparent;
			this.btnDefault.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnDefault.ButtonLedState = false;
			this.btnDefault.ButtonText = "IdRevertToDefaultZone";
			this.btnDefault.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDefault.IsHoverEnabled = true;
			this.btnDefault.Location = new System.Drawing.Point(400, 410);
			this.btnDefault.Margin = new System.Windows.Forms.Padding(4);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(200, 39);
			this.btnDefault.TabIndex = 124;
			this.btnDefault.Tag = "8";
			this.btnDefault.UseSmallHoverHighlight = true;
			// 
			// labelSrc1
			// 
			this.labelSrc1.AutoEllipsis = true;
			this.labelSrc1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc1, "");
			this.labelSrc1.Location = new System.Drawing.Point(605, 80);
			this.labelSrc1.Name = "labelSrc1";
			this.labelSrc1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc1.Size = new System.Drawing.Size(115, 20);
			this.labelSrc1.TabIndex = 125;
			this.labelSrc1.Text = "Input 1";
			this.labelSrc1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSrc2
			// 
			this.labelSrc2.AutoEllipsis = true;
			this.labelSrc2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc2, "");
			this.labelSrc2.Location = new System.Drawing.Point(605, 120);
			this.labelSrc2.Name = "labelSrc2";
			this.labelSrc2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc2.Size = new System.Drawing.Size(115, 20);
			this.labelSrc2.TabIndex = 126;
			this.labelSrc2.Text = "Input 1";
			this.labelSrc2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSrc3
			// 
			this.labelSrc3.AutoEllipsis = true;
			this.labelSrc3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc3, "");
			this.labelSrc3.Location = new System.Drawing.Point(605, 160);
			this.labelSrc3.Name = "labelSrc3";
			this.labelSrc3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc3.Size = new System.Drawing.Size(115, 20);
			this.labelSrc3.TabIndex = 127;
			this.labelSrc3.Text = "Input 1";
			this.labelSrc3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSrc4
			// 
			this.labelSrc4.AutoEllipsis = true;
			this.labelSrc4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc4, "");
			this.labelSrc4.Location = new System.Drawing.Point(605, 200);
			this.labelSrc4.Name = "labelSrc4";
			this.labelSrc4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc4.Size = new System.Drawing.Size(115, 20);
			this.labelSrc4.TabIndex = 128;
			this.labelSrc4.Text = "Input 1";
			this.labelSrc4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSrc5
			// 
			this.labelSrc5.AutoEllipsis = true;
			this.labelSrc5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc5.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc5, "");
			this.labelSrc5.Location = new System.Drawing.Point(605, 240);
			this.labelSrc5.Name = "labelSrc5";
			this.labelSrc5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc5.Size = new System.Drawing.Size(115, 20);
			this.labelSrc5.TabIndex = 129;
			this.labelSrc5.Text = "Input 1";
			this.labelSrc5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSrc6
			// 
			this.labelSrc6.AutoEllipsis = true;
			this.labelSrc6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc6.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc6, "");
			this.labelSrc6.Location = new System.Drawing.Point(605, 280);
			this.labelSrc6.Name = "labelSrc6";
			this.labelSrc6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc6.Size = new System.Drawing.Size(115, 20);
			this.labelSrc6.TabIndex = 130;
			this.labelSrc6.Text = "Input 1";
			this.labelSrc6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSrc7
			// 
			this.labelSrc7.AutoEllipsis = true;
			this.labelSrc7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc7.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc7, "");
			this.labelSrc7.Location = new System.Drawing.Point(605, 320);
			this.labelSrc7.Name = "labelSrc7";
			this.labelSrc7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc7.Size = new System.Drawing.Size(115, 20);
			this.labelSrc7.TabIndex = 131;
			this.labelSrc7.Text = "Input 1";
			this.labelSrc7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSrc8
			// 
			this.labelSrc8.AutoEllipsis = true;
			this.labelSrc8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.labelSrc8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSrc8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSrc8.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelSrc8, "");
			this.labelSrc8.Location = new System.Drawing.Point(605, 360);
			this.labelSrc8.Name = "labelSrc8";
			this.labelSrc8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.labelSrc8.Size = new System.Drawing.Size(115, 20);
			this.labelSrc8.TabIndex = 132;
			this.labelSrc8.Text = "Input 1";
			this.labelSrc8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelHdrSrc
			// 
			this.labelHdrSrc.AutoEllipsis = true;
			this.labelHdrSrc.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrSrc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrSrc.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrSrc, "");
			this.labelHdrSrc.Location = new System.Drawing.Point(605, 39);
			this.labelHdrSrc.Name = "labelHdrSrc";
			this.labelHdrSrc.Size = new System.Drawing.Size(115, 16);
			this.labelHdrSrc.TabIndex = 133;
			this.labelHdrSrc.Text = "IdZoneItemValue";
			this.labelHdrSrc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnBgmSelOff
			// 
			this.btnBgmSelOff.BackColor = System.Drawing.Color.Transparent;
			this.btnBgmSelOff.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnBgmSelOff.ButtonLedState = false;
			this.btnBgmSelOff.ButtonText = "IdOff";
			this.btnBgmSelOff.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBgmSelOff.IsHoverEnabled = true;
			this.btnBgmSelOff.Location = new System.Drawing.Point(141, 229);
			this.btnBgmSelOff.Margin = new System.Windows.Forms.Padding(4);
			this.btnBgmSelOff.Name = "btnBgmSelOff";
			this.btnBgmSelOff.Size = new System.Drawing.Size(123, 40);
			this.btnBgmSelOff.TabIndex = 137;
			this.btnBgmSelOff.UseSmallHoverHighlight = true;
			// 
			// btnBgmSel3
			// 
			this.btnBgmSel3.BackColor = System.Drawing.Color.Transparent;
			this.btnBgmSel3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnBgmSel3.ButtonLedState = false;
			this.btnBgmSel3.ButtonText = "BGM 3";
			this.btnBgmSel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBgmSel3.IsHoverEnabled = true;
			this.btnBgmSel3.Location = new System.Drawing.Point(141, 189);
			this.btnBgmSel3.Margin = new System.Windows.Forms.Padding(4);
			this.btnBgmSel3.Name = "btnBgmSel3";
			this.btnBgmSel3.Size = new System.Drawing.Size(123, 40);
			this.btnBgmSel3.TabIndex = 135;
			this.btnBgmSel3.UseSmallHoverHighlight = true;
			// 
			// btnBgmSel2
			// 
			this.btnBgmSel2.BackColor = System.Drawing.Color.Transparent;
			this.btnBgmSel2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnBgmSel2.ButtonLedState = false;
			this.btnBgmSel2.ButtonText = "BGM 2";
			this.btnBgmSel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBgmSel2.IsHoverEnabled = true;
			this.btnBgmSel2.Location = new System.Drawing.Point(141, 149);
			this.btnBgmSel2.Margin = new System.Windows.Forms.Padding(4);
			this.btnBgmSel2.Name = "btnBgmSel2";
			this.btnBgmSel2.Size = new System.Drawing.Size(123, 40);
			this.btnBgmSel2.TabIndex = 136;
			this.btnBgmSel2.UseSmallHoverHighlight = true;
			// 
			// btnBgmSel1
			// 
			this.btnBgmSel1.BackColor = System.Drawing.Color.Transparent;
			this.btnBgmSel1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
			this.btnBgmSel1.ButtonLedState = false;
			this.btnBgmSel1.ButtonText = "BGM 1";
			this.btnBgmSel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBgmSel1.IsHoverEnabled = true;
			this.btnBgmSel1.Location = new System.Drawing.Point(141, 109);
			this.btnBgmSel1.Margin = new System.Windows.Forms.Padding(4);
			this.btnBgmSel1.Name = "btnBgmSel1";
			this.btnBgmSel1.Size = new System.Drawing.Size(123, 40);
			this.btnBgmSel1.TabIndex = 134;
			this.btnBgmSel1.UseSmallHoverHighlight = true;
			// 
			// labelHdrCtrlSrc
			// 
			this.labelHdrCtrlSrc.AutoEllipsis = true;
			this.labelHdrCtrlSrc.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrCtrlSrc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrCtrlSrc.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrCtrlSrc, "");
			this.labelHdrCtrlSrc.Location = new System.Drawing.Point(141, 60);
			this.labelHdrCtrlSrc.Name = "labelHdrCtrlSrc";
			this.labelHdrCtrlSrc.Size = new System.Drawing.Size(123, 16);
			this.labelHdrCtrlSrc.TabIndex = 138;
			this.labelHdrCtrlSrc.Text = "IdMultiChangeSrc";
			this.labelHdrCtrlSrc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// MultiZoneBgmAdjControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_multi;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.labelHdrCtrlSrc);
			this.Controls.Add(this.btnBgmSelOff);
			this.Controls.Add(this.btnBgmSel3);
			this.Controls.Add(this.btnBgmSel2);
			this.Controls.Add(this.btnBgmSel1);
			this.Controls.Add(this.labelHdrSrc);
			this.Controls.Add(this.labelSrc8);
			this.Controls.Add(this.labelSrc7);
			this.Controls.Add(this.labelSrc6);
			this.Controls.Add(this.labelSrc5);
			this.Controls.Add(this.labelSrc4);
			this.Controls.Add(this.labelSrc3);
			this.Controls.Add(this.labelSrc2);
			this.Controls.Add(this.labelSrc1);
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
			this.Name = "MultiZoneBgmAdjControl";
			this.Size = new System.Drawing.Size(766, 500);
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
			this.Controls.SetChildIndex(this.labelSrc1, 0);
			this.Controls.SetChildIndex(this.labelSrc2, 0);
			this.Controls.SetChildIndex(this.labelSrc3, 0);
			this.Controls.SetChildIndex(this.labelSrc4, 0);
			this.Controls.SetChildIndex(this.labelSrc5, 0);
			this.Controls.SetChildIndex(this.labelSrc6, 0);
			this.Controls.SetChildIndex(this.labelSrc7, 0);
			this.Controls.SetChildIndex(this.labelSrc8, 0);
			this.Controls.SetChildIndex(this.labelHdrSrc, 0);
			this.Controls.SetChildIndex(this.btnBgmSel1, 0);
			this.Controls.SetChildIndex(this.btnBgmSel2, 0);
			this.Controls.SetChildIndex(this.btnBgmSel3, 0);
			this.Controls.SetChildIndex(this.btnBgmSelOff, 0);
			this.Controls.SetChildIndex(this.labelHdrCtrlSrc, 0);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
