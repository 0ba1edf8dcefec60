/*
 * Keeps a list of crossover filter objects matched row for row to a grid, and reports the user's
 * edits through events. Setting FilterCount rebuilds both the list and the rows with new default
 * filter objects. UpdateTable then copies values pushed in from outside into one list entry and
 * redraws that row. Edits flow back through the grid handlers: bypass clicks, finished frequency
 * edits (cleaned and parsed first) and type combo changes each raise an event carrying a
 * zero-based row index, while SelectedFilter returns a one-based number. DataGridViewEx turns
 * Enter in an editing text cell into a commit of that edit.
 */
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Localisation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolteTo.Gui.Controls
{
  /// <summary>
  /// This filter table shows the advanced crossover filters and lets the user change
  /// the bypass, the filter type and the frequency of each of them.
  /// This class is only the user interface. There must be a back-end to do any actual adjustments;
  /// every change made by the user is reported through the events of this class.
  /// 
  /// Each row shows:
  ///   - the filter number
  ///   - the bypass setting
  ///   - the pass type (HPF or LPF), which cannot be edited here
  ///   - the filter type
  ///   - the frequency in Hz
  /// 
  /// Frequencies typed by the user are cleaned of anything that is not part of a number.
  /// If the result cannot be read as a number, the row is redrawn with the previous value.
  /// </summary>
  public class AdvCrossoverTable : UserControl
  {
    /// <summary>
    /// FilterCount clamps any larger value down to this.
    /// </summary>
    private const int MAX_FILTERS = 9;

    public event EventHandler FilterTableSelectionChanged;

    public event FilterTableBypassChangedHandler FilterTableBypassChanged;

    public event FilterTableParamChangedHandler FilterTableFrequencyChanged;

    public event FilterTableTypeChangedHandler FilterTableTypeChanged;

    /// <summary>
    /// Entry i belongs to grid row i; rows are always redrawn from these cached objects, never from
    /// the cells.
    /// </summary>
    private List<PresetObjDspAdvCrossover> _filterList;
    private int _filterCount;
    /// <summary>
    /// Set only by the FilterCount setter, so a parent can size this control to fit its rows
    /// exactly.
    /// </summary>
    private int _controlHeight;

    private IContainer components = null;
    private DataGridViewEx filterGrid;

    /// <summary>
    /// Each value equals its column's index, because SetupTable adds the columns in this same
    /// order; every cast between int and ColumnId relies on that.
    /// </summary>
    private enum ColumnId
    {
      Number,
      Bypass,
      PassType,
      Type,
      Frequency
    }

    /// <summary>
    /// In all three handler types, filterIndex is the zero-based row index.
    /// </summary>
    public delegate void FilterTableBypassChangedHandler(int filterIndex, bool newValue);

    public delegate void FilterTableParamChangedHandler(int filterIndex, double newValue);

    public delegate void FilterTableTypeChangedHandler(
      int filterIndex,
      PresetObjDspAdvCrossover.AdvCrossoverFilterType newValue);

    public AdvCrossoverTable()
    {
      InitializeComponent();

      this.SetupTable();

      // This has to run after SetupTable, because the setter adds rows that need columns.
      // _filterCount starts at 0, so 2 passes the setter's equality check and two rows are built.
      this.FilterCount = 2; //Default initial state.

      filterGrid.InertColumnId = (int)ColumnId.Number;
      // These handlers are attached after the rows exist, so grid events raised while the initial
      // rows are built reach no handler.
      filterGrid.SelectionChanged += new EventHandler(OnGridSelectionChanged);
      filterGrid.CellContentClick += new DataGridViewCellEventHandler(OnGridCellContentClick);
      filterGrid.CellEndEdit += new DataGridViewCellEventHandler(OnGridCellEndEditClick);
      filterGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(OnGridEditingControlShowing);
    }

    /// <summary>
    /// The fill weights add up to 100 (15+15+20+28+22), so each one is that column's percentage of
    /// the width.
    /// </summary>
    private void SetupTable()
    {
      filterGrid.Columns.Clear();

      var numColumn = new DataGridViewTextBoxColumn();
      numColumn.HeaderText = Strings.IdNumber;
      numColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      numColumn.FillWeight = 15.0f;
      numColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      numColumn.ReadOnly = true;
      filterGrid.Columns.Add(numColumn);
      
      var bypassColumn = new DataGridViewCheckBoxColumn();
      bypassColumn.HeaderText = Strings.IdBypass;
      bypassColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      bypassColumn.FillWeight = 15.0f;
      bypassColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      filterGrid.Columns.Add(bypassColumn);

      var passTypeColumn = new DataGridViewTextBoxColumn();
      passTypeColumn.HeaderText = Strings.IdPassType;
      passTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      passTypeColumn.FillWeight = 20.0f;
      passTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      passTypeColumn.ReadOnly = true;
      filterGrid.Columns.Add(passTypeColumn);
      
      var typeColumn = new DataGridViewComboBoxColumn();
      typeColumn.HeaderText = Strings.IdType;
      typeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      typeColumn.FillWeight = 28.0f;
      typeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      typeColumn.Items.Clear();
      // UpdateGridRow writes the result of ConvertAdvCrossoverTypeToString into this column, so
      // that string has to be one of these items for the combo cell to accept it.
      typeColumn.Items.AddRange(FilterNameHelper.GetUsedAdvCrossoverTypes());      
      filterGrid.Columns.Add(typeColumn);
      
      var freqColumn = new DataGridViewTextBoxColumn();
      freqColumn.HeaderText = Strings.IdFrequency;
      freqColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      freqColumn.FillWeight = 22.0f;
      freqColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      filterGrid.Columns.Add(freqColumn);
      
      filterGrid.MultiSelect = false;
      // With MultiSelect off, SelectedRows never holds more than one row, and SelectedFilter reads
      // that row.
      filterGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    }

 

    public int FilterCount
    {
      get { return _filterCount; }
      set
      {
        // This compares the value before it is clamped, so setting 12 when the count is already 9
        // still rebuilds all 9 rows.
        if (value == _filterCount)
        {
          return;
        }
        if (value < 1)
        {
          _filterCount = 1;
        }
        else if (value > MAX_FILTERS)
        {
          _filterCount = MAX_FILTERS;
        }
        else
        {
          _filterCount = value;
        }

        // All cached values are discarded here; each row shows defaults until UpdateTable is
        // called for it.
        if (_filterList == null) _filterList = new List<PresetObjDspAdvCrossover>();
        else _filterList.Clear();
        filterGrid.Rows.Clear();

        _controlHeight = 0;
        // realCount is always i + 1, so realCount - 1 is the row that was just added.
        var realCount = 1;
        for (var i = 0; i < _filterCount; i++)
        {
          var newFilter = new PresetObjDspAdvCrossover();
          _filterList.Add(newFilter);
          filterGrid.Rows.Add();
          _controlHeight += filterGrid.Rows[realCount - 1].Height;
          UpdateGridRow(realCount  - 1);
          realCount++;
        }

        if (filterGrid.Rows.Count > 0)
        {
          // The header is made as tall as one row. With two rows of 22 px, ControlHeight = 22 + 22
          // + 22 + 3 = 69.
          filterGrid.ColumnHeadersHeight = filterGrid.Rows[0].Height;
          _controlHeight += filterGrid.ColumnHeadersHeight + 3;
        }
      }
    }

    public int ControlHeight { get { return _controlHeight; } }
    
    /// <summary>
    /// An index with no entry is ignored. The four fields are copied into the cached object, so the
    /// caller's object itself is not kept.
    /// </summary>
    public void UpdateTable(PresetObjDspAdvCrossover filter, int filterIndex)
    {
      //Updates the table with a single update.
      PresetObjDspAdvCrossover myFilter;
      try
      {
        myFilter = _filterList[filterIndex];
      }
      catch
      {
        return;
      }
      myFilter.Bypass = filter.Bypass;
      myFilter.AdvCrossoverType = filter.AdvCrossoverType;
      myFilter.AdvCrossoverPassType = filter.AdvCrossoverPassType;
      myFilter.Frequency = filter.Frequency;
      UpdateGridRow(filterIndex);
    }

    private void UpdateGridRow(int filterIndex)
    {
      DataGridViewRow gridRow;
      PresetObjDspAdvCrossover filter;
      try
      {
        gridRow = filterGrid.Rows[filterIndex];
        filter = _filterList[filterIndex];
      }
      catch
      {
        return;
      }

      // Shown one-based, while the index used in all events stays zero-based.
      gridRow.Cells[(int)ColumnId.Number].Value = (filterIndex + 1).ToString();
      gridRow.Cells[(int)ColumnId.Bypass].Value = filter.Bypass;
      gridRow.Cells[(int)ColumnId.Type].Value = FilterNameHelper.ConvertAdvCrossoverTypeToString(filter.AdvCrossoverType);
      // N1 uses the current culture, so 1234.5 becomes "1,234.5Hz" where the comma is the group
      // separator. GetCleanedString later keeps the comma and drops "Hz".
      gridRow.Cells[(int)ColumnId.Frequency].Value = string.Format("{0}{1}", filter.Frequency.ToString("N1"), "Hz");
      if (filter.AdvCrossoverPassType == PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass)
      {
        gridRow.Cells[(int)ColumnId.PassType].Value = Strings.IdHpf;
      }
      else
      {
        gridRow.Cells[(int)ColumnId.PassType].Value = Strings.IdLpf;
      }

      //If a cell is being edited while the grid is not focused, update the editing control as well.
      if (filterGrid.EditingControl == null || filterGrid.Focused)
      {
        return;
      }

      // The cell being edited can be in a different row from filterIndex; its editor is refreshed
      // from its own cell either way.
      int rowIndex = filterGrid.CurrentCell.RowIndex;
      int colIndex = filterGrid.CurrentCell.ColumnIndex;

      var eControl = filterGrid.EditingControl;
      if (eControl is DataGridViewTextBoxEditingControl)
      {
        switch ((ColumnId)colIndex)
        {
          case ColumnId.Frequency:                  
            eControl.Text = filterGrid.Rows[rowIndex].Cells[colIndex].Value.ToString();                  
            break;
        }
      }
      else if (eControl is DataGridViewComboBoxEditingControl)
      {
        switch ((ColumnId)colIndex)
        {
          // If this changes the selected item, the SelectedIndexChanged handler attached in
          // OnGridEditingControlShowing also runs and raises FilterTableTypeChanged.
          case ColumnId.Type:                                 
            (eControl as DataGridViewComboBoxEditingControl).SelectedItem = filterGrid.Rows[rowIndex].Cells[colIndex].Value.ToString();                  
            break;
        }
      }
    }
    
    /// <summary>
    /// Forwarded only when a row is selected, so subscribers can read SelectedFilter at once.
    /// </summary>
    private void OnGridSelectionChanged(Object sender, EventArgs e)
    {
      //If the event handler is assigned, we will do it (SelectedFilter needs a selected row).
      if (FilterTableSelectionChanged != null && filterGrid.SelectedRows.Count > 0)
      {
        FilterTableSelectionChanged(this, e);
      }
    }

    /// <summary>
    /// One-based. Indexing SelectedRows[0] throws when no row is selected.
    /// </summary>
    public int SelectedFilter
    {
      get
      {
        return filterGrid.SelectedRows[0].Index + 1;
      }
    }

    /// <summary>
    /// CellContentClick fires before the checkbox value is committed. EditedFormattedValue already
    /// holds the state after the click, while Value would still hold the old one.
    /// </summary>
    private void OnGridCellContentClick(Object sender, DataGridViewCellEventArgs e)
    {
      //Check for bypass clicked.
      if (e.ColumnIndex == (int)ColumnId.Bypass && e.RowIndex >= 0)
      {
        if (FilterTableBypassChanged != null)
        {
          FilterTableBypassChanged(e.RowIndex, Convert.ToBoolean(filterGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Bypass].EditedFormattedValue));
        }
      }
    }

    private void OnGridCellEndEditClick(Object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex == (int)ColumnId.Frequency)
      {
        //These may be incorrect, parse for safety.
        double freq;
        try
        {
          var cleanString = GetCleanedString(Convert.ToString(filterGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Frequency].Value));
          freq = Convert.ToDouble(cleanString);
          // The cache is updated before the redraw, so the cell then shows the formatted value,
          // for example "1.5Hz".
          _filterList[e.RowIndex].Frequency = freq;                      
          UpdateGridRow(e.RowIndex);
        }
        catch
        {
          //Invalid value. Just redraw.
          UpdateGridRow(e.RowIndex);
          return;
        }

        //Was valid, let it go out.
        if (FilterTableFrequencyChanged != null)
        {
          FilterTableFrequencyChanged(e.RowIndex, freq);
        }
      }
    }

    /// <summary>
    /// Keeps only digits, '.', ',' and '-', in their order: "-20,000.0Hz" becomes "-20,000.0".
    /// Parsing of the result is left to the caller.
    /// </summary>
    private string GetCleanedString(string s)
    {
      var resultString = new System.Text.StringBuilder();
      var allowedChars = "0123456789.,-".ToCharArray();
      foreach (char c in s)
      {
        if (allowedChars.Contains(c))
        {
          resultString.Append(c);
        }
      }
      return resultString.ToString();
    }
    
    /// <summary>
    /// The grid reuses its editing control from cell to cell. Removing the handler before adding it
    /// keeps exactly one subscription, however often the editor is shown.
    /// </summary>
    private void OnGridEditingControlShowing(Object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if (e.Control is ComboBox)
      {
        (e.Control as ComboBox).SelectedIndexChanged -= OnGridTypeComboChanged;
        (e.Control as ComboBox).SelectedIndexChanged += OnGridTypeComboChanged;
      }
    }

    /// <summary>
    /// The sender is the editing combo box, so the row is taken from CurrentCell. The cache is
    /// updated before the event is raised.
    /// </summary>
    private void OnGridTypeComboChanged(Object sender, EventArgs e)
    {
      var fType = FilterNameHelper.ConvertAdvCrossoverStringToType(Convert.ToString((sender as ComboBox).SelectedItem));
      _filterList[filterGrid.CurrentCell.RowIndex].AdvCrossoverType = fType;
      if (FilterTableTypeChanged != null)
      {
        FilterTableTypeChanged(filterGrid.CurrentCell.RowIndex, fType);
      }
    }

    /// <summary>
    /// Takes a zero-based index, unlike SelectedFilter, and ignores indexes out of range. Selecting
    /// a row raises the grid's SelectionChanged and so FilterTableSelectionChanged.
    /// </summary>
    public void SelectFilter(int index)
    {
      if (filterGrid.Rows.Count > 0 && index >= 0 && index < filterGrid.Rows.Count)
      {
        filterGrid.Rows[index].Selected = true;
      }
    }

    /// <summary>
    ///   Tells us the current editing row, or -1 if no editing rows are shown.
    /// </summary>
    public int GetCurrentEditingRow()
    {
      // An unfocused grid counts as not editing here. This is the same test UpdateGridRow uses
      // when it decides whether to push values into an open editor.
      if (filterGrid.CurrentCell == null)
      {
        return -1;
      }
      else if (filterGrid.IsCurrentCellInEditMode && filterGrid.Focused)
      {
        return filterGrid.CurrentCell.RowIndex;        
      }
      else
      {
        return -1;
      }
    }

    protected override void Dispose(bool disposing)
    {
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
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      this.filterGrid = new SolteTo.Gui.Controls.DataGridViewEx();
      ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // filterGrid
      // 
      this.filterGrid.AllowUserToAddRows = false;
      this.filterGrid.AllowUserToDeleteRows = false;
      this.filterGrid.AllowUserToResizeColumns = false;
      this.filterGrid.AllowUserToResizeRows = false;
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = Color.White;
      dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
      this.filterGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = Color.Black;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = Color.Lime;
      dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(80)))), ((int)(((byte)(0)))));
      dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
      this.filterGrid.DefaultCellStyle = dataGridViewCellStyle3;
      this.filterGrid.Dock = DockStyle.Fill;
      this.filterGrid.EditMode = DataGridViewEditMode.EditOnEnter;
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

    #endregion
  }

  /// <summary>
  /// This is only needed to identify when the user hits the enter key
  /// </summary>
  class DataGridViewEx : DataGridView
  {
    /// <summary>
    /// Defaults to column 0, where AdvCrossoverTable puts its read-only number column.
    /// </summary>
    private int _inertColId = 0;

    public DataGridViewEx()
    {
      SetStyle(ControlStyles.StandardClick, true);
      SetStyle(ControlStyles.StandardDoubleClick, false);
    }

    /// <summary>
    /// Good to set to a column that does not do anything.
    /// </summary>
    public int InertColumnId
    {
      get
      {
        return this._inertColId;
      }
      set
      {
        this._inertColId = value;
      }
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
      // Masking off the modifier bits means Shift+Enter or Ctrl+Enter are treated the same as
      // Enter.
      var specialKey = keyData & Keys.KeyCode;
      if (specialKey == Keys.Enter || specialKey == Keys.Return)
      {
        // Only text cells take part. Combo and checkbox cells fall through to the default Enter
        // handling.
        if (this.CurrentCell.IsInEditMode && this.CurrentCell is DataGridViewTextBoxCell)
        {
          //Have to hop out of cell
          var currentCell = this.CurrentCell;
          // Moving away commits the edit and raises CellEndEdit, which runs the frequency parsing.
          // Moving back restores the position, and with EditOnEnter the cell gets an editor again.
          // Returning true stops the default Enter behaviour of moving down a row.
          this.CurrentCell = this.Rows[this.CurrentCell.RowIndex].Cells[_inertColId];
          this.CurrentCell = currentCell;
          return true;
        }
      }
      return base.ProcessDialogKey(keyData);
    }    
  }
}
