using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SolteTo.Device;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui;
using SolteTo.Gui.Observer;

using AlriVex.Controls;

namespace SolteTo.Gui.Controls {
    /// <summary>
    /// Implements the advanced crossover control, with a high pass and a low pass filter
    /// </summary>
    public class CrossoverControl : BaseCommsControl {
        /// <summary>
        /// Stops OnCrossoverChanged from running again while it is already writing a change;
        /// DisableEventsFlag instead mutes handlers while the control is filled from the model.
        /// </summary>
        private bool blockEvents = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboType;
        private AlriVex.Controls.ButtonControl btnBypass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private FilterGraph filterGraph;
        private AlriVex.Controls.SliderEditControl sliderFreq;
        private AlriVex.Controls.ButtonControl btnHpf;
        private AlriVex.Controls.ButtonControl btnLpf;

        // Object IDs for the name and the crossovers
        private ushort _gObjIdName = 6;
        /// <summary>
        /// Defaults kept when the parameterless constructor is used; the three-argument constructor
        /// replaces them.
        /// </summary>
        private ushort _pObjIdCrossover1 = 3;
        private ushort _pObjIdCrossover2 = 4;

        /// <summary>Initializes a new instance of the CrossoverControl class.</summary>
        public CrossoverControl() {
            InitializeComponent();
        }

        /// <summary>Initializes a new instance of the CrossoverControl class.</summary>
        /// <param name="gObjIdName"> ID of the global object holding the name shown in the parent form title.</param>
        /// <param name="pObjIdCrossover1"> ID of the high pass crossover preset object.</param>
        /// <param name="pObjIdCrossover2"> ID of the low pass crossover preset object.</param>
        public CrossoverControl(ushort gObjIdName, ushort pObjIdCrossover1, ushort pObjIdCrossover2) : this() {
            _gObjIdName = gObjIdName;
            _pObjIdCrossover1 = pObjIdCrossover1;
            _pObjIdCrossover2 = pObjIdCrossover2;
        }

        /// <summary>
        /// Get the selected low pass or high pass filter index
        /// </summary>
        /// <returns> 1 = HPF : 2 = LPF</returns>
        private int GetSelectedFilterIndex() {
            // Only the HPF button is read, so any state where it is unlit, including neither lit,
            // counts as LPF.
            return btnHpf.ButtonLedState ? 1 : 2;
        }

        /// <summary>
        /// Selects an item in the combo box matching the given enumeration type
        /// </summary>
        /// <param name="t"> Enumeration matching a value in comboType (combobox)</param>
        private void SelectFilterTypeInCombo(PresetObjDspAdvCrossover.AdvCrossoverFilterType t) {
            // Items are matched by display string; if no item matches the type, the current
            // selection is left unchanged.
            foreach (object o in comboType.Items) {
                if (o.ToString() == FilterNameHelper.ConvertAdvCrossoverTypeToString(t)) {
                    comboType.SelectedItem = o;
                    return;
                }
            }
        }

        #region Window Events

        /// <summary>
        /// Called by the MainMenu after the object is created but before the object is made visible.
        /// </summary>
        public override void OnInitialUpdate() {
            base.OnInitialUpdate();

            // HPF starts selected, and the graph holds two curves: index 0 for HPF, index 1 for
            // LPF.
            btnHpf.ButtonLedState = true;
            btnLpf.ButtonLedState = false;
            filterGraph.FilterCount = 2;

            // Add crossover types
            comboType.Items.Clear();
            // The items must match the strings from ConvertAdvCrossoverTypeToString, or
            // SelectFilterTypeInCombo will find nothing to select.
            comboType.Items.AddRange(FilterNameHelper.GetUsedAdvCrossoverTypes());

            // Add event handlers
            this.comboType.SelectedIndexChanged += new System.EventHandler(this.OnCrossoverChanged);
            this.btnHpf.Click += new System.EventHandler(this.OnSelectedCrossoverChanged);
            this.btnLpf.Click += new System.EventHandler(this.OnSelectedCrossoverChanged);
            this.btnBypass.Click += new System.EventHandler(this.OnCrossoverChanged);
            this.sliderFreq.ValueChanged += new ValueChangedHandler(this.OnCrossoverChanged);
        }

