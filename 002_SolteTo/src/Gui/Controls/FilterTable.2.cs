/*
 * Shows one row per DSP filter in a grid with number, bypass, type, frequency, gain and Q columns,
 * backed by a list of filter objects whose positions match the rows. UpdateTable copies outside
 * values into that list and redraws the row; user edits arrive through the grid's click, end-edit
 * and combo-box handlers, which write into the same list, redraw the row and raise the matching
 * event with the zero-based row index. Setting FilterCount, which the constructor does with 3,
 * rebuilds every row from default filter objects, and _isUpdating mutes the handlers while rows
 * are cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace SolteTo.Gui.Controls
{
  public class FilterTable : UserControl
  {
    //Private Vars: 
    private EventHandler _handlerFilterTableSelectionChanged;
    /// <summary>
    /// Backing fields for the custom events below; the handlers invoke them directly after a null
    /// check.
    /// </summary>
    private FilterTableBypassChangedHandler _handlerFilterTableBypassChanged;
    private FilterTableParamChangedHandler _handlerFilterTableFrequencyChanged;
    private FilterTableParamChangedHandler _handlerFilterTableGainChanged;
    private FilterTableParamChangedHandler _handlerFilterTableQFChanged;
    private FilterTableTypeChangedHandler _handlerFilterTableTypeChanged;
    /// <summary>
    /// One filter object per grid row, at the same index; the whole list is rebuilt whenever
    /// FilterCount changes.
    /// </summary>
    private List<Device.PresetObj.PresetObjDspFilter> _filters;

    /// <summary>
    /// Starts at 0 so the constructor's assignment of 3 is not skipped by the same-value check in
    /// FilterCount.
    /// </summary>
    private int _filterCount = 0;
    /// <summary>
    /// Sum of row heights plus header height and 3, recomputed by FilterCount and read through
    /// ControlHeight.
    /// </summary>
    private int _controlHeight = 0;
    /// <summary>
    /// True only while FilterCount clears the rows; every grid handler returns early while it is
    /// set.
    /// </summary>
    private bool _isUpdating;

    private System.ComponentModel.IContainer components = null;
    private ReturnKeyDataGrid filterGrid;

    private DataGridViewTextBoxColumn cidName;
    private DataGridViewCheckBoxColumn cidBypass;
    private DataGridViewComboBoxColumn cidType;
    private DataGridViewTextBoxColumn cidFreq;
    private DataGridViewTextBoxColumn cidGain;
    private DataGridViewTextBoxColumn cidQ;

    /// <summary>
    /// Each accessor reads the current delegate, builds the combined or reduced one, and stores it
    /// with CompareExchange only if the field still holds what was read, retrying otherwise, so
    /// concurrent subscribe and unsubscribe calls do not overwrite each other. The other four
    /// events repeat this pattern.
    /// </summary>
    public event EventHandler FilterTableSelectionChanged
    {
      add
      {
        EventHandler handler;
        EventHandler previous;
        do
        {
          handler = _handlerFilterTableSelectionChanged;
          EventHandler newHandler = (EventHandler)Delegate.Combine(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _handlerFilterTableSelectionChanged, newHandler, handler);
        } while (previous != handler);
      }
      remove
      {
        EventHandler handler;
        EventHandler previous;
        do
        {
          handler = _handlerFilterTableSelectionChanged;
          EventHandler newHandler = (EventHandler)Delegate.Remove(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _handlerFilterTableSelectionChanged, newHandler, handler);
        } while (previous != handler);
      }
    }
    public event FilterTableBypassChangedHandler FilterTableBypassChanged
    {
      add
      {
        FilterTableBypassChangedHandler handler;
        FilterTableBypassChangedHandler previous;
        do
        {
          handler = _handlerFilterTableBypassChanged;
          FilterTableBypassChangedHandler newHandler = (FilterTableBypassChangedHandler)Delegate.Combine(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableBypassChangedHandler>(ref _handlerFilterTableBypassChanged, newHandler, handler);
        } while (previous != handler);
      }
      remove
      {
        FilterTableBypassChangedHandler handler;
        FilterTableBypassChangedHandler previous;
        do
        {
          handler = _handlerFilterTableBypassChanged;
          FilterTableBypassChangedHandler newHandler = (FilterTableBypassChangedHandler)Delegate.Remove(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableBypassChangedHandler>(ref _handlerFilterTableBypassChanged, newHandler, handler);
        } while (previous != handler);
      }
    }
    public event FilterTableParamChangedHandler FilterTableFrequencyChanged
    {
      add
      {
        FilterTableParamChangedHandler handler;
        FilterTableParamChangedHandler previous;
        do
        {
          handler = _handlerFilterTableFrequencyChanged;
          FilterTableParamChangedHandler newHandler = (FilterTableParamChangedHandler)Delegate.Combine(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableParamChangedHandler>(ref _handlerFilterTableFrequencyChanged, newHandler, handler);
        } while (previous != handler);
      }
      remove
      {
        FilterTableParamChangedHandler handler;
        FilterTableParamChangedHandler previous;
        do
        {
          handler = _handlerFilterTableFrequencyChanged;
          FilterTableParamChangedHandler newHandler = (FilterTableParamChangedHandler)Delegate.Remove(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableParamChangedHandler>(ref _handlerFilterTableFrequencyChanged, newHandler, handler);
        } while (previous != handler);
      }
    }
    public event FilterTableParamChangedHandler FilterTableGainChanged
    {
      add
      {
        FilterTableParamChangedHandler handler;
        FilterTableParamChangedHandler previous;
        do
        {
          handler = _handlerFilterTableGainChanged;
          FilterTableParamChangedHandler newHandler = (FilterTableParamChangedHandler)Delegate.Combine(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableParamChangedHandler>(ref _handlerFilterTableGainChanged, newHandler, handler);
        } while (previous != handler);
      }
      remove
      {
        FilterTableParamChangedHandler handler;
        FilterTableParamChangedHandler previous;
        do
        {
          handler = _handlerFilterTableGainChanged;
          FilterTableParamChangedHandler newHandler = (FilterTableParamChangedHandler)Delegate.Remove(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableParamChangedHandler>(ref _handlerFilterTableGainChanged, newHandler, handler);
        } while (previous != handler);
      }
    }
    public event FilterTableParamChangedHandler FilterTableQFChanged
    {
      add
      {
        FilterTableParamChangedHandler handler;
        FilterTableParamChangedHandler previous;
        do
        {
          handler = _handlerFilterTableQFChanged;
          FilterTableParamChangedHandler newHandler = (FilterTableParamChangedHandler)Delegate.Combine(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableParamChangedHandler>(ref _handlerFilterTableQFChanged, newHandler, handler);
        } while (previous != handler);
      }
      remove
      {
        FilterTableParamChangedHandler handler;
        FilterTableParamChangedHandler previous;
        do
        {
          handler = _handlerFilterTableQFChanged;
          FilterTableParamChangedHandler newHandler = (FilterTableParamChangedHandler)Delegate.Remove(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableParamChangedHandler>(ref _handlerFilterTableQFChanged, newHandler, handler);
        } while (previous != handler);
      }
    }
    public event FilterTableTypeChangedHandler FilterTableTypeChanged
    {
      add
      {
        FilterTableTypeChangedHandler handler;
        FilterTableTypeChangedHandler previous;
        do
        {
          handler = _handlerFilterTableTypeChanged;
          FilterTableTypeChangedHandler newHandler = (FilterTableTypeChangedHandler)Delegate.Combine(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableTypeChangedHandler>(ref _handlerFilterTableTypeChanged, newHandler, handler);
        } while (previous != handler);
      }
      remove
      {
        FilterTableTypeChangedHandler handler;
        FilterTableTypeChangedHandler previous;
        do
        {
          handler = _handlerFilterTableTypeChanged;
          FilterTableTypeChangedHandler newHandler = (FilterTableTypeChangedHandler)Delegate.Remove(handler, value);
          previous = System.Threading.Interlocked.CompareExchange<FilterTableTypeChangedHandler>(ref _handlerFilterTableTypeChanged, newHandler, handler);
        } while (previous != handler);
      }
    }

    /// <summary>
    /// filterIndex is the zero-based grid row, unlike SelectedFilter, which is one-based.
    /// </summary>
    public delegate void FilterTableBypassChangedHandler(int filterIndex, bool newValue);
    public delegate void FilterTableParamChangedHandler(int filterIndex, double newValue);
    public delegate void FilterTableTypeChangedHandler(int filterIndex, Device.PresetObj.PresetObjDspFilter.GeneralFilterType newValue);

    /// <summary>
    /// Columns must exist before FilterCount adds rows, because UpdateTableRow addresses cells
    /// through the column fields. The grid handlers are attached last, so building the first three
    /// rows raises none of this control's events.
    /// </summary>
    public FilterTable()
    {
      InitializeComponent();
      InitTable();
      FilterCount = 3;
      filterGrid.SetEditColumn(0);
      filterGrid.SelectionChanged += new EventHandler(filterGrid_SelectionChanged);
      filterGrid.CellContentClick += new DataGridViewCellEventHandler(filterGrid_CellContentClick);
      filterGrid.CellEndEdit += new DataGridViewCellEventHandler(filterGrid_CellEndEdit);
      filterGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(filterGrid_EditingControlShowing);
    }

    /// <summary>
    /// Columns are added in a fixed order, giving indexes 0 to 5 for number, bypass, type,
    /// frequency, gain and Q; the hard-coded indexes in UpdateTableRow depend on this. Fill weights
    /// total 110, so for example the type column gets 26/110 of the width.
    /// </summary>
    private void InitTable()
    {
      filterGrid.Columns.Clear();

      //filter identification number:
      cidName = new DataGridViewTextBoxColumn();
      cidName.HeaderText = Gui.Localisation.Strings.IdNumber;
      cidName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      cidName.FillWeight = 15f;
      cidName.SortMode = DataGridViewColumnSortMode.NotSortable;
      cidName.ReadOnly = true;
      filterGrid.Columns.Add(cidName);

      //filter bypass:
      cidBypass = new DataGridViewCheckBoxColumn();
      cidBypass.HeaderText = Gui.Localisation.Strings.IdBypass;
      cidBypass.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      cidBypass.FillWeight = 15f;
      cidBypass.SortMode = DataGridViewColumnSortMode.NotSortable;
      filterGrid.Columns.Add(cidBypass);

      //filter type:
      cidType = new DataGridViewComboBoxColumn();
      cidType.HeaderText = Gui.Localisation.Strings.IdType;
      cidType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      cidType.FillWeight = 26f;
      cidType.SortMode = DataGridViewColumnSortMode.NotSortable;
      cidType.Items.Clear();
      // A combo cell's value has to be one of these items or the grid reports a data error, so the
      // strings UpdateTableRow writes through ConvertFilterTypeToString need to match this list.
      cidType.Items.AddRange(FilterNameHelper.GetUsedFilterTypes());
      filterGrid.Columns.Add(cidType);

      //filter frequency:
      cidFreq = new DataGridViewTextBoxColumn();
      cidFreq.HeaderText = Gui.Localisation.Strings.IdFrequency;
      cidFreq.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      cidFreq.FillWeight = 22f;
      cidFreq.SortMode = DataGridViewColumnSortMode.NotSortable;
      filterGrid.Columns.Add(cidFreq);

      //filter gain:
      cidGain = new DataGridViewTextBoxColumn();
      cidGain.HeaderText = Gui.Localisation.Strings.IdGain;
      cidGain.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      cidGain.FillWeight = 16f;
      cidGain.SortMode = DataGridViewColumnSortMode.NotSortable;
      filterGrid.Columns.Add(cidGain);

      //filter Q-factor:
      cidQ = new DataGridViewTextBoxColumn();
      cidQ.HeaderText = Gui.Localisation.Strings.IdQ;
      cidQ.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      cidQ.FillWeight = 16f;
      cidQ.SortMode = DataGridViewColumnSortMode.NotSortable;
      filterGrid.Columns.Add(cidQ);

      // Single full-row selection keeps SelectedRows to one row for SelectedFilter. Disabling
      // header resizing replaces the AutoSize mode set in InitializeComponent, so the header
      // height assigned in FilterCount takes effect.
      filterGrid.MultiSelect = false;
      filterGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    }

    //process combo box selection change directly
    private void filterGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if(_isUpdating)
        return;
      
      if (e.Control is System.Windows.Forms.ComboBox)
      {
        (e.Control as System.Windows.Forms.ComboBox).SelectedIndexChanged -= new EventHandler(FilterTable_SelectedIndexChanged);
        (e.Control as System.Windows.Forms.ComboBox).SelectedIndexChanged += new EventHandler(FilterTable_SelectedIndexChanged);
      }
    }

    private void filterGrid_SelectionChanged(object sender, EventArgs e)
    {
      if (_isUpdating)
        return;

      // Re-raised with this control as sender instead of the grid.
      if (_handlerFilterTableSelectionChanged != null)
        _handlerFilterTableSelectionChanged(this, e);
    }
    /// <summary>
    /// Values are clamped to 1..9, so 0 becomes 1 and 12 becomes 9. The same-value check runs
    /// before clamping, so assigning 12 while the count is already 9 still rebuilds the rows.
    /// </summary>
    public int FilterCount
    {
      get
      {
        return _filterCount;
      }
      set
      {
        if (value == _filterCount)
          return;

        if (value < 1)
          _filterCount = 1;
        else if (value > 9)
          _filterCount = 9;
        else
          _filterCount = value;

        //init data structure (list of preset obj filters)
        if (_filters == null)
          _filters = new List<Device.PresetObj.PresetObjDspFilter>();
        else
          _filters.Clear();

        //void selection event
        try
        {
          // The raised flag keeps the selection change caused by clearing rows from reaching
          // subscribers.
          _isUpdating = true;
          filterGrid.Rows.Clear();
          _isUpdating = false;
        }
        catch { }
        _controlHeight = 0;
        int iName = 1;
        for (int i = 0; i < _filterCount; ++i)
        {
          // Every rebuild starts from fresh default filter objects, so values shown before are
          // gone until UpdateTable supplies them again.
          Device.PresetObj.PresetObjDspFilter filter = new Device.PresetObj.PresetObjDspFilter();
          _filters.Add(filter);
          filterGrid.Rows.Add();
          _controlHeight += filterGrid.Rows[(iName - 1)].Height;

          // iName runs one ahead of i, so this redraws the row just added from its default filter.
          UpdateTableRow(iName - 1);

          iName++;
        }
        //add headline (control height correction):
        if (filterGrid.Rows.Count > 0)
        {
          filterGrid.ColumnHeadersHeight = filterGrid.Rows[0].Height;
          // The header takes row 0's height, plus 3 extra pixels; with three 22-pixel rows the
          // total is 66 + 22 + 3 = 91.
          _controlHeight += filterGrid.ColumnHeadersHeight + 3;
        }
      }
    }

    //retrieve calculated control height after refreshing the table:
    public int ControlHeight
    {
      get
      {
        return _controlHeight;
      }
    }

    /// <summary>
    /// Copies the five fields into the stored object instead of keeping the caller's instance, so
    /// later changes to the argument do not reach the table. Does nothing if the list is missing or
    /// the index is out of range, and raises no events.
    /// </summary>
    public void UpdateTable(Device.PresetObj.PresetObjDspFilter filter, int filterIndex)
    {
      if (_filters == null)
        return;

      Device.PresetObj.PresetObjDspFilter src;

      try
      {
        src = _filters[filterIndex];
      }
      catch
      {
        return;
      }

      //update list:
      src.Bypass = filter.Bypass;
      src.FilterType = filter.FilterType;
      src.Frequency = filter.Frequency;
      src.Gain = filter.Gain;
      src.QFactor = filter.QFactor;

      //update table:
      UpdateTableRow(filterIndex);
    }

    /// <summary>
    /// Renders one stored filter into its row, and returns without changes if either the grid row
    /// or the list entry is missing.
    /// </summary>
    private void UpdateTableRow(int rowIndex)
    {
      DataGridViewRow gridRow;
      Device.PresetObj.PresetObjDspFilter row;

      try
      {
        gridRow = filterGrid.Rows[rowIndex];
        row = _filters[rowIndex];
      }
      catch
      {
        return;
      }

      //filter identification number:
      gridRow.Cells[cidName.Index].Value = (rowIndex + 1).ToString();

      //filter bypass:
      gridRow.Cells[cidBypass.Index].Value = row.Bypass;

      //filter type:
      gridRow.Cells[cidType.Index].Value = FilterNameHelper.ConvertFilterTypeToString(row.FilterType);

      //filter center frequency or cutoff frequency:
      gridRow.Cells[cidFreq.Index].Value = string.Format("{0}{1}", row.Frequency.ToString("N1"), Gui.Localisation.Strings.IdHz);

      //filter gain / filter type
      Device.PresetObj.PresetObjDspFilter.GeneralFilterType filterType = row.FilterType;
      // Gain is editable only for bell and shelving types, and Q only for bell, notch and
      // AllPass2; for any other type the cell shows "-" and is read-only.
      switch (filterType)
      {
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.Bell:
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.ShelvingLow1:
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.ShelvingLow2:
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:
          gridRow.Cells[cidGain.Index].Value = string.Format("{0}{1}", row.Gain.ToString("N2"), Gui.Localisation.Strings.IddB);
          gridRow.Cells[cidGain.Index].ReadOnly = false;
          break;
        default:
          gridRow.Cells[cidGain.Index].Value = "-";
          gridRow.Cells[cidGain.Index].ReadOnly = true;
          break;
      }

      //filter Q-factor / filter type
      filterType = row.FilterType;
      switch (filterType)
      {
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.Bell:
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.Notch:
        case Device.PresetObj.PresetObjDspFilter.GeneralFilterType.AllPass2:
          gridRow.Cells[cidQ.Index].Value = row.QFactor.ToString("N2");
          gridRow.Cells[cidQ.Index].ReadOnly = false;
          break;
        default:
          gridRow.Cells[cidQ.Index].Value = "-";
          gridRow.Cells[cidQ.Index].ReadOnly = true;
          break;
      }

      // After an outside update while an editor is open and the grid lacks focus, the editor would
      // still show its old text, so the freshly written cell value is copied into it. Columns 3, 4
      // and 5 are frequency, gain and Q, and column 2 is type, from InitTable's order.
      if (filterGrid.EditingControl != null && !filterGrid.Focused)
      {
        int r = filterGrid.CurrentCell.RowIndex;
        int c = filterGrid.CurrentCell.ColumnIndex;
        Control ctrl = filterGrid.EditingControl;

        if (ctrl is DataGridViewTextBoxEditingControl)
        {
          switch (c)
          {
            case 3: //freq
            case 4: //gain
            case 5: //q
              ctrl.Text = filterGrid.Rows[r].Cells[c].Value.ToString();
              break;
            default:
              break;
          }
        }
        else if (ctrl is DataGridViewComboBoxEditingControl)
        {
          switch (c)
          {
            case 2:
              (ctrl as DataGridViewComboBoxEditingControl).SelectedItem = filterGrid.Rows[r].Cells[c].Value.ToString();
              break;
            default:
              break;
          }
        }
      }
    }

    /// <summary>
    /// Runs on each selection in the open type combo box rather than at end of edit, so the row is
    /// redrawn at once and gain and Q switch between editable and "-" to suit the new type before
    /// the event is raised for the current row.
    /// </summary>
    private void FilterTable_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isUpdating)
        return;

      Device.PresetObj.PresetObjDspFilter.GeneralFilterType filterType = FilterNameHelper.ConvertFilterStringToType(Convert.ToString((sender as System.Windows.Forms.ComboBox).SelectedItem));

      _filters[filterGrid.CurrentCell.RowIndex].FilterType = filterType;
      UpdateTableRow(filterGrid.CurrentCell.RowIndex);
      if (_handlerFilterTableTypeChanged != null)
        _handlerFilterTableTypeChanged(filterGrid.CurrentCell.RowIndex, filterType);
    }
    /// <summary>
    /// One-based, unlike the event indices; it needs a selected row, because SelectedRows[0] is
    /// read without a check.
    /// </summary>
    public int SelectedFilter
    {
      get
      {
        return filterGrid.SelectedRows[0].Index + 1;
      }
    }


    /// <summary>
    /// EditedFormattedValue is read because the checkbox's new state has not been committed to
    /// Value when its content is clicked. RowIndex is -1 for header clicks, which are ignored.
    /// </summary>
    private void filterGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (_isUpdating)
        return;

      //bypass checkbox change:
      if (e.ColumnIndex == cidBypass.Index && e.RowIndex >= 0)
      {
        bool bypass = Convert.ToBoolean(filterGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
        _filters[e.RowIndex].Bypass = bypass;
        if(_handlerFilterTableBypassChanged != null)
          _handlerFilterTableBypassChanged(e.RowIndex, bypass);
      }
    }

    /// <summary>
    /// For frequency, gain and Q the typed text is stripped and parsed. On success the value is
    /// stored, the row is redrawn with its formatting and the event is raised; on any failure the
    /// row is redrawn from the stored value, reverting the cell, and no event is raised. Example:
    /// typing "250 Hz" stores 250 and shows it again in N1 format with the Hz suffix, while an
    /// empty cell fails to parse and reverts.
    /// </summary>
    private void filterGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      if (_isUpdating)
        return;

      //frequency change:
      if (e.ColumnIndex == cidFreq.Index)
      {
        double newValue;

        try
        {
          // Separators are kept and parsed with the current culture, the same one the N1 and N2
          // formats used, so "1,000.0" reads back as 1000 under a culture that groups with commas.
          string tmp = CalcStringToNumbersOnly(Convert.ToString(filterGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
          newValue = Convert.ToDouble(tmp);
          _filters[e.RowIndex].Frequency = newValue;
          UpdateTableRow(e.RowIndex);
        }
        catch
        {
          UpdateTableRow(e.RowIndex);
          return;
        }

        if( _handlerFilterTableFrequencyChanged != null)
          _handlerFilterTableFrequencyChanged(e.RowIndex, newValue);
      }
      else if (e.ColumnIndex == cidGain.Index)
      {
        double newValue;

        try
        {
          string tmp = CalcStringToNumbersOnly(Convert.ToString(filterGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
          newValue = Convert.ToDouble(tmp);
          _filters[e.RowIndex].Gain = newValue;
          UpdateTableRow(e.RowIndex);
        }
        catch 
        {
          UpdateTableRow(e.RowIndex);
          return;
        }

        if (_handlerFilterTableGainChanged != null)
          _handlerFilterTableGainChanged(e.RowIndex, newValue);
      }
      else if (e.ColumnIndex == cidQ.Index)
      {
        double newValue;

        try
        {
          string tmp = CalcStringToNumbersOnly(Convert.ToString(filterGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
          newValue = Convert.ToDouble(tmp);
          _filters[e.RowIndex].QFactor = newValue;
          UpdateTableRow(e.RowIndex);
        }
        catch
        {
          UpdateTableRow(e.RowIndex);
          return;
        }

        if (_handlerFilterTableQFChanged != null)
          _handlerFilterTableQFChanged(e.RowIndex, newValue);
      }
    }

    /// <summary>
    /// The array lists the characters that are kept: digits, '.', ',' and '-'. "-3.50dB" becomes
    /// "-3.50"; a minus sign in the middle is kept as well, so the later parse fails and the edit
    /// is reverted.
    /// </summary>
    private string CalcStringToNumbersOnly(string text)
    {
      System.Text.StringBuilder str = new System.Text.StringBuilder();

      char[] removeChars = new char[13] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.', ',', '-' };

      foreach (char character in text)
      {
        if (removeChars.Contains(character))
          str.Append(character);
      }

      return str.ToString();
    }

    /// <summary>
    /// Zero-based, and an index outside the rows is ignored. With MultiSelect off, selecting a row
    /// clears the previous selection, and the resulting SelectionChanged is forwarded to
    /// subscribers.
    /// </summary>
    public void SelectFilter(int index)
    {
      if (filterGrid.Rows.Count > 0 && index >= 0 && index < filterGrid.Rows.Count)
        filterGrid.Rows[index].Selected = true;
    }

    /// <summary>
    /// Returns the zero-based row only while a cell editor is open and the grid has focus, and -1
    /// otherwise.
    /// </summary>
    public int GetCurrentEditingRow()
    {
      if (filterGrid.CurrentCell == null)
        return -1;

      if (filterGrid.IsCurrentCellInEditMode && filterGrid.Focused)
        return filterGrid.CurrentCell.RowIndex;

      return -1;
    }

    /// <summary>
    /// Disposes the designer container when disposing, then the base control, which also disposes
    /// child controls such as the grid.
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
    /// Builds and styles the grid; EditOnEnter opens a cell's editor as soon as the cell becomes
    /// current, which is why EditingControlShowing attaches the combo handler and UpdateTableRow
    /// updates an open editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this.filterGrid = new ReturnKeyDataGrid();
      ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // filterGrid
      // 
      this.filterGrid.AllowUserToAddRows = false;
      this.filterGrid.AllowUserToDeleteRows = false;
      this.filterGrid.AllowUserToResizeColumns = false;
      this.filterGrid.AllowUserToResizeRows = false;
      headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      headerCellStyle.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
      headerCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      headerCellStyle.ForeColor = System.Drawing.Color.White;
      headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.filterGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
      this.filterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      defaultCellStyle.BackColor = System.Drawing.Color.Black;
      defaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      defaultCellStyle.ForeColor = System.Drawing.Color.Lime;
      defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0, 80, 0);
      defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.filterGrid.DefaultCellStyle = defaultCellStyle;
      this.filterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.filterGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.filterGrid.EnableHeadersVisualStyles = false;
      this.filterGrid.Location = new System.Drawing.Point(0, 0);
      this.filterGrid.Name = "filterGrid";
      this.filterGrid.RowHeadersVisible = false;
      this.filterGrid.Size = new System.Drawing.Size(400, 300);
      this.filterGrid.TabIndex = 0;
      // 
      // FilterTable
      // 
      this.Controls.Add(this.filterGrid);
      this.Name = "FilterTable";
      this.Size = new System.Drawing.Size(400, 300);
      ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
