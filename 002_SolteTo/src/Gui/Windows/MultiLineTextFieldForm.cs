/*
 * Modal edit dialog with a label above a multi-line box; Apply closes it with OK and Cancel with
 * Cancel. The properties pass straight through to the label and edit box.
 */
using System;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Properties;

namespace SolteTo.Gui.Windows
{
	public partial class MultiLineTextFieldForm : Form
	{
		public MultiLineTextFieldForm()
		{
			InitializeComponent();

			// 300 characters is only the default; MaxTextLength replaces it.
			tbEdit.MaxLength = 300;

			btnApply.ButtonText = Strings.IdApply;
			btnCancel.ButtonText = Strings.IdCancel;
			btnApply.Click += OnBtnApplyClick;
			btnCancel.Click += OnBtnCancelClick;
		}

		void OnBtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		void OnBtnApplyClick(object sender, EventArgs e)
		{
			// DialogResult is set before Close so that ShowDialog returns it.
			DialogResult = DialogResult.OK;
			Close();
		}

		public int MaxTextLength
		{
			get { return tbEdit.MaxLength; }
			set { tbEdit.MaxLength = value; }
		}

		public string EditBoxText
		{
			get { return tbEdit.Text; }
			set { tbEdit.Text = value; }
		}

		public string LabelText
		{
			get { return labelInfo.Text; }
			set { labelInfo.Text = value; }
		}
	}
}
