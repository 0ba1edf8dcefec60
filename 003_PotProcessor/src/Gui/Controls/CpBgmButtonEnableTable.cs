/*
 * A Windows Forms user control that shows an eight-row grid with one row per zone. Each row has a
 * zone name, a CP id, check boxes for three BGM buttons, a BGM-off option and volume control, and
 * three editable text cells for volume limits. The constructor builds the columns and rows through
 * SetupTable and then hooks the grid events. Callers fill it with SetZoneName, SetButtonSelects
 * and SetVolumeLimits and read it back with GetButtonSelects and GetVolumeLimits, all using
 * 1-based zone numbers. The volume limits live in three byte lists that run parallel to the rows,
 * and the grid text is only a formatted view that UpdateLimitDataInRow rebuilds after every set or
 * edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using PotProcessor.Gui.Localisation;
using PotProcessor.Device;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
    public partial class CpBgmButtonEnableTable : UserControl
    {
        #region private enums

        /// <summary>
        /// The values follow the order in which SetupTable adds the columns, so each value equals
        /// its column index. Only MaxVol, Range and Step are used by name; the other methods use
        /// literal indices that must stay in step with this order.
        /// </summary>
        private enum ColumnId
        {
            ZoneInfo = 0,
            CpId,
            B1,
            B2,
            B3,
            BOFF,
            VC,
            MaxVol,
            Range,
            Step
        }

        #endregion  // private enums

        #region private constants

        /// <summary>
        /// This sets how many rows and list entries SetupTable creates. The public methods check
        /// zone numbers against a literal 8, so those checks must agree with this value.
        /// </summary>
        private const int NUM_ZONES = 8;
        private const int NUM_BUTTONS = 3;

        #endregion  // private constants

        #region private members

        /// <summary>
        /// These hold raw limit bytes indexed by row (zone - 1): max volume as a LUT index, and
        /// range and step as twice the shown value. SetupTable seeds each list with zeros so they
        /// can be indexed before any SetVolumeLimits call.
        /// </summary>
        private List<byte> _validLimitMaxVols = new List<byte>();
        private List<byte> _validLimitRanges = new List<byte>();
        private List<byte> _validLimitSteps = new List<byte>();
        /// <summary>
        /// This only caches the last result; OptimumHeight recalculates it on every read.
        /// </summary>
        private int _optimumHeight = 100;

        #endregion  // private members

        #region public methods

        public CpBgmButtonEnableTable()
        {
            InitializeComponent();

            // This must follow InitializeComponent because it fills the grid created there. It
            // also seeds the limit lists that the volume-limit methods index.
            SetupTable();

            zoneSelectGrid.InertColumnId = 0;
            // Check box clicks are committed straight to the cell value; limit edits are validated
            // when the cell leaves edit mode.
            zoneSelectGrid.CellContentClick += new DataGridViewCellEventHandler(OnGridCellContentClick);
            zoneSelectGrid.CellEndEdit += new DataGridViewCellEventHandler(OnGridCellEndEdit);
        }


        /// <summary>
        /// The height is the sum of the row heights, plus the header height when rows exist, plus 3
        /// pixels. For example, 8 rows of 22 px and a 22 px header give 176 + 22 + 3 = 201. With no
        /// rows the result is 3.
        /// </summary>
        public int OptimumHeight
        {
            get
            {
                int height = 0;
                for (int i = 0; i < zoneSelectGrid.Rows.Count; i++)
                {
                    height += zoneSelectGrid.Rows[i].Height;
                }
                if (zoneSelectGrid.Rows.Count > 0)
                {
                    height += zoneSelectGrid.ColumnHeadersHeight;
                }

                _optimumHeight = height + 3;
                return _optimumHeight;
            }
        }

        /// <summary>
        /// Zone n maps to row n - 1, and zone numbers outside 1..8 are ignored without error.
        /// Field1 to Field3 go to columns 2 to 4 (B1 to B3), Field4 goes to column 6 (VC) and
        /// Field5 goes to column 5 (BOFF). GetButtonSelects uses the same crossed mapping, so
        /// values round-trip.
        /// </summary>
        public void SetButtonSelects(int zone, GlobalObjCpAccessFlags f)
        {
            if ((zone < 1) || (zone > 8))
                return;

            zoneSelectGrid.Rows[zone - 1].Cells[2].Value = f.Field1Enabled;
            zoneSelectGrid.Rows[zone - 1].Cells[3].Value = f.Field2Enabled;
            zoneSelectGrid.Rows[zone - 1].Cells[4].Value = f.Field3Enabled;
            zoneSelectGrid.Rows[zone - 1].Cells[6].Value = f.Field4Enabled;
            zoneSelectGrid.Rows[zone - 1].Cells[5].Value = f.Field5Enabled;
        }

        public void GetButtonSelects(int zone, GlobalObjCpAccessFlags f)
        {
            if ((zone < 1) || (zone > 8))
                return;

            // A cell that was never set or clicked has a null Value, and Convert.ToBoolean reads
            // that as false.
            f.Field1Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[2].Value);
            f.Field2Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[3].Value);
            f.Field3Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[4].Value);
            f.Field4Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[6].Value);
            f.Field5Enabled = Convert.ToBoolean(zoneSelectGrid.Rows[zone - 1].Cells[5].Value);
        }

        /// <summary>
        /// The bytes are stored as given, without the clamping that user edits get, and the row
        /// text is then redrawn from them.
        /// </summary>
        public void SetVolumeLimits(int zone, GlobalObjCpVolLimits lim)
        {
            if ((zone < 1) || (zone > 8))
                return;

            _validLimitMaxVols[zone - 1] = lim.VolumeLutMax;
            _validLimitRanges[zone - 1] = lim.VolumeRange;
            _validLimitSteps[zone - 1] = lim.VolumeInterval;
            UpdateLimitDataInRow(zone - 1);
        }

        /// <summary>
        /// This reads the stored bytes, not the grid text. Text that failed to parse therefore
        /// never reaches lim.
        /// </summary>
        public void GetVolumeLimits(int zone, GlobalObjCpVolLimits lim)
        {
            if ((zone < 1) || (zone > 8))
                return;

            lim.VolumeLutMax = _validLimitMaxVols[zone - 1];
            lim.VolumeRange = _validLimitRanges[zone - 1];
            lim.VolumeInterval = _validLimitSteps[zone - 1];
        }

        private void UpdateLimitDataInRow(int rowIndex)
        {
            // "N1" gives one decimal place with the current culture's separator. Range and step
            // bytes are halved, so a stored 13 shows as "6.5" followed by the IddB suffix.
            zoneSelectGrid.Rows[rowIndex].Cells[7].Value = string.Format("{0}{1}", PresetObjDspVolumeLut.ConvertLutIndexToDouble(_validLimitMaxVols[rowIndex]).ToString("N1"), Strings.IddB);
            zoneSelectGrid.Rows[rowIndex].Cells[8].Value = string.Format("{0}{1}", Convert.ToDouble(_validLimitRanges[rowIndex] / 2.0).ToString("N1"), Strings.IddB);
            zoneSelectGrid.Rows[rowIndex].Cells[9].Value = string.Format("{0}{1}", Convert.ToDouble(_validLimitSteps[rowIndex] / 2.0).ToString("N1"), Strings.IddB);
        }


        public void SetZoneName(int zoneNum, String name)
        {
            if ((zoneNum < 1) || (zoneNum > 8))
                return;

            // For zone 3 named "Hall", column 0 gets "(3) Hall" and column 1 gets "3".
            zoneSelectGrid.Rows[(zoneNum - 1)].Cells[0].Value = string.Format("({0}) {1}", zoneNum.ToString(), name);
            zoneSelectGrid.Rows[(zoneNum - 1)].Cells[1].Value = zoneNum.ToString();
        }

        /// <summary>
        /// Button numbers 1..3 map to grid columns 2..4. The header becomes, for example, "Name
        /// [2]", which replaces the localized header set in SetupTable.
        /// </summary>
        public void SetButtonColumnName(int columnNum, String name)
        {
            if ((columnNum < 1) || (columnNum > 3))
                return;

            zoneSelectGrid.Columns[(columnNum-1)+2].HeaderText = string.Format("{0} [{1}]", name, columnNum);
        }

        #endregion  // public methods

        #region private methods
        /// <summary>
        /// Ten columns are added in ColumnId order. Their fill weights sum to 112 (16 + 8 + 4×12 +
        /// 13 + 3×9), and the width is shared in that proportion. The zone and CP id columns are
        /// read-only, while the limit text columns can be edited.
        /// </summary>
        private void SetupTable()
        {
            zoneSelectGrid.Columns.Clear();
            zoneSelectGrid.Rows.Clear();

            // Add the columns
            var zoneCol = new DataGridViewTextBoxColumn
            {
                HeaderText = Strings.IdZoneName,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 16,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };
            zoneSelectGrid.Columns.Add(zoneCol);

            var cpIdCol = new DataGridViewTextBoxColumn
            {
                HeaderText = Strings.IdCpId,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 8,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };
            zoneSelectGrid.Columns.Add(cpIdCol);

            var b1Col = new DataGridViewCheckBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdBGM1,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 12,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(b1Col);

            var b2Col = new DataGridViewCheckBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdBGM2,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 12,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(b2Col);

            var b3Col = new DataGridViewCheckBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdBGM3,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 12,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(b3Col);

            var boffCol = new DataGridViewCheckBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdBGMOff,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 12,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(boffCol);

            var vcCol = new DataGridViewCheckBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdVolumeControl,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 13,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(vcCol);

            var maxVolCol = new DataGridViewTextBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdMaxVol,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 9,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(maxVolCol);

            var rangeCol = new DataGridViewTextBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdRange,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 9,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(rangeCol);

            var stepCol = new DataGridViewTextBoxColumn
            {
                HeaderCell = { Style = { WrapMode = DataGridViewTriState.False } },
                HeaderText = Strings.IdStep,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 9,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            zoneSelectGrid.Columns.Add(stepCol);

            zoneSelectGrid.MultiSelect = false;
            zoneSelectGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Header resizing is turned off here, so the header height set below stays fixed and
            // OptimumHeight can rely on it.
            zoneSelectGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;


            // Add the rows
            for (int i = 0; i < NUM_ZONES; i++)
            {
                zoneSelectGrid.Rows.Add();
            }
            if (zoneSelectGrid.Rows.Count > 0)
            {
                // The header height is matched to the height of the first row.
                zoneSelectGrid.ColumnHeadersHeight = zoneSelectGrid.Rows[0].Height;
            }

            // Add collections of data we will be using
            for (int i = 0; i < NUM_ZONES; i++)
            {
                // The lists are appended to, not cleared. They have exactly eight entries only
                // because SetupTable runs once, from the constructor.
                _validLimitMaxVols.Add(0);
                _validLimitRanges.Add(0);
                _validLimitSteps.Add(0);
            }
        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are skipped. For check boxes,
        /// EditedFormattedValue is copied into Value so GetButtonSelects sees the click at once,
        /// without waiting for the cell to leave edit mode.
        /// </summary>
        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && zoneSelectGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var val = Convert.ToBoolean(zoneSelectGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
                zoneSelectGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = val;
            }
        }

        /// <summary>
        /// Only the three limit columns are handled. Each branch parses the typed text, clamps it,
        /// stores it as a byte and redraws the row. When parsing throws, for example on an empty
        /// string, the catch redraws the row from the stored byte, so the bad text is reverted.
        /// </summary>
        private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Limit Max
            if (e.ColumnIndex == (int)ColumnId.MaxVol)
            {
                try
                {
                    // extract just numbers
                    string cleanVal = GetCleanedString(Convert.ToString(zoneSelectGrid.Rows[e.RowIndex].Cells[(int)ColumnId.MaxVol].Value));
                    // Conversion uses the current culture. The cleaned string keeps only digits,
                    // '.', ',' and '-', so "-12.5dB" becomes "-12.5".
                    double val = Convert.ToDouble(cleanVal);
                    // The allowed range comes from the LUT indices VOL_MAX_MIN and VOL_MAX_MAX
                    // converted to values. The clamped value is then turned back into a LUT index
                    // for storage.
                    if (val > PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MAX))
                    {
                        val = PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MAX);
                    }
                    if (val < PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MIN))
                    {
                        val = PresetObjDspVolumeLut.ConvertLutIndexToDouble(GlobalObjCpVolLimits.VOL_MAX_MIN);
                    }
                    _validLimitMaxVols[e.RowIndex] = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(val);

                    UpdateLimitDataInRow(e.RowIndex);
                }
                catch
                {
                    UpdateLimitDataInRow(e.RowIndex);
                }
            }
            // Limit Range
            else if (e.ColumnIndex == (int)ColumnId.Range)
            {
                try
                {
                    // extract just numbers
                    string cleanVal = GetCleanedString(Convert.ToString(zoneSelectGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Range].Value));
                    double val = Convert.ToDouble(cleanVal);
                    // Range is clamped to 2.5..70 and stored doubled, giving 5..140. The byte cast
                    // truncates, so 3.3 becomes 6.6, which is stored as 6 and shown as "3.0".
                    if (val > 70)
                    {
                        val = 70;
                    }
                    if (val < (double)(2.5))
                    {
                        val = 2.5;
                    }
                    _validLimitRanges[e.RowIndex] = (byte)(val * 2);

                    UpdateLimitDataInRow(e.RowIndex);
                }
                catch
                {
                    UpdateLimitDataInRow(e.RowIndex);
                }
            }
            // Limit Step
            else if (e.ColumnIndex == (int)ColumnId.Step)
            {
                try
                {
                    // extract just numbers
                    string cleanVal = GetCleanedString(Convert.ToString(zoneSelectGrid.Rows[e.RowIndex].Cells[(int)ColumnId.Step].Value));
                    double val = Convert.ToDouble(cleanVal);
                    // Step is clamped to 1..6 and stored doubled, giving 2..12. An input of 1.7
                    // becomes 3.4, which is stored as 3 and shown as "1.5".
                    if (val > 6)
                    {
                        val = 6;
                    }
                    if (val < 1)
                    {
                        val = 1;
                    }
                    _validLimitSteps[e.RowIndex] = (byte)(val * 2);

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
            char[] numbers = "0123456789.,-".ToCharArray();
            foreach (char c in s)
            {
                if (numbers.Contains(c))
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        #endregion  // private methods
    }
}
