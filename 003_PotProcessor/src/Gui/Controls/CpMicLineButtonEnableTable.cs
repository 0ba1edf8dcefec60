/*
 * A WinForms user control that shows an eight-row grid, one row per zone. Each row has four
 * checkbox columns for button enables and three text columns for volume limits. Callers push
 * device objects in through the Set methods using one-based zone numbers, and read them back
 * through the Get methods. Button flags live directly in the grid cells, but limits are held in
 * three parallel byte lists, and the grid text is only a formatted rendering of them. When a user
 * edits a limit cell, the end-edit handler cleans, parses and clamps the text, stores the encoded
 * byte and re-renders the row, so unparseable input reverts to the last stored value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
    public class CpMicLineButtonEnableTable : UserControl
    {
        /// <summary>
        /// Each value is the grid column index of that column and matches the order in which
        /// SetupTable adds columns. B1 to B4 must stay contiguous, because SetButtonColumnName
        /// computes B1 + (n - 1).
        /// </summary>
        private enum ColumnId
        {
            ZoneInfo = 0,
            CpId = 1,
            B1 = 2,
            B2 = 3,
            B3 = 4,
            B4 = 5,
            MaxVol = 6,
            Range = 7,
            Step = 8
        }

        private const int NUM_BUTTONS = 4;
        private const int NUM_ZONES = 8;

        /// <summary>
        /// Added to the one-based zone number to fill the CpId column, so zone 1 shows 9 and zone 8
        /// shows 16.
        /// </summary>
        private const int CP_ML_OFFSET = 8;
        // table state
        private IContainer components;
        /// <summary>
        /// The three lists hold the encoded limits per row, indexed by zone - 1, and are what
        /// GetVolumeLimits returns. Max volume holds a LUT index for PresetObjDspVolumeLut. Range
        /// and step hold twice their dB value (half-dB units).
        /// </summary>
        private List<Byte> _validLimitMaxVols = new List<Byte>();
        private List<Byte> _validLimitRanges = new List<Byte>();
        private List<Byte> _validLimitSteps = new List<Byte>();
        /// <summary>
        /// Cache of the last OptimumHeight result; the initial 100 is replaced on the first read.
        /// </summary>
        private int _optimumHeight = 100;
        private DataGridViewEx zoneSelectGrid;

        public CpMicLineButtonEnableTable()
        {
            InitializeComponent();

            SetupTable();
            zoneSelectGrid.InertColumnId = (int)ColumnId.ZoneInfo;

            // Content clicks commit checkbox ticks at once; end-edit turns typed limit text back
            // into stored bytes.
            zoneSelectGrid.CellContentClick += OnGridCellContentClick;
            zoneSelectGrid.CellEndEdit += OnGridCellEndEdit;
        }

        /// <summary>
        /// Columns are added in ColumnId order. Fill weights are 16 + 9 + 4×12 + 3×9 = 100, so each
        /// weight is that column's share of the width in percent.
        /// </summary>
        private void SetupTable()
        {
            zoneSelectGrid.Columns.Clear();
            zoneSelectGrid.Rows.Clear();

            DataGridViewTextBoxColumn itemNameColumn = new DataGridViewTextBoxColumn();
            itemNameColumn.HeaderText = Localisation.Strings.IdZoneName;
            itemNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            itemNameColumn.FillWeight = 16;
            itemNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            itemNameColumn.ReadOnly = true;
            zoneSelectGrid.Columns.Add(itemNameColumn);

            DataGridViewTextBoxColumn itemIdColumn = new DataGridViewTextBoxColumn();
            itemIdColumn.HeaderText = Localisation.Strings.IdCpId;
            itemIdColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            itemIdColumn.FillWeight = 9;
            itemIdColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            itemIdColumn.ReadOnly = true;
            zoneSelectGrid.Columns.Add(itemIdColumn);

            DataGridViewCheckBoxColumn buttonColumn = new DataGridViewCheckBoxColumn();
            buttonColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            buttonColumn.HeaderText = Localisation.Strings.IdML1;
            buttonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            buttonColumn.FillWeight = 12;
            buttonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            zoneSelectGrid.Columns.Add(buttonColumn);

            buttonColumn = new DataGridViewCheckBoxColumn();
            buttonColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            buttonColumn.HeaderText = Localisation.Strings.IdML2;
            buttonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            buttonColumn.FillWeight = 12;
            buttonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            zoneSelectGrid.Columns.Add(buttonColumn);

            buttonColumn = new DataGridViewCheckBoxColumn();
            buttonColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            buttonColumn.HeaderText = Localisation.Strings.IdML3;
            buttonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            buttonColumn.FillWeight = 12;
            buttonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            zoneSelectGrid.Columns.Add(buttonColumn);

            buttonColumn = new DataGridViewCheckBoxColumn();
            buttonColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            buttonColumn.HeaderText = Localisation.Strings.IdML4;
            buttonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            buttonColumn.FillWeight = 12;
            buttonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            zoneSelectGrid.Columns.Add(buttonColumn);

            DataGridViewTextBoxColumn maxVolColumn = new DataGridViewTextBoxColumn();
            maxVolColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            maxVolColumn.HeaderText = Localisation.Strings.IdMaxVol;
            maxVolColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            maxVolColumn.FillWeight = 9;
            maxVolColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            zoneSelectGrid.Columns.Add(maxVolColumn);

            DataGridViewTextBoxColumn rangeColumn = new DataGridViewTextBoxColumn();
            rangeColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            rangeColumn.HeaderText = Localisation.Strings.IdRange;
            rangeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            rangeColumn.FillWeight = 9;
            rangeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            zoneSelectGrid.Columns.Add(rangeColumn);

            DataGridViewTextBoxColumn stepColumn = new DataGridViewTextBoxColumn();
            stepColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            stepColumn.HeaderText = Localisation.Strings.IdStep;
            stepColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            stepColumn.FillWeight = 9;
            stepColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            zoneSelectGrid.Columns.Add(stepColumn);

            zoneSelectGrid.MultiSelect = false;
            zoneSelectGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // prevent header from being expandable
            zoneSelectGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Rows are created only here, so every accessor can index Rows[zone - 1] after its
            // range check.
            for (byte i = 0; i < NUM_ZONES; i++)
            {
                zoneSelectGrid.Rows.Add();
            }

            if (zoneSelectGrid.Rows.Count > 0)
            {
                // The header takes the first row's height. Because SetupTable runs after
                // InitializeComponent, the DisableResizing mode set just above replaces the
                // AutoSize mode set there, keeping this height fixed.
                zoneSelectGrid.ColumnHeadersHeight = zoneSelectGrid.Rows[0].Height;
            }

            // Appended, not reset, so the lists reach exactly NUM_ZONES zero entries on the single
            // call made from the constructor.
            for (byte iv = 0; iv < NUM_ZONES; iv++)
            {
                _validLimitMaxVols.Add(0);
                _validLimitRanges.Add(0);
                _validLimitSteps.Add(0);
            }
        }

        /// <summary>
        /// Sums every row height, adds the header height when any row exists, plus 3 for the
        /// border. For example, eight 22-pixel rows and a 22-pixel header give 176 + 22 + 3 = 201;
        /// with no rows the result is 3. Reading it also updates _optimumHeight.
        /// </summary>
        public Int32 OptimumHeight
        {
            get
            {
                Int32 height = 0;

                for (Int32 i = 0; i < zoneSelectGrid.Rows.Count; i++)
                {
                    height += zoneSelectGrid.Rows[i].Height;
                }

                if (zoneSelectGrid.Rows.Count > 0)
                {
                    height += zoneSelectGrid.ColumnHeadersHeight;
                }

                // additional border
                _optimumHeight = height + 3;

                return _optimumHeight;
            }
        }

        /// <summary>
        /// zone = one-based
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="f"></param>
        public void SetButtonSelects(Int32 zone, GlobalObjCpAccessFlags f)
        {
            // out of range
            if ((zone < 1) || (zone > NUM_ZONES))
            {
                return;
            }

            // Zone 3 writes row index 2. Out-of-range zones were already ignored above.
            zoneSelectGrid.Rows[zone-1].Cells[(int)ColumnId.B1].Value = f.Field1Enabled;
            zoneSelectGrid.Rows[zone-1].Cells[(int)ColumnId.B2].Value = f.Field2Enabled;
            zoneSelectGrid.Rows[zone-1].Cells[(int)ColumnId.B3].Value = f.Field3Enabled;
            zoneSelectGrid.Rows[zone-1].Cells[(int)ColumnId.B4].Value = f.Field4Enabled;
        }

        /// <summary>
        /// Fills the passed object in place. An out-of-range zone leaves it unchanged.
        /// Convert.ToBoolean turns a null cell value into false, so a never-set checkbox reads as
        /// disabled.
        /// </summary>
        public void GetButtonSelects(Int32 zone, GlobalObjCpAccessFlags f)
        {
            // out of range
            if ((zone < 1) || (zone > NUM_ZONES))
            {
                return;
            }
 
            f.Field1Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[(int)ColumnId.B1].Value);
            f.Field2Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[(int)ColumnId.B2].Value);
            f.Field3Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[(int)ColumnId.B3].Value);
            f.Field4Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[(int)ColumnId.B4].Value);
        }

        public void SetVolumeLimits(Int32 zone, GlobalObjCpVolLimits lim)
        {
            // out of range
            if ((zone < 1) || (zone > NUM_ZONES))
            {
                return;
            }

            // Values are stored as received, without clamping; only user edits are clamped.
            _validLimitMaxVols[zone-1] = lim.VolumeLutMax;
            _validLimitRanges[zone-1] = lim.VolumeRange;
            _validLimitSteps[zone-1] = lim.VolumeInterval;

            UpdateLimitDataInRow(zone - 1);
        }

        public void GetVolumeLimits(Int32 zone, GlobalObjCpVolLimits lim)
        {
            // out of range
            if ((zone < 1) || (zone > NUM_ZONES))
            {
                return;
            }

            // Reads the stored bytes, not the cell text, so text still being edited is not
            // returned until CellEndEdit commits it.
            lim.VolumeLutMax = _validLimitMaxVols[zone - 1];
            lim.VolumeRange = _validLimitRanges[zone - 1];
            lim.VolumeInterval = _validLimitSteps[zone - 1];
        }

        /// <summary>
        /// only updates grid data from fields (no data fetch from CNFG, etc...)
        /// </summary>
        /// <param name="rowIndex"></param>
        private void UpdateLimitDataInRow(Int32 rowIndex)
        {
            // Renders all three limit cells from the lists with one decimal and the dB suffix.
            // Range and step are divided by 2.0, so a stored 11 shows as 5.5 followed by the dB
            // suffix. Max volume goes through the LUT conversion instead.
            zoneSelectGrid.Rows[rowIndex].Cells[(int)ColumnId.MaxVol].Value = String.Format("{0}{1}", (PresetObjDspVolumeLut.ConvertLutIndexToDouble(_validLimitMaxVols[rowIndex])).ToString("N1"),
                                                                                                     Localisation.Strings.IddB);
            zoneSelectGrid.Rows[rowIndex].Cells[(int)ColumnId.Range].Value = String.Format("{0}{1}", (Convert.ToDouble(_validLimitRanges[rowIndex] / 2.0)).ToString("N1"),
                                                                                                     Localisation.Strings.IddB);
            zoneSelectGrid.Rows[rowIndex].Cells[(int)ColumnId.Step].Value = String.Format("{0}{1}", (Convert.ToDouble((_validLimitSteps[rowIndex]) / 2.0)).ToString("N1"),
                                                                                                    Localisation.Strings.IddB);
        }

        public void SetZoneName(Int32 zoneNum, string name)
        {
            // out of range
            if ((zoneNum < 1) || (zoneNum > NUM_ZONES))
            {
                return;
            }

            // Zone 2 named Lobby shows "(2) Lobby" in the name column and 10 in the CpId column.
            zoneSelectGrid.Rows[zoneNum - 1].Cells[(int)ColumnId.ZoneInfo].Value = String.Format("({0}) {1}", zoneNum.ToString(), name);
            zoneSelectGrid.Rows[zoneNum - 1].Cells[(int)ColumnId.CpId].Value = (zoneNum + CP_ML_OFFSET).ToString();

        }

        public void SetButtonColumnName(Int32 columnNum, string name)
        {
            // out of range
            if ((columnNum < 1) || (columnNum > NUM_BUTTONS))
            {
                return;
            }

            // For columnNum 3 this targets column index 2 + 2 = 4 (B3) and sets its header to the
            // name followed by " [3]".
            zoneSelectGrid.Columns[(Int32)ColumnId.B1 +
                                (columnNum - 1)].HeaderText = String.Format("{0} [{1}]", name, columnNum);

        }
      
        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means a header click and is skipped. EditedFormattedValue
            // already holds the toggled state while the cell is still in edit mode. Copying it
            // into Value commits the tick at once, so GetButtonSelects sees it without waiting for
            // the cell to lose focus.
            if ((e.RowIndex >= 0) && (zoneSelectGrid.Columns[e.ColumnIndex]) is DataGridViewCheckBoxColumn)
            {
                Boolean bCellValue = Convert.ToBoolean(zoneSelectGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
                zoneSelectGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = bCellValue;
            }
        }

        private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (Int32)ColumnId.MaxVol)
            { 
                try
                {
                    String sData = GetCleanedString(Convert.ToString(zoneSelectGrid.Rows[e.RowIndex].Cells[(int)ColumnId.MaxVol].Value));

                    double dx = Convert.ToDouble(sData);

                    // The typed dB value is clamped between the LUT values of VOL_MAX_MIN and
                    // VOL_MAX_MAX before it is converted back to an index.
                    if (dx > PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MAX))
                    {
                        dx = PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MAX);
                    }
                    else
                    {
                        if (dx < PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MIN))
                        {
                            dx = PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MIN);
                        }
                    }

                    _validLimitMaxVols[e.RowIndex] = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(dx);

                    UpdateLimitDataInRow(e.RowIndex);
                }
                catch
                {
                    UpdateLimitDataInRow(e.RowIndex);
                }
            }
            else if (e.ColumnIndex == (Int32)ColumnId.Range)
            {
                try
                {
                    String sData = GetCleanedString(Convert.ToString(zoneSelectGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Range].Value));

                    double dx = Convert.ToDouble(sData);

                    // Range is clamped to 2.5–70 dB and stored as a byte of 5–140.
                    if (dx > 70)
                    {
                        dx = 70;
                    }
                    else
                    {
                        if (dx < 2.5)
                        {
                            dx = 2.5;
                        }
                    }

                    // The cast truncates. Typing 12.3 gives 24.6, stored as 24 and redisplayed as
                    // 12.0.
                    _validLimitRanges[e.RowIndex] = (Byte)(dx * 2);

                    UpdateLimitDataInRow(e.RowIndex);
                }
                catch
                {
                    UpdateLimitDataInRow(e.RowIndex);
                }
            }
            else if (e.ColumnIndex == (Int32)ColumnId.Step)
            {
                try
                {
                    String sData = GetCleanedString(Convert.ToString(zoneSelectGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Step].Value));

                    double dx = Convert.ToDouble(sData);

                    // Step is clamped to 1–6 dB and stored as a byte of 2–12.
                    if (dx > 6)
                    {
                        dx = 6;
                    }
                    else
                    {
                        if (dx < 1)
                        {
                            dx = 1;
                        }
                    }

                    // As with range, 2.7 gives 5.4, stored as 5 and redisplayed as 2.5.
                    _validLimitSteps[e.RowIndex] = (Byte)(dx * 2);
                    UpdateLimitDataInRow(e.RowIndex);
                }
                catch
                {
                    UpdateLimitDataInRow(e.RowIndex);
                }
            }
        }

        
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
            return (sb.ToString());
        }
        
        /// <summary>
        /// Disposes the designer container, if present, before the base control.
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
        /// Creates the grid and its styles. Users cannot add, delete or resize rows or columns,
        /// which keeps the row count at the eight SetupTable creates. EditOnEnter puts a cell into
        /// edit mode as soon as it gets focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.zoneSelectGrid = new DataGridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.zoneSelectGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // filterGrid
            // 
            this.zoneSelectGrid.AllowUserToAddRows = false;
            this.zoneSelectGrid.AllowUserToDeleteRows = false;
            this.zoneSelectGrid.AllowUserToResizeColumns = false;
            this.zoneSelectGrid.AllowUserToResizeRows = false;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.zoneSelectGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.zoneSelectGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(80)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.zoneSelectGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.zoneSelectGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoneSelectGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.zoneSelectGrid.EnableHeadersVisualStyles = false;
            this.zoneSelectGrid.Location = new System.Drawing.Point(0, 0);
            this.zoneSelectGrid.Name = "filterGrid";
            this.zoneSelectGrid.RowHeadersVisible = false;
            this.zoneSelectGrid.Size = new System.Drawing.Size(400, 300);
            this.zoneSelectGrid.TabIndex = 0;
            // 
            // FilterTable
            // 
            this.Controls.Add(this.zoneSelectGrid);
            this.Name = "FilterTable";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.zoneSelectGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
