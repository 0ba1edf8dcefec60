/*
 * Edits a set of crossover filter preset objects, a master bypass flag and a global name string,
 * all taken from the document's live preset. OnUpdate, and observer notifications from other
 * sources, push each object into the filter table, the filter graph and the bypass button while
 * DisableEventsFlag is set. User edits from the table, graph or button go the other way: they
 * write into the preset object, mark the document modified, notify observers and transmit.
 * OnInitialUpdate hooks all the handlers, so no edit is acted on before it runs. selectedFilter
 * counts from 1, while table and graph rows count from 0.
 */
namespace SolteTo.Gui.Controls
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using SolteTo.Device.Config;
    using SolteTo.Device.GlobalObj;
    using SolteTo.Device.PresetObj;
    using SolteTo.Gui.Observer;

    #endregion Namespaces
    
    /// <summary>
    /// This control is required to present the advanced Crossover editors.
    /// </summary>
    public class CrossoverControl2 : BaseCommsControl
    {
        #region Construction & Destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CrossoverControl2()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the object ids this control edits; the list is held by reference, so
        /// pObjIdFilters and the caller share one List.
        /// </summary>
        public CrossoverControl2(UInt16 gObjIdName, UInt16 pObjIdMasterBypass, List<UInt16> pObjIdFilters, Int32 numFilters)
            : this()
        {
            this.globalObjIdName = gObjIdName;
            this.pObjIdFilters = pObjIdFilters;
            this.pObjIdMasterBypass = pObjIdMasterBypass;
            // Set last and through the property, so that the clamping and the table and graph
            // resizing apply.
            this.NumFilters = numFilters;
        }

        /// <summary>
        /// Rebinds the control to other objects; only the filter counts change here, and object
        /// values are read on the next OnUpdate.
        /// </summary>
        public void ChangeControlObjects(UInt16 gObjIdName, UInt16 pObjIdMasterBypass, List<UInt16> pObjIdFilters, Int32 numFilters)
        {
            this.globalObjIdName = gObjIdName;
            this.pObjIdFilters = pObjIdFilters;
            this.pObjIdMasterBypass = pObjIdMasterBypass;
            this.NumFilters = numFilters;
        }

        /// <summary>
        /// Clamps the count to 1..9, for example 0 becomes 1, 12 becomes 9 and 4 stays 4, then
        /// gives that count to the graph and the table.
        /// </summary>
        public Int32 NumFilters
        {
            set
            {
                if (value < 1)
                {
                    this.numFilters = 1;
                }
                else if (value > 9)
                {
                    this.numFilters = 9;
                }
                else
                {
                    this.numFilters = value;
                }
                this.filterGraph.FilterCount = this.numFilters;
                this.filterTable.FilterCount = this.numFilters;
                // Ensure Control is not larger then data.
                this.filterTable.Height = this.filterTable.ControlHeight;
            }
            get
            {
                return this.numFilters;
            }
        }

        /// <summary>
        /// Resets selection to the first row and hooks the table, graph and button events; each
        /// call adds the handlers again.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;

            // 1-based, so 1 is table row 0 and graph index 0.
            this.selectedFilter = 1;

            // Hook external events
            this.btnBypassAll.Click += new System.EventHandler(this.btnBypassAll_Click);

            // Hook control specific events
            this.filterTable.FilterTableSelectionChanged += new System.EventHandler(this.FilterTableSelectionChanged);
            this.filterTable.FilterTableBypassChanged += new AdvCrossoverTable.FilterTableBypassChangedHandler(this.FilterTableBypassChanged);
            this.filterTable.FilterTableFrequencyChanged += new AdvCrossoverTable.FilterTableParamChangedHandler(this.FilterTableFrequencyChanged);
            this.filterTable.FilterTableTypeChanged += new AdvCrossoverTable.FilterTableTypeChangedHandler(this.FilterTableTypeChanged);
            this.filterGraph.FrequencyOrGainChanged += new FilterGraph.FilterGraphFreqGainChangedHandler(this.FilterGraphFreqGainChanged);
            // The designer leaves the graph count at 0, so it is brought in line with numFilters
            // here.
            this.filterGraph.FilterCount = this.numFilters;
        }

        #endregion Construction & Destruction

        #region BaseControl Methods

        /// <summary>
        /// Full reload: passing true as fromLoad forces every filter row to redraw, even the one
        /// being edited.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;

            // The casts throw InvalidCastException if an id names an object of another type.
            this.InternalSetGlobalObjectInfo(true, (GlobalObjNameString)(doc.GlobalObjects.GetGlobalObject(this.globalObjIdName)));
            if (this.pObjIdFilters != null)
            {
                foreach (UInt16 pObjectId in this.pObjIdFilters)
                {
                    // Each id is looked up separately, and the callee maps it back to its row.
                    this.InternalSetPresetFilterObjectInfo(true, (PresetObjDspAdvCrossover)(doc.LivePreset.GetPresetObject(pObjectId)));
                }
            }
            this.InternalSetMasterBypassObjectInfo(true, (PresetObjDspBoolean)(doc.LivePreset.GetPresetObject(this.pObjIdMasterBypass)));
        }

        /// <summary>
        /// Acts only for the object matching globalObjIdName and sets the parent form title to
        /// "OriginalTitle : name". Any failure, such as ParentForm being null, is swallowed.
        /// </summary>
        private void InternalSetGlobalObjectInfo(bool fromLoad, GlobalObjNameString gObj)
        {
            if(gObj.GlobalObjectNumber != this.globalObjIdName)
            {
                return;
            }

            // With the flag set, btnBypassAll_Click and FilterObjectChanged_EventHandler return at
            // once, so changes made from code are not sent back as user edits.
            this.DisableEventsFlag = true;
            
            try
            {
                this.ParentForm.Text = string.Format("{0} : {1}", this.OriginalTitle, gObj.NameString);
            }
            catch
            {
            }

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Does not check the object id, so callers must pass the master bypass object. Its flag
        /// drives both the button LED and the dimming of the graph.
        /// </summary>
        private void InternalSetMasterBypassObjectInfo(bool fromLoad, PresetObjDspBoolean pObj)
        {
            this.DisableEventsFlag = true;

            this.btnBypassAll.ButtonLedState = pObj.Flag;
            this.filterGraph.DrawDimmed = pObj.Flag;

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Finds the object's row by its position in pObjIdFilters. For example, with ids [40, 41,
        /// 42], object 41 maps to row 1. An object not in the list, or a null list, leaves the
        /// display unchanged.
        /// </summary>
        private void InternalSetPresetFilterObjectInfo(bool fromLoad, PresetObjDspAdvCrossover pObj)
        {
            if(this.pObjIdFilters == null)
            {
                return;
            }

            Int32 filterIndex = -1;

            for (Int32 i = 0; i < this.pObjIdFilters.Count; ++i)
            {
                if (pObj.PresetObjectNumber == this.pObjIdFilters[i])
                {
                    filterIndex = i;
                    break;
                }
            }
            
            if (filterIndex == -1)
            {
                return;
            }

            this.DisableEventsFlag = true;

            this.InternalSetPresetFilterObjectInfo(pObj, filterIndex, fromLoad);

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Loads pass true. Observer updates pass false, so a row still being edited is not
        /// overwritten.
        /// </summary>
        private void InternalSetPresetFilterObjectInfo(PresetObjDspAdvCrossover pObj, Int32 displayIndex, bool forceUpdate)
        {
            // If this is nor a forced update, don't update the table if the row being edited is the one updated.
            // This prevents the user from loosing focus on a particular table cell while editing.
            if (forceUpdate || this.filterTable.GetCurrentEditingRow() != displayIndex)
            {
                this.filterTable.UpdateTable(pObj, displayIndex);
                this.filterGraph.UpdateGraph(pObj, displayIndex, false);
            }
        }

        #endregion BaseControl Methods

        #region Event Handlers

        /// <summary>
        /// Toggles master bypass: it flips the LED, copies the LED state into the preset object and
        /// dims the graph. It then marks the document modified, notifies observers and transmits.
        /// </summary>
        private void btnBypassAll_Click(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag)
            {
                // No need to do anything this is responsibility of event that disabled events
                return;
            }

            // The LED is toggled first and then read back, so the button state decides the new
            // flag value.
            this.btnBypassAll.ButtonLedState = !this.btnBypassAll.ButtonLedState;


            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspBoolean pObj = (PresetObjDspBoolean)doc.LivePreset.GetPresetObject(this.pObjIdMasterBypass);
            pObj.Flag = this.btnBypassAll.ButtonLedState;
            this.filterGraph.DrawDimmed = pObj.Flag;

            doc.IsModified = true;

            // Notify Observers and Transmit
            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            this.TransmitPresetObject(pObj, false);      
        }

        #endregion Event Handlers

        #region AdvXbover Filter Table & Filter Graph Handling

        /// <summary>
        /// The table reports a 1-based row. The graph marker order is redrawn only when that row
        /// differs from the stored one. For example, row 3 gives selectedFilter 3 and graph index
        /// 2.
        /// </summary>
        private void FilterTableSelectionChanged(object sender, EventArgs e)
        {
            // Update the selected filter index.
            Int32 filter = this.filterTable.SelectedFilter;

            if (filter == this.selectedFilter)
            {
                return;
            }

            this.selectedFilter = filter;
            this.filterGraph.UpdateMarkerDrawOrder(filter-1, true);
        }

        /// <summary>
        /// The row is selected first, so the value is written to its filter's object. The shared
        /// handler then redraws, marks the document modified, notifies and transmits.
        /// </summary>
        private void FilterTableBypassChanged(Int32 index, bool flag)
        {
            // index counts from 0. The object below is looked up by selectedFilter, not index, so
            // this relies on SelectFilter having moved selectedFilter to index + 1.
            if (index + 1 != this.selectedFilter)
            {
                this.filterTable.SelectFilter(index);
            }

            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspAdvCrossover pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(this.pObjIdFilters[this.selectedFilter-1]);
            pObj.Bypass = flag;

            // Notify changes to observers and tie in the event handling.
            this.FilterObjectChanged_EventHandler(null, new EventArgs());
        }

        /// <summary>
        /// Same path as the bypass change, but writes the frequency.
        /// </summary>
        private void FilterTableFrequencyChanged(Int32 index, double frequency)
        {
            if (index + 1 != this.selectedFilter)
            {
                this.filterTable.SelectFilter(index);
            }

            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspAdvCrossover pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(this.pObjIdFilters[this.selectedFilter-1]);
            pObj.Frequency = frequency;

            // Notify changes to observers and tie in the event handling.
            this.FilterObjectChanged_EventHandler(null, new EventArgs());
        }

        /// <summary>
        /// Unlike bypass and frequency, a type change on a row other than the selected one is
        /// dropped rather than selecting that row.
        /// </summary>
        private void FilterTableTypeChanged(Int32 index, PresetObjDspAdvCrossover.AdvCrossoverFilterType type)
        {
            if ((index + 1) != this.selectedFilter)
            {
                return;
            }

            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspAdvCrossover pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(this.pObjIdFilters[this.selectedFilter - 1]);
            pObj.AdvCrossoverType = type;

            // Notify changes to observers and tie in the event handling.
            this.FilterObjectChanged_EventHandler(null, new EventArgs());
        }

        /// <summary>
        /// The graph reports both frequency and gain for a dragged marker; only the frequency is
        /// written to the object.
        /// </summary>
        private void FilterGraphFreqGainChanged(Int32 index, double freq, double gain)
        {
            if (index + 1 != this.selectedFilter)
            {
                this.filterTable.SelectFilter(index);
            }
            // Currently discard gain as not used by this filter.

            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspAdvCrossover pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(this.pObjIdFilters[this.selectedFilter - 1]);
            pObj.Frequency = freq;

            // Notify changes to observers and tie in the event handling.
            this.FilterObjectChanged_EventHandler(null, new EventArgs());
        }

        /// <summary>
        /// Such events sent when User modifies a filter.
        /// </summary>
        private void FilterObjectChanged_EventHandler(object sender, EventArgs e)
        {
            // Shared tail of every filter edit: it redraws the selected filter, then marks the
            // document modified, notifies observers and transmits.
            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this.pObjIdFilters == null)
            {
                return;
            }

            // Set at the start and cleared at the end. Any call made while UpdateGraph or
            // UpdateTable runs returns here instead of notifying and transmitting twice.
            if (this.filterGraphDragging)
            {
                // We're being called re-entrentially here when the update detects the extents have changed.
                // Just exit out.
                return;
            }

            this.filterGraphDragging = true;

            // Notify changes to observers and transmit
            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            // The object is always that of the selected row, which is why each caller selects or
            // checks the row first.
            PresetObjDspAdvCrossover pObj = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(this.pObjIdFilters[this.selectedFilter-1]);

            // Both graph and table use the same range values. Updating the graph ensures the frequency
            // doesn't stray outside of the graph panel, and updating the table ensures this 
            // change carries into the pObject (for transmission).
            this.filterGraph.UpdateGraph(pObj, this.selectedFilter-1, false);
            this.filterTable.UpdateTable(pObj, this.selectedFilter-1);

            doc.IsModified = true;

            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            // Filter edits pass true here, while the master bypass click passes false.
            this.TransmitPresetObject(pObj, true);

            this.filterGraphDragging = false;
        }

        #endregion Advanced Filter Table & Filter Graph Handling

        #region Config Observer Handling

        /// <summary>
        /// Skips notifications this control raised itself. Otherwise it refreshes the title only
        /// when the global object number matches.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // This is sent from ourselves, ignore.
            if (notificationSrcObject == this)
            {
                return;
            }

            if (gObj.GlobalObjectNumber == this.globalObjIdName)
            {
                this.InternalSetGlobalObjectInfo(false, gObj as GlobalObjNameString);
            }
        }

        /// <summary>
        /// Refreshes the bypass button and any matching filter row when the change came from
        /// elsewhere. The update is not forced, so a row being edited keeps its text.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            // This is sent from ourselves, ignore.
            if (notificationSrcObject == this)
            {
                return;
            }

            if (pObj.PresetObjectNumber == this.pObjIdMasterBypass)
            {
                // The "as" cast yields null if the object is not a PresetObjDspBoolean.
                this.InternalSetMasterBypassObjectInfo(false, pObj as PresetObjDspBoolean);
            }
            
            if(this.pObjIdFilters == null)
            {
                return;
            }

            foreach (UInt16 pObjectId in this.pObjIdFilters)
            {
                if (pObjectId == pObj.PresetObjectNumber)
                {
                    this.InternalSetPresetFilterObjectInfo(false, pObj as PresetObjDspAdvCrossover);
                    // Stops at the first matching id; the callee finds the row again by itself.
                    break;
                }
            }
        }

        #endregion Config Observer Handling

        #region Dispose & ComponentDesigner

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when disposing from managed code, then lets the
            // base class clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolteTo.Gui.Controls.CrossoverControl2));
            this.label6 = new System.Windows.Forms.Label();
            this.filterTable = new SolteTo.Gui.Controls.AdvCrossoverTable();
            this.filterGraph = new SolteTo.Gui.Controls.FilterGraph();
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
            this.staticControlExtender.SetLocalisationId(this.label6, SolteTo.Gui.Localisation.Strings.String1);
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
            this.btnBypassAll.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.RedToGreen;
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

        #endregion Dispose & ComponentDesigner

        #region Variables

        /// <summary>
        /// Position i holds the preset object id for display row i; null turns off all filter
        /// handling.
        /// </summary>
        private List<UInt16> pObjIdFilters;

        private ushort pObjIdMasterBypass;

        /// <summary>
        /// Replaced by the id passed to the constructor or to ChangeControlObjects.
        /// </summary>
        private UInt16 globalObjIdName = 6;

        private Int32 selectedFilter = 1;

        private IContainer components;
        private Label label6;

        /// <summary>
        /// Guards FilterObjectChanged_EventHandler against being entered again while it is
        /// redrawing.
        /// </summary>
        private bool filterGraphDragging;

        /// <summary>
        /// Stays 8 until NumFilters is set. The designer starts the table at 2 rows and the graph
        /// at 0, and OnInitialUpdate brings the graph to this count.
        /// </summary>
        private Int32 numFilters = 8;

        #endregion Variables
 
        #region Controls

        private AdvCrossoverTable filterTable;
        private FilterGraph filterGraph;
        private AlriVex.Controls.ButtonControl btnBypassAll;

        #endregion Controls
    }
}