        /// <summary>
        /// Called if the internal configuration is changed, to refresh the Window controls with the
        /// latest values.
        /// </summary>
        public override void OnUpdate() {
            base.OnUpdate();
            SolteToCfgDoc cfg = (SolteToCfgDoc)Document;

            // Each preset update below changes the controls only if its ID belongs to the filter
            // currently selected.
            ApplyUpdate(true, (GlobalObjNameString)cfg.GlobalObjects.GetGlobalObject(_gObjIdName));
            ApplyUpdate(true, (PresetObjDspAdvCrossover)cfg.LivePreset.GetPresetObject(_pObjIdCrossover1));
            ApplyUpdate(true, (PresetObjDspAdvCrossover)cfg.LivePreset.GetPresetObject(_pObjIdCrossover2));
        }

        /// <summary>
        /// Apply an update on the given global object if it matches this control
        /// </summary>
        /// <param name="forceUpdate"> If true then always update, otherwise only update trackers</param>
        /// <param name="gObj"> Global Object to check</param>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj) {
            // Ignores name objects with another ID.
            if (gObj.GlobalObjectNumber != _gObjIdName) {
                return;
            }
            // Keeps handlers muted while the parent form title is rewritten from the name object.
            DisableEventsFlag = true;
            ParentForm.Text = String.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Apply an update on the given preset if the ID matches this control
        /// </summary>
        /// <param name="forceUpdate"> If true then always update, otherwise only update trackers</param>
        /// <param name="pObj"> Object to check</param>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspAdvCrossover pObj) {
            // A change to the filter that is not selected is ignored here;
            // OnSelectedCrossoverChanged reloads it when it is picked.
            if ((pObj.PresetObjectNumber == _pObjIdCrossover1) && (GetSelectedFilterIndex() == 1)) {
                // Setting the slider and combo raises their change events; with this flag set,
                // OnCrossoverChanged returns at once and does not write the values back or send
                // them.
                DisableEventsFlag = true;

                btnBypass.ButtonLedState = pObj.Bypass;
                // On a non-forced update, the slider is left alone while its editor has focus and
                // the combo while its list is open, so the user's input is not overwritten. Bypass
                // is always refreshed.
                if (forceUpdate || (!sliderFreq.EditorHasFocus)) { sliderFreq.Value = pObj.Frequency; }
                if (forceUpdate || (!comboType.DroppedDown)) {
                    SelectFilterTypeInCombo(pObj.AdvCrossoverType);
                }                                
                filterGraph.UpdateGraph(pObj, 0, false);

                DisableEventsFlag = false;
            }
            if ((pObj.PresetObjectNumber == _pObjIdCrossover2) && (GetSelectedFilterIndex() == 2)) {
                DisableEventsFlag = true;
                
                btnBypass.ButtonLedState = pObj.Bypass;
                if (forceUpdate || (!sliderFreq.EditorHasFocus)) { sliderFreq.Value = pObj.Frequency; }
                if (forceUpdate || (!comboType.DroppedDown)) {
                    SelectFilterTypeInCombo(pObj.AdvCrossoverType);
                }                
                filterGraph.UpdateGraph(pObj, 1, false);

                DisableEventsFlag = false;
            }
        }

        /// <summary>Called when the User selects the high pass or low pass filter, to show its settings</summary>
        private void OnSelectedCrossoverChanged(object sender, System.EventArgs e) {            
            // Clicking the already lit button leaves it lit, so exactly one of HPF and LPF stays
            // selected.
            if (sender == btnHpf) {
                if (!btnHpf.ButtonLedState) {
                    btnHpf.ButtonLedState = true;
                    btnLpf.ButtonLedState = false;
                }
            }
            else if (sender == btnLpf) {
                if (!btnLpf.ButtonLedState) {
                    btnHpf.ButtonLedState = false;
                    btnLpf.ButtonLedState = true;
                }
            }

            SolteToCfgDoc cfg = (SolteToCfgDoc)Document;
            PresetObjDspAdvCrossover pObj = null;

            // The controls are always reloaded with a forced update, because they still show the
            // other filter's values.
            if (GetSelectedFilterIndex() == 1) {
                pObj = (PresetObjDspAdvCrossover)cfg.LivePreset.GetPresetObject(_pObjIdCrossover1);
                ApplyUpdate(true, pObj);
            }
            else {
                pObj = (PresetObjDspAdvCrossover)cfg.LivePreset.GetPresetObject(_pObjIdCrossover2);
                ApplyUpdate(true, pObj);
            }
        }

