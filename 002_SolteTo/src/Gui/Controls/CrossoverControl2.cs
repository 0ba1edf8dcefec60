/*
 * Edits a set of crossover filters and a master bypass flag held in the live preset of the
 * control's document. A filter table and a filter graph show the same filters. The ids for a name
 * global object, the bypass flag and the filter list arrive through the constructor or
 * ChangeControlObjects. OnInitialUpdate wires the child-control events, and OnUpdate pulls every
 * object once to fill the view. User edits write into the preset object, then mark the document
 * modified, notify observers and transmit to the device, while observer changes from other sources
 * come back through the ApplyUpdate overloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Framework;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Observer;
using EventArgs = System.EventArgs;

namespace SolteTo.Gui.Controls
{
    public class CrossoverControl2 : BaseCommsControl
    {
        #region Fields

        /// <summary>
        /// Global object id whose name string goes into the parent form's title; only objects with
        /// this number are applied, and the parameterless constructor keeps this default.
        /// </summary>
        private ushort _gObjIdName = 6;
        /// <summary>
        /// Preset object ids of the crossover filters, where list position is the 0-based filter
        /// index used by the table and graph; OnUpdate, ApplyUpdate, OnFilterChanged and the
        /// observer handler treat null as having no filters.
        /// </summary>
        private List<ushort> _pObjIdFilters;
        private ushort _pObjIdMasterBypass;
        /// <summary>
        /// 1-based number of the selected table row, so the matching id is
        /// _pObjIdFilters[_selectedFilter - 1]; for example 3 selects _pObjIdFilters[2].
        /// </summary>
        private int _selectedFilter = 1;
        private int _numFilters = 8;
        /// <summary>
        /// Re-entry guard for OnFilterChanged, held true while it refreshes the graph and table so
        /// that events raised by those refreshes cannot start a second commit.
        /// </summary>
        private bool blockEvents;

        #endregion Fields

        #region Constructor and initialization

        public CrossoverControl2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() first because the NumFilters setter touches filterGraph and
        /// filterTable, which exist only after InitializeComponent.
        /// </summary>
        public CrossoverControl2(ushort gObjIdName, ushort pObjIdMasterBypass, List<ushort> pObjIdFilters, int numFilters) :
            this()
        {
            _gObjIdName = gObjIdName;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            this.NumFilters = numFilters;
        }


        /// <summary>
        /// Rebinds the control to other object ids and resizes both children, but loads no values;
        /// the new objects appear once OnUpdate runs.
        /// </summary>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdMasterBypass, List<ushort> pObjIdFilters, int numFilters)
        {
            _gObjIdName = gObjIdName;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            this.NumFilters = numFilters;
        }
        #endregion Constructor and initialization

        #region Public

        public int NumFilters
        {
            get
            {
                return _numFilters;
            }
            set
            {
                // Clamps to 1..9 before pushing to both children, so 0 becomes 1 and 12 becomes 9.
                if (value < 1)
                {
                    _numFilters = 1;
                }
                else if (value > 9)
                {
                    _numFilters = 9;
                }
                else
                {
                    _numFilters = value;
                }
                this.filterGraph.FilterCount = _numFilters;
                this.filterTable.FilterCount = _numFilters;
                // Table height is read back after its FilterCount changes so the table fits the
                // new row count.
                this.filterTable.Height = this.filterTable.ControlHeight;
            }
        }

        /// <summary>
        /// Resets the selection to the first filter and subscribes to the button, table and graph
        /// events; only the graph's FilterCount is set here.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            IDspConfigDocument doc;

            doc = this.Document as IDspConfigDocument;

            _selectedFilter = 1;
            

            this.btnBypassAll.Click += OnBypassAllClick;

            this.filterTable.FilterTableSelectionChanged += this.OnSelectedFilterChanged;
            this.filterTable.FilterTableBypassChanged += this.OnFilterTableBypassChanged;
            this.filterTable.FilterTableFrequencyChanged += this.OnFilterTableFrequencyChanged;
            this.filterTable.FilterTableTypeChanged += this.OnFilterTableTypeChanged;

            this.filterGraph.FrequencyOrGainChanged += this.OnFilterGraphFrequencyOrGainChanged;
            this.filterGraph.FilterCount = this._numFilters;

        }

        /// <summary>
        /// Full refresh from the document in the order name, filters, bypass, with forceUpdate true
        /// so even a row being edited is overwritten.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            IDspConfigDocument doc;

            doc = this.Document as IDspConfigDocument;

            ApplyUpdate(true, (GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(_gObjIdName));

            if (this._pObjIdFilters != null)
            {
                // get preset objects for crossover filters
                foreach (ushort id in _pObjIdFilters)
                {
                    ApplyUpdate(true, (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(id));
                }
            }

            // get preset object for master bypass
            ApplyUpdate(true, (PresetObjDspBoolean)doc.LivePreset.GetPresetObject(_pObjIdMasterBypass));
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Shows the name as "OriginalTitle : NameString", for example "Crossover : Amp 1"; objects
        /// with another number are ignored and any failure setting the title is swallowed.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            if (gObj.GlobalObjectNumber != _gObjIdName)
            {
                return;
            }

            // Set around every view change so OnFilterChanged and OnBypassAllClick return early
            // instead of sending the refreshed values back out.
            this.DisableEventsFlag = true;

            try
            {
                this.ParentForm.Text = String.Format("{0} : {1}", this.OriginalTitle, gObj.NameString);
            }
            catch
            {
                // Ignore this for now
            }

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// The bypass flag drives both the button LED and the dimmed drawing of the graph.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspBoolean pObj)
        {
            this.DisableEventsFlag = true;
            btnBypassAll.ButtonLedState = pObj.Flag;
            filterGraph.DrawDimmed = pObj.Flag;
            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Maps the object to its position in _pObjIdFilters; objects not in the list are ignored.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspAdvCrossover pObj)
        {
            if (_pObjIdFilters == null)
            {
                return;
            }

            // is this one our filter objects?
            int index = -1;

            for (int i = 0; i < _pObjIdFilters.Count; i++)
            {
                if (pObj.PresetObjectNumber == _pObjIdFilters[i])
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                return;
            }

            this.DisableEventsFlag = true;
            this.DoFilterUpdate(pObj, index, forceUpdate);
            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// With forceUpdate false the row returned by GetCurrentEditingRow is skipped, so a change
        /// for index 2 arriving while row 2 is being edited leaves that row and its graph curve
        /// untouched.
        /// </summary>
        private void DoFilterUpdate(PresetObjDspAdvCrossover pObj, int filterIndex, bool forceUpdate)
        {
            if (forceUpdate || this.filterTable.GetCurrentEditingRow() != filterIndex)
            {
                // update filter table
                this.filterTable.UpdateTable(pObj, filterIndex);

                // update filter graph
                this.filterGraph.UpdateGraph(pObj, filterIndex, false);
            }
        }

        #endregion Private

        #region Event handlers

        /// <summary>
        /// Callback for Bypass All button.  Toggles bypass state and transmits to device.
        /// </summary>
        private void OnBypassAllClick(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }

            // toggle button
            btnBypassAll.ButtonLedState = !btnBypassAll.ButtonLedState;
            // update filter(s) bypass state
            IDspConfigDocument doc;
            PresetObjDspBoolean pObj;

            doc = this.Document as IDspConfigDocument;
            // The toggled LED state is the value written into the preset flag, so button and
            // preset stay equal.
            pObj = (PresetObjDspBoolean)doc.LivePreset.GetPresetObject(_pObjIdMasterBypass);
            pObj.Flag = this.btnBypassAll.ButtonLedState;
            filterGraph.DrawDimmed = pObj.Flag;
            doc.IsModified = true;

            // update observers
            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            // transmit to device
            this.TransmitPresetObject(pObj, false);
        }

        /// <summary>
        /// The table's SelectedFilter is 1-based like _selectedFilter, while the graph takes a
        /// 0-based index, hence fltId - 1; reselecting the same row does nothing.
        /// </summary>
        private void OnSelectedFilterChanged(object sender, EventArgs e)
        {
            int fltId = this.filterTable.SelectedFilter;

            if (fltId == _selectedFilter)
            {
                return;
            }

            _selectedFilter = fltId;

            // Redraw so the selected filter is on top.
            this.filterGraph.UpdateMarkerDrawOrder(fltId - 1, true);
        }

        private void OnFilterTableBypassChanged(int filterIndex, bool newValue)
        {
            // A bypass ticked on another row first makes that row the selected one in the table.
            if (filterIndex + 1 != _selectedFilter)
            {
                this.filterTable.SelectFilter(filterIndex);
            }

            IDspConfigDocument doc;
            PresetObjDspAdvCrossover pObj;

            doc = (this.Document as IDspConfigDocument);
            // Looks the object up through _selectedFilter rather than filterIndex, so the write
            // goes to the filter the selection points to.
            pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            pObj.Bypass = newValue;
            // Shared commit path that refreshes both views, marks the document modified, notifies
            // observers and transmits.
            this.OnFilterChanged(null, new EventArgs());

        }

        private void OnFilterTableFrequencyChanged(int filterIndex, double newValue)
        {
            // A frequency typed on another row first makes that row the selected one in the table.
            if (filterIndex + 1 != _selectedFilter)
            {
                this.filterTable.SelectFilter(filterIndex);
            }

            IDspConfigDocument doc;
            PresetObjDspAdvCrossover pObj;
            
            doc = (this.Document as IDspConfigDocument);
            pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            pObj.Frequency = newValue;
            this.OnFilterChanged(null, new EventArgs());   
        }

        private void OnFilterTableTypeChanged(int filterIndex, PresetObjDspAdvCrossover.AdvCrossoverFilterType newValue)
        {
            // Unlike bypass and frequency edits, a type change on a row that is not selected is
            // dropped rather than selecting that row.
            if (filterIndex + 1 != _selectedFilter)
                return;

            IDspConfigDocument doc;
            PresetObjDspAdvCrossover pObj;

            doc = (this.Document as IDspConfigDocument);
            pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            pObj.AdvCrossoverType = newValue;
            this.OnFilterChanged(null, new EventArgs());
        
        }

        /// <summary>
        /// Marker drags on the graph store only the frequency; the gain argument is not written to
        /// the crossover object.
        /// </summary>
        private void OnFilterGraphFrequencyOrGainChanged(int filterIndex, double freq, double gain)
        {
            // see if need to change rows in table
            if (filterIndex + 1 != _selectedFilter)
            {
                this.filterTable.SelectFilter(filterIndex);
            }

            IDspConfigDocument doc;
            PresetObjDspAdvCrossover pObj;

            doc = (this.Document as IDspConfigDocument);
            pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
            pObj.Frequency = freq;
            this.OnFilterChanged(null, new EventArgs());
        }

        /// <summary>
        /// Returns early while views are being refreshed, when no filters are bound, or when
        /// re-entered; otherwise it commits the selected filter.
        /// </summary>
        private void OnFilterChanged(object sender, EventArgs e)
        {

            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this._pObjIdFilters == null)
            {
                return;
            }

            if (blockEvents)
            {
                return;
            }
            blockEvents = true;
            IDspConfigDocument doc;
            PresetObjDspAdvCrossover pObj;

            // beware - selectedFilter is 1 based, filterIndex param is 0 based
            doc = (this.Document as IDspConfigDocument);
            // Converts the 1-based selection to the 0-based list and child index.
            pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);

            this.filterGraph.UpdateGraph(pObj, this._selectedFilter - 1, false);
            this.filterTable.UpdateTable(pObj, (this._selectedFilter - 1));
            
            doc.IsModified = true;

            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            // Transmit is called with true here, whereas OnBypassAllClick passes false.
            this.TransmitPresetObject(pObj, true);
            blockEvents = false;
        }

        /// <summary>
        /// Called by the Observer when a global object has been modified.
        /// Extended here to change this control, as well as pass it on 
        /// to child controls.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(
            ConfigObserver.NotifySource src,
            BaseGlobalObject gObj,
            object notificationSrcObject)
        {
            // Runs the base handling before this control's own update.
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Notifications raised by this control are skipped so its own edits are not applied to
            // itself a second time.
            if (notificationSrcObject == this)
            {
                return;
            }
            // if this is from hardware, update this control
            if (gObj.GlobalObjectNumber == _gObjIdName)
            {
                // A name change always updates the title, since forceUpdate is not read by this
                // overload.
                ApplyUpdate(false, gObj as GlobalObjNameString);
            }
        }

        /// <summary>
        /// Called by the Observer when a preset object has been modified.
        /// Extended here to change this control, as well as pass it on 
        /// to child controls.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(
            ConfigObserver.NotifySource src,
            BasePresetObject pObj,
            object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
            {
                return;
            }

            // if this is from hardware or configuration, update this control
            if (pObj.PresetObjectNumber == this._pObjIdMasterBypass)
            {
                // Master bypass is checked separately because its id is not in the filter list.
                ApplyUpdate(false, pObj as PresetObjDspBoolean);
            }

            if (this._pObjIdFilters == null)
            {
                return;
            }

            // Stops at the first matching id; ApplyUpdate then finds that id's index again.
            foreach (ushort id in _pObjIdFilters)
            {
                if (id == pObj.PresetObjectNumber)
                {
                    ApplyUpdate(false, pObj as PresetObjDspAdvCrossover);
                    break;
                }
            }
        }
        #endregion Event handlers

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label6;
        private AdvCrossoverTable filterTable;
        private FilterGraph filterGraph;
        private AlriVex.Controls.ButtonControl btnBypassAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// filterTable starts with FilterCount 2 and filterGraph with 0. The NumFilters setter
        /// resets both from _numFilters, and OnInitialUpdate resets only the graph.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossoverControl2));
            this.label6 = new System.Windows.Forms.Label();
            this.filterTable = new AdvCrossoverTable();
            this.filterGraph = new FilterGraph();
            this.btnBypassAll = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(55, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 15);
            this.label6.TabIndex = 66;
            this.label6.Text = "IdCrossoverFilters";
            // 
            // filterTable
            // 
            this.filterTable.FilterCount = 2;
            this.filterTable.Location = new System.Drawing.Point(52, 84);
            this.filterTable.Name = "filterTable";
            this.filterTable.Size = new System.Drawing.Size(530, 67);
            this.filterTable.TabIndex = 98;
            // 
            // filterGraph
            // 
            this.filterGraph.BackColor = System.Drawing.Color.Transparent;
            this.filterGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filterGraph.BackgroundImage")));
            this.filterGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterGraph.DrawDimmed = false;
            this.filterGraph.DrawMarkers = true;
            this.filterGraph.FilterCount = 0;
            this.filterGraph.Location = new System.Drawing.Point(53, 160);
            this.filterGraph.Name = "filterGraph";
            this.filterGraph.Size = new System.Drawing.Size(535, 243);
            this.filterGraph.TabIndex = 97;
            // 
            // btnBypassAll
            // 
            this.btnBypassAll.BackColor = System.Drawing.Color.Transparent;
            this.btnBypassAll.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Amber;
            this.btnBypassAll.ButtonLedState = false;
            this.btnBypassAll.ButtonText = "IdBypassAll";
            this.btnBypassAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypassAll.IsHoverEnabled = true;
            this.btnBypassAll.Location = new System.Drawing.Point(372, 32);
            this.btnBypassAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypassAll.Name = "btnBypassAll";
            this.btnBypassAll.Size = new System.Drawing.Size(218, 40);
            this.btnBypassAll.TabIndex = 100;
            this.btnBypassAll.UseSmallHoverHighlight = true;
            // 
            // CrossoverControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.ImgAmpXOverNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnBypassAll);
            this.Controls.Add(this.filterTable);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.filterGraph);
            this.Name = "CrossoverControl2";
            this.Size = new System.Drawing.Size(634, 446);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
