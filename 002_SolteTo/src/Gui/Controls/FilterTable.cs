/*
 * Shows up to nine DSP filters in a grid, one row per filter, with columns for number, bypass,
 * type, frequency, gain and Q. A list of PresetObjDspFilter objects runs in parallel with the grid
 * rows, so list index i always matches row i. UpdateTable copies outside filter data into that
 * list and redraws the row. User edits are parsed, stored back into the list and raised as events
 * that carry the zero-based row index, while SelectedFilter reports a one-based number. The
 * FilterCount setter rebuilds both list and rows and computes ControlHeight, and _clearingBlock
 * silences the grid handlers while rows are being cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SolteTo.Device.PresetObj;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls
{
    public partial class FilterTable : UserControl
    {
        /// <summary>
        /// Each value is the grid column index, in the order SetupTable adds the columns (Number is
        /// 0, QF is 5). UpdateGridRow uses the literal indices 0 to 5, so both must keep this
        /// order.
        /// </summary>
        private enum ColumnId
        {
            Number = 0,
            Bypass,
            Type,
            Frequency,
            Gain,
            QF
        }

        /// <summary>
        /// Handlers receive the zero-based row index, not the one-based number shown in the Number
        /// column.
        /// </summary>
        public delegate void FilterTableBypassChangedHandler(int filterIndex, bool newValue);
        public delegate void FilterTableParamChangedHandler(int filterIndex, double newValue);
        public delegate void FilterTableTypeChangedHandler(int filterIndex, PresetObjDspFilter.GeneralFilterType newValue);
        /// <summary>
        /// Raised only when the grid has a selected row and the rows are not being cleared.
        /// </summary>
        public event EventHandler FilterTableSelectionChanged;
        public event FilterTableBypassChangedHandler FilterTableBypassChanged;
        public event FilterTableParamChangedHandler FilterTableFrequencyChanged;
        public event FilterTableParamChangedHandler FilterTableGainChanged;
        public event FilterTableParamChangedHandler FilterTableQFChanged;
        public event FilterTableTypeChangedHandler FilterTableTypeChanged;

        /// <summary>
        /// Upper clamp for FilterCount; the lower clamp is 1.
        /// </summary>
        private const int MAX_FILTERS = 9;

        /// <summary>
        /// Holds the filters' own copies of the data; rebuilt empty and refilled with default
        /// filters each time FilterCount changes.
        /// </summary>
        private List<PresetObjDspFilter> _filterList;
        private int _filterCount;
        /// <summary>
        /// Sum of all row heights plus the header height plus 3, recomputed only by the FilterCount
        /// setter.
        /// </summary>
        private int _controlHeight;

        /// <summary>
        /// True only while Rows.Clear runs, because clearing rows raises grid events that must not
        /// reach the outside handlers.
        /// </summary>
        private bool _clearingBlock = false;

        public FilterTable()
        {
            // InitializeComponent must run first to create the grid, and SetupTable must add the
            // columns before FilterCount adds rows to them. Setting 3 always rebuilds here,
            // because _filterCount starts at 0.
            this.InitializeComponent();
            this.SetupTable();

            // Default to 3 filters.
            this.FilterCount = 3;

            this.filterGrid.InertColumnId = (int)ColumnId.Number;
            // Handlers are attached after the first rows are built, so building them raises no
            // outside events.
            this.filterGrid.SelectionChanged += OnGridSelectionChanged;
            this.filterGrid.CellContentClick += OnGridCellContentClick;
            this.filterGrid.CellEndEdit += OnGridCellEndEditClick;
            this.filterGrid.EditingControlShowing += OnGridEditingControlShowing;
        }

        private void SetupTable()
        {
            // Clearing first makes a repeat call replace the columns rather than add a second set.
            this.filterGrid.Columns.Clear();

            // Number column.
            DataGridViewTextBoxColumn number = new DataGridViewTextBoxColumn();
            number.HeaderText = Strings.IdNumber;
            number.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Fill weights sum to 110 (15+15+26+22+16+16), so this column gets about 15/110 of the
            // width.
            number.FillWeight = 15;
            number.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The number is written by UpdateGridRow only and is never user-editable.
            number.ReadOnly = true;
            this.filterGrid.Columns.Add(number);

            // Bypass column.
            DataGridViewCheckBoxColumn bypass = new DataGridViewCheckBoxColumn();
            bypass.HeaderText = Strings.IdBypass;
            bypass.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            bypass.FillWeight = 15;
            bypass.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.filterGrid.Columns.Add(bypass);

            // Filter type column.
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn();
            type.HeaderText = Strings.IdType;
            type.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            type.FillWeight = 26;
            type.SortMode = DataGridViewColumnSortMode.NotSortable;
            type.Items.Clear();
            // UpdateGridRow writes ConvertFilterTypeToString results into this column, and
            // OnGridTypeComboChanged parses the selected item back, so these items must be the
            // same strings.
            type.Items.AddRange(FilterNameHelper.GetUsedFilterTypes());
            this.filterGrid.Columns.Add(type);

            // Frequency column.
            DataGridViewTextBoxColumn freq = new DataGridViewTextBoxColumn();
            freq.HeaderText = Strings.IdFrequency;
            freq.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            freq.FillWeight = 22;
            freq.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.filterGrid.Columns.Add(freq);

            // Gain column.
            DataGridViewTextBoxColumn gain = new DataGridViewTextBoxColumn();
            gain.HeaderText = Strings.IdGain;
            gain.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gain.FillWeight = 16;
            gain.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.filterGrid.Columns.Add(gain);

            // Q column.
            DataGridViewTextBoxColumn Q = new DataGridViewTextBoxColumn();
            Q.HeaderText = Strings.IdQ;
            Q.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Q.FillWeight = 16;
            Q.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.filterGrid.Columns.Add(Q);

            // Single full-row selection makes SelectedRows[0] the one selected filter.
            this.filterGrid.MultiSelect = false;
            this.filterGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        public int FilterCount
        {
            get { return _filterCount; }
            set
            {
                // The comparison uses the raw value before clamping. For example, with 9 filters,
                // setting 12 passes this check, clamps back to 9, and still rebuilds every filter
                // with defaults.
                if (value == _filterCount)
                {
                    // No change.
                    return;
                }

                // Clamp the number of filters.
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

                // Create the required filters.
                if (_filterList == null)
                {
                    _filterList = new List<PresetObjDspFilter>();
                }
                else
                {
                    // All previous filter data is discarded; every filter is recreated with the
                    // default constructor values.
                    _filterList.Clear();
                }

                // Remove the rows (removes selection issues).
                try
                {
                    // Clearing rows changes the selection, so the flag keeps
                    // OnGridSelectionChanged and the other handlers from raising events.
                    _clearingBlock = true;
                    this.filterGrid.Rows.Clear();
                    _clearingBlock = false;
                }
                catch
                {
                }

                // Reset the control height.
                _controlHeight = 0;

                // id is one-based; its row and list index is id - 1.
                int id = 1;
                for (int step = 0; step < _filterCount; step++)
                {
                    PresetObjDspFilter filter = new PresetObjDspFilter();
                    _filterList.Add(filter);

                    // Add the rows.
                    this.filterGrid.Rows.Add();
                    // Accumulates the height. With three rows of 22 px each, this gives 66, and
                    // the header step below adds 22 + 3 for a total of 91.
                    _controlHeight += this.filterGrid.Rows[id - 1].Height;

                    // Update the table.
                    UpdateGridRow(id - 1);
                    id++;
                }

                if (this.filterGrid.Rows.Count > 0)
                {
                    // Update the header size for autosizing.
                    this.filterGrid.ColumnHeadersHeight = this.filterGrid.Rows[0].Height;
                    _controlHeight += this.filterGrid.ColumnHeadersHeight + 3;
                }
            }
        }

        /// <summary>
        /// Read-only; stays at the value computed by the last FilterCount change, even if rows
        /// change height later.
        /// </summary>
        public int ControlHeight
        {
            get { return _controlHeight; }
        }

        /// <summary>
        /// Copies the five values into the list's own filter object rather than keeping the
        /// caller's object. An index outside the list returns silently and changes nothing.
        /// </summary>
        public void UpdateTable(PresetObjDspFilter filter, int filterIndex)
        {
            PresetObjDspFilter listFilter;

            try
            {
                // Find the filter pointed to by the index.
                listFilter = _filterList[filterIndex];
            }
            catch
            {
                return;
            }

            // Copy the filter data.
            listFilter.Bypass = filter.Bypass;
            listFilter.FilterType = filter.FilterType;
            listFilter.Frequency = filter.Frequency;
            listFilter.Gain = filter.Gain;
            listFilter.QFactor = filter.QFactor;

            // Refresh the table row.
            UpdateGridRow(filterIndex);
        }

        /// <summary>
        /// Rewrites the display cells of one row from the stored filter. If either the row or the
        /// list entry is missing for the index, it returns with no change.
        /// </summary>
        private void UpdateGridRow(int filterIndex)
        {
            DataGridViewRow row;
            PresetObjDspFilter filter;

            try
            {
                // Find the required row.
                row = this.filterGrid.Rows[filterIndex];

                // Find the filter pointed to by the index.
                filter = _filterList[filterIndex];
            }
            catch
            {
                return;
            }

            // Update the controls.
            row.Cells[0].Value = (filterIndex + 1).ToString();
            row.Cells[1].Value = filter.Bypass;
            row.Cells[2].Value = FilterNameHelper.ConvertFilterTypeToString(filter.FilterType);
            // "N1" gives one decimal with group separators, so 1000 shows as "1,000.0" in a
            // culture that uses commas, followed by the Hz suffix.
            row.Cells[3].Value = filter.Frequency.ToString("N1") + Strings.IdHz;

            // Update the gain.
            switch (filter.FilterType)
            {
                case PresetObjDspFilter.GeneralFilterType.Bell:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingLow2:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh1:
                case PresetObjDspFilter.GeneralFilterType.ShelvingHigh2:
                    {
                        // Gain is usable.
                        row.Cells[4].Value = filter.Gain.ToString("N2") + Strings.IddB;
                        row.Cells[4].ReadOnly = false;
                        break;
                    }
                default:
                    {
                        // Gain isn't usable.
                        row.Cells[4].Value = "-";
                        row.Cells[4].ReadOnly = true;
                        break;
                    }
            }

            // Update the Q.
            switch (filter.FilterType)
            {
                case PresetObjDspFilter.GeneralFilterType.Bell:
                case PresetObjDspFilter.GeneralFilterType.Notch:
                case PresetObjDspFilter.GeneralFilterType.AllPass2:
                    {
                        // Q is usable.
                        row.Cells[5].Value = filter.QFactor.ToString("N2");
                        row.Cells[5].ReadOnly = false;
                        break;
                    }
                default:
                    {
                        // Q isn't usable.
                        row.Cells[5].Value = "-";
                        row.Cells[5].ReadOnly = true;
                        break;
                    }
            }

            // An editing control that exists while the grid lacks focus means the row was updated
            // from outside during an edit. Its text is overwritten from the freshly written cell
            // so the two agree.
            if (this.filterGrid.EditingControl != null && this.filterGrid.Focused == false)
            {
                // Refresh the edit control text.
                // Workaround for issue - when the parameters change and we
                // are editing the controls, we must update the current 
                // edit control value or the control can get out of sync
                // with the data.
                int rowIndex = this.filterGrid.CurrentCell.RowIndex;
                int columnIndex = this.filterGrid.CurrentCell.ColumnIndex;
                Control c = this.filterGrid.EditingControl;

                if (c is DataGridViewTextBoxEditingControl)
                {
                    switch (columnIndex)
                    {
                        case (int)ColumnId.Frequency:
                        case (int)ColumnId.Gain:
                        case (int)ColumnId.QF:
                            {
                                // The cell value includes its unit suffix; OnGridCellEndEditClick
                                // strips it again when the edit ends.
                                c.Text = this.filterGrid.Rows[rowIndex].Cells[columnIndex].Value.ToString();
                                break;
                            }
                        default:
                            {
                                /* nothing */
                                break;
                            }
                    }
                }
                else if (c is DataGridViewComboBoxEditingControl)
                {
                    switch (columnIndex)
                    {
                        case (int)ColumnId.Type:
                            {
                                (c as DataGridViewComboBoxEditingControl).SelectedItem = this.filterGrid.Rows[rowIndex].Cells[columnIndex].Value.ToString();
                                break;
                            }
                        default:
                            {
                                /* nothing */
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards selection changes to FilterTableSelectionChanged. It stays quiet while rows are
        /// cleared and when no row is selected.
        /// </summary>
        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (_clearingBlock)
            {
                // Ignore the change if it is programmatically driven.
                return;
            }

            if (this.FilterTableSelectionChanged != null && this.filterGrid.SelectedRows.Count > 0)
            {
                this.FilterTableSelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Returns the one-based filter number. With no selected row, SelectedRows[0] throws, so
        /// callers need a selection first.
        /// </summary>
        public int SelectedFilter
        {
            get
            {
                // Note: The filters are identified on the device as 1..x
                return (this.filterGrid.SelectedRows[0].Index + 1);
            }
        }

        /// <summary>
        /// Reports a bypass checkbox click. EditedFormattedValue is read because the cell's Value
        /// is not yet committed when the click fires. The list's Bypass is not changed here; it
        /// changes only through UpdateTable.
        /// </summary>
        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_clearingBlock)
            {
                // Ignore the change if it is programmatically driven.
                return;
            }

            if (e.ColumnIndex == (int)ColumnId.Bypass && e.RowIndex >= 0)
            {
                if (this.FilterTableBypassChanged != null)
                {
                    FilterTableBypassChanged(e.RowIndex, Convert.ToBoolean(this.filterGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Bypass].EditedFormattedValue));
                }
            }
        }

        /// <summary>
        /// When a frequency, gain or Q edit ends, the text is stripped of its unit, parsed, stored
        /// in the list and redrawn. For example, "250.5Hz" becomes "250.5" and then 250.5. If
        /// parsing fails, as with an empty string, the row is redrawn from the stored value,
        /// restoring the old text, and no event is raised. Type and bypass edits are not handled
        /// here.
        /// </summary>
        private void OnGridCellEndEditClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_clearingBlock)
            {
                // Ignore the change if it is programmatically driven.
                return;
            }

            string cleanString;
            double newValue;

            if (e.ColumnIndex == (int)ColumnId.Frequency)
            {
                try
                {
                    // Remove the "Xx" extension.
                    cleanString = GetCleanedString(Convert.ToString(this.filterGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Frequency].Value));

                    // Convert to number.
                    newValue = Convert.ToDouble(cleanString);

                    // Copy the filter data.
                    _filterList[e.RowIndex].Frequency = newValue;

                    // Refresh the table row.
                    UpdateGridRow(e.RowIndex);
                }
                catch
                {
                    // Ups. Must be invalid. Readjust.
                    UpdateGridRow(e.RowIndex);
                    return;
                }

                // Raised outside the try block, so an exception from a handler is not swallowed
                // and does not trigger the restore path.
                if (this.FilterTableFrequencyChanged != null)
                {
                    FilterTableFrequencyChanged(e.RowIndex, newValue);
                }
            }
            else if (e.ColumnIndex == (int)ColumnId.Gain)
            {
                try
                {
                    // Remove the "Xx" extension.
                    cleanString = GetCleanedString(Convert.ToString(this.filterGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Gain].Value));

                    // Convert to number.
                    newValue = Convert.ToDouble(cleanString);

                    // Copy the filter data.
                    _filterList[e.RowIndex].Gain = newValue;

                    // Refresh the table row.
                    UpdateGridRow(e.RowIndex);
                }
                catch
                {
                    // Ups. Must be invalid. Readjust.
                    UpdateGridRow(e.RowIndex);
                    return;
                }

                if (this.FilterTableGainChanged != null)
                {
                    FilterTableGainChanged(e.RowIndex, newValue);
                }
            }
            else if (e.ColumnIndex == (int)ColumnId.QF)
            {
                try
                {
                    // Remove the "Xx" extension.
                    cleanString = GetCleanedString(Convert.ToString(this.filterGrid.Rows[e.RowIndex].Cells[(int)ColumnId.QF].Value));

                    // Convert to number.
                    newValue = Convert.ToDouble(cleanString);

                    // Copy the filter data.
                    _filterList[e.RowIndex].QFactor = newValue;

                    // Refresh the table row.
                    UpdateGridRow(e.RowIndex);
                }
                catch
                {
                    // Ups. Must be invalid. Readjust.
                    UpdateGridRow(e.RowIndex);
                    return;
                }

                if (this.FilterTableQFChanged != null)
                {
                    FilterTableQFChanged(e.RowIndex, newValue);
                }
            }
        }

        /// <summary>
        /// Keeps only digits, '.', ',' and '-', in their original order. For example, "-3.50dB"
        /// becomes "-3.50". An input with none of these characters gives an empty string.
        /// </summary>
        private string GetCleanedString(string s)
        {
            StringBuilder sb = new StringBuilder();
            char[] validChars = "0123456789.,-".ToCharArray();

            foreach (char c in s)
            {
                if (validChars.Contains(c))
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The grid can reuse one editing control across edits. Removing the handler before adding
        /// it keeps OnGridTypeComboChanged from being subscribed more than once.
        /// </summary>
        private void OnGridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (_clearingBlock)
            {
                // Ignore the change if it is programmatically driven.
                return;
            }

            if (e.Control is ComboBox)
            {
                (e.Control as ComboBox).SelectedIndexChanged -= OnGridTypeComboChanged;
                (e.Control as ComboBox).SelectedIndexChanged += OnGridTypeComboChanged;
            }
        }

        /// <summary>
        /// Parses the chosen type string, stores it for the current row and raises
        /// FilterTableTypeChanged. The row is not redrawn here, so the gain and Q read-only state
        /// changes only when UpdateGridRow next runs, for example through UpdateTable.
        /// </summary>
        private void OnGridTypeComboChanged(object sender, EventArgs e)
        {
            if (_clearingBlock)
            {
                // Ignore the change if it is programmatically driven.
                return;
            }

            PresetObjDspFilter.GeneralFilterType newValue = FilterNameHelper.ConvertFilterStringToType(Convert.ToString((sender as ComboBox).SelectedItem));

            _filterList[filterGrid.CurrentCell.RowIndex].FilterType = newValue;

            if (this.FilterTableTypeChanged != null)
            {
                FilterTableTypeChanged(filterGrid.CurrentCell.RowIndex, newValue);
            }
        }

        /// <summary>
        /// Takes a zero-based row index, unlike the one-based result of SelectedFilter.
        /// Out-of-range values are ignored. Selecting a row changes the selection, so
        /// FilterTableSelectionChanged is raised.
        /// </summary>
        public void SelectFilter(int index)
        {
            if (this.filterGrid.Rows.Count > 0 &&
                index >= 0 && index < this.filterGrid.Rows.Count)
            {
                this.filterGrid.Rows[index].Selected = true;
            }
        }

        /// <summary>
        /// Returns the zero-based row only while a cell is in edit mode and the grid has focus.
        /// With no current cell, or in any other case, it returns -1.
        /// </summary>
        public int GetCurrentEditingRow()
        {
            if (this.filterGrid.CurrentCell == null)
            {
                return -1;
            }

            if (this.filterGrid.IsCurrentCellInEditMode && this.filterGrid.Focused)
            {
                return this.filterGrid.CurrentCell.RowIndex;
            }

            return -1;
        }
    }
}