        /// <summary>
        /// Called when a control is changed by the User, to get those changes back into the model Configuration
        /// </summary>
        private void OnCrossoverChanged(object sender, System.EventArgs e) {
            if (DisableEventsFlag) { return; }
            if (blockEvents) { return; }

            blockEvents = true;

            // Ensure the bypass button behaves like a switch
            if (sender == btnBypass) { btnBypass.ButtonLedState = !btnBypass.ButtonLedState; }
            int selected;

            // Get active preset set filter
            SolteToCfgDoc cfg = (SolteToCfgDoc)Document;
            PresetObjDspAdvCrossover pObj = null;
            if (GetSelectedFilterIndex() == 1) {
                pObj = (PresetObjDspAdvCrossover)cfg.LivePreset.GetPresetObject(_pObjIdCrossover1);
                // The pass type follows the selected button, so the HPF object is always written
                // as high pass and the LPF object as low pass.
                pObj.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
                selected = 0;
            }
            else {
                pObj = (PresetObjDspAdvCrossover)cfg.LivePreset.GetPresetObject(_pObjIdCrossover2);
                pObj.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
                selected = 1;
            }

            // Every change writes frequency, bypass and type together, not just the control that
            // raised the event.
            pObj.Frequency = sliderFreq.Value;
            pObj.Bypass = btnBypass.ButtonLedState;
            if (comboType.SelectedItem != null) { pObj.AdvCrossoverType = FilterNameHelper.ConvertAdvCrossoverStringToType((comboType.SelectedItem).ToString()); }

            // The order here is: redraw the curve, mark the setup as changed, tell other views
            // (with the User source), then send the object to the device.
            filterGraph.UpdateGraph(pObj, selected, false);
            cfg.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            blockEvents = false;
        }

        /// <summary>
        /// Called by the configuration ConfigObserver.GlobalObjectChanged event.
        /// Notifies the GUI that a GlobalObject has been externally modified and updates the GUI controls if the
        /// notifications are coming from.
        /// </summary>
        /// <param name="src">Source of the notification.</param>
        /// <param name="gObj">The GlobalObject that was changed.</param>
        /// <param name="notificationSrcObject">The object requesting this notification (so it can avoid being updated twice).</param>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject) {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            // Skips notifications this control raised itself, since its controls already show
            // those values.
            if (notificationSrcObject == this) { return; }

