/*
 * Edits one dynamics (compressor) preset object in the live preset and drives three level meters
 * for one monitored signal. OnInitialUpdate sets the slider and graph ranges and wires the events,
 * and OnUpdate then loads the name and dynamics objects into the parent form title, sliders and
 * graph. Edits from the sliders, the graph or the bypass button write every value back into the
 * preset object, mark the document modified, notify observers and transmit the object.
 * DisableEventsFlag and blockUpdates stop values the code writes itself from coming back as user
 * edits. Signal-monitor packets feed the meters, and the gain reduction is worked out here from
 * the threshold and ratio sliders.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
using AlriVex;
using SolteTo.Gui.Localisation;
using SolteTo.Properties;
#endregion

namespace SolteTo.Gui.Controls
{
	/// <summary>
	/// Editor and level display for the compressor of a processing input.
	/// </summary>
	public class CompressorControl : BaseCommsControl
	{
		#region Private instance fields

		/// <summary>
		/// These are the defaults for the parameterless constructor; the three-argument constructor
		/// replaces all three.
		/// </summary>
		private ushort _gObjIdName = 6;
		private ushort _pObjIdDrc = 19;
		private NetPacketSmon.SigMonReadbackIndex _rbIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_PREDYN_CH1;

		/// <summary>
		/// Last status handled by OnDeviceStatusChanged, so a repeated status does not clear the
		/// meters again.
		/// </summary>
		private DeviceStatus _knownStatus;
		/// <summary>
		/// Set while a handler writes to the preset object or to sliders, so ValueChanged events
		/// raised by those writes return early instead of re-entering.
		/// </summary>
		private bool blockUpdates = false;

		#endregion

		#region Construction and lifetime management

		/// <summary>
		/// Default constructor
		/// </summary>
		public CompressorControl()
		{
			// The three-argument constructor chains here through this(), so the child controls
			// exist before its fields are set.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor for controlling a dynamics preset object together with a global name 
		/// String object.
		/// </summary>
		/// <param name="gObjIdName">Unique identifier of a Name string global object. This identifies 
		/// the object inside the device to receive the name string.</param>
		/// <param name="pObjIdDrc">Unique identifier of a PresetObjDspDynamics preset object. 
		/// This identifies the object inside the device which is the Compressor adjustment.</param>
		/// <param name="rbIndex">This identifies the index for which metering data is 
		/// monitored inside the SigMonReadingData Class.</param>
		public CompressorControl(ushort gObjIdName, ushort pObjIdDrc, NetPacketSmon.SigMonReadbackIndex rbIndex)
			: this()
		{
			_gObjIdName = gObjIdName;
			_pObjIdDrc = pObjIdDrc;
            _rbIndex = rbIndex;
		}

		#endregion

		#region Overrides of BaseControl

		/// <summary>
		/// Basic Initialisation method for constructions outside the designer.
		/// </summary>
		public override void OnInitialUpdate()
		{
			base.OnInitialUpdate();

			// Meters stay blank until the first signal-monitor packet arrives.
			SetAllMetersToOff();

			// These ranges replace the designer's 0 to 100 percent settings; each Value is set
			// after its range so it falls inside it.
			sliderAttack.MaxValue = 100;
			sliderAttack.MinValue = 1;
			sliderAttack.Value = 10;
			sliderAttack.Units = Strings.Idms;
			sliderAttack.SliderRounding = 1;

			sliderRelease.MaxValue = 2000;
			sliderRelease.MinValue = 200;
			sliderRelease.Value = 500;
			sliderRelease.Units = Strings.Idms;
			sliderRelease.SliderRounding = 1;

			// Threshold, ratio and post gain ranges are set on both the slider and the graph, so a
			// graph drag yields values the slider can hold.
			sliderThreshold.MaxValue = 0;
			sliderThreshold.MinValue = -48;
			compressorGraph.ThresholdMax = 0;
			compressorGraph.ThresholdMin = -48;
			sliderThreshold.Value = -20;
			sliderThreshold.Units = Strings.IddB;
			sliderThreshold.SliderRounding = 1;

			// The smallest ratio offered is 1, and OnSigMonPacketReceived divides by this slider's
			// value.
			sliderRatio.MaxValue = 100;
			sliderRatio.MinValue = 1;
			compressorGraph.RatioMax = 100;
			compressorGraph.RatioMin = 1;
			sliderRatio.Value = 2;
			sliderRatio.Units = ":1";
			sliderRatio.SliderRounding = 1;

			sliderPostGain.MaxValue = 20;
			sliderPostGain.MinValue = -20;
			compressorGraph.PostGainMax = 20;
			compressorGraph.PostGainMin = -20;
			sliderPostGain.Value = 0;
			sliderPostGain.Units = Strings.IddB;
			sliderPostGain.SliderRounding = 1;

			// LED on means bypassed, so the control shows bypass until OnUpdate loads the preset.
			btnBypass.ButtonLedState = true;
			btnBypass.Click += OnBypassChanged;

			// subscribe to changes via the GUI
			sliderAttack.ValueChanged += OnCompressorChanged;
			sliderRelease.ValueChanged += OnCompressorChanged;
			sliderThreshold.ValueChanged += OnCompressorChanged;
			sliderRatio.ValueChanged += OnCompressorChanged;
			sliderPostGain.ValueChanged += OnCompressorChanged;
			// Graph drags go through OnCompressorGraphModified, which copies the graph values into
			// the sliders and then commits them once.
			compressorGraph.GraphModified += OnCompressorGraphModified;
		}

		/// <summary>
		/// Basic DataBinding method for construction outside the Designer.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();

			// Document must implement IDspConfigDocument; the cast result is used without a null
			// check.
			var deviceConfig = (Document as IDspConfigDocument);

			// forceUpdate true overwrites every slider, even one whose editor has focus.
			ApplyUpdate(true, deviceConfig.GlobalObjects.GetGlobalObject(_gObjIdName) as GlobalObjNameString);
			ApplyUpdate(true, deviceConfig.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics);
		}

		/// <summary>
		/// Ignores any object whose number is not _gObjIdName, otherwise shows "OriginalTitle :
		/// name" as the parent form's title.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
		{
			// check this is for us
			if (gObj.GlobalObjectNumber != _gObjIdName)
				return;

			// exclude this update from triggering a update (saves us work)
			DisableEventsFlag = true;

			// copy title
			ParentForm.Text = String.Format("{0} : {1}", OriginalTitle, gObj.NameString);
			
			// finally allow editing to recommence
			DisableEventsFlag = false;
		}

		/// <summary>
		/// Copies device values into the controls while DisableEventsFlag is set, so
		/// OnCompressorChanged ignores the ValueChanged events this raises. With forceUpdate false,
		/// a slider whose editor has focus keeps what the user is typing.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, PresetObjDspDynamics pObj)
		{
			// check this is for us
			if (pObj.PresetObjectNumber != _pObjIdDrc)
				return;

			// exclude this update from triggering a update (saves us work)
			DisableEventsFlag = true;

			// The LED is the inverse of DynamicsEnabled: enabled dynamics show the LED off.
			btnBypass.ButtonLedState = !pObj.DynamicsEnabled;

			if (forceUpdate || !sliderAttack.EditorHasFocus)
				sliderAttack.Value = pObj.Attack;

			if (forceUpdate || !sliderRelease.EditorHasFocus)
				sliderRelease.Value = pObj.Release;

			if (forceUpdate || !sliderThreshold.EditorHasFocus)
				sliderThreshold.Value = pObj.Threshold;

			if (forceUpdate || !sliderRatio.EditorHasFocus)
				sliderRatio.Value = pObj.Ratio;

			if (forceUpdate || !sliderPostGain.EditorHasFocus)
				sliderPostGain.Value = pObj.PostGain;

			// The graph is always redrawn from the object, even when a focused slider was left
			// alone.
			compressorGraph.UpdateGraph(pObj);

			// finally allow editing to recommence
			DisableEventsFlag = false;
		}

		/// <summary>
		/// Handles a bypass click by toggling the LED here and writing its inverse to
		/// DynamicsEnabled, then commits the change the same way OnCompressorChanged does.
		/// </summary>
		private void OnBypassChanged(object sender, EventArgs e)
		{
			// ignore
			if (DisableEventsFlag)
				return;

			// stops re-entrant updates
			if (blockUpdates)
				return;

			blockUpdates = true;

			var deviceConfig = (Document as IDspConfigDocument);

			// For example, a click with the LED off turns it on and sets DynamicsEnabled to false.
			btnBypass.ButtonLedState = !btnBypass.ButtonLedState;
			var pObj = deviceConfig.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics;
			pObj.DynamicsEnabled = !btnBypass.ButtonLedState;
			compressorGraph.UpdateGraph(pObj);
			
			// The preset object is updated before observers are notified and the object is
			// transmitted, so both see the new values.
			deviceConfig.IsModified = true;
			DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
			TransmitPresetObject(pObj, true);
			blockUpdates = false;
		}

		/// <summary>
		/// blockUpdates is set while the sliders are written, so each slider's ValueChanged returns
		/// early. ratioChangeOnly true copies only the ratio; otherwise threshold and post gain are
		/// copied.
		/// </summary>
		private void OnCompressorGraphModified(bool ratioChangeOnly)
		{
			blockUpdates = true;

			var deviceConfig = (Document as IDspConfigDocument);

			var pObj = deviceConfig.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics;

			if (ratioChangeOnly)
			{
				sliderRatio.Value = compressorGraph.GraphRatio;
			}
			else
			{
				sliderThreshold.Value = compressorGraph.GraphThreshold;
				sliderPostGain.Value = compressorGraph.GraphPostGain;
			}

			// Must be cleared before the call below, or OnCompressorChanged would return at once
			// and nothing would be committed.
			blockUpdates = false;

			OnCompressorChanged(null, null);
		}

		/// <summary>
		/// Writes all five slider values and the bypass state into the preset object, not just the
		/// one that changed, then redraws, marks modified, notifies and transmits.
		/// </summary>
		private void OnCompressorChanged(object sender, ValueChangedEventArgs e)
		{
			// ignore
			if (DisableEventsFlag)
				return;

			// stops re-entrant updates
			if (blockUpdates)
				return;

			blockUpdates = true;

			var deviceConfig = (Document as IDspConfigDocument);

			var pObj = deviceConfig.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics;

			pObj.DynamicsEnabled = !btnBypass.ButtonLedState;
			pObj.Attack = sliderAttack.Value;
			pObj.Release = sliderRelease.Value;
			pObj.Threshold = sliderThreshold.Value;
			pObj.Ratio = sliderRatio.Value;
			pObj.PostGain = sliderPostGain.Value;
			compressorGraph.UpdateGraph(pObj);
			
			deviceConfig.IsModified = true;
			DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
			TransmitPresetObject(pObj, true);
			blockUpdates = false;
		}

		#endregion

		#region ConfigObserver notification

		/// <summary>
		/// Overridden method for handing Global Object change notifications.	
		/// </summary>
		/// <param name="src">Indicates the source of the change.</param>
		/// <param name="gObj">Object that was modifies 'subclass'</param>
		/// <param name="notificationSrcObject">Object that was used to make the change.</param>
		protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

			// Notifications whose source object is this control are skipped.
			if (notificationSrcObject == this)
				return;

			if (gObj.GlobalObjectNumber == _gObjIdName)
				ApplyUpdate(false, gObj as GlobalObjNameString);
		}

		/// <summary>
		/// Overridden method for handing Preset Object change notifications.	
		/// </summary>
		/// <param name="src">Indicates the source of the change.</param>
		/// <param name="pObj">Object that was modifies 'subclass'</param>
		/// <param name="notificationSrcObject">Object that was used to make the change.</param>
		protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

			if (notificationSrcObject == this)
				return;

			// forceUpdate false here leaves a slider alone while the user is editing it.
			if (pObj.PresetObjectNumber == _pObjIdDrc)
				ApplyUpdate(false, pObj as PresetObjDspDynamics);
		}

		/// <summary>
		/// Used at start-up, when the device is not online, and while the control is locked out.
		/// </summary>
		private void SetAllMetersToOff()
		{
			meterInput.ClearMeter();
			meterReduction.ClearMeter();
			meterOutput.ClearMeter();
		}

		#endregion

		#region Device status handling

		protected override void OnDeviceStatusChanged(DeviceStatus status)
		{
			// Status can arrive off the UI thread; Invoke re-enters this method on the UI thread
			// before any control is touched.
			if (InvokeRequired)
				Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), status);
			else
			{
				// this will enable and disable the form
				base.OnDeviceStatusChanged(status);

				// Only change something if the status has changed
				if (status == _knownStatus)
					return;

				_knownStatus = status;

				// Meters are cleared only on a change to any status other than Online.
				if (status != DeviceStatus.Online)
					SetAllMetersToOff();
			}
		}

		protected override void OnSigMonPacketReceived(NetPacketSmon packet)
		{
			base.OnSigMonPacketReceived(packet);

			// While locked out or while a modal worker is active, packets only blank the meters.
			if (_isLockedOut || ConfigObserver.ModalWorkerControlActive)
			{
				SetAllMetersToOff();
				return;
			}

			var value = packet.GetMonitoringValue(_rbIndex);
			meterInput.SetMeter(value);

			// Bypassed: there is no reduction and the output meter follows the input.
			if (btnBypass.ButtonLedState)
			{
				meterReduction.ClearMeter();
				meterOutput.SetMeter(value);
			}
			else
			{
				// Above threshold, the excess is divided by the ratio. Example: threshold -20,
				// ratio 4, input -8 gives an excess of 12, a compressed level of -17 and a
				// reduction of 9, so output is -8 - 9 + post gain; with post gain 0 that is -17.
				if (value >= sliderThreshold.Value)
				{
					var diffValue = value - sliderThreshold.Value;
					var newValue = sliderThreshold.Value + (diffValue / sliderRatio.Value);
					double gr = value - newValue;

					meterReduction.SetMeter(gr);
					meterOutput.SetMeter(value - gr + sliderPostGain.Value);
				}
				else
				{
					// Below threshold, the reduction meter is blank and the output meter shows the
					// input level.
					meterReduction.ClearMeter();
					meterOutput.SetMeter(value);
				}
			}
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container when disposing explicitly, then lets the base class
			// clean up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolteTo.Gui.Controls.CompressorControl));
            this.label2 = new System.Windows.Forms.Label();
            this.sliderThreshold = new AlriVex.Controls.SliderEditControl();
            this.label5 = new System.Windows.Forms.Label();
            this.sliderRatio = new AlriVex.Controls.SliderEditControl();
            this.label6 = new System.Windows.Forms.Label();
            this.sliderAttack = new AlriVex.Controls.SliderEditControl();
            this.label7 = new System.Windows.Forms.Label();
            this.sliderRelease = new AlriVex.Controls.SliderEditControl();
            this.label8 = new System.Windows.Forms.Label();
            this.sliderPostGain = new AlriVex.Controls.SliderEditControl();
            this.btnBypass = new AlriVex.Controls.ButtonControl();
            this.compressorGraph = new SolteTo.Gui.Controls.CompressorGraph();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.meterInput = new AlriVex.Controls.SqMeterControl();
            this.meterOutput = new AlriVex.Controls.SqMeterControl();
            this.meterReduction = new AlriVex.Controls.SqMeterGrControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Location = new System.Drawing.Point(377, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 15);
            this.label2.TabIndex = 77;
            this.label2.Text = "IdThreshold";
            // 
            // sliderThreshold
            // 
            this.sliderThreshold.BackColor = System.Drawing.Color.Transparent;
            this.sliderThreshold.EditWidth = 88;
            this.sliderThreshold.IsLogScale = false;
            this.sliderThreshold.Location = new System.Drawing.Point(365, 70);
            this.sliderThreshold.MaxValue = 100D;
            this.sliderThreshold.MinValue = 0D;
            this.sliderThreshold.Name = "sliderThreshold";
            this.sliderThreshold.Size = new System.Drawing.Size(260, 34);
            this.sliderThreshold.SliderRounding = 1;
            this.sliderThreshold.SnapIncrement = 3;
            this.sliderThreshold.TabIndex = 76;
            this.sliderThreshold.Units = "%";
            this.sliderThreshold.UseSnapIncrement = false;
            this.sliderThreshold.Value = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label5.Location = new System.Drawing.Point(377, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 15);
            this.label5.TabIndex = 83;
            this.label5.Text = "IdRatio";
            // 
            // sliderRatio
            // 
            this.sliderRatio.BackColor = System.Drawing.Color.Transparent;
            this.sliderRatio.EditWidth = 88;
            this.sliderRatio.IsLogScale = true;
            this.sliderRatio.Location = new System.Drawing.Point(365, 121);
            this.sliderRatio.MaxValue = 100D;
            this.sliderRatio.MinValue = 0D;
            this.sliderRatio.Name = "sliderRatio";
            this.sliderRatio.Size = new System.Drawing.Size(260, 34);
            this.sliderRatio.SliderRounding = 1;
            this.sliderRatio.SnapIncrement = 3;
            this.sliderRatio.TabIndex = 82;
            this.sliderRatio.Units = "%";
            this.sliderRatio.UseSnapIncrement = false;
            this.sliderRatio.Value = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(377, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 15);
            this.label6.TabIndex = 85;
            this.label6.Text = "IdAttack";
            // 
            // sliderAttack
            // 
            this.sliderAttack.BackColor = System.Drawing.Color.Transparent;
            this.sliderAttack.EditWidth = 88;
            this.sliderAttack.IsLogScale = false;
            this.sliderAttack.Location = new System.Drawing.Point(365, 172);
            this.sliderAttack.MaxValue = 100D;
            this.sliderAttack.MinValue = 0D;
            this.sliderAttack.Name = "sliderAttack";
            this.sliderAttack.Size = new System.Drawing.Size(260, 34);
            this.sliderAttack.SliderRounding = 1;
            this.sliderAttack.SnapIncrement = 3;
            this.sliderAttack.TabIndex = 84;
            this.sliderAttack.Units = "%";
            this.sliderAttack.UseSnapIncrement = false;
            this.sliderAttack.Value = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Location = new System.Drawing.Point(377, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 15);
            this.label7.TabIndex = 87;
            this.label7.Text = "IdRelease";
            // 
            // sliderRelease
            // 
            this.sliderRelease.BackColor = System.Drawing.Color.Transparent;
            this.sliderRelease.EditWidth = 88;
            this.sliderRelease.IsLogScale = false;
            this.sliderRelease.Location = new System.Drawing.Point(365, 223);
            this.sliderRelease.MaxValue = 100D;
            this.sliderRelease.MinValue = 0D;
            this.sliderRelease.Name = "sliderRelease";
            this.sliderRelease.Size = new System.Drawing.Size(260, 34);
            this.sliderRelease.SliderRounding = 1;
            this.sliderRelease.SnapIncrement = 3;
            this.sliderRelease.TabIndex = 86;
            this.sliderRelease.Units = "%";
            this.sliderRelease.UseSnapIncrement = false;
            this.sliderRelease.Value = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Location = new System.Drawing.Point(377, 264);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 15);
            this.label8.TabIndex = 89;
            this.label8.Text = "IdPostGain";
            // 
            // sliderPostGain
            // 
            this.sliderPostGain.BackColor = System.Drawing.Color.Transparent;
            this.sliderPostGain.EditWidth = 88;
            this.sliderPostGain.IsLogScale = false;
            this.sliderPostGain.Location = new System.Drawing.Point(365, 274);
            this.sliderPostGain.MaxValue = 100D;
            this.sliderPostGain.MinValue = 0D;
            this.sliderPostGain.Name = "sliderPostGain";
            this.sliderPostGain.Size = new System.Drawing.Size(260, 34);
            this.sliderPostGain.SliderRounding = 1;
            this.sliderPostGain.SnapIncrement = 3;
            this.sliderPostGain.TabIndex = 88;
            this.sliderPostGain.Units = "%";
            this.sliderPostGain.UseSnapIncrement = false;
            this.sliderPostGain.Value = 0;
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.STYLE_LUG;
            this.btnBypass.ButtonLedState = false;
            this.btnBypass.ButtonText = "IdBypass";
            this.btnBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypass.IsHoverEnabled = true;
            this.btnBypass.Location = new System.Drawing.Point(132, 35);
            this.btnBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypass.Name = "btnBypass";
            this.btnBypass.Size = new System.Drawing.Size(218, 40);
            this.btnBypass.TabIndex = 90;
            this.btnBypass.UseSmallHoverHighlight = true;
            // 
            // compressorGraph
            // 
            this.compressorGraph.BackColor = System.Drawing.Color.Transparent;
            this.compressorGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compressorGraph.BackgroundImage")));
            this.compressorGraph.Location = new System.Drawing.Point(109, 70);
            this.compressorGraph.Name = "compressorGraph";
            this.compressorGraph.PostGainMax = 18D;
            this.compressorGraph.PostGainMin = -18D;
            this.compressorGraph.RatioMax = 32D;
            this.compressorGraph.RatioMin = 1D;
            this.compressorGraph.Size = new System.Drawing.Size(253, 254);
            this.compressorGraph.TabIndex = 97;
            this.compressorGraph.ThresholdMax = 0D;
            this.compressorGraph.ThresholdMin = -48D;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(719, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 102;
            this.label1.Text = "IdOutput";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Location = new System.Drawing.Point(640, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 20);
            this.label9.TabIndex = 101;
            this.label9.Text = "IdReduction";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Location = new System.Drawing.Point(35, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 20);
            this.label3.TabIndex = 100;
            this.label3.Text = "IdInput";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // meterInput
            // 
            this.meterInput.BackColor = System.Drawing.Color.Transparent;
            this.meterInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInput.BackgroundImage")));
            this.meterInput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterInput.Location = new System.Drawing.Point(48, 95);
            this.meterInput.Name = "meterInput";
            this.meterInput.Size = new System.Drawing.Size(45, 205);
            this.meterInput.TabIndex = 105;
            this.meterInput.Value = 0D;
            // 
            // meterOutput
            // 
            this.meterOutput.BackColor = System.Drawing.Color.Transparent;
            this.meterOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput.BackgroundImage")));
            this.meterOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterOutput.Location = new System.Drawing.Point(731, 95);
            this.meterOutput.Name = "meterOutput";
            this.meterOutput.Size = new System.Drawing.Size(45, 205);
            this.meterOutput.TabIndex = 106;
            this.meterOutput.Value = 0D;
            // 
            // meterReduction
            // 
            this.meterReduction.BackColor = System.Drawing.Color.Transparent;
            this.meterReduction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterReduction.BackgroundImage")));
            this.meterReduction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterReduction.Location = new System.Drawing.Point(650, 95);
            this.meterReduction.Name = "meterReduction";
            this.meterReduction.Size = new System.Drawing.Size(45, 205);
            this.meterReduction.TabIndex = 107;
            this.meterReduction.Value = 30D;
            // 
            // CompressorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.meterReduction);
            this.Controls.Add(this.meterOutput);
            this.Controls.Add(this.meterInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnBypass);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sliderPostGain);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.sliderRelease);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.sliderAttack);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.sliderRatio);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sliderThreshold);
            this.Controls.Add(this.compressorGraph);
            this.Name = "CompressorControl";
            this.Size = new System.Drawing.Size(831, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		#endregion

        #region Controls

		private System.ComponentModel.IContainer components = null;
		private Label label2;
   		private SliderEditControl sliderThreshold;
		private Label label5;
		private SliderEditControl sliderRatio;
		private Label label6;
		private SliderEditControl sliderAttack;
		private Label label7;
		private SliderEditControl sliderRelease;
		private Label label8;
		private SliderEditControl sliderPostGain;
		private ButtonControl btnBypass;
		private CompressorGraph compressorGraph;
        private Label label1;
        private Label label9;
        private Label label3;
		/// <summary>
		/// Fed only by OnSigMonPacketReceived; meterReduction shows the gain reduction computed
		/// there.
		/// </summary>
		private SqMeterControl meterInput;
		private SqMeterControl meterOutput;
		private SqMeterGrControl meterReduction;
        #endregion
    }
}
