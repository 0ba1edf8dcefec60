/*
 * Shows between one and nine advanced crossover filters as grid rows with id, bypass, pass type,
 * type and frequency columns, backed by a list of filter objects whose index matches the row
 * index. Outside code sets the row count through FilterCount, which rebuilds both list and rows,
 * and pushes values in with UpdateTable, which copies them into the list and redraws that row.
 * User edits are parsed, written back into the list and reported through events that carry the
 * zero-based row. ControlHeight gives the pixel height needed to show every row plus the header.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Localisation;
using System.Linq;

namespace SolteTo.Gui.Controls
{
    public class AdvCrossoverTable : UserControl
    {
        public event EventHandler FilterTableSelectionChanged;
        public event FilterTableBypassChangedHandler FilterTableBypassChanged;
        public event FilterTableParamChangedHandler FilterTableFrequencyChanged;
        public event FilterTableTypeChangedHandler FilterTableTypeChanged;

        private int filterCount;
        private int controlHeight;

        /// <summary>
        /// Filter values behind the grid; entry i belongs to row i because FilterCount fills both
        /// in the same loop.
        /// </summary>
        private List<PresetObjDspAdvCrossover> arrFilter;

        public AdvCrossoverTable()
        {
            // InitializeComponent creates filterGrid and InitDataGridView adds its columns; both
            // must come before FilterCount is set to 2, which builds rows because filterCount
            // starts at 0, and UpdateFilterRow fills cells by column index.
            this.InitializeComponent();
            this.InitDataGridView();

            // set some default
            this.FilterCount = 2;
            // With column 0 as the edit column, Return in a frequency cell jumps to the read-only
            // id cell and back, committing the edit and firing CellEndEdit without leaving the
            // cell.
            filterGrid.SetEditColumn(0);
            filterGrid.SelectionChanged += new System.EventHandler(this.filterGrid_SelectionChanged);
            filterGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.filterGrid_CellContentClick);
            filterGrid.CellEndEdit += new DataGridViewCellEventHandler(this.filterGrid_CellEndEdit);
            filterGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(filterGrid_EditingControlShowing);
        }

        private void InitDataGridView()
        {
            // Column order fixes the cell indexes used everywhere else: 0 id, 1 bypass, 2 pass
            // type, 3 type, 4 frequency.
            filterGrid.Columns.Clear();

            // Id column
            DataGridViewTextBoxColumn colFreqNum = new DataGridViewTextBoxColumn();
            colFreqNum.HeaderText = Strings.IdNumber;
            colFreqNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colFreqNum.FillWeight = 15f;
            colFreqNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            colFreqNum.ReadOnly = true;
            filterGrid.Columns.Add(colFreqNum);

            // Bypass column
            DataGridViewCheckBoxColumn colBypass = new DataGridViewCheckBoxColumn();
            colBypass.HeaderText = Strings.IdBypass;
            colBypass.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colBypass.FillWeight = 15f;
            colBypass.SortMode = DataGridViewColumnSortMode.NotSortable;
            filterGrid.Columns.Add(colBypass);

            // pass type column
            DataGridViewTextBoxColumn colPassType = new DataGridViewTextBoxColumn();
            colPassType.HeaderText = Strings.IdPassType;
            colPassType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colPassType.FillWeight = 20f;
            colPassType.SortMode = DataGridViewColumnSortMode.NotSortable;
            colPassType.ReadOnly = true;
            filterGrid.Columns.Add(colPassType);

            // Type column
            DataGridViewComboBoxColumn colAdvCrossType = new DataGridViewComboBoxColumn();
            colAdvCrossType.HeaderText = Strings.IdType;
            colAdvCrossType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colAdvCrossType.FillWeight = 28f;
            colAdvCrossType.SortMode = DataGridViewColumnSortMode.NotSortable;
            colAdvCrossType.Items.Clear();
            // UpdateFilterRow writes the string from ConvertAdvCrossoverTypeToString into this
            // combo cell, so that string has to be one of these items to be shown.
            colAdvCrossType.Items.AddRange(FilterNameHelper.GetUsedAdvCrossoverTypes());
            filterGrid.Columns.Add(colAdvCrossType);

            // Frequency column
            DataGridViewTextBoxColumn colFreq = new DataGridViewTextBoxColumn();
            colFreq.HeaderText = Strings.IdFrequency;
            colFreq.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colFreq.FillWeight = 22f;
            colFreq.SortMode = DataGridViewColumnSortMode.NotSortable;
            filterGrid.Columns.Add(colFreq);

            filterGrid.MultiSelect = false;
            filterGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        public int FilterCount
        {
            get { return this.filterCount; }
            set
            {
                // The early return compares the raw value, so setting 12 while the count is
                // already 9 still clamps to 9 and rebuilds every row.
                if (value == filterCount)
                {
                    return;
                }

                // Clamped to 1..9, e.g. 0 becomes 1 and 15 becomes 9.
                if (value < 1)
                {
                    filterCount = 1;
                }
                else if (value > 9)
                {
                    filterCount = 9;
                }
                else
                {
                    filterCount = value;
                }

                // fill the list and the datagrid
                if (arrFilter == null)
                {
                    arrFilter = new List<PresetObjDspAdvCrossover>();
                }
                else
                {
                    arrFilter.Clear();
                }

                filterGrid.Rows.Clear();

                controlHeight = 0;

                for (int i = 1; i <= filterCount; i++)
                {
                    PresetObjDspAdvCrossover filter = new PresetObjDspAdvCrossover();
                    arrFilter.Add(filter);
                    filterGrid.Rows.Add();
                    // Row heights are summed; the header is then set to one row's height and added
                    // with 3 extra pixels, e.g. two rows of 22 give 22+22+22+3 = 69.
                    controlHeight += filterGrid.Rows[i - 1].Height;
                    UpdateFilterRow(i - 1);
                }

                if (filterGrid.Rows.Count > 0)
                {
                    filterGrid.ColumnHeadersHeight = filterGrid.Rows[0].Height;
                    controlHeight += filterGrid.ColumnHeadersHeight + 3;
                }
            }
        }

        public int ControlHeight
        {
            get { return controlHeight; }
        }

        /// <summary>
        /// Copies the four fields into the table's own object instead of keeping the passed
        /// reference, then redraws the row; an index outside the list is ignored through the catch.
        /// </summary>
        public void UpdateTable(PresetObjDspAdvCrossover filter, int filterIndex)
        {
            PresetObjDspAdvCrossover tableFilter;

            try
            {
                tableFilter = arrFilter[filterIndex];
            }
            catch
            {
                return;
            }

            tableFilter.Bypass = filter.Bypass;
            tableFilter.AdvCrossoverType = filter.AdvCrossoverType;
            tableFilter.AdvCrossoverPassType = filter.AdvCrossoverPassType;
            tableFilter.Frequency = filter.Frequency;
            UpdateFilterRow(filterIndex);
        }

        /// <summary>
        /// Writes the stored filter into its row; an index with no row or list entry is ignored.
        /// Frequency uses the culture's N1 format plus a unit, e.g. 1234.5 shows as "1,234.5Hz"
        /// under en-US, which CellEndEdit later strips back to a number.
        /// </summary>
        private void UpdateFilterRow(int rowIndex)
        {
            DataGridViewRow myRow;
            PresetObjDspAdvCrossover tableFilter;

            try
            {
                myRow = filterGrid.Rows[rowIndex];
                tableFilter = arrFilter[rowIndex];
            }
            catch
            {
                return;
            }

            myRow.Cells[0].Value = (rowIndex + 1).ToString();
            myRow.Cells[1].Value = tableFilter.Bypass;
            myRow.Cells[3].Value = FilterNameHelper.ConvertAdvCrossoverTypeToString(tableFilter.AdvCrossoverType);
            myRow.Cells[4].Value = tableFilter.Frequency.ToString("N1") + "Hz";

            if (tableFilter.AdvCrossoverPassType == PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass)
            {
                myRow.Cells[2].Value = Strings.IdHpf;
            }
            else
            {
                myRow.Cells[2].Value = Strings.IdLpf;
            }

            // cell is in edit mode and control lost focus
            if (filterGrid.EditingControl != null && !filterGrid.Focused)
            {
                int rowIdx = filterGrid.CurrentCell.RowIndex;
                int colIdx = filterGrid.CurrentCell.ColumnIndex;

                Control editingControl = filterGrid.EditingControl;

                // Editing control for freq edit
                if (editingControl is DataGridViewTextBoxEditingControl)
                {
                    switch (colIdx)
                    {
                        // Frequency column
                        case 4:
                            editingControl.Text = filterGrid.Rows[rowIdx].Cells[colIdx].Value.ToString();
                            break;

                    }

                }
                // editing control for drop down list
                else if (editingControl is DataGridViewComboBoxEditingControl)
                {
                    switch (colIdx)
                    {
                        // Type column
                        case 3:
                            (editingControl as DataGridViewComboBoxEditingControl).SelectedItem =
                                filterGrid.Rows[rowIdx].Cells[colIdx].Value.ToString();
                            break;

                    }
                }
            }
        }

        private void filterGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (FilterTableSelectionChanged != null)
            {
                FilterTableSelectionChanged(this, e);
            }
        }

        /// <summary>
        /// One-based, unlike the zero-based indexes of the events and SelectFilter; needs a
        /// selected row, since SelectedRows[0] is read directly.
        /// </summary>
        public int SelectedFilter
        {
            get
            {
                return filterGrid.SelectedRows[0].Index + 1;
            }
        }

        private void filterGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // EditedFormattedValue is read because the checkbox click has not yet committed the
            // new state to Value; the event gets the zero-based row and the new bypass flag.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0 && FilterTableBypassChanged != null)
            {
                FilterTableBypassChanged(e.RowIndex, Convert.ToBoolean(filterGrid.Rows[e.RowIndex].Cells[1].EditedFormattedValue));

            }

        }

        private void filterGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                // Frequency column
                case 4:
                    {
                        double tmp2;
                        try
                        {
                            string freq = SaveFreqConversion(Convert.ToString(filterGrid.Rows[e.RowIndex].Cells[4].Value));
                            tmp2 = Convert.ToDouble(freq);
                            arrFilter[e.RowIndex].Frequency = tmp2;
                            UpdateFilterRow(e.RowIndex);
                        }
                        catch
                        {
                            UpdateFilterRow(e.RowIndex); //show default value and leave
                            return;
                        }

                        if (FilterTableFrequencyChanged != null)
                        {
                            FilterTableFrequencyChanged(e.RowIndex, tmp2);
                        }

                        break;
                    }

            }
        }

        /// <summary>
        /// Keeps only digits, '.', ',' and '-' in their original order, e.g. "1,234.5Hz" gives
        /// "1,234.5"; every other character is dropped without error.
        /// </summary>
        private string SaveFreqConversion(string freq)
        {
            StringBuilder sb = new StringBuilder();
            char[] freqNumber = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.', ',', '-' };
            foreach (char c in freq)
            {
                if (freqNumber.Contains(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void filterGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Grid editing controls are reused between cells, so the handler is removed before
            // being added to keep a single subscription per combo box.
            if (e.Control is ComboBox)
            {
                (e.Control as ComboBox).SelectedIndexChanged -= new EventHandler(ChangeFilterTypeCB);
                (e.Control as ComboBox).SelectedIndexChanged += new EventHandler(ChangeFilterTypeCB);
            }
        }

        private void ChangeFilterTypeCB(object sender, EventArgs e)
        {
            // The type is stored for the current cell's row and reported with that zero-based row
            // as soon as the selection changes, without waiting for the edit to end.
            PresetObjDspAdvCrossover.AdvCrossoverFilterType type = FilterNameHelper.ConvertAdvCrossoverStringToType(Convert.ToString((sender as ComboBox).SelectedItem));
            arrFilter[filterGrid.CurrentCell.RowIndex].AdvCrossoverType = type;
            if (FilterTableTypeChanged != null)
            {
                FilterTableTypeChanged(filterGrid.CurrentCell.RowIndex, type);
            }
        }

        public void SelectFilter(int index)
        {
            // Index is zero-based; values outside the existing rows are ignored.
            if (filterGrid.Rows.Count > 0 && index >= 0 && index < filterGrid.Rows.Count)
            {
                filterGrid.Rows[index].Selected = true;
            }
        }

        // returns the row index, corresponding to a filter which is currently edited
        // returns -1 if the user does not edit a filter at the moment
        public int GetCurrentEditingRow()
        {
            // An edit left open while the grid is unfocused counts as not editing, the same case
            // in which UpdateFilterRow overwrites the editor's text.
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

        /// <summary>
        /// filterIndex in these delegates is the zero-based grid row.
        /// </summary>
        public delegate void FilterTableBypassChangedHandler(int filterIndex, bool newValue);

        public delegate void FilterTableParamChangedHandler(int filterIndex, double newValue);

        public delegate void FilterTableTypeChangedHandler(int filterIndex, PresetObjDspAdvCrossover.AdvCrossoverFilterType newValue);

        #region Designer code
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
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
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)35))), ((int)(((byte)35))), ((int)(((byte)35))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.filterGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)0))), ((int)(((byte)80))), ((int)(((byte)0))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.filterGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.filterGrid.Dock = DockStyle.Fill;
            this.filterGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.filterGrid.EnableHeadersVisualStyles = false;
            this.filterGrid.Location = new System.Drawing.Point(0, 0);
            this.filterGrid.Name = "filterGrid";
            this.filterGrid.RowHeadersVisible = false;
            this.filterGrid.Size = new System.Drawing.Size(400, 300);
            this.filterGrid.TabIndex = 0;
            // 
            // AdvCrossoverTable
            // 
            this.Controls.Add(this.filterGrid);
            this.Name = "FilterTable";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).EndInit();
            this.ResumeLayout(false);

        }
        private IContainer components;
        private ReturnKeyDataGrid filterGrid;
        #endregion
    }
}
