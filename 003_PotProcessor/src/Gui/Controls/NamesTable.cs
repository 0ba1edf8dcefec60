/*
 * Presents a two-column grid of read-only id labels and editable names, and keeps a shadow list,
 * _names, with the last accepted name for each row. An owner calls ConstructTable to create the
 * rows and get a fitting height, fills rows with SetTableEntry, and subscribes to NameChanged.
 * When an edit ends, OnCellEndEdit restores the saved name if the cell is empty, replaces the text
 * with the encoding helper's result for a limit of 31, and raises NameChanged only when that
 * result differs from the saved name. _names must have one entry per grid row, and ConstructTable
 * keeps this by clearing and filling both together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Editable table of id and name pairs for objects in the DSP
    /// </summary>
    public partial class NamesTable : UserControl
    {
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public NamesTable()
        {
            InitializeComponent();

            // Must follow InitializeComponent because it uses namesGrid; it also creates _names,
            // which SetTableEntry and OnCellEndEdit index into.
            SetupTable();

            this.namesGrid.InertColumnId = (int)ColumnId.Id;
            this.namesGrid.CellEndEdit += new DataGridViewCellEventHandler(OnCellEndEdit);
        }

        /// <summary>
        /// Init the names table with default properties
        /// </summary>
        private void SetupTable()
        {
            this.namesGrid.Columns.Clear();
            this.namesGrid.Rows.Clear();

            DataGridViewTextBoxColumn columnId = new DataGridViewTextBoxColumn();
            columnId.HeaderText = PotProcessor.Gui.Localisation.Strings.IdId;
            columnId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Both columns fill the width, so the weights 44 and 56 split it 44:56 between id and
            // name.
            columnId.FillWeight = 44;
            columnId.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnId.ReadOnly = true;
            this.namesGrid.Columns.Add(columnId);

            DataGridViewTextBoxColumn columnName = new DataGridViewTextBoxColumn();
            columnName.HeaderText = PotProcessor.Gui.Localisation.Strings.IdName;
            columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columnName.FillWeight = 56;
            columnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.namesGrid.Columns.Add(columnName);

            // Init empty table properties ...
            this.namesGrid.MultiSelect = false;
            this.namesGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;

             _names = new List<string>();
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Construct a names table with entries
        /// </summary>
        /// <param name="numEntries">The number of rows</param>
        /// <param name="idName">The header text of the id column</param>
        public int ConstructTable(int numEntries, string idName)
        {
            this.namesGrid.Rows.Clear();
            _names.Clear();

            this.namesGrid.Columns[0].HeaderText = idName;

            // One empty placeholder per row keeps _names[index] valid for every row index the grid
            // can report.
            for (int ordinal = 0; ordinal < numEntries; ordinal++)
            {
                this.namesGrid.Rows.Add();
                _names.Add(string.Empty);
            }

            // Automatic header sizing is turned off so that the header height can be fixed to one
            // row's height below.
            this.namesGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Guards Rows[0] when numEntries is 0 or less, which would otherwise throw.
            if (this.namesGrid.Rows.Count > 0)
            {
                this.namesGrid.ColumnHeadersHeight = this.namesGrid.Rows[0].Height;

                // Select the first name cell
                this.namesGrid.ClearSelection();
                this.namesGrid.Rows[0].Cells[1].Selected = true;
            }

            // For example, 7 rows of 22 pixels give 7 × 22 + 22 for the header + 3 = 179.
            return OptimumHeight;
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Holds the last computed height, starting at 100; the getter recomputes it on every read.
        /// </summary>
        private int _optimumHeight = 100;

        public int OptimumHeight
        {
            get
            {
                int height = 0;

                for (int rowIndex = 0; rowIndex < this.namesGrid.Rows.Count; rowIndex++)
                {
                    height += this.namesGrid.Rows[rowIndex].Height;
                }

                // The header is counted only when rows exist, so an empty table reports 3.
                if (this.namesGrid.Rows.Count > 0)
                {
                    height += this.namesGrid.ColumnHeadersHeight;
                }

                _optimumHeight = height + 3;
                return _optimumHeight;
            }
        }

        #endregion


        #region Public Delegates and Events

        /// <summary>
        /// Raised only from OnCellEndEdit, with this table as sender, the edited row index and the
        /// accepted name.
        /// </summary>
        public delegate void NamesTableEntryChangedHandler(Control sender, int cellRowIndex, string newName);

        public event NamesTableEntryChangedHandler NameChanged;

        #endregion


        #region Public Methods

        /// <summary>
        /// Update name for an id
        /// </summary>
        /// <param name="index">index id from the control</param>
        /// <param name="id">id</param>
        /// <param name="name">name</param>
        public void SetTableEntry(int index, string id, string name)
        {
            // Row indexes past the end are ignored, which is the case for every index before
            // ConstructTable has added rows.
            if (index >= this.namesGrid.Rows.Count) return;

            this.namesGrid.Rows[index].Cells[0].Value = id;
            this.namesGrid.Rows[index].Cells[1].Value = name;

            // Stored so that a later empty edit can be undone and an unchanged edit raises no
            // event.
            _names[index] = name;
        }

        public List<string> GetTableNames()
        {
            List<string> names = new List<string>();

            for (int rowIndex = 0; rowIndex < this.namesGrid.Rows.Count; rowIndex++)
            {
                // Cells that are unset or not strings come back as null.
                names.Add(this.namesGrid.Rows[rowIndex].Cells[(int)ColumnId.Name].Value as string);
            }

            return names;
        }

        public void SelectTableEntry(int index)
        {
            if (index >= this.namesGrid.Rows.Count) return;

            this.namesGrid.Rows[index].Cells[1].Selected = true;
        }

        #endregion


        #region DataGridViewEx Events

        void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // With no subscriber, the edited value is left as typed and none of the checks below
            // run.
            if (NameChanged != null)
            {
                // Has the name been truncated?
                bool hasBeenTruncated = false;

                string name = this.namesGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Name].Value as string;

                // An empty or null name puts the saved name back in the cell, shows an error, and
                // raises no event.
                if ((name == null) || (name.Length == 0))
                {
                    name = _names[e.RowIndex];
                    this.namesGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Name].Value = name;
                    MessageBox.Show(Localisation.Strings.IdStringMustHaveOneOrMoreChars, 
                      Localisation.Strings.IdError, 
                      MessageBoxButtons.OK, 
                      MessageBoxIcon.Error);
                    return;
                }
                
                // The helper's result for a limit of 31 becomes the name that is kept, and the
                // cell shows it if it differs from what was typed.
                string shortName = SolteTo.Device.Config.NameStringEncodingHelper.CheckStringToEncode(name, 31, ref hasBeenTruncated);
                if (shortName != name)
                {
                    this.namesGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Name].Value = shortName;
                }
                
                // Re-entering the saved name, or an edit that the helper turns back into the saved
                // name, raises nothing.
                if (shortName != _names[e.RowIndex])
                {
                    // Entry was modified so store the new name
                    _names[e.RowIndex] = shortName;

                    NameChanged(this, e.RowIndex, shortName);
                }
            }
        }

        #endregion


        #region Private Enumerations

        /// <summary>
        /// Column indexes in the grid: Id is the read-only label column and Name is the editable
        /// one.
        /// </summary>
        private enum ColumnId : int
        {
            Id = 0,
            Name = 1
        }

        #endregion


        /// <summary>
        /// Last accepted name for each row, in the same order as the grid rows.
        /// </summary>
        List<string> _names;
    }
}
