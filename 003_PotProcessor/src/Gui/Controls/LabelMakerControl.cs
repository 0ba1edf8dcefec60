/*
 * Lets the user edit and print button labels for a four-button control panel and an eight-button
 * call station. OnInitialUpdate builds one two-column grid for each; column 0 holds read-only
 * button names and column 1 holds the editable label text. OnUpdate and the two fill buttons write
 * names from the PotProcessorCfgDoc into column 1. The Print and Preview buttons commit pending
 * edits and then drive one of two PrintDocuments. Their BeginPrint handlers show a printer dialog
 * for real printing only, and their PrintPage handlers draw the label in millimetres from column
 * 1. OnInitialUpdate must run before anything that indexes the grid rows.
 */
using System.Drawing;
using System.Drawing.Printing;
using System;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device.Config;
using SolteTo.Framework.Controls;
using PotProcessor.Gui.Localisation;
using PotProcessor.Properties;

namespace PotProcessor.Gui.Controls
{
	/// <summary>
	/// Derives from BaseConfigControl, whose Document property is cast to PotProcessorCfgDoc by
	/// OnUpdate and the fill handlers.
	/// </summary>
	public class LabelMakerControl : BaseConfigControl
	{

		// -- Constructor: ---------------------------------------------------------------

		public LabelMakerControl()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();
			//
			// Create printdocument instances for printing CP and CS labels:
			//
			cpLabelDoc = new PrintDocument();
			// Each PrintDocument is reused for every print and preview, so printer settings
			// accepted in the dialog stay on it for later jobs.
			cpLabelDoc.PrintPage += new PrintPageEventHandler(CpLabelPrintPage);
			cpLabelDoc.BeginPrint += new PrintEventHandler(CpLabelBeginPrint);

			csLabelDoc = new PrintDocument();
			csLabelDoc.PrintPage += new PrintPageEventHandler(CsLabelPrintPage);
			csLabelDoc.BeginPrint += new PrintEventHandler(CsLabelBeginPrint);

			//
			// Change the button bindings to the local functions:
			//
			btnUseBgm.Click						+= new EventHandler(btnUseBgm_Click);
			// Handlers are attached here in code; InitializeComponent only creates and places the
			// buttons.
			btnUseMicLine.Click					+= new EventHandler(btnUseMicLine_Click);
			btnCsPreview.Click					+= new EventHandler(btnCsPreview_Click);
			btnCsPrint.Click					+= new EventHandler(btnCsPrint_Click);
			btnCpPreview.Click					+= new EventHandler(btnCpPreview_Click);
			btnCpPrint.Click					+= new EventHandler(btnCpPrint_Click);
		}


		// -- Event handling: ------------------------------------------------------------

		private void btnCpPrint_Click(object sender, EventArgs e)
		{
			// EndEdit commits a cell still being edited so its text is in Cells[1].Value when the
			// PrintPage handler reads it; both grids are committed even though only one is
			// printed.
			cpGrid.EndEdit();
			csGrid.EndEdit();

			// Print raises BeginPrint first, which shows the printer dialog and can cancel the job
			// before any page is drawn.
			cpLabelDoc.Print();	
		}

		private void btnCpPreview_Click(object sender, EventArgs e)
		{
			cpGrid.EndEdit();
			csGrid.EndEdit();

			// A new preview dialog is built on each click; Zoom 1.4 shows the page at 140 percent.
			System.Windows.Forms.PrintPreviewDialog cpPrintPreview = new PrintPreviewDialog();			
			cpPrintPreview.Document            = cpLabelDoc;
			cpPrintPreview.UseAntiAlias        = true;
			cpPrintPreview.Width	           = 700;
			cpPrintPreview.Height			   = 600;
			cpPrintPreview.PrintPreviewControl.Zoom = 1.4f;
			cpPrintPreview.ShowDialog();
		}

		private void btnCsPrint_Click(object sender, EventArgs e)
		{
			cpGrid.EndEdit();
			csGrid.EndEdit();

			csLabelDoc.Print();
		}

