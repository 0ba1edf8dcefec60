/*
 * A WinForms control that edits a bank of DSP filter objects and a master bypass flag held in the
 * live preset of a PotProcessorCfgDoc, through a table, a graph and a toggle button. The object
 * IDs given to a constructor or to ChangeControlObjects choose which preset objects it edits, and
 * which global name object, if any, supplies the window title. OnInitialUpdate attaches the event
 * handlers, and OnUpdate then pulls every current value into the views. A user edit in the table
 * or graph is written into the selected filter object, and OnFilterChanged then redraws both
 * views, marks the document modified, notifies peers and transmits the object. Changes made by
 * other observers arrive through the two config observer overrides and are applied with
 * DisableEventsFlag set, so the edit handlers guarded by it do not send them back out.
 */
#region Using directives

using System;
using System.Collections.Generic;
using PotProcessor.Gui.Sync;
using SolteTo.Gui.Controls;

#endregion

namespace PotProcessor.Gui.Controls
{
    public class FilterControlLg : BaseCommsControl
    {
        // Original control data
		private string _fixedName = string.Empty;
        /// <summary>
        /// A nonzero value means the title comes from the global name object with this number; zero
        /// means _fixedName is used instead. The default of 16 stays in effect only with the
        /// parameterless constructor.
        /// </summary>
        private ushort _gObjIdName = 16;

		// Filter and bypass object IDs
		private List<ushort> _pObjIdFilters;
		private ushort _pObjIdMasterBypass;

		/// <summary>
		/// While true, OnFilterChanged returns at once. The graph handlers hold it while writing to
		/// the filter object and clear it before calling OnFilterChanged themselves.
		/// </summary>
		private bool blockEvents;

        public FilterControlLg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets _gObjIdName to 0 so that OnUpdate titles the parent form with fixedName and looks
        /// up no global object.
        /// </summary>
        public FilterControlLg(string fixedName, ushort pObjIdMasterBypass, List<ushort> pObjIdFilters, int numFilters) : this() 
        {
            _fixedName = fixedName;
            _gObjIdName = 0;
            _pObjIdFilters = pObjIdFilters;
			_pObjIdMasterBypass = pObjIdMasterBypass;
			NumFilters = numFilters;
        }

        /// <summary>
        /// Leaves _fixedName empty, so the title depends on the global name object gObjIdName.
        /// </summary>
        public FilterControlLg(ushort gObjIdName, ushort pObjIdMasterBypass, List<ushort> pObjIdFilters, int numFilters) : this() 
        {
            _gObjIdName = gObjIdName;
            _pObjIdFilters = pObjIdFilters;
			_pObjIdMasterBypass = pObjIdMasterBypass;
			NumFilters = numFilters;
        }

        /// <summary>
        /// Only swaps the IDs and the filter count. Nothing is redrawn here apart from the views'
        /// filter count.
        /// </summary>
        public void ChangeControlObjects(string fixedName, ushort pObjIdMasterBypass, List<ushort> pObjIdFilters, int numFilters)
        {
            _fixedName = fixedName;
            _gObjIdName = 0;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            NumFilters = numFilters;
        }

        /// <summary>
        /// Unlike the string overload, this leaves _fixedName as it was.
        /// </summary>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdMasterBypass, List<ushort> pObjIdFilters, int numFilters)
        {
            _gObjIdName = gObjIdName;
            _pObjIdFilters = pObjIdFilters;
            _pObjIdMasterBypass = pObjIdMasterBypass;
            NumFilters = numFilters;
        }

		/// <summary>
		/// One-based index of the filter being edited, while the table and graph callbacks use
		/// zero-based indices. For example, filter 3 is list entry 2.
		/// </summary>
		private int _selectedFilter = 1;
		private int _numFilters = 8;
		/// <summary>
		/// The setter clamps to the range 1 to 9, so 0 becomes 1, 12 becomes 9 and 8 stays 8. It
		/// then pushes the result to both views.
		/// </summary>
		public int NumFilters
		{
			get { return _numFilters; }
			set
			{
				if (value < 1)
					_numFilters = 1;
				else if (value > 9)
					_numFilters = 9;
				else
					_numFilters = value;

				filterGraph.FilterCount = _numFilters;
				filterTable.FilterCount = _numFilters;
				filterTable.Height = filterTable.ControlHeight; // Hack to recalculate the minimum height
			}
		}

        /// <summary>
        /// Resets the selection to filter 1 and subscribes every table, graph and button handler.
        /// No preset values are read here; OnUpdate does that.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;

