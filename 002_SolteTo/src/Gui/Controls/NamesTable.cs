/*
 * Shows a two-column grid of identifiers and editable names, with the identifier column read-only
 * and the name column edited in place. A caller sizes the table with ConstructTable, fills rows
 * with SetTableEntry and listens to NameChanged. The names list keeps the last accepted name for
 * each row, so an edit that ends empty is rolled back to it and only a real change raises the
 * event. GetTableNames reads the current cell values back rather than the names list.
 */
namespace SolteTo.Gui.Controls {
	using System;
	
	using System.Collections.Generic;
	using System.Windows.Forms;
	
	using System.Drawing;
	
	using SolteTo.Gui.Localisation;
	using SolteTo.Device.Config;
	
	public class NamesTable : UserControl {
		
		public delegate void NamesTableEntryChangedHandler(Control sender, int cellRowIndex, string newName);
		
		private NamesTable.NamesTableEntryChangedHandler nameChangedHandler;
		
		private List<string> names;
		
		private System.ComponentModel.IContainer components;
		
		private ReturnKeyDataGrid filterGrid;
		
		/// <summary>
		/// Subscribing uses a compare-and-swap loop: the combined delegate is stored only if the
		/// field still holds the value it was built from, otherwise the loop retries with the newer
		/// value, so two threads subscribing at once cannot drop one another.
		/// </summary>
		public event NamesTable.NamesTableEntryChangedHandler NameChanged {
			add {
				NamesTable.NamesTableEntryChangedHandler nameChanged = this.nameChangedHandler;
				NamesTable.NamesTableEntryChangedHandler tableEntryChangedHandler;
				do {
					tableEntryChangedHandler = nameChanged;
					NamesTable.NamesTableEntryChangedHandler tableEntryChangedHandler1 = ((NamesTable.NamesTableEntryChangedHandler)(Delegate.Combine(tableEntryChangedHandler, value)));
					nameChanged = System.Threading.Interlocked.CompareExchange<NamesTable.NamesTableEntryChangedHandler>(ref this.nameChangedHandler, tableEntryChangedHandler1, tableEntryChangedHandler);
				}
				while ((nameChanged != tableEntryChangedHandler));
			}
			// Mirrors the add loop with Delegate.Remove, so concurrent unsubscribes are not lost
			// either.
			remove {
				NamesTable.NamesTableEntryChangedHandler nameChanged = this.nameChangedHandler;
				NamesTable.NamesTableEntryChangedHandler tableEntryChangedHandler;
				do {
					tableEntryChangedHandler = nameChanged;
					NamesTable.NamesTableEntryChangedHandler tableEntryChangedHandler1 = ((NamesTable.NamesTableEntryChangedHandler)(Delegate.Remove(tableEntryChangedHandler, value)));
					nameChanged = System.Threading.Interlocked.CompareExchange<NamesTable.NamesTableEntryChangedHandler>(ref this.nameChangedHandler, tableEntryChangedHandler1, tableEntryChangedHandler);
				}
				while ((nameChanged != tableEntryChangedHandler));
			}
		} 
		
		private int height = 100;

		public NamesTable() {
			// InitializeComponent must run first because SetupColumns and the CellEndEdit hook-up
			// both use the filterGrid it creates.
			this.InitializeComponent();
			this.SetupColumns();
			this.filterGrid.SetEditColumn(0);
			this.filterGrid.CellEndEdit += new DataGridViewCellEventHandler(this.OnCellEndEdit);
		}
		
		private void SetupColumns() {
			this.filterGrid.Columns.Clear();
			this.filterGrid.Rows.Clear();
			DataGridViewTextBoxColumn idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			idColumn.HeaderText = Strings.IdId;
			idColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			idColumn.FillWeight = 44F;
			idColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			idColumn.ReadOnly = true;
			this.filterGrid.Columns.Add(idColumn);
			DataGridViewTextBoxColumn nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			nameColumn.HeaderText = Strings.IdName;
			nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			nameColumn.FillWeight = 56F;
			nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.filterGrid.Columns.Add(nameColumn);
			this.filterGrid.MultiSelect = false;
			this.filterGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			// Row i of the grid pairs with names[i]; ConstructTable adds to both together so they
			// stay the same length.
			names = new List<string>();
		}
		
