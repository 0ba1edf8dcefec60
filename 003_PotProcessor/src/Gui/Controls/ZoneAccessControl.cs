using System;
using System.Windows.Forms;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Observer;
using PotProcessor.Device.Config;
using PotProcessor.Gui.Localisation;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Edits the document's zone access list: one row per zone, one check box per main-page
    /// control group (mic/line 1 to 4, BGM, mix master, paging).
    /// </summary>
    public class ZoneAccessControl : BaseConfigControl
    {
        private const int NAME_COLUMN = 0;
        private DataGridView accessGrid;

        public ZoneAccessControl()
        {
            accessGrid = new DataGridView();
            accessGrid.AllowUserToAddRows = false;
            accessGrid.AllowUserToDeleteRows = false;
            accessGrid.AllowUserToResizeRows = false;
            accessGrid.RowHeadersVisible = false;
            accessGrid.Dock = DockStyle.Fill;
            Controls.Add(accessGrid);
            Size = new System.Drawing.Size(640, 260);

            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            nameColumn.HeaderText = Strings.IdZoneName;
            nameColumn.ReadOnly = true;
            nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            accessGrid.Columns.Add(nameColumn);
            foreach (string header in new string[] { Strings.IdMicLine + " 1", Strings.IdMicLine + " 2", Strings.IdMicLine + " 3",
                Strings.IdMicLine + " 4", Strings.IdBGM, Strings.IdMixMaster, Strings.IdPaging })
            {
                DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
                column.HeaderText = header;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                accessGrid.Columns.Add(column);
            }
            accessGrid.CellValueChanged += OnCellValueChanged;
            accessGrid.CurrentCellDirtyStateChanged += (sender, e) => accessGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public override void OnUpdate()
        {
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            accessGrid.CellValueChanged -= OnCellValueChanged;
            accessGrid.Rows.Clear();
            string[] names = { doc.GlobalObjects.GObjNameOutputZ1.NameString, doc.GlobalObjects.GObjNameOutputZ2.NameString,
                doc.GlobalObjects.GObjNameOutputZ3.NameString, doc.GlobalObjects.GObjNameOutputZ4.NameString,
                doc.GlobalObjects.GObjNameOutputZ5.NameString, doc.GlobalObjects.GObjNameOutputZ6.NameString,
                doc.GlobalObjects.GObjNameOutputZ7.NameString, doc.GlobalObjects.GObjNameOutputZ8.NameString };
            for (int i = 0; i < doc.ZoneAccessList.Count; i++)
            {
                ZoneAccess za = doc.ZoneAccessList[i];
                accessGrid.Rows.Add((i < names.Length) ? names[i] : string.Empty, za.MicLine1, za.MicLine2, za.MicLine3,
                    za.MicLine4, za.BGM, za.MixMaster, za.PagingMaster);
            }
            accessGrid.CellValueChanged += OnCellValueChanged;
            base.OnUpdate();
        }

        public override bool OnValidateControls()
        {
            bool rc = base.OnValidateControls();
            if (rc)
            {
                ConfigObserver.NotifyZoneAccessChanged();
            }
            return rc;
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex == NAME_COLUMN)
            {
                return;
            }
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;
            ZoneAccess za = doc.ZoneAccessList[e.RowIndex];
            bool value = Convert.ToBoolean(accessGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            switch (e.ColumnIndex)
            {
                case 1: za.MicLine1 = value; break;
                case 2: za.MicLine2 = value; break;
                case 3: za.MicLine3 = value; break;
                case 4: za.MicLine4 = value; break;
                case 5: za.BGM = value; break;
                case 6: za.MixMaster = value; break;
                case 7: za.PagingMaster = value; break;
            }
            doc.IsModified = true;
        }
    }
}
