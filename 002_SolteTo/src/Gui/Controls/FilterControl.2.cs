/*
 * Edits one set of live-preset objects (a list of DSP filters, a master bypass flag and a
 * bass-enhance switch) through a filter table, a filter graph and two LED buttons, and shows a
 * title taken from a global name object or a fixed string. The object ids come from the
 * constructors or ChangeControlObjects. OnInitialUpdate wires the widget events, and OnUpdate
 * pulls every bound object into the widgets with a forced refresh. User edits write to the live
 * preset object of the filter being edited, then go through FilterTable_TableChanged to redraw,
 * mark the document modified, notify observers and transmit. Observer notifications from other
 * sources refresh the widgets while DisableEventsFlag is set, so the button handlers and
 * FilterTable_TableChanged ignore events raised by the refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolteTo.Properties;

using SolteTo.Gui.Observer;

using SolteTo.Device.Config;

using SolteTo.Device.PresetObj;
using SolteTo.Device.GlobalObj;

namespace SolteTo.Gui.Controls
{
	public partial class FilterControl : BaseCommsControl
	{
		/// <summary>
		/// Filter object ids in table row order, so list position i is row i + 1. When null,
		/// OnUpdate, the observer path and FilterTable_TableChanged skip the filters.
		/// </summary>
		private List<ushort> m_PObjIdFilters;
		private ushort m_PObjIdMasterBypass;
		private ushort m_PObjIdBassEnhance = 1;
		/// <summary>
		/// Used as the title suffix only while m_GObjIdName is 0.
		/// </summary>
		private string m_FixedName = string.Empty;

		/// <summary>
		/// Id of the global name object that supplies the title; 0 means use m_FixedName instead.
		/// The default of 6 stays only with the parameterless constructor.
		/// </summary>
		private ushort m_GObjIdName = 6;
		private int m_NumFilters = 8;
		/// <summary>
		/// 1-based number of the filter being edited, kept equal to the table's selected filter. It
		/// indexes m_PObjIdFilters as m_CurrentEditingGraphAdj - 1.
		/// </summary>
		private int m_CurrentEditingGraphAdj = 1;

		#region Constructor

		/// <summary>
		/// Leaves m_PObjIdFilters null and keeps the default ids, so OnUpdate refreshes no filters.
		/// </summary>
		public FilterControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting NumFilters resizes the table and graph, which works because this() has already
		/// run InitializeComponent.
		/// </summary>
		public FilterControl(string fixedName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters): this()
		{
			m_FixedName = fixedName;
			// Zero selects the fixed-name title path in OnUpdate.
			m_GObjIdName = 0;

			m_PObjIdFilters = pObjIdFilters;
			m_PObjIdMasterBypass = pObjIdMasterBypass;
			m_PObjIdBassEnhance = pObjIdBassEnhance;
			NumFilters = numFilters;
		}

		public FilterControl(ushort gObjIdName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters)
			: this()
		{
			m_GObjIdName = gObjIdName;

			m_PObjIdFilters = pObjIdFilters;
			m_PObjIdMasterBypass = pObjIdMasterBypass;
			m_PObjIdBassEnhance = pObjIdBassEnhance;
			NumFilters = numFilters;
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// Only rebinds the ids and filter count; the widgets show the new objects after the next
		/// OnUpdate.
		/// </summary>
		public void ChangeControlObjects(string fixedName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters)
		{
			m_FixedName = fixedName;
			m_GObjIdName = 0;

			m_PObjIdFilters = pObjIdFilters;
			m_PObjIdMasterBypass = pObjIdMasterBypass;
			m_PObjIdBassEnhance = pObjIdBassEnhance;
			NumFilters = numFilters;
		}

		/// <summary>
		/// m_FixedName keeps its old value but is ignored while gObjIdName is nonzero.
		/// </summary>
		public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdMasterBypass, ushort pObjIdBassEnhance, List<ushort> pObjIdFilters, int numFilters)
		{
			m_GObjIdName = gObjIdName;

			m_PObjIdFilters = pObjIdFilters;
			m_PObjIdMasterBypass = pObjIdMasterBypass;
			m_PObjIdBassEnhance = pObjIdBassEnhance;
			NumFilters = numFilters;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Clamps to 1..9, so 0 becomes 1, 12 becomes 9 and 5 stays 5. The setter then pushes the
		/// count to the graph and table and fits the table height to its new row count.
		/// </summary>
		public int NumFilters
		{
            get { return m_NumFilters; }
			set
			{
                if (value < 1)
                {
                    m_NumFilters = 1;
                }
				else if (value > 9)
				{
					m_NumFilters = 9;
				}
                else
                {
                    m_NumFilters = value;
                }

				filterGraph.FilterCount = m_NumFilters;

				filterTable.FilterCount = m_NumFilters;
				filterTable.Height = filterTable.ControlHeight;
			}
		}

		#endregion

		#region Overridden Functions

		/// <summary>
		/// Handlers are attached with +=, so a second call would attach each handler twice and fire
		/// it twice.
		/// </summary>
		public override void OnInitialUpdate()
		{
			base.OnInitialUpdate();

			SolteToCfgDoc cfgDoc = (SolteToCfgDoc)this.Document;

			// Starts with filter 1 as the edited filter, matching list position 0.
			m_CurrentEditingGraphAdj = 1;

			btnBypassAll.Click += new EventHandler(BtnBypassAll_Click);
			btnBassEnhance.Click += new EventHandler(BtnBassEnhance_Click);

			filterTable.FilterTableSelectionChanged += new EventHandler(FilterTable_SelectionChanged);
			filterTable.FilterTableBypassChanged += new FilterTable.FilterTableBypassChangedHandler(FilterTable_BypassChanged);
			filterTable.FilterTableFrequencyChanged += new FilterTable.FilterTableParamChangedHandler(FilterTable_FrequencyChanged);
			filterTable.FilterTableGainChanged += new FilterTable.FilterTableParamChangedHandler(FilterTable_GainChanged);
			filterTable.FilterTableQFChanged += new FilterTable.FilterTableParamChangedHandler(FilterTable_QFChanged);
			filterTable.FilterTableTypeChanged += new FilterTable.FilterTableTypeChangedHandler(FilterTable_TypeChanged);

			filterGraph.FrequencyOrGainChanged += new FilterGraph.FilterGraphFreqGainChangedHandler(FilterGraph_FreqGainChanged);
			filterGraph.QFChanged += new FilterGraph.FilterGraphQFChangedHandler(FilterGraph_QFChanged);

			filterGraph.FilterCount = m_NumFilters;

		}

		/// <summary>
		/// Full refresh with forceUpdate true, so even the row being edited in the table is
		/// overwritten.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;

			if (m_GObjIdName != 0)
			{
				GlobalObjNameString gObj = (GlobalObjNameString)(cfg.GlobalObjects.GetGlobalObject(m_GObjIdName));
				ConfigObserver_GlobalObjectChanged(true, gObj);
			}
			else
			{
				// Exceptions from setting the title are swallowed, so a control with no parent
				// form still refreshes its widgets.
				try
				{
					ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, m_FixedName);
				}
				catch (Exception)
				{ }
			}

			if (m_PObjIdFilters != null)
			{
				foreach (var pObj in m_PObjIdFilters)
				{
					// Each listed id must name a PresetObjDspFilter; any other type throws
					// InvalidCastException here.
					PresetObjDspFilter pf = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(pObj);
					ConfigObserver_PresetObjectChanged(true, pf);
				}
			}

			PresetObjDspBoolean po = (PresetObjDspBoolean)cfg.LivePreset.GetPresetObject(m_PObjIdMasterBypass);
			ConfigObserver_PresetObjectChanged(true, po);

			PresetObjDspBassEnhance bassEnhance = (PresetObjDspBassEnhance)cfg.LivePreset.GetPresetObject(m_PObjIdBassEnhance);
			ConfigObserver_PresetObjectChanged(true, bassEnhance);
		}

		#endregion

		#region Callbacks organizers

		private void ConfigObserver_GlobalObjectChanged(bool forceUpdate, GlobalObjNameString gObj)
		{
			// Ignores name objects other than the bound one.
			if (gObj.GlobalObjectNumber != m_GObjIdName)
			{
				return;
			}

			DisableEventsFlag = true;

			try
			{
				ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
			}
			catch (Exception)
			{ }

			DisableEventsFlag = false;

		}

		/// <summary>
		/// The bypass flag both lights the LED and dims the graph.
		/// </summary>
		private void ConfigObserver_PresetObjectChanged(bool forceUpdate, PresetObjDspBoolean pObj)
		{
			DisableEventsFlag = true;

			btnBypassAll.ButtonLedState = pObj.Flag;
			filterGraph.DrawDimmed = pObj.Flag;

			DisableEventsFlag = false;
		}

		private void ConfigObserver_PresetObjectChanged(bool forceUpdate, PresetObjDspBassEnhance pObj)
		{
			DisableEventsFlag = true;

			btnBassEnhance.ButtonLedState = pObj.Enabled;

			DisableEventsFlag = false;
		}

		/// <summary>
		/// Finds the object's position by linear search; objects not in the list are ignored.
		/// Example: for list {40, 41, 42}, object 42 gives index 2, which is row 3.
		/// </summary>
		private void ConfigObserver_PresetObjectChanged(bool forceUpdate, PresetObjDspFilter pObj)
		{
			if (m_PObjIdFilters == null)
			{
				return;
			}

			int index = -1;

			for (int i = 0; i < m_PObjIdFilters.Count; i++)
			{
				if (pObj.PresetObjectNumber == m_PObjIdFilters[i])
				{
					index = i;
					break;
				}
			}

			if (-1 == index)
			{
				return;
			}

			DisableEventsFlag = true;

			UpdateFilterTableAndGraph(pObj, index, forceUpdate);

			DisableEventsFlag = false;
		}

		/// <summary>
		/// A forced refresh always updates the row. Otherwise the row the table reports as
		/// currently being edited is left untouched, and only other rows are redrawn.
		/// </summary>
		private void UpdateFilterTableAndGraph(PresetObjDspFilter pObj, int index, bool forceUpdate)
		{
			if ((forceUpdate) || (index != filterTable.GetCurrentEditingRow()))
			{
				filterTable.UpdateTable(pObj, index);
				filterGraph.UpdateGraph(pObj, index);
			}
		}

		#endregion

		#region Wiring

		/// <summary>
		/// Ignores clicks while a refresh is running. The LED is toggled first and its new state
		/// becomes the preset value.
		/// </summary>
		private void BtnBassEnhance_Click(object sender, EventArgs e)
		{
			if (DisableEventsFlag)
			{
				return;
			}

			btnBassEnhance.ButtonLedState = !btnBassEnhance.ButtonLedState;

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspBassEnhance pObj = (PresetObjDspBassEnhance)cfg.LivePreset.GetPresetObject(m_PObjIdBassEnhance);
			pObj.Enabled = btnBassEnhance.ButtonLedState;

			cfg.IsModified = true;
			DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

			TransmitPresetObject(pObj, false);
		}

		private void BtnBypassAll_Click(object sender, EventArgs e)
		{
			if (DisableEventsFlag)
			{
				return;
			}

			// Toggles the LED, stores its state as the master bypass flag and dims the graph to
			// match before notifying.
			btnBypassAll.ButtonLedState = !btnBypassAll.ButtonLedState;

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspBoolean pObj = (PresetObjDspBoolean)cfg.LivePreset.GetPresetObject(m_PObjIdMasterBypass);
			pObj.Flag = btnBypassAll.ButtonLedState;
			filterGraph.DrawDimmed = pObj.Flag;

			cfg.IsModified = true;
			DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

			TransmitPresetObject(pObj, false);
		}

		/// <summary>
		/// The table reports 1-based filter numbers and the graph uses 0-based marker indices, so
		/// selecting filter 3 passes marker index 2.
		/// </summary>
		private void FilterTable_SelectionChanged(object sender, EventArgs e)
		{

			int filterTableSelected = filterTable.SelectedFilter;

			if (filterTableSelected == m_CurrentEditingGraphAdj)
			{
				return;
			}

			m_CurrentEditingGraphAdj = filterTableSelected;

			filterGraph.UpdateMarkerDrawOrder(filterTableSelected - 1, true);
		}

		private void FilterTable_BypassChanged(int filterIndex, bool bypass)
		{
			if ((filterIndex + 1) != m_CurrentEditingGraphAdj)
			{
				filterTable.SelectFilter(filterIndex);
			}

			// A change on another row first selects that row. The change then goes to the filter at
			// m_CurrentEditingGraphAdj, which is 1-based, so row 1 maps to m_PObjIdFilters[0]. The
			// same holds for the frequency, gain and Q handlers below.
			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);
			pObj.Bypass = bypass;

			// Routes through the shared commit path for redraw, modified flag, notification and
			// transmission.
			FilterTable_TableChanged(null, new EventArgs());
		}

		private void FilterTable_FrequencyChanged(int filterIndex, double freq)
		{
			if ((filterIndex + 1) != m_CurrentEditingGraphAdj)
			{
				filterTable.SelectFilter(filterIndex);
			}

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);
			pObj.Frequency = freq;

			FilterTable_TableChanged(null, new EventArgs());
		}

		private void FilterTable_GainChanged(int filterIndex, double gain)
		{
			if ((filterIndex + 1) != m_CurrentEditingGraphAdj)
			{
				filterTable.SelectFilter(filterIndex);
			}

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);
			pObj.Gain = gain;

			FilterTable_TableChanged(null, new EventArgs());
		}

		private void FilterTable_QFChanged(int filterIndex, double QF)
		{
			if ((filterIndex + 1) != m_CurrentEditingGraphAdj)
			{
				filterTable.SelectFilter(filterIndex);
			}

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);
			pObj.QFactor = QF;

			FilterTable_TableChanged(null, new EventArgs());
		}

		private void FilterTable_TypeChanged(int filterIndex, PresetObjDspFilter.GeneralFilterType filterType)
		{
			// Unlike the other table handlers, a type change on a row other than the edited one is
			// dropped instead of selecting that row.
			if ((filterIndex + 1) != m_CurrentEditingGraphAdj)
			{
				return;
			}

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);
			pObj.FilterType = filterType;

			FilterTable_TableChanged(null, new EventArgs());
		}

		/// <summary>
		/// Re-entrancy guard: while it is set, FilterTable_TableChanged returns at once. The graph
		/// handlers set it while they write properties and clear it before committing.
		/// </summary>
		private bool m_IsTableChanging = false;

		private void FilterGraph_FreqGainChanged(int filterIndex, double freq, double gain)
		{
			if ((filterIndex + 1) != m_CurrentEditingGraphAdj)
			{
				// by not checking which object notify this event, we rely that we are only 
				// editing one filter at any time. We need to scroll in filter control now
				filterTable.SelectFilter(filterIndex);
			}

			// Keeps any event raised while frequency and gain are written from committing a
			// half-updated filter.
			m_IsTableChanging = true;

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);
			pObj.Frequency = freq;
			pObj.Gain = gain;

			m_IsTableChanging = false;

			FilterTable_TableChanged(null, new EventArgs());
		}

		/// <summary>
		/// Graph Q drag follows the same select, write, then commit sequence as the frequency and
		/// gain drag.
		/// </summary>
		private void FilterGraph_QFChanged(int filterIndex, double QF)
		{
			if ((filterIndex + 1) != m_CurrentEditingGraphAdj)
			{
				// by not checking which object notify this event, we rely that we are only 
				// editing one filter at any time. We need to scroll in filter control now
				filterTable.SelectFilter(filterIndex);
			}

			m_IsTableChanging = true;

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);
			pObj.QFactor = QF;

			m_IsTableChanging = false;

			FilterTable_TableChanged(null, new EventArgs());
		}

		/// <summary>
		/// Shared commit path for every table and graph edit. It bails out during programmatic
		/// refreshes, when no filter list is bound, or when a change is already in progress.
		/// </summary>
		private void FilterTable_TableChanged(object sender, EventArgs e)
		{
			if (DisableEventsFlag)
			{
				return;
			}

			if (null == m_PObjIdFilters)
			{
				return;
			}

            if (m_IsTableChanging)
            {
                return;
            }

            // Held across the redraw, so widget events raised by UpdateGraph and UpdateTable
            // cannot commit the filter again.
            m_IsTableChanging = true;

			SolteToCfgDoc cfg = (SolteToCfgDoc)this.Document;
			PresetObjDspFilter pObj = (PresetObjDspFilter)cfg.LivePreset.GetPresetObject(m_PObjIdFilters[m_CurrentEditingGraphAdj - 1]);

			// Both views are redrawn for the edited filter only, using its 0-based index.
			filterGraph.UpdateGraph(pObj, m_CurrentEditingGraphAdj - 1);
			filterTable.UpdateTable(pObj, m_CurrentEditingGraphAdj - 1);

			cfg.IsModified = true;
			DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

			TransmitPresetObject(pObj, true);

			m_IsTableChanging = false;
		}

		#endregion

		#region Observer

		/// <summary>
		/// Ignores notifications sent by this control and reacts only to the bound name object.
		/// </summary>
		protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

			if (notificationSrcObject == this)
			{
				return;
			}

			if (gObj.GlobalObjectNumber == m_GObjIdName)
			{
				ConfigObserver_GlobalObjectChanged(false, gObj as GlobalObjNameString);
			}

		}

		/// <summary>
		/// Skips notifications sent by this control. An id is checked against bypass, bass enhance
		/// and the filter list independently, and each refresh uses forceUpdate false so the row
		/// being edited keeps its values.
		/// </summary>
		protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

			if (notificationSrcObject == this)
			{
				return;
			}

			if (pObj.PresetObjectNumber == m_PObjIdMasterBypass)
			{
				ConfigObserver_PresetObjectChanged(false, pObj as PresetObjDspBoolean);
			}

			if (pObj.PresetObjectNumber == m_PObjIdBassEnhance)
			{
				ConfigObserver_PresetObjectChanged(false, pObj as PresetObjDspBassEnhance);
			}


			if (m_PObjIdFilters == null)  return;

			// Stops at the first matching id; the filter handler searches the list again to find
			// the row index.
			foreach (var id in m_PObjIdFilters)
			{
                if (id == pObj.PresetObjectNumber)
                {
                    ConfigObserver_PresetObjectChanged(false, pObj as PresetObjDspFilter);
                    break;
                }
			}
		}

		#endregion


	}
}