		/// <summary>
		/// Rebuilds the table with numEntries blank rows under a renamed identifier column, each
		/// starting with an empty accepted name, and returns the height that fits them; zero
		/// entries returns 3.
		/// </summary>
		public int ConstructTable(int numEntries, string idName) {
			this.filterGrid.Rows.Clear();
			names.Clear();
			this.filterGrid.Columns[0].HeaderText = idName;
			for (int i = 0; (i < numEntries); i++) {
				this.filterGrid.Rows.Add();
				names.Add(string.Empty);
			}
			this.filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			
			
			if ((this.filterGrid.Rows.Count > 0)) {
				// The header is fixed to the height of a data row so it matches the rows and
				// OptimumHeight can add it as one more row.
				this.filterGrid.ColumnHeadersHeight = this.filterGrid.Rows[0].Height;
				this.filterGrid.ClearSelection();
				this.filterGrid.Rows[0].Cells[1].Selected = true;
			}
			return this.OptimumHeight;
		}

		/// <summary>
		/// Sums the row heights, adds the header height only when there are rows, then adds 3
		/// pixels; for example 4 rows of 22 with a 22 header give 88 + 22 + 3 = 113. The result is
		/// also kept in the height field.
		/// </summary>
		public int OptimumHeight {
			get {
				int height = 0;
				for (int i = 0; (i < this.filterGrid.Rows.Count); i++) {
					height = (height + this.filterGrid.Rows[i].Height);
				}
				if ((this.filterGrid.Rows.Count > 0)) {
					height = (height + this.filterGrid.ColumnHeadersHeight);
				}
				this.height = (height + 3);
				return this.height;
			}
		}
		
		public void SetTableEntry(int index, string id, string name) {
			// Indexes past the last row are ignored; the name given here also becomes the accepted
			// name that later edits are compared against.
			if ((index >= this.filterGrid.Rows.Count))
				return;
			this.filterGrid.Rows[index].Cells[0].Value = id;
			this.filterGrid.Rows[index].Cells[1].Value = name;
			this.names[index] = name;
		}
		
		public List<string> GetTableNames() {
			List<string> tableNames = new List<string>();
			for (int i = 0; (i < this.filterGrid.Rows.Count); i++) {
				// Cell values that are not strings come back as null.
				tableNames.Add((this.filterGrid.Rows[i].Cells[1].Value as string));
			}
			return tableNames;
		}
		
		public void SelectTableEntry(int index) {
			if ((index >= this.filterGrid.Rows.Count))
				return;
			this.filterGrid.Rows[index].Cells[1].Selected = true;
		}
		
		private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e) {
			// With no subscriber, edits are neither checked nor recorded in names.
			if ((this.nameChangedHandler != null)) {
				bool changed = false;
				string input = (this.filterGrid.Rows[e.RowIndex].Cells[1].Value as string);
				// Check for empty string
				if (((input == null) 
								|| (input.Length == 0))) {
					// An empty entry is undone by writing the last accepted name back into the
					// cell, and no event is raised.
					input = this.names[e.RowIndex];
					this.filterGrid.Rows[e.RowIndex].Cells[1].Value = input;
					MessageBox.Show(Strings.IdStringMustHaveOneOrMoreChars, Strings.IdError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// The helper may alter the text; the altered text is written back so the cell
				// shows exactly what was accepted.
				string validated = NameStringEncodingHelper.CheckStringToEncode(input, 31, ref changed);
				if ((validated != input)) {
					this.filterGrid.Rows[e.RowIndex].Cells[1].Value = validated;
				}
				// The event fires only when the accepted text differs from the stored name, so
				// re-entering the same name raises nothing.
				if ((validated != this.names[e.RowIndex])) {
					this.names[e.RowIndex] = validated;
					this.nameChangedHandler(this, e.RowIndex, validated);
				}
			}
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing
						&& (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Users cannot add, delete or resize rows, so the row count changes only through
		/// ConstructTable; EditOnEnter starts editing as soon as a cell is entered.
		/// </summary>
		private void InitializeComponent() {
			DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.filterGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.filterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(80)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.filterGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.filterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filterGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.filterGrid.EnableHeadersVisualStyles = false;
			this.filterGrid.Location = new System.Drawing.Point(0, 0);
			this.filterGrid.Name = "filterGrid";
			this.filterGrid.RowHeadersVisible = false;
			this.filterGrid.Size = new System.Drawing.Size(400, 300);
			this.filterGrid.TabIndex = 0;
			// 
			// NamesTable
			// 
			this.Controls.Add(this.filterGrid);
			this.Name = "FilterTable";
			this.Size = new System.Drawing.Size(400, 300);
			((System.ComponentModel.ISupportInitialize)(this.filterGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
