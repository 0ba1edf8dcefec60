/*
 * Edits one dynamics preset object of the live preset through five sliders, a bypass button and an
 * interactive CompressorGraph, and titles the parent form from a global name-string object. Edits
 * from the sliders or the graph are written into the preset object; the document is then marked
 * modified, other observers are notified and the object is transmitted. Changes arriving from the
 * document or from observer notifications flow the other way, into the controls. The object
 * numbers set by the constructor or ChangeControlObjects choose which objects are read and which
 * notifications are accepted. DisableEventsFlag and _buttonUpdate stop updates to the controls
 * from feeding back into further writes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using SolteTo;
using SolteTo.Device.Net;
using SolteTo.Device.Config;

using AlriVex.Controls;

using SolteTo.Gui.Observer;
using SolteTo.Framework;
using SolteTo.Device.PresetObj;
using SolteTo.Device.GlobalObj;
using SolteTo.AppTasks;

using DefaultValues = SolteTo.Device.Factory.FactoryPresetValues;
using SolteTo.Gui.Localisation;


namespace SolteTo.Gui.Controls
{
	public partial class CompressorNoMetersControl : BaseCommsControl
	{
		private DeviceStatus deviceStatus;

		/// <summary>
		/// Acts as a re-entrancy guard. It is set while this control is writing the preset object
		/// or pushing graph values into sliders, so slider ValueChanged events raised meanwhile
		/// return early.
		/// </summary>
		private bool _buttonUpdate = false;

		/// <summary>
		/// These object numbers select objects in the document and filter notifications; a name id
		/// of 0 makes OnUpdate skip the title update.
		/// </summary>
		ushort _objectIdName = 6, _objectIdDrc = 19;
		NetPacketSmon.SigMonReadbackIndex rbIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_PREDYN_CH1;

		//=====================================================================================================

        public CompressorNoMetersControl()
			: base()
		{
			InitializeComponent();
		}

        public CompressorNoMetersControl(ushort gObjIdName, ushort pObjIdDrc, NetPacketSmon.SigMonReadbackIndex rbIndex)
            : this()
        {
            _objectIdName = gObjIdName;
            _objectIdDrc = pObjIdDrc;
            this.rbIndex = rbIndex;
        }

        //====================================================================================
        //

        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdDrc)
        {
            // Only the ids change here; the controls keep showing the old objects until the next
            // OnUpdate reads the new ones.
            _objectIdName = gObjIdName;
            _objectIdDrc = pObjIdDrc;
        }

        //====================================================================================
        //

        public void ReverseDrawingOrderForPreview()
        {
            // Sort out ordering of labels independently offset relative to sliders on this instance.
            //
            labelThreshold.SendToBack();
            labelRatio.SendToBack();
            label6.SendToBack();
            label7.SendToBack();
            label8.SendToBack();

            // Fix up image drawing issues caused by above.
            //
            sliderThreshold.MakeDrawToBitmapCompliant();
            sliderRatio.MakeDrawToBitmapCompliant();
            sliderAttack.MakeDrawToBitmapCompliant();
            sliderRelease.MakeDrawToBitmapCompliant();
            sliderPostGain.MakeDrawToBitmapCompliant();
        }

        //====================================================================================
        //

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            #region Initialising control values and ranges

			// The ranges, units and start values set here replace the designer's placeholder
			// settings of 0 to 100 percent.
			sliderAttack.MaxValue = 100.0F;
            sliderAttack.MinValue = 1.0F;
			sliderAttack.Value = 10.0F;

			sliderAttack.Units = Strings.Idms;
            sliderAttack.SliderRounding = 1;

			sliderRelease.MaxValue = 2000.0F;
			sliderRelease.MinValue = 200.0F;
			sliderRelease.Value = 500.0F;
			sliderRelease.Units = Strings.Idms;
            sliderRelease.SliderRounding = 1;

			sliderThreshold.MaxValue = -0.0F;
			sliderThreshold.MinValue = -48.0F;
            // The graph limits are kept equal to the slider limits for threshold, ratio and post
            // gain, so values move between graph and slider within matching ranges. Attack and
            // release have no graph counterpart.
            compressorGraph.ThresholdMax = -0.0;
            compressorGraph.ThresholdMin = -48.0;

            sliderThreshold.Value = -20.0F;
			sliderThreshold.Units = Strings.IddB;
            sliderThreshold.SliderRounding = 1;

			sliderRatio.MaxValue = 100.0F;
			sliderRatio.MinValue = 1.0F;
            compressorGraph.RatioMax = 100.0;
            compressorGraph.RatioMin = 1.0;

			sliderRatio.Value = 2.0F;
            sliderRatio.Units = ":1";
            sliderRatio.SliderRounding = 1;

			sliderPostGain.MaxValue = 20.0F;
			sliderPostGain.MinValue = -20.0F;
            compressorGraph.PostGainMax = 20.0;
            compressorGraph.PostGainMin = -20.0;

            sliderPostGain.Value = 0.0F;
			sliderPostGain.Units = Strings.IddB;
            sliderPostGain.SliderRounding = 1;

			#endregion 
			// A lit LED means bypassed, because every write sets DynamicsEnabled to the inverse of
			// ButtonLedState. The control therefore starts showing bypass until OnUpdate loads the
			// real state.
			btnBypass.ButtonLedState = true;
			btnBypass.Click += new EventHandler(Bypass_Click);

			//--- Initialising global refresh trigger
            sliderAttack.ValueChanged += new ValueChangedHandler(EventHandler_OnValueChanged);
            // The handlers are attached only after the start values above are set, so those
            // assignments cannot reach EventHandler_OnValueChanged and write to the preset.
            sliderRelease.ValueChanged += new ValueChangedHandler(EventHandler_OnValueChanged);
            sliderThreshold.ValueChanged += new ValueChangedHandler(EventHandler_OnValueChanged);
            sliderRatio.ValueChanged += new ValueChangedHandler(EventHandler_OnValueChanged);
            sliderPostGain.ValueChanged += new ValueChangedHandler(EventHandler_OnValueChanged);

			compressorGraph.GraphModified += new CompressorGraph.CompressorGraphChangedHandler(OnCompressorGraphControl_GraphModified);
        }

		//==================================================================================
		//
		///<summary>
		/// Refresh member data from main configuration document.  Called when control
		/// is being switched to following a modification being made to the device configuration.
		/// Need only update those member variables and controls dependent upon them if they
		/// represent data directly sourced from within the device configuration
		///</summary>

		public override void OnUpdate()
		{
			base.OnUpdate();

			var doc = (SolteToCfgDoc)this.Document;
			// The dynamics object is always reloaded, with forceUpdate true, so even a slider
			// whose editor has focus is overwritten.
			if (_objectIdName != 0)
			{
				UpdateFromGlobalObject(true, (GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(_objectIdName));
			}
			UpdateFromPresetObject(true, (PresetObjDspDynamics)doc.LivePreset.GetPresetObject(_objectIdDrc));
		}

        //==================================================================================
        //

        private void UpdateFromGlobalObject(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Objects with any other number are ignored, which also guards the observer path.
            if (gObj.GlobalObjectNumber != _objectIdName) return;

            DisableEventsFlag = true;
            try
            {
                // The title joins the stored original title and the object's name; for example,
                // Compressor and Input 1 give Compressor : Input 1. Any exception while setting
                // it, such as when there is no parent form, is swallowed.
                ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch { }
            DisableEventsFlag = false;
        }

        //==================================================================================
        //

        private void UpdateFromPresetObject(bool forceUpdate, PresetObjDspDynamics pObj)
        {
            if (pObj.PresetObjectNumber != _objectIdDrc) return;

            // Events are disabled while values are pushed into the controls, so the slider
            // assignments do not write the same values back to the preset and transmit them.
            DisableEventsFlag = true;

            btnBypass.ButtonLedState = !pObj.DynamicsEnabled;

            // Without forceUpdate, a slider whose editor has focus keeps what the user is typing
            // rather than being overwritten by an incoming change.
            if (forceUpdate || !sliderAttack.EditorHasFocus)
            {
                sliderAttack.Value = pObj.Attack;
            }
            if (forceUpdate || !sliderRelease.EditorHasFocus)
            {
                sliderRelease.Value = pObj.Release;
            }
            if (forceUpdate || !sliderThreshold.EditorHasFocus)
            {
                sliderThreshold.Value = pObj.Threshold;
            }
            if (forceUpdate || !sliderRatio.EditorHasFocus)
            {
                sliderRatio.Value = pObj.Ratio;
            }
            if (forceUpdate || !sliderPostGain.EditorHasFocus)
            {
                sliderPostGain.Value = pObj.PostGain;
            }

            // Update graph display.
            compressorGraph.UpdateGraph(pObj);

            DisableEventsFlag = false;
        }

		//==================================================================================
		//

		private void Bypass_Click(object sender, EventArgs e)
		{
			// Clicks are ignored while the control is being updated from the document or while
			// another write is in progress.
			if (DisableEventsFlag || _buttonUpdate) return;
        	_buttonUpdate = true;

			btnBypass.ButtonLedState = !btnBypass.ButtonLedState;

			SolteToCfgDoc cfgDoc = (SolteToCfgDoc)this.Document;
			PresetObjDspDynamics pObj = (PresetObjDspDynamics)cfgDoc.LivePreset.GetPresetObject(_objectIdDrc);

			// For example, a click that lights the LED sets DynamicsEnabled to false, which means
			// bypassed.
			pObj.DynamicsEnabled = !btnBypass.ButtonLedState;

            // Update graph display.
            compressorGraph.UpdateGraph(pObj);

			cfgDoc.IsModified = true;

			// Notify subscribers of change while passing through any notification filter attached.
			//
			DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

			// Transmission comes last, after the document, the graph and other observers already
			// hold the new state.
			TransmitPresetObject(pObj, true);

			_buttonUpdate = false;
		}

		//==================================================================================
		//

		void OnCompressorGraphControl_GraphModified(bool updateRatioOnly)
        {
			// This flag is set while graph values are pushed into the sliders, so the ValueChanged
			// events they raise return early. It is cleared before the single explicit call below,
			// which writes all the values at once.
			_buttonUpdate = true;

			var cfgDoc = (SolteToCfgDoc)this.Document;
			var pObj = (PresetObjDspDynamics)cfgDoc.LivePreset.GetPresetObject(_objectIdDrc);

            // As the updating of params is initiated here, update the control only with
            // those params that are different.
            //
			if (updateRatioOnly)
			{
				// A graph change that affects only the ratio updates only the ratio slider; any
				// other change takes threshold and post gain from the graph.
				sliderRatio.Value = compressorGraph.GraphRatio;
			}
			else
			{
				sliderThreshold.Value = compressorGraph.GraphThreshold;
	            sliderPostGain.Value = compressorGraph.GraphPostGain;
			}
			_buttonUpdate = false;
			EventHandler_OnValueChanged(null, null);
        }

        //==================================================================================
        //

		void EventHandler_OnValueChanged(object sender, ValueChangedEventArgs e)
		{
			if (DisableEventsFlag || _buttonUpdate) return;
			_buttonUpdate = true;

			var cfgDoc = (SolteToCfgDoc)this.Document;
			var pObj = (PresetObjDspDynamics)cfgDoc.LivePreset.GetPresetObject(_objectIdDrc);

			// Every change writes all five slider values and the bypass state, not just the slider
			// that changed, so the preset object matches the whole control. The event arguments
			// are not read, which allows the null call from the graph handler.
			pObj.DynamicsEnabled = !btnBypass.ButtonLedState;

			pObj.Attack = sliderAttack.Value;
			pObj.Release = sliderRelease.Value;
			pObj.Threshold = sliderThreshold.Value;
			pObj.Ratio = sliderRatio.Value;
			pObj.PostGain = sliderPostGain.Value;

			// Update graph display.
			compressorGraph.UpdateGraph(pObj);

			cfgDoc.IsModified = true;

			// Notify subscribers of change while passing through any notification filter attached.
			//
			DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

			TransmitPresetObject(pObj, true);

			_buttonUpdate = false;
		}

		//====================================================================================
		//

		protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, SolteTo.Device.GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

			// Notifications that this control raised itself are ignored, so its own writes are not
			// echoed back into its sliders.
			if (notificationSrcObject == (object)this)
			{
				return;
			}

            if (gObj.GlobalObjectNumber == _objectIdName)
            {
                // With forceUpdate false, a slider is left alone while its editor has focus.
                UpdateFromGlobalObject(false, gObj as GlobalObjNameString);
            }
		}

		//====================================================================================
		//

		protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, SolteTo.Device.PresetObj.BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

			if (notificationSrcObject == (object)this)
			{
				return;
			}

            if (pObj.PresetObjectNumber == _objectIdDrc)
            {
                // Only the dynamics object this instance edits is applied, again without
                // overwriting a focused slider editor.
                UpdateFromPresetObject(false, pObj as PresetObjDspDynamics);
            }
		}
		//---------------------------------------------------------------------------------------------------------------------------------------

		//------------------------------------------------------------
		// Dispose of all managed resources held by this instance.
		//
		
		protected override void Dispose(bool disposing)
		{
			// Designer-created components are disposed before the base class releases its own
			// resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