			// By default, select the 1st filter.
			_selectedFilter = 1;

			// Setup events.
			btnBypassAll.Click += OnBypassAllClick;

			filterTable.FilterTableSelectionChanged += OnSelectedFilterChanged;
			filterTable.FilterTableBypassChanged += OnFilterTableBypassChanged;
			filterTable.FilterTableFrequencyChanged += OnFilterTableFrequencyChanged;
			filterTable.FilterTableGainChanged += OnFilterTableGainChanged;
			filterTable.FilterTableQFChanged += OnFilterTableQFChanged;
			filterTable.FilterTableTypeChanged += OnFilterTableTypeChanged;

			filterGraph.FrequencyOrGainChanged += OnFilterGraphFrequencyOrGainChanged;
			filterGraph.QFChanged += OnFilterGraphQFChanged;

			// Inform the UI components how many filters to draw.
			filterGraph.FilterCount = _numFilters;
        }

        /// <summary>
        /// Refreshes the title, then every listed filter, then the master bypass. Each call passes
        /// forceUpdate true, so even a table row that is being edited is overwritten.
        /// </summary>
        public override void OnUpdate() 
        {
            base.OnUpdate();
            PotProcessor.Device.Config.PotProcessorCfgDoc doc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;

            if (_gObjIdName != 0)
            {
                ApplyUpdate(true, (SolteTo.Device.GlobalObj.GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(_gObjIdName));
            }
            else
            {
                try
                {
                    // The empty catch swallows the exception raised when the control has no parent
                    // form yet.
                    ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, _fixedName);
                }
                catch { }
            }

            if (null != _pObjIdFilters)
            {
                foreach (ushort filterId in _pObjIdFilters)
                {
                    ApplyUpdate(true, (SolteTo.Device.PresetObj.PresetObjDspFilter)doc.LivePreset.GetPresetObject(filterId));
                }
            }

			ApplyUpdate(true, (SolteTo.Device.PresetObj.PresetObjDspBoolean)doc.LivePreset.GetPresetObject(_pObjIdMasterBypass));
        }

