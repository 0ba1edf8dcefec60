using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// The zones each call-station button pages: one row per zone, one check box column per
    /// button. A button's zones are a bit map, bit n set for zone n+1.
    /// </summary>
    public class ZoneSelectTable : UserControl
    {
        private const int NUM_BUTTONS = 8;
        private const int NUM_ZONES = 8;
        private const int ZONE_NAME_COLUMN = 0;

        private DataGridViewEx zoneSelectGrid;

        public ZoneSelectTable()
        {
            zoneSelectGrid = new DataGridViewEx();
            zoneSelectGrid.AllowUserToAddRows = false;
            zoneSelectGrid.AllowUserToDeleteRows = false;
            zoneSelectGrid.AllowUserToResizeColumns = false;
            zoneSelectGrid.AllowUserToResizeRows = false;
            zoneSelectGrid.RowHeadersVisible = false;
            zoneSelectGrid.EnableHeadersVisualStyles = false;
            zoneSelectGrid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            zoneSelectGrid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            zoneSelectGrid.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
            zoneSelectGrid.DefaultCellStyle.ForeColor = System.Drawing.Color.Lime;
            zoneSelectGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            zoneSelectGrid.Dock = DockStyle.Fill;
            zoneSelectGrid.InertColumnId = ZONE_NAME_COLUMN;
            Controls.Add(zoneSelectGrid);

            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            nameColumn.HeaderText = Localisation.Strings.IdZoneName;
            nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameColumn.FillWeight = 24;
            nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            nameColumn.ReadOnly = true;
            zoneSelectGrid.Columns.Add(nameColumn);

            for (int b = 1; b <= NUM_BUTTONS; b++)
            {
                DataGridViewCheckBoxColumn buttonColumn = new DataGridViewCheckBoxColumn();
                buttonColumn.HeaderText = Localisation.Strings.IdButton + " " + b;
                buttonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                buttonColumn.FillWeight = 9;
                buttonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                zoneSelectGrid.Columns.Add(buttonColumn);
            }

            for (int z = 0; z < NUM_ZONES; z++)
            {
                zoneSelectGrid.Rows.Add();
            }
        }

        /// <summary>
        /// Height that shows the header and every row without scrolling.
        /// </summary>
        public int OptimumHeight
        {
            get
            {
                int height = zoneSelectGrid.ColumnHeadersHeight;
                foreach (DataGridViewRow row in zoneSelectGrid.Rows)
                {
                    height += row.Height;
                }
                return height + 2;
            }
        }

        /// <summary>
        /// Zone is 1 to 8; other values are ignored.
        /// </summary>
        public void SetZoneName(int zone, string name)
        {
            if ((zone < 1) || (zone > NUM_ZONES))
            {
                return;
            }
            zoneSelectGrid.Rows[zone - 1].Cells[ZONE_NAME_COLUMN].Value = name;
        }

        /// <summary>
        /// Index i of the list is button i+1's zone bit map.
        /// </summary>
        public void SetButtonZoneSelects(List<byte> buttonZoneMaps)
        {
            for (int b = 0; (b < NUM_BUTTONS) && (b < buttonZoneMaps.Count); b++)
            {
                for (int z = 0; z < NUM_ZONES; z++)
                {
                    zoneSelectGrid.Rows[z].Cells[b + 1].Value = ((buttonZoneMaps[b] >> z) & 1) != 0;
                }
            }
        }

        /// <summary>
        /// One bit map per button, buttons 1 to 8 in order.
        /// </summary>
        public List<byte> GetButtonZoneSelects()
        {
            zoneSelectGrid.EndEdit();
            List<byte> buttonZoneMaps = new List<byte>();
            for (int b = 0; b < NUM_BUTTONS; b++)
            {
                byte map = 0;
                for (int z = 0; z < NUM_ZONES; z++)
                {
                    if (Convert.ToBoolean(zoneSelectGrid.Rows[z].Cells[b + 1].Value))
                    {
                        map |= (byte)(1 << z);
                    }
                }
                buttonZoneMaps.Add(map);
            }
            return buttonZoneMaps;
        }
    }
}
