using System;
using System.Windows.Forms;

namespace PotProcessor.Gui.Controls
{
    class DataGridViewEx : DataGridView
    {
        public event EventHandler VerticalScrollbarVisibleChanged;

        public DataGridViewEx()
        {
            SetStyle(ControlStyles.StandardClick, true);
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            // hook into vertical scroll bar visible changed event
            VerticalScrollBar.VisibleChanged += new EventHandler(OnVerticalScrollBarVisibleChanged);
        }
        
        /// <summary>
        /// Forwards VerticalScrollBar.VisibleChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVerticalScrollBarVisibleChanged(object sender, EventArgs e)
        {
            // Raised with this grid as the sender, not the scroll bar.
            if (VerticalScrollbarVisibleChanged != null)
                VerticalScrollbarVisibleChanged(this, e);
        }

        /// <summary>
        /// Returns the VerticalScrollBar.Visible property of the VerticalScrollBar
        /// </summary>
        public bool VerticalScrollBarVisible
        {
            get { return VerticalScrollBar.Visible; }
        }

        /// <summary>
        /// Column index used when Enter is handled. It defaults to 0 and must be a valid column
        /// index in every row.
        /// </summary>
        private int _inertColId;

        public int InertColumnId
        {
            get { return _inertColId; }
            set { _inertColId = value; }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking off the modifier bits means Shift+Enter and Ctrl+Enter also take this path.
            Keys key = (keyData & Keys.KeyCode);
            if (key == Keys.Enter)
            {
                if (CurrentCell != null && CurrentCell.IsInEditMode &&
                    (CurrentCell is DataGridViewTextBoxCell))
                {
                    DataGridViewCell cell = CurrentCell;
                    CurrentCell = Rows[CurrentCell.RowIndex].Cells[this._inertColId];         // must change selected cell to a inert one that doesn't process Enter
                    CurrentCell = cell;                                  // then change selected cell back to original one to prompt exit of editmode
                    // Returning true marks the key as handled, so the base grid never moves the
                    // selection to the next row.
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
