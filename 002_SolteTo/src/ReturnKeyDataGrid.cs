/*
 * Changes Return handling of a DataGridView: when a text cell is being edited, Return commits the
 * edit and keeps the current cell instead of passing the key to the base grid, using the column
 * set through SetEditColumn.
 */
using System.Runtime;
using System.Windows.Forms;

class ReturnKeyDataGrid : DataGridView
{
    private int colIdxEdit;

    public ReturnKeyDataGrid()
    {
        this.SetStyle(ControlStyles.StandardClick, true);
        this.SetStyle(ControlStyles.StandardDoubleClick, false);
    }

    public int GetEditColumn()
    {
        return colIdxEdit;
    }

    public void SetEditColumn(int value)
    {
        colIdxEdit = value;
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
        Keys key = (keyData & Keys.KeyCode);
        if (key == Keys.Return || key == Keys.Return)
        {
            if (CurrentCell != null && CurrentCell.IsInEditMode && CurrentCell is DataGridViewTextBoxCell)
            {
                DataGridViewCell oldCell = CurrentCell;
                if (oldCell.ColumnIndex == colIdxEdit)
                {
                    EndEdit();
                }
                else
                {
                    // Moving the current cell away ends and commits the edit, then the same cell
                    // becomes current again.
                    CurrentCell = this.Rows[CurrentCell.RowIndex].Cells[colIdxEdit];
                    CurrentCell = oldCell;
                }
                return true;
            }
        }

        return base.ProcessDialogKey(keyData);
    }
}