            if (gObj.GlobalObjectNumber == _gObjIdName) {
                ApplyUpdate(false, gObj as GlobalObjNameString);
            }
        }

        /// <summary>
        /// Called by the configuration ConfigObserver.PresetObjectChanged event.
        /// Notifies the GUI that a PresetObject has been externally modified and updates the GUI controls if the
        /// notifications are coming from.
        /// </summary>
        /// <param name="src">Source of the notification.</param>
        /// <param name="pObj">The PresetObject that was changed.</param>
        /// <param name="notificationSrcObject">The object requesting this notification (so it can avoid being updated twice).</param>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, Object notificationSrcObject) {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
            if (notificationSrcObject == this) { return; }

            if ((pObj.PresetObjectNumber == _pObjIdCrossover1) || (pObj.PresetObjectNumber == _pObjIdCrossover2)) {
                // A non-forced update keeps the user's slider or combo input that is still being
                // edited.
                ApplyUpdate(false, pObj as PresetObjDspAdvCrossover); 
            }
        }

        #endregion Window Events

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossoverControl));
            this.label6 = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.btnBypass = new AlriVex.Controls.ButtonControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.filterGraph = new SolteTo.Gui.Controls.FilterGraph();
            this.sliderFreq = new AlriVex.Controls.SliderEditControl();
            this.btnHpf = new AlriVex.Controls.ButtonControl();
            this.btnLpf = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label6, "");
            this.label6.Location = new System.Drawing.Point(60, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 15);
            this.label6.TabIndex = 65;
            this.label6.Text = "IdFilterSelect";
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(54, 350);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(171, 23);
            this.comboType.TabIndex = 68;
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Switch;
            this.btnBypass.ButtonLedState = false;
            this.btnBypass.ButtonText = "IdBypass";
            this.btnBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypass.IsHoverEnabled = true;
            this.btnBypass.Location = new System.Drawing.Point(45, 390);
            this.btnBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypass.Name = "btnBypass";
            this.btnBypass.Size = new System.Drawing.Size(137, 40);
            this.btnBypass.TabIndex = 71;
            this.btnBypass.UseSmallHoverHighlight = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(54, 327);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 15);
            this.label1.TabIndex = 72;
            this.label1.Text = "IdFilterType";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(250, 327);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 15);
            this.label2.TabIndex = 73;
            this.label2.Text = "IdFrequency";
            // 
            // filterGraph
            // 
            this.filterGraph.BackColor = System.Drawing.Color.Transparent;
            this.filterGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filterGraph.BackgroundImage")));
            this.filterGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterGraph.FilterCount = 0;
            this.filterGraph.Location = new System.Drawing.Point(15, 80);
            this.filterGraph.Name = "filterGraph";
            this.filterGraph.Size = new System.Drawing.Size(535, 243);
            this.filterGraph.TabIndex = 75;
            // 
            // sliderFreq
            // 
            this.sliderFreq.BackColor = System.Drawing.Color.Transparent;
            this.sliderFreq.EditWidth = 100;
            this.sliderFreq.IsLogScale = true;
            this.sliderFreq.Location = new System.Drawing.Point(242, 340);
            this.sliderFreq.MaxValue = 20000D;
            this.sliderFreq.MinValue = 20D;
            this.sliderFreq.Name = "sliderFreq";
            this.sliderFreq.Size = new System.Drawing.Size(270, 34);
            this.sliderFreq.SliderRounding = 1;
            this.sliderFreq.SnapIncrement = 3D;
            this.sliderFreq.TabIndex = 87;
            this.sliderFreq.Units = "Hz";
            this.sliderFreq.UseSnapIncrement = false;
            this.sliderFreq.Value = 1000D;
            // 
            // btnHpf
            // 
            this.btnHpf.BackColor = System.Drawing.Color.Transparent;
            this.btnHpf.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Radio;
            this.btnHpf.ButtonLedState = false;
            this.btnHpf.ButtonText = "IdHpf";
            this.btnHpf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHpf.IsHoverEnabled = true;
            this.btnHpf.Location = new System.Drawing.Point(53, 54);
            this.btnHpf.Margin = new System.Windows.Forms.Padding(4);
            this.btnHpf.Name = "btnHpf";
            this.btnHpf.Size = new System.Drawing.Size(160, 40);
            this.btnHpf.TabIndex = 88;
            this.btnHpf.UseSmallHoverHighlight = false;
            // 
            // btnLpf
            // 
            this.btnLpf.BackColor = System.Drawing.Color.Transparent;
            this.btnLpf.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Radio;
            this.btnLpf.ButtonLedState = false;
            this.btnLpf.ButtonText = "IdLpf";
            this.btnLpf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLpf.IsHoverEnabled = true;
            this.btnLpf.Location = new System.Drawing.Point(221, 54);
            this.btnLpf.Margin = new System.Windows.Forms.Padding(4);
            this.btnLpf.Name = "btnLpf";
            this.btnLpf.Size = new System.Drawing.Size(160, 40);
            this.btnLpf.TabIndex = 89;
            this.btnLpf.UseSmallHoverHighlight = false;
            // 
            // CrossoverControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_crossover_window_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnLpf);
            this.Controls.Add(this.btnHpf);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sliderFreq);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBypass);
            this.Controls.Add(this.comboType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.filterGraph);
            this.Name = "CrossoverControl";
            this.Size = new System.Drawing.Size(563, 468);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