        /// <summary>
        /// Ignores any name object whose number differs from _gObjIdName, and otherwise sets the
        /// title to "OriginalTitle : name".
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, SolteTo.Device.GlobalObj.GlobalObjNameString gObj)
        {
            if(gObj.GlobalObjectNumber != _gObjIdName)
                return;

            DisableEventsFlag = true;
            try
            {
                ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch { }
            DisableEventsFlag = false;
        }

		/// <summary>
		/// The bypass flag drives both the button LED and the dimmed drawing of the graph.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, SolteTo.Device.PresetObj.PresetObjDspBoolean pObj)
		{
			DisableEventsFlag = true;

			btnBypassAll.ButtonLedState = pObj.Flag;
			filterGraph.DrawDimmed = pObj.Flag;

			DisableEventsFlag = false;
		}

        /// <summary>
        /// Finds the object's list position by a linear search and stops at the first match. For
        /// example, with IDs {40, 41, 42}, object 42 maps to index 2. Objects that are not in the
        /// list are ignored.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, SolteTo.Device.PresetObj.PresetObjDspFilter pObj)
        {
			if (null == _pObjIdFilters)
				return;

			// Determine the filter index.
			int index = -1;
			for (int i = 0; i < _pObjIdFilters.Count; ++i)
			{
				if (pObj.PresetObjectNumber == _pObjIdFilters[i])
				{
					index = i;
					break;
				}
			}

			// Did we find the filter index?
			if (-1 == index)
				return;

            DisableEventsFlag = true;

			DoFilterUpdate(pObj, index, forceUpdate);

            DisableEventsFlag = false;
        }

		/// <summary>
		/// OnUpdate passes forceUpdate true and the observer path passes false, so only changes
		/// from peers can be skipped for the row being edited.
		/// </summary>
		private void DoFilterUpdate(SolteTo.Device.PresetObj.PresetObjDspFilter pObj, int filterIndex, bool forceUpdate)
		{
			// Don't update that filter's display if it is in table edit mode (since we're currently editing it!)
			// Instead, that display will be updated when the user clicks on another display.
			if (forceUpdate || filterTable.GetCurrentEditingRow() != filterIndex)
			{
				filterTable.UpdateTable(pObj, filterIndex);
				filterGraph.UpdateGraph(pObj, filterIndex);
			}
		}

		/// <summary>
		/// Toggles the LED first and then copies its new state into the bypass preset object, so
		/// the button state is the source of truth here. The transmit call passes false, whereas
		/// OnFilterChanged passes true.
		/// </summary>
		private void OnBypassAllClick(object sender, EventArgs e)
		{
			if (DisableEventsFlag)
				return;

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;

			// Note: The button keeps track of its own state.
			btnBypassAll.ButtonLedState = ! btnBypassAll.ButtonLedState;
			SolteTo.Device.PresetObj.PresetObjDspBoolean pObj = (SolteTo.Device.PresetObj.PresetObjDspBoolean)cfgDoc.LivePreset.GetPresetObject(_pObjIdMasterBypass);
			pObj.Flag = btnBypassAll.ButtonLedState;
			filterGraph.DrawDimmed = pObj.Flag;

			cfgDoc.IsModified = true;                                                      // Indicate to the framework that we've made a change
            DoNotifyPresetObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.User, pObj);   // Notify our peers
            TransmitPresetObject(pObj, false);                                             // Send our parameter change to the target device
		}

		/// <summary>
		/// filterTable.SelectedFilter is one-based like _selectedFilter, so the graph receives
		/// newFilter - 1. Reselecting the current filter does nothing.
		/// </summary>
		private void OnSelectedFilterChanged(object sender, EventArgs e)
		{
			int newFilter = filterTable.SelectedFilter;
			if (newFilter == _selectedFilter)
				return;

			_selectedFilter = newFilter;

			filterGraph.UpdateMarkerDrawOrder(newFilter - 1, true);
		}

		/// <summary>
		/// The table handlers share one pattern: select the edited row if it is not current, write
		/// the new value into the object at _selectedFilter - 1, then call OnFilterChanged. They
		/// rely on _selectedFilter equalling filterIndex + 1 once SelectFilter returns. They do not
		/// check DisableEventsFlag themselves; only OnFilterChanged's broadcast is suppressed by
		/// it.
		/// </summary>
		private void OnFilterTableBypassChanged(int filterIndex, bool newValue)
		{
			if ((filterIndex + 1) != _selectedFilter)
				this.filterTable.SelectFilter(filterIndex);

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter-1]);
			pObj.Bypass = newValue;

			OnFilterChanged(null, new EventArgs());
		}

		private void OnFilterTableFrequencyChanged(int filterIndex, double newValue)
		{
			if ((filterIndex + 1) != _selectedFilter)
				this.filterTable.SelectFilter(filterIndex);

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter-1]);
			pObj.Frequency = newValue;

			OnFilterChanged(null, new EventArgs());
		}

		private void OnFilterTableGainChanged(int filterIndex, double newValue)
		{
			if ((filterIndex + 1) != _selectedFilter)
				this.filterTable.SelectFilter(filterIndex);

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
			pObj.Gain = newValue;

			OnFilterChanged(null, new EventArgs());
		}

		private void OnFilterTableQFChanged(int filterIndex, double newValue)
		{
			if ((filterIndex + 1) != _selectedFilter)
				this.filterTable.SelectFilter(filterIndex);

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
			pObj.QFactor = newValue;

			OnFilterChanged(null, new EventArgs());
		}

		/// <summary>
		/// Unlike the other table handlers, a type change on a row that is not selected is dropped
		/// rather than selecting that row.
		/// </summary>
		private void OnFilterTableTypeChanged(int filterIndex, SolteTo.Device.PresetObj.PresetObjDspFilter.GeneralFilterType newValue)
		{
			// Only update the filter that we're visiting.
			if ((filterIndex + 1) != _selectedFilter)
				return;

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
			pObj.FilterType = newValue;

			OnFilterChanged(null, new EventArgs());
		}

		/// <summary>
		/// A graph drag reports frequency and gain together, so both are written to the same object
		/// before a single OnFilterChanged call.
		/// </summary>
		private void OnFilterGraphFrequencyOrGainChanged(int filterIndex, double freq, double gain)
		{
			if ((filterIndex + 1) != _selectedFilter)
				this.filterTable.SelectFilter(filterIndex);

			blockEvents = true;

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
			pObj.Frequency = freq;
			pObj.Gain = gain;

			blockEvents = false;
			OnFilterChanged(null, new EventArgs());
		}

		/// <summary>
		/// Holds blockEvents while writing the Q factor, then clears it so that the OnFilterChanged
		/// call below is not blocked.
		/// </summary>
		private void OnFilterGraphQFChanged(int filterIndex, double q)
		{
			if ((filterIndex + 1) != _selectedFilter)
				this.filterTable.SelectFilter(filterIndex);

			blockEvents = true;

			PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);
			pObj.QFactor = q;

			blockEvents = false;
			OnFilterChanged(null, new EventArgs());
		}

		/// <summary>
		/// Guards in order: events disabled, no filter list, or already running. blockEvents stays
		/// set across the redraw, the notification and the transmit, so any re-entrant call made
		/// during them returns immediately.
		/// </summary>
		private void OnFilterChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

			if (null == _pObjIdFilters)
				return;

			if (blockEvents)
				return;

			blockEvents = true;

            PotProcessor.Device.Config.PotProcessorCfgDoc cfgDoc = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;
			SolteTo.Device.PresetObj.PresetObjDspFilter pObj = (SolteTo.Device.PresetObj.PresetObjDspFilter)cfgDoc.LivePreset.GetPresetObject(_pObjIdFilters[_selectedFilter - 1]);

			// Let the graph BE the logic, and then carry the filter state along.
			this.filterGraph.UpdateGraph(pObj, (this._selectedFilter - 1));
			this.filterTable.UpdateTable(pObj, (this._selectedFilter - 1));

            // Do book-keeping and propagate changes.
            cfgDoc.IsModified = true;                                              // Indicate to the framework that we've made a change.
            DoNotifyPresetObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.User, pObj);    // Notify our peers.

			// We must transmit all for the filter to be updated.  Especially the guarentee from 
			// this function that the graph was accurate for the filter entered.
			this.TransmitPresetObject(pObj, true);

			blockEvents = false;
		}

        //// Config observer events ///////////////////////////////////////////
        
        protected override void OnConfigObserverGlobalObjectChanged(SolteTo.Gui.Observer.ConfigObserver.NotifySource src, SolteTo.Device.GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
        {
            // Global name changes from peers are applied with forceUpdate false.
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            if (notificationSrcObject == this)      // If I am the source of this event notification, ignore it.
                return;

            // Only the name object this control is bound to is applied; all others are ignored.
            if (gObj.GlobalObjectNumber == _gObjIdName)
                ApplyUpdate(false, gObj as SolteTo.Device.GlobalObj.GlobalObjNameString);
        }

        /// <summary>
        /// A peer's change is applied to the bypass display if it is the master bypass object, and
        /// to one filter row if its number is in _pObjIdFilters. forceUpdate is false, so the row
        /// currently being edited in the table keeps the user's input.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(SolteTo.Gui.Observer.ConfigObserver.NotifySource src, SolteTo.Device.PresetObj.BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)      // If I am the source of this event notification, ignore it.
                return;

			if (pObj.PresetObjectNumber == _pObjIdMasterBypass)
				ApplyUpdate(false, pObj as SolteTo.Device.PresetObj.PresetObjDspBoolean);


            // The bypass check above runs even when no filter list is set.
            if (null == _pObjIdFilters)
                return;
            foreach(ushort id in _pObjIdFilters)
            {
				if (id == pObj.PresetObjectNumber)
				{
					ApplyUpdate(false, pObj as SolteTo.Device.PresetObj.PresetObjDspFilter);
					break;
				}
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-created child controls. filterGraph and filterTable carry all the filter
        /// display and editing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label6;
        private FilterGraph filterGraph;
        private FilterTable filterTable;
        private AlriVex.Controls.ButtonControl btnBypassAll;

        /// <summary>
        /// Disposes the designer's component container and then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The FilterCount values set here, 0 for the graph and 8 for the table,
        /// are replaced by the NumFilters setter whenever a constructor with IDs runs.
        /// errorProvider is declared outside this listing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControlLg));
            this.label6 = new System.Windows.Forms.Label();
            this.filterGraph = new FilterGraph();
            this.filterTable = new FilterTable();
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
            this.btnBypassAll.ButtonLed = (AlriVex.Controls.ButtonControl.ButtonLedType)1;
            this.btnBypassAll.ButtonLedState = false;
            this.btnBypassAll.ButtonText = "IdBypassAll";
            this.btnBypassAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypassAll.IsHoverEnabled = true;
            this.btnBypassAll.Location = new System.Drawing.Point(373, 31);
            this.btnBypassAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypassAll.Name = "btnBypassAll";
            this.btnBypassAll.Size = new System.Drawing.Size(218, 40);
            this.btnBypassAll.TabIndex = 99;
            this.btnBypassAll.UseSmallHoverHighlight = true;
            // 
            // FilterControlLg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.ImgAmpFilterNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnBypassAll);
            this.Controls.Add(this.filterTable);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.filterGraph);
            this.Name = "FilterControlLg";
            this.Size = new System.Drawing.Size(634, 556);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
