/*
 * Edits a bank of DSP filters in the live preset through a table and a response graph, with
 * master-bypass and bass-enhance buttons, and shows a name in the parent form's title. The owner
 * passes in the preset object numbers. OnInitialUpdate then wires the child control events, and
 * OnUpdate pulls the referenced objects from the document into the controls. A user edit in the
 * table or graph writes into the live preset object, redraws the views, marks the document
 * modified, notifies observers and transmits the object. Changes reported from elsewhere come back
 * through the ApplyUpdate overloads with DisableEventsFlag set, and blockEvents keeps the edit
 * handlers from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
using SolteTo.Device.Config;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// The selected filter is held 1-based in _selectedFilter, while the table, graph and
    /// _pObjIdFilters use 0-based indexes. Every handler converts between them with filterIndex + 1
    /// or _selectedFilter - 1.
    /// </summary>
    public class FilterControl : BaseCommsControl
    {
        #region Private Data Members

        /// <summary>
        /// Title suffix used only while _gObjIdName is 0, which is how the fixedName constructor
        /// and overload of ChangeControlObjects mark it.
        /// </summary>
        private string _fixedName = string.Empty;

        /// <summary>
        /// Global object whose NameString is shown in the title. A value of 0 switches OnUpdate to
        /// _fixedName instead.
        /// </summary>
        private ushort _gObjIdName = 6;
        /// <summary>
        /// Position in this list is the 0-based filter index. ApplyUpdate and the observer handler
        /// use it to map a preset object number back to a table row and graph marker.
        /// </summary>
        private List<ushort> _pObjIdFilters;
        private ushort _pObjIdMasterBypass;
        private ushort _pObjIdBassEnhance = 1;

        private int _selectedFilter = 1; // 1-based value of the filter, not 0-based like the filterIndex
        /// <summary>
        /// NumFilters keeps this between 1 and 9.
        /// </summary>
        private int _numFilters = 8;

        /// <summary>
        /// Set while a change is being pushed to the views and observers. OnFilterChanged and the
        /// table bypass path return early while it is set, so nested change events end there
        /// instead of looping.
        /// </summary>
        private bool blockEvents = false;
        #endregion

        public FilterControl()
        {
            // Builds filterGraph and filterTable. The other constructors chain here first because
            // NumFilters writes to both.
            InitializeComponent();
        }

        /// <summary>
        /// Setting _gObjIdName to 0 makes OnUpdate show fixedName in the title rather than looking
        /// up a global name object.
        /// </summary>
        public FilterControl(string fixedName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters )
            : this()
        {
            _fixedName = fixedName;
            _gObjIdName = 0;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            _pObjIdBassEnhance = pObjIdBassEnhance;
            NumFilters  = numFilters;
            
        }

        public FilterControl(ushort gObjIdName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters)
            : this()
        {
            _gObjIdName = gObjIdName;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            _pObjIdBassEnhance = pObjIdBassEnhance;
            NumFilters  = numFilters;
        }


        /// <summary>
        /// Rebinds the control to another set of preset objects without rebuilding it. A later
        /// OnUpdate is what refreshes the views from the new objects.
        /// </summary>
        public void ChangeControlObjects(string fixedName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters)
        {
            _fixedName = fixedName;
            _gObjIdName = 0;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            _pObjIdBassEnhance = pObjIdBassEnhance;
            NumFilters  = numFilters;
        }

        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters)
        {
            _gObjIdName = gObjIdName;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            _pObjIdBassEnhance = pObjIdBassEnhance;
            NumFilters = numFilters;
        }

        public int NumFilters
        {
            get { return _numFilters; }
            set
            {
                // Clamps out-of-range counts. For example, 0 becomes 1 and 12 becomes 9.
                if (value < 1)
                    _numFilters = 1;
                else if (value > 9)
                    _numFilters = 9;
                else
                    _numFilters = value;

                filterGraph.FilterCount = _numFilters;

                filterTable.FilterCount = _numFilters;
                // The table's height follows its row count, so it shrinks or grows with each
                // change of filter count.
                filterTable.Height = filterTable.ControlHeight;
            }
        }




        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            var cfgDoc = (SolteToCfgDoc)Document;
            // Selection restarts at the first filter, matching the 1-based convention the handlers
            // rely on.
            _selectedFilter = 1;

            // Hook up events.
            btnBypassAll.Click += OnBypassAllClick;
            btnBassEnhance.Click += OnBassEnhanceClick;

            filterTable.FilterTableSelectionChanged += OnSelectedFilterChanged;
            filterTable.FilterTableBypassChanged += OnFilterTableBypassChanged;
            filterTable.FilterTableFrequencyChanged += OnFilterTableFrequencyChanged;
            filterTable.FilterTableGainChanged += OnFilterTableGainChanged;
            filterTable.FilterTableQFChanged += OnFilterTableQFChanged;
            filterTable.FilterTableTypeChanged += OnFilterTableTypeChanged;
            filterGraph.FrequencyOrGainChanged += OnFilterGraphFrequencyOrGainChanged;
            filterGraph.QFChanged += OnFilterGraphQFChanged;

            // Reapplies the count because the designer creates the graph with FilterCount 0.
            filterGraph.FilterCount = _numFilters;
            
        }


        public override void OnUpdate()
        {
            base.OnUpdate();

            var cfgDoc = (SolteToCfgDoc)Document;
            // A non-zero _gObjIdName takes the title from the document's name object. Otherwise
            // the fixed name is shown, and any exception from setting the title is ignored.
            if (_gObjIdName != 0)
                ApplyUpdate(true, (GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(_gObjIdName));
            else
            {
                try
                {
                    ParentForm.Text = String.Format("{0} : {1}", OriginalTitle, _fixedName);
                }
                catch
                {
                }
            }
            // Every update passes forceUpdate true, so rows are refreshed even if one is being
            // edited.
            if (_pObjIdFilters != null)
            {
                foreach (var n in _pObjIdFilters)
                    ApplyUpdate(true, (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(n));
            }
            ApplyUpdate(true, (PresetObjDspBoolean)cfgDoc.LivePreset.GetPresetObject(_pObjIdMasterBypass));
            ApplyUpdate(true, (PresetObjDspBassEnhance)cfgDoc.LivePreset.GetPresetObject(_pObjIdBassEnhance));
        }


        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Ignores name objects other than the one this control is bound to.
            if (gObj.GlobalObjectNumber != _gObjIdName)
                return;

            // Set around the update so that events raised while the view changes are not treated
            // as user input.
            DisableEventsFlag = true;
            try
            {
                ParentForm.Text = String.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch
            {
            }
            DisableEventsFlag = false;
        }

        private void ApplyUpdate(bool forceUpdate, PresetObjDspBoolean pObj)
        {
            DisableEventsFlag = true;
            btnBypassAll.ButtonLedState = pObj.Flag;
            // An active master bypass dims the whole graph.
            filterGraph.DrawDimmed = pObj.Flag;
            DisableEventsFlag = false;
        }

        private void ApplyUpdate(bool forceUpdate, PresetObjDspBassEnhance pObj)
        {
            DisableEventsFlag = true;
            btnBassEnhance.ButtonLedState = pObj.Enabled;
            DisableEventsFlag = false;
        }

        private void ApplyUpdate(bool forceUpdate, PresetObjDspFilter pObj)
        {
            if (_pObjIdFilters == null)
                return;

            // Finds the filter's position by matching its preset object number against the list.
            // Objects not in the list are dropped.
            int filterIndex = -1;
            for (var x = 0; x < _pObjIdFilters.Count; x++)
            {
                if (pObj.PresetObjectNumber == _pObjIdFilters[x])
                {
                    filterIndex = x;
                    break;
                }
            }
            if (filterIndex == -1)
                return;

            DisableEventsFlag = true;
            DoFilterUpdate(pObj, filterIndex, forceUpdate);
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Observer notifications pass forceUpdate false, so an outside change cannot overwrite the
        /// row the user is editing. OnUpdate passes true.
        /// </summary>
        private void DoFilterUpdate(PresetObjDspFilter pObj, int filterIndex, bool forceUpdate)
        {
            // Update the table and graph unless the row currently being edited is the one just changed,
            // or always when a forceUpdate is requested
            if (forceUpdate || filterTable.GetCurrentEditingRow() != filterIndex)
            {
                filterTable.UpdateTable(pObj, filterIndex);
                filterGraph.UpdateGraph(pObj, filterIndex);
            }
        }




        private void OnBassEnhanceClick(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;

            // The LED is toggled first and its new state is then copied into the preset object, so
            // button and object stay equal.
            btnBassEnhance.ButtonLedState = !btnBassEnhance.ButtonLedState;
            var cfgDoc = (SolteToCfgDoc)Document;
            var dObj = (PresetObjDspBassEnhance)cfgDoc.LivePreset.GetPresetObject(_pObjIdBassEnhance);
            dObj.Enabled = btnBassEnhance.ButtonLedState;

            cfgDoc.IsModified = true;
            // The change is published to observers and sent out, after the document is marked
            // modified.
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, dObj);
            TransmitPresetObject(dObj, false);
        }

        private void OnBypassAllClick(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;

            // Same toggle-then-copy order as bass enhance. The graph dimming below mirrors the new
            // bypass flag immediately.
            btnBypassAll.ButtonLedState = !btnBypassAll.ButtonLedState;
            var cfgDoc = (SolteToCfgDoc)Document;
            var pObj = (PresetObjDspBoolean)cfgDoc.LivePreset.GetPresetObject(_pObjIdMasterBypass);
            pObj.Flag = btnBypassAll.ButtonLedState;

            filterGraph.DrawDimmed = pObj.Flag;

            cfgDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, false);
        }

        private void OnSelectedFilterChanged(object sender, EventArgs e)
        {
            // SelectedFilter is 1-based. Selecting row 3 gives 3 here and brings graph marker 2 to
            // the front.
            var filter = filterTable.SelectedFilter;
            if (filter == _selectedFilter)
                return;

            _selectedFilter = filter;
            filterGraph.UpdateMarkerDrawOrder(filter - 1, true);
        }

        private void OnFilterTableBypassChanged(int filterIndex, bool newValue)
        {
            var cfgDoc = (SolteToCfgDoc)Document;
            // The value goes to the filter on the changed row. filterIndex is 0-based, so it
            // indexes _pObjIdFilters directly. For example, filter 3 uses _pObjIdFilters[2].
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[filterIndex]);
            // Bypass is written before the guards below, so the preset object changes even when
            // events are disabled or blocked. Only the refresh, notification and transmit are
            // skipped then.
            filter.Bypass = newValue;

            // For a row other than the selected one, only the graph is redrawn, since the table
            // already shows the new state. The selected row instead goes through OnFilterChanged,
            // which redraws both.
            if (filterIndex + 1 != _selectedFilter)
            {
                if (DisableEventsFlag || blockEvents) return;
                blockEvents = true;
                filterGraph.UpdateGraph(filter, filterIndex);
                cfgDoc.IsModified = true;
                DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, filter);
                TransmitPresetObject(filter, true);
                blockEvents = false;
                return;
            }

            OnFilterChanged(null, new EventArgs());  // Force an update of the preset object
        }

        private void OnFilterTableFrequencyChanged(int filterIndex, double newValue)
        {
            // An edit on another row first makes that row the selected filter
            if (filterIndex + 1 != _selectedFilter)
                filterTable.SelectFilter(filterIndex);

            var cfgDoc = (SolteToCfgDoc)Document;
            // The object is found through _selectedFilter rather than filterIndex. The edit
            // therefore reaches the changed row only once the selection change above has updated
            // _selectedFilter.
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            filter.Frequency = newValue;

            OnFilterChanged(null, new EventArgs());  // Force an update of the preset object
        }

        private void OnFilterTableGainChanged(int filterIndex, double newValue)
        {
            // An edit on another row first makes that row the selected filter
            if (filterIndex + 1 != _selectedFilter)
                filterTable.SelectFilter(filterIndex);

            var cfgDoc = (SolteToCfgDoc)Document;
            // As with frequency, the target is looked up through _selectedFilter after the
            // selection moves to the edited row.
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            filter.Gain = newValue;

            OnFilterChanged(null, new EventArgs());  // Force an update of the preset object
        }

        private void OnFilterTableQFChanged(int filterIndex, double newValue)
        {
            // An edit on another row first makes that row the selected filter
            if (filterIndex + 1 != _selectedFilter)
                filterTable.SelectFilter(filterIndex);

            var cfgDoc = (SolteToCfgDoc)Document;
            // As with frequency and gain, the selected filter receives the new Q value.
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            filter.QFactor = newValue;

            OnFilterChanged(null, new EventArgs());  // Force an update of the preset object
        }

        private void OnFilterTableTypeChanged(int filterIndex, PresetObjDspFilter.GeneralFilterType newValue)
        {
            // Only process this change if it's modifying the currently selected filter
            if (filterIndex + 1 != _selectedFilter)
                return;

            var cfgDoc = (SolteToCfgDoc)Document;
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            filter.FilterType = newValue;

            OnFilterChanged(null, new EventArgs());  // Force an update of the preset object
        }

        private void OnFilterGraphFrequencyOrGainChanged(int filterIndex, double freq, double gain)
        {
            // If we're not editing the current filter, change the selected filter
            if (filterIndex + 1 != _selectedFilter)
                filterTable.SelectFilter(filterIndex);

            // Blocking covers both writes, so a drag that moves frequency and gain is published
            // once, by the OnFilterChanged call after blockEvents is cleared.
            blockEvents = true;

            // Set the new filter values
            var cfgDoc = (SolteToCfgDoc)Document;
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            filter.Frequency = freq;
            filter.Gain = gain;

            blockEvents = false;

            OnFilterChanged(null, new EventArgs());  // Force an update of the preset object

        }
        private void OnFilterGraphQFChanged(int filterIndex, double q)
        {
            // If we're not editing the current filter, change the selected filter
            if (filterIndex + 1 != _selectedFilter)
                filterTable.SelectFilter(filterIndex);

            // Same pattern as the frequency and gain drag: write with events blocked, then publish
            // once.
            blockEvents = true;

            // Set the new filter value
            var cfgDoc = (SolteToCfgDoc)Document;
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            filter.QFactor = q;

            blockEvents = false;
            OnFilterChanged(null, new EventArgs());  // Force an update of the preset object
        }


        private void OnFilterChanged(object sender, EventArgs e)
        {
            // Returns while an ApplyUpdate is feeding the views, while the control has no filter
            // list, or while a change is already being pushed.
            if (DisableEventsFlag) return;
            if (_pObjIdFilters == null)
                return;

            if (blockEvents == true)
                return;

            // If refreshing the graph and table raises their change events, those handlers end in
            // this method and stop at the blockEvents check.
            blockEvents = true;
            var cfgDoc = (SolteToCfgDoc)Document;
            var filter = (PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);

            filterGraph.UpdateGraph(filter, _selectedFilter-1);
            filterTable.UpdateTable(filter, _selectedFilter - 1);

            cfgDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, filter);
            TransmitPresetObject(filter, true);
            blockEvents = false;

            
        }






        #region Observer Notification Interface

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Skips notifications that name this control as their source, so its own changes are
            // not applied back onto it.
            if (notificationSrcObject == this)
                return;

            if (gObj.GlobalObjectNumber == _gObjIdName)
                ApplyUpdate(false, gObj as GlobalObjNameString);
        }

        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, Object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            // An object number may match more than one of the checks below. Each match is applied
            // separately.
            if (pObj.PresetObjectNumber == _pObjIdMasterBypass)
                ApplyUpdate(false, pObj as PresetObjDspBoolean);
            if (pObj.PresetObjectNumber == _pObjIdBassEnhance)
                ApplyUpdate(false, pObj as PresetObjDspBassEnhance);

            if (_pObjIdFilters == null)
                return;

            // Filters are matched by preset object number. ApplyUpdate then finds the row and
            // leaves a row being edited untouched.
            foreach (var id in _pObjIdFilters)
            {
                if (id == pObj.PresetObjectNumber)
                {
                    ApplyUpdate(false, pObj as PresetObjDspFilter);
                    break;
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container stays null unless designer components are added, hence the
            // null check.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
            this.label6 = new System.Windows.Forms.Label();
            this.filterGraph = new SolteTo.Gui.Controls.FilterGraph();
            this.filterTable = new SolteTo.Gui.Controls.FilterTable();
            this.btnBypassAll = new AlriVex.Controls.ButtonControl();
            this.btnBassEnhance = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(55, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 15);
            this.label6.TabIndex = 66;
            this.label6.Text = "IdGeneralFilters";
            // 
            // filterGraph
            // 
            this.filterGraph.BackColor = System.Drawing.Color.Transparent;
            this.filterGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filterGraph.BackgroundImage")));
            this.filterGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterGraph.DrawDimmed = false;
            this.filterGraph.DrawMarkers = true;
            this.filterGraph.FilterCount = 0;
            this.filterGraph.Location = new System.Drawing.Point(53, 285);
            this.filterGraph.Name = "filterGraph";
            this.filterGraph.Size = new System.Drawing.Size(535, 243);
            this.filterGraph.TabIndex = 97;
            // 
            // filterTable
            // 
            this.filterTable.FilterCount = 8;
            this.filterTable.Location = new System.Drawing.Point(52, 82);
            this.filterTable.Name = "filterTable";
            this.filterTable.Size = new System.Drawing.Size(530, 199);
            this.filterTable.TabIndex = 98;
            // 
            // btnBypassAll
            // 
            this.btnBypassAll.BackColor = System.Drawing.Color.Transparent;
            this.btnBypassAll.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.DualColor;
            this.btnBypassAll.ButtonLedState = false;
            this.btnBypassAll.ButtonText = "IdBypassAll";
            this.btnBypassAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypassAll.IsHoverEnabled = true;
            this.btnBypassAll.Location = new System.Drawing.Point(410, 31);
            this.btnBypassAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypassAll.Name = "btnBypassAll";
            this.btnBypassAll.Size = new System.Drawing.Size(180, 40);
            this.btnBypassAll.TabIndex = 99;
            this.btnBypassAll.UseSmallHoverHighlight = true;
            // 
            // btnBassEnhance
            // 
            this.btnBassEnhance.BackColor = System.Drawing.Color.Transparent;
            this.btnBassEnhance.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.MultiColor;
            this.btnBassEnhance.ButtonLedState = false;
            this.btnBassEnhance.ButtonText = "IdBassEnhance";
            this.btnBassEnhance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBassEnhance.IsHoverEnabled = true;
            this.btnBassEnhance.Location = new System.Drawing.Point(210, 31);
            this.btnBassEnhance.Margin = new System.Windows.Forms.Padding(4);
            this.btnBassEnhance.Name = "btnBassEnhance";
            this.btnBassEnhance.Size = new System.Drawing.Size(180, 40);
            this.btnBassEnhance.TabIndex = 100;
            this.btnBassEnhance.UseSmallHoverHighlight = true;
            // 
            // FilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.ImgAmpFilterNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnBassEnhance);
            this.Controls.Add(this.btnBypassAll);
            this.Controls.Add(this.filterTable);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.filterGraph);
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(634, 556);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion

        #region Private Members

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The designer creates the graph with FilterCount 0 and the table with FilterCount 8.
        /// NumFilters and OnInitialUpdate later replace both counts.
        /// </summary>
        private FilterGraph filterGraph;
        private FilterTable filterTable;
        private ButtonControl btnBypassAll;
        private ButtonControl btnBassEnhance;


        #endregion
    }
}