		private void btnCsPreview_Click(object sender, EventArgs e)
		{
			cpGrid.EndEdit();
			csGrid.EndEdit();

			// Same preview setup as the control panel, but bound to csLabelDoc.
			System.Windows.Forms.PrintPreviewDialog cpPrintPreview = new PrintPreviewDialog();			
			cpPrintPreview.Document            = csLabelDoc;
			cpPrintPreview.UseAntiAlias        = true;
			cpPrintPreview.Width	           = 700;
			cpPrintPreview.Height			   = 600;
			cpPrintPreview.PrintPreviewControl.Zoom = 1.4f;
			cpPrintPreview.ShowDialog();
		}

		// -- Printing: ------------------------------------------------------------------

		private void CpLabelBeginPrint(object sender, PrintEventArgs e)
		{
			// In preview the document runs under a preview controller, so IsPreview is true and no
			// printer dialog appears; the dialog is shown only for a real print.
			if (!cpLabelDoc.PrintController.IsPreview)
			{
				// Show printer dialog:
				PrintDialog printDialog = new PrintDialog();
				printDialog.Document = cpLabelDoc;

				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					// Take over dialog settings:
					cpLabelDoc.PrinterSettings = printDialog.PrinterSettings;
				}
				else
				{
					// Cancelling the BeginPrint event stops the job, so nothing reaches the
					// printer when the dialog is dismissed.
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Mirror of CpLabelBeginPrint for the call station document.
		/// </summary>
		private void CsLabelBeginPrint(object sender, PrintEventArgs e)
		{
			if (!csLabelDoc.PrintController.IsPreview)
			{
				// Show printer dialog:
				PrintDialog printDialog = new PrintDialog();
				printDialog.Document = csLabelDoc;

				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					// Take over dialog settings:
					csLabelDoc.PrinterSettings = printDialog.PrinterSettings;
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Draws the single control panel label page; HasMorePages is never set, so each job has
		/// exactly one page. The label is a black strip of 33.80 by 45.30 mm at (30, 30) holding
		/// four rows of white text.
		/// </summary>
		private void CpLabelPrintPage(object sender, PrintPageEventArgs e)
		{
			SolidBrush textBrush   = new SolidBrush(Color.White);
			Font	   textFont    = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular);
			Pen thinWhitePen	   = new Pen(Brushes.White, 0.3f); 
			// Every coordinate below is in millimetres. The font size of 12 stays in points
			// because the Font constructor uses points by default.
			e.Graphics.PageUnit	   = GraphicsUnit.Millimeter;
			
			// Read the buttom descriptions:
			string[] cpStrings = new string[4];
			// Rows 0 to 3, column 1, give the four labels; Convert.ToString turns an empty (null)
			// cell into an empty string, so blank rows print nothing.
			for (int i = 0 ; i < 4 ; i++)
			{
				cpStrings[i] = Convert.ToString(cpGrid.Rows[i].Cells[1].Value);
			}

			// Background strip:
			e.Graphics.FillRectangle(Brushes.Black, 30.00f, 30.00f, 33.80f, 45.30f);
			
			// Horizontal lines:
			e.Graphics.DrawLine(thinWhitePen, 30.00f, 41.25f, 30.00f + 33.80f, 41.25f);
			// The three dividers are 11.40 mm apart, at 41.25, 52.65 and 64.05; with the strip
			// ending at 75.30, the row heights are 11.25, 11.40, 11.40 and 11.25 mm.
			e.Graphics.DrawLine(thinWhitePen, 30.00f, 52.65f, 30.00f + 33.80f, 52.65f);
			e.Graphics.DrawLine(thinWhitePen, 30.00f, 64.05f, 30.00f + 33.80f, 64.05f);

			// Text formatting:
			StringFormat strFormat = new StringFormat();
			// Text starts at the left and is centred vertically. Text too wide for its box ends in
			// an ellipsis, and NoClip lets glyphs extend past the box edge.
			strFormat.Alignment				= StringAlignment.Near;
			strFormat.LineAlignment			= StringAlignment.Center;
			strFormat.Trimming				= StringTrimming.EllipsisCharacter;
			strFormat.FormatFlags		   |= StringFormatFlags.NoClip;

			// Write text on background:
			RectangleF textRect1 = new RectangleF(31.50f, 30.85f, 30.80f, 9.40f);
			// Each text box sits 1.0 mm below its divider and is 9.40 mm tall. The left edge at
			// 31.50 and the width of 30.80 leave a 1.5 mm margin on both sides of the strip, which
			// ends at 63.80.
			e.Graphics.DrawString(cpStrings[0], textFont, textBrush, textRect1, strFormat);
			RectangleF textRect2 = new RectangleF(31.50f, 42.25f, 30.80f, 9.40f);
			e.Graphics.DrawString(cpStrings[1], textFont, textBrush, textRect2, strFormat);
			RectangleF textRect3 = new RectangleF(31.50f, 53.65f, 30.80f, 9.40f);
			e.Graphics.DrawString(cpStrings[2], textFont, textBrush, textRect3, strFormat);
			RectangleF textRect4 = new RectangleF(31.50f, 65.05f, 30.80f, 9.40f);
			e.Graphics.DrawString(cpStrings[3], textFont, textBrush, textRect4, strFormat);

			// Clean up:
			strFormat.Dispose();
			// Brush, font, pen and format are created per page and released here so GDI handles do
			// not accumulate across prints and previews.
			textFont.Dispose();
			textBrush.Dispose();
			thinWhitePen.Dispose();
		}

		/// <summary>
		/// Draws the call station label: a black strip of 70.90 by 49.30 mm at (30, 30), split into
		/// two columns of four cells.
		/// </summary>
		private void CsLabelPrintPage(object sender, PrintPageEventArgs e)
		{
			SolidBrush textBrush   = new SolidBrush(Color.White);
			Font	   textFont    = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular);
			Pen thinWhitePen	   = new Pen(Brushes.White, 0.3f); 
			// Millimetre units, as in CpLabelPrintPage.
			e.Graphics.PageUnit	   = GraphicsUnit.Millimeter;

			// Read the buttom descriptions:
			string[] csStrings = new string[8];
			// Rows 0 to 3 fill the left column from top to bottom, and rows 4 to 7 fill the right
			// column.
			for (int i = 0 ; i < 8 ; i++)
			{
				csStrings[i] = Convert.ToString(csGrid.Rows[i].Cells[1].Value);
			}

			// Background strip:
			e.Graphics.FillRectangle(Brushes.Black, 30.00f, 30.00f, 70.90f, 49.30f);
			
			// Vertical line:
			e.Graphics.DrawLine(thinWhitePen, 65.45f, 30.00f, 65.45f, 30.00f + 49.30f);

			// Horizontal lines:
			e.Graphics.DrawLine(thinWhitePen, 30.00f, 41.65f, 30.00f + 70.90f, 41.65f);
			// The vertical divider at 65.45 is 30 + 70.90 / 2, the strip's midpoint. The
			// horizontal dividers are 13.0 mm apart, giving row heights of 11.65, 13, 13 and 11.65
			// mm down to 79.30.
			e.Graphics.DrawLine(thinWhitePen, 30.00f, 54.65f, 30.00f + 70.90f, 54.65f);
			e.Graphics.DrawLine(thinWhitePen, 30.00f, 67.65f, 30.00f + 70.90f, 67.65f);

			// Text formatting for textfields on the left:
			StringFormat strFormatL = new StringFormat();
			strFormatL.Alignment			= StringAlignment.Near;
			strFormatL.LineAlignment		= StringAlignment.Center;
			strFormatL.Trimming				= StringTrimming.EllipsisCharacter;
			strFormatL.FormatFlags		   |= StringFormatFlags.NoClip;

			// Write text on left background:
			RectangleF textRect1L = new RectangleF(31.50f, 29.65f, 32.45f, 11.00f);
			// Left boxes run from 31.50 to 63.95, leaving 1.5 mm before both the strip edge and
			// the divider. Boxes from the second row down are centred in their cells; for example,
			// 42.65 + 5.5 = 48.15 is the midpoint of 41.65 to 54.65.
			e.Graphics.DrawString(csStrings[0], textFont, textBrush, textRect1L, strFormatL);
			RectangleF textRect2L = new RectangleF(31.50f, 42.65f, 32.45f, 11.00f);
			e.Graphics.DrawString(csStrings[1], textFont, textBrush, textRect2L, strFormatL);
			RectangleF textRect3L = new RectangleF(31.50f, 55.65f, 32.45f, 11.00f);
			e.Graphics.DrawString(csStrings[2], textFont, textBrush, textRect3L, strFormatL);
			RectangleF textRect4L = new RectangleF(31.50f, 68.65f, 32.45f, 11.00f);
			e.Graphics.DrawString(csStrings[3], textFont, textBrush, textRect4L, strFormatL);
			
			// Text formatting for textfields on the right:
			StringFormat strFormatR = new StringFormat();
			// Far alignment right-aligns the right column against the strip's outer edge.
			strFormatR.Alignment			= StringAlignment.Far;
			strFormatR.LineAlignment		= StringAlignment.Center;
			strFormatR.Trimming				= StringTrimming.EllipsisCharacter;
			strFormatR.FormatFlags		   |= StringFormatFlags.NoClip;

			// Write text on right background:
			RectangleF textRect1R = new RectangleF(66.95f, 29.65f, 32.45f, 11.00f);
			// Right boxes start at 66.95, 1.5 mm after the divider, and end at 99.40, 1.5 mm
			// inside the strip edge at 100.90.
			e.Graphics.DrawString(csStrings[4], textFont, textBrush, textRect1R, strFormatR);
			RectangleF textRect2R = new RectangleF(66.95f, 42.65f, 32.45f, 11.00f);
			e.Graphics.DrawString(csStrings[5], textFont, textBrush, textRect2R, strFormatR);
			RectangleF textRect3R = new RectangleF(66.95f, 55.65f, 32.45f, 11.00f);
			e.Graphics.DrawString(csStrings[6], textFont, textBrush, textRect3R, strFormatR);
			RectangleF textRect4R = new RectangleF(66.95f, 68.65f, 32.45f, 11.00f);
			e.Graphics.DrawString(csStrings[7], textFont, textBrush, textRect4R, strFormatR);

			// Clean up:
			strFormatL.Dispose();
			// Both formats are released along with the shared font, brush and pen.
			strFormatR.Dispose();
			textFont.Dispose();
			textBrush.Dispose();
			thinWhitePen.Dispose();
		}
		// -- Callbacks: -----------------------------------------------------------------

		private void btnUseMicLine_Click(object sender, EventArgs e)
		{
			try {
				// Clearing CurrentCell ends any active edit so no editing control holds the old
				// text while the cells are overwritten; an exception here is ignored and the fill
				// still runs.
				cpGrid.CurrentCell = null;
				csGrid.CurrentCell = null;
			} catch {}

			// Only the control panel grid is filled; call station labels stay unchanged.
			PotProcessorCfgDoc device = (PotProcessorCfgDoc)Document;
			// Row i receives the name of mic/line input i + 1.
			for (int i = 0 ; i < 4 ; i++)
			{
				switch (i)
				{
					case 0:
						cpGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameInputMl1.NameString;
						break;
					case 1:
						cpGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameInputMl2.NameString;
						break;
					case 2:
						cpGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameInputMl3.NameString;
						break;
					case 3:
						cpGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameInputMl4.NameString;
						break;
				}
			}
		}

		/// <summary>
		/// Also called directly by OnUpdate with null arguments, which it never reads. Only three
		/// background-music input names exist, so row 3 is set to the localised "off" text.
		/// </summary>
		private void btnUseBgm_Click(object sender, EventArgs e)
		{
			try {
				cpGrid.CurrentCell = null;
				csGrid.CurrentCell = null;
			} catch {}

			PotProcessorCfgDoc device = (PotProcessorCfgDoc)Document;
			for (int i = 0 ; i < 4 ; i++)
			{
				switch (i)
				{
					case 0:
						cpGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameInputBg1.NameString;
						break;
					case 1:
						cpGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameInputBg2.NameString;
						break;
					case 2:
						cpGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameInputBg3.NameString;
						break;
					case 3:
						cpGrid.Rows[i].Cells[1].Value = PotProcessor.Gui.Localisation.Strings.IdOff;
						break;
				}
			}
		}
		// -- Document/View interaction: -------------------------------------------------
		
		public override void OnInitialUpdate()
		{
			// Columns and rows are cleared first so a repeated call rebuilds the grid instead of
			// stacking extra columns and rows.
			base.OnInitialUpdate();
			
			// -------------------------
			// Control panel grid init
			// -------------------------
			cpGrid.Columns.Clear();
			cpGrid.Rows.Clear();

			// BUTTON_LAYOUT STRINGS
			DataGridViewTextBoxColumn button = new DataGridViewTextBoxColumn();
			button.HeaderText     = PotProcessor.Gui.Localisation.Strings.IdButton;
			button.AutoSizeMode   = DataGridViewAutoSizeColumnMode.Fill;
			// Fill weights of 30 and 70 split the grid width 30/70 between the button name and the
			// label text.
			button.FillWeight	  = 30;
			button.SortMode		  = DataGridViewColumnSortMode.NotSortable;
			button.ReadOnly		  = true;
            cpGrid.Columns.Add( button );

			// STRING
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText     = PotProcessor.Gui.Localisation.Strings.IdLabel;
			column.AutoSizeMode   = DataGridViewAutoSizeColumnMode.Fill;
			column.FillWeight	  = 70;
			column.SortMode		  = DataGridViewColumnSortMode.NotSortable;
			cpGrid.Columns.Add( column );
			
			cpGrid.MultiSelect    = false;
			cpGrid.SelectionMode  = DataGridViewSelectionMode.CellSelect;
			// With header resizing disabled, the header height set explicitly after the row loop
			// is kept rather than sized automatically.
			cpGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			
			// Row heights are summed to size the grid with no empty space. With 22-pixel rows, for
			// example, the height becomes 4*22 + 22 + 3 = 113 pixels.
			int height = 0;
			for (int i = 0 ; i < 4 ; i++)
			{
				cpGrid.Rows.Add();

				height += cpGrid.Rows[i].Height; 
			
				switch (i)
				{
					case 0:
						cpGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn1;
						break;
					case 1:
						cpGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn2;
						break;
					case 2:
						cpGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn3;
						break;
					case 3:
						cpGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn4;
						break;
				}
			}
			// The header is given the same height as a data row.
			cpGrid.ColumnHeadersHeight = cpGrid.Rows[0].Height;
			cpGrid.Height = height+cpGrid.ColumnHeadersHeight+3;

			// -------------------------
			// Call station grid init
			// -------------------------
			csGrid.Columns.Clear();
			csGrid.Rows.Clear();

			// BUTTON_LAYOUT STRINGS
			DataGridViewTextBoxColumn button_cs = new DataGridViewTextBoxColumn();
			button_cs.HeaderText     = PotProcessor.Gui.Localisation.Strings.IdButton;
			button_cs.AutoSizeMode   = DataGridViewAutoSizeColumnMode.Fill;
			button_cs.FillWeight	 = 30;
			button_cs.SortMode		 = DataGridViewColumnSortMode.NotSortable;
			button_cs.ReadOnly		 = true;
			csGrid.Columns.Add( button_cs );
			
			// STRING
			DataGridViewTextBoxColumn column_cs	 = new DataGridViewTextBoxColumn();
			column_cs.HeaderText     = PotProcessor.Gui.Localisation.Strings.IdLabel;
			column_cs.AutoSizeMode   = DataGridViewAutoSizeColumnMode.Fill;
			column_cs.FillWeight	 = 70;
			column_cs.SortMode		 = DataGridViewColumnSortMode.NotSortable;
			csGrid.Columns.Add( column_cs);
			
			csGrid.MultiSelect    = false;
			csGrid.SelectionMode  = DataGridViewSelectionMode.CellSelect;
			csGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

			height = 0;
			for (int i = 0 ; i < 8 ; i++)						//// NOTE NOTE NOTE NOTE NOTE ////
			{													//// 8 CALL STATION BUTTONS!! ////				
				// Rows must exist before the print handlers and OnUpdate index rows 0 to 7.
				csGrid.Rows.Add();

				height += csGrid.Rows[i].Height; 

				switch (i)
				{
					case 0:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn1;
						break;
					case 1:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn2;
						break;
					case 2:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn3;
						break;
					case 3:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn4;
						break;
					case 4:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn5;
						break;
					case 5:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn6;
						break;
					case 6:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn7;
						break;
					case 7:
						csGrid.Rows[i].Cells[0].Value = PotProcessor.Gui.Localisation.Strings.IdBtn8;
						break;
					
				}
			}
			csGrid.ColumnHeadersHeight = csGrid.Rows[0].Height;
			// Same sizing as the control panel grid, with eight rows.
			csGrid.Height = height+csGrid.ColumnHeadersHeight+3;


			// Position print and preview buttons (they need the grids' height):
			{
				// Call station buttons:
				btnCsPrint.Top   = csGrid.Bottom - (int)(btnCsPrint.Height * 0.8f);
				// The print button overlaps the grid's bottom by 80 percent of its height, and the
				// preview button sits 1.2 heights above it. With 40-pixel buttons, print top =
				// bottom - 32 and preview top = print top - 48, leaving an 8-pixel gap.
				btnCsPreview.Top = btnCsPrint.Top - (int)(btnCsPreview.Height * 1.2f);

				// Control panel buttons:
				btnCpPrint.Top   = cpGrid.Bottom - (int)(btnCpPrint.Height * 0.8f);
				btnCpPreview.Top = btnCpPrint.Top - (int)(btnCpPreview.Height * 1.2f);
			}
		}
		
		/// <summary>
		/// Each update overwrites column 1 of both grids from the document, replacing any label
		/// text the user typed.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();

			PotProcessorCfgDoc device = (PotProcessorCfgDoc)Document;

			btnUseBgm_Click(null, null);

			// Call station row i receives the name of output zone i + 1.
			for (int i = 0 ; i < 8 ; i++)
			{
				switch (i)
				{
					case 0:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ1.NameString;
						break;
					case 1:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ2.NameString;
						break;
					case 2:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ3.NameString;
						break;
					case 3:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ4.NameString;
						break;
					case 4:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ5.NameString;
						break;
					case 5:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ6.NameString;
						break;
					case 6:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ7.NameString;
						break;
					case 7:
						csGrid.Rows[i].Cells[1].Value = device.GlobalObjects.GObjNameOutputZ8.NameString;
						break;
				}
			}
		}


		// -- Destructor: ----------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			// Releases the designer components container when disposing explicitly, then lets the
			// base class release the rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout. Both grids forbid adding, deleting and resizing rows and columns, and
		/// they enter edit mode when a cell is selected. OnInitialUpdate later replaces the grids'
		/// heights and the print and preview buttons' vertical positions set here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.cpGrid = new DataGridViewEx();
			this.csGrid = new DataGridViewEx();
			this.btnCsPrint = new AlriVex.Controls.ButtonControl();
			this.btnCsPreview = new AlriVex.Controls.ButtonControl();
			this.btnCpPreview = new AlriVex.Controls.ButtonControl();
			this.btnCpPrint = new AlriVex.Controls.ButtonControl();
			this.lblEnterCurrentPassword = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnUseBgm = new AlriVex.Controls.ButtonControl();
			this.btnUseMicLine = new AlriVex.Controls.ButtonControl();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cpGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.csGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// cpGrid
			// 
			this.cpGrid.AllowUserToAddRows = false;
			this.cpGrid.AllowUserToDeleteRows = false;
			this.cpGrid.AllowUserToResizeColumns = false;
			this.cpGrid.AllowUserToResizeRows = false;
			this.cpGrid.BackgroundColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.cpGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.cpGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 80, 0);
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.cpGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.cpGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.cpGrid.EnableHeadersVisualStyles = false;
			this.cpGrid.InertColumnId = 0;
			this.cpGrid.Location = new System.Drawing.Point(52, 78);
			this.cpGrid.Name = "cpGrid";
			this.cpGrid.RowHeadersVisible = false;
			this.cpGrid.Size = new System.Drawing.Size(334, 116);
			this.cpGrid.TabIndex = 1;
			// 
			// csGrid
			// 
			this.csGrid.AllowUserToAddRows = false;
			this.csGrid.AllowUserToDeleteRows = false;
			this.csGrid.AllowUserToResizeColumns = false;
			this.csGrid.AllowUserToResizeRows = false;
			this.csGrid.BackgroundColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.csGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.csGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(0, 80, 0);
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.csGrid.DefaultCellStyle = dataGridViewCellStyle4;
			this.csGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.csGrid.EnableHeadersVisualStyles = false;
			this.csGrid.InertColumnId = 0;
			this.csGrid.Location = new System.Drawing.Point(52, 298);
			this.csGrid.Name = "csGrid";
			this.csGrid.RowHeadersVisible = false;
			this.csGrid.Size = new System.Drawing.Size(334, 162);
			this.csGrid.TabIndex = 2;
			// 
			// btnCsPrint
			// 
			this.btnCsPrint.BackColor = System.Drawing.Color.Transparent;
			this.btnCsPrint.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnCsPrint.ButtonLedState = false;
			this.btnCsPrint.ButtonText = "IdPrint";
			this.btnCsPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCsPrint.IsHoverEnabled = true;
			this.btnCsPrint.Location = new System.Drawing.Point(405, 464);
			this.btnCsPrint.Name = "btnCsPrint";
			this.btnCsPrint.Size = new System.Drawing.Size(120, 40);
			this.btnCsPrint.TabIndex = 8;
			this.btnCsPrint.UseSmallHoverHighlight = false;
			// 
			// btnCsPreview
			// 
			this.btnCsPreview.BackColor = System.Drawing.Color.Transparent;
			this.btnCsPreview.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnCsPreview.ButtonLedState = false;
			this.btnCsPreview.ButtonText = "IdPreview";
			this.btnCsPreview.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCsPreview.IsHoverEnabled = true;
			this.btnCsPreview.Location = new System.Drawing.Point(405, 414);
			this.btnCsPreview.Name = "btnCsPreview";
			this.btnCsPreview.Size = new System.Drawing.Size(120, 40);
			this.btnCsPreview.TabIndex = 9;
			this.btnCsPreview.UseSmallHoverHighlight = false;
			// 
			// btnCpPreview
			// 
			this.btnCpPreview.BackColor = System.Drawing.Color.Transparent;
			this.btnCpPreview.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnCpPreview.ButtonLedState = false;
			this.btnCpPreview.ButtonText = "IdPreview";
			this.btnCpPreview.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCpPreview.IsHoverEnabled = true;
			this.btnCpPreview.Location = new System.Drawing.Point(405, 106);
			this.btnCpPreview.Name = "btnCpPreview";
			this.btnCpPreview.Size = new System.Drawing.Size(120, 40);
			this.btnCpPreview.TabIndex = 11;
			this.btnCpPreview.UseSmallHoverHighlight = false;
			// 
			// btnCpPrint
			// 
			this.btnCpPrint.BackColor = System.Drawing.Color.Transparent;
			this.btnCpPrint.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnCpPrint.ButtonLedState = false;
			this.btnCpPrint.ButtonText = "IdPrint";
			this.btnCpPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCpPrint.IsHoverEnabled = true;
			this.btnCpPrint.Location = new System.Drawing.Point(405, 156);
			this.btnCpPrint.Name = "btnCpPrint";
			this.btnCpPrint.Size = new System.Drawing.Size(120, 40);
			this.btnCpPrint.TabIndex = 10;
			this.btnCpPrint.UseSmallHoverHighlight = false;
			// 
			// lblEnterCurrentPassword
			// 
			this.lblEnterCurrentPassword.AutoSize = true;
			this.lblEnterCurrentPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblEnterCurrentPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnterCurrentPassword.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.lblEnterCurrentPassword, "");
			this.lblEnterCurrentPassword.Location = new System.Drawing.Point(48, 48);
			this.lblEnterCurrentPassword.Name = "lblEnterCurrentPassword";
			this.lblEnterCurrentPassword.Size = new System.Drawing.Size(157, 15);
			this.lblEnterCurrentPassword.TabIndex = 12;
			this.lblEnterCurrentPassword.Text = "IdControlPanelLabelMaker";
			this.lblEnterCurrentPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.label1, "");
			this.label1.Location = new System.Drawing.Point(48, 268);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(145, 15);
			this.label1.TabIndex = 13;
			this.label1.Text = "IdCallStationLabelMaker";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnUseBgm
			// 
			this.btnUseBgm.BackColor = System.Drawing.Color.Transparent;
			this.btnUseBgm.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnUseBgm.ButtonLedState = false;
			this.btnUseBgm.ButtonText = "IdBgmNames";
			this.btnUseBgm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUseBgm.IsHoverEnabled = true;
			this.btnUseBgm.Location = new System.Drawing.Point(43, 200);
			this.btnUseBgm.Name = "btnUseBgm";
			this.btnUseBgm.Size = new System.Drawing.Size(160, 40);
			this.btnUseBgm.TabIndex = 14;
			this.btnUseBgm.UseSmallHoverHighlight = false;
			// 
			// btnUseMicLine
			// 
			this.btnUseMicLine.BackColor = System.Drawing.Color.Transparent;
			this.btnUseMicLine.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnUseMicLine.ButtonLedState = false;
			this.btnUseMicLine.ButtonText = "IdMicLineNames";
			this.btnUseMicLine.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUseMicLine.IsHoverEnabled = true;
			this.btnUseMicLine.Location = new System.Drawing.Point(235, 200);
			this.btnUseMicLine.Name = "btnUseMicLine";
			this.btnUseMicLine.Size = new System.Drawing.Size(160, 40);
			this.btnUseMicLine.TabIndex = 15;
			this.btnUseMicLine.UseSmallHoverHighlight = false;
			// 
			// LabelMakerControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = PotProcessor.Properties.Resources.Processor_Input_Filter_window_BG;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.btnUseMicLine);
			this.Controls.Add(this.btnUseBgm);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblEnterCurrentPassword);
			this.Controls.Add(this.btnCpPreview);
			this.Controls.Add(this.btnCpPrint);
			this.Controls.Add(this.btnCsPreview);
			this.Controls.Add(this.btnCsPrint);
			this.Controls.Add(this.csGrid);
			this.Controls.Add(this.cpGrid);
			this.Name = "LabelMakerControl";
			this.Size = new System.Drawing.Size(563, 550);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cpGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.csGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		// -- Data: ----------------------------------------------------------------------
		private System.Drawing.Printing.PrintDocument cpLabelDoc;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Control panel grid; OnInitialUpdate gives it four rows, and column 1 of those rows is
		/// what CpLabelPrintPage prints.
		/// </summary>
		private DataGridViewEx cpGrid;
		/// <summary>
		/// Print document for the call station label, wired to CsLabelBeginPrint and
		/// CsLabelPrintPage.
		/// </summary>
		private System.Drawing.Printing.PrintDocument csLabelDoc;
		/// <summary>
		/// Call station grid with eight rows; column 1 feeds CsLabelPrintPage.
		/// </summary>
		private DataGridViewEx csGrid;
		private ButtonControl btnCsPrint;
		private ButtonControl btnCsPreview;
		private ButtonControl btnCpPreview;
		private ButtonControl btnCpPrint;
		/// <summary>
		/// Heading shown above the control panel grid.
		/// </summary>
		private System.Windows.Forms.Label lblEnterCurrentPassword;
		/// <summary>
		/// Heading shown above the call station grid.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private ButtonControl btnUseBgm;
		private ButtonControl btnUseMicLine;
	}
}
