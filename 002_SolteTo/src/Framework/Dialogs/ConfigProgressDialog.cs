/*
 * Modal progress window that runs a New, Open or Save action on a config document in a
 * BackgroundWorker. The constructor stores the document, action and file name, sets a localised
 * title and arranges for the worker to start on the first Shown event, so the marquee is on screen
 * before work begins. The completion handler turns the worker's outcome into a DialogResult, OK on
 * success and Cancel when the work threw, then closes the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using SolteTo.Framework.Config;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Localisation; 

namespace SolteTo.Framework.Dialogs
{
    public class ConfigProgressDialog : System.Windows.Forms.Form
    {
        #region ConfigAction enum

        /// <summary>
        /// Selects which document method OnWorkerDoWork calls.
        /// </summary>
        public enum ConfigAction
        {
            New = 0, Open = 1, Save = 2
        }
        #endregion

        /// <summary>
        /// Only builds the controls and applies the theme colours; the overload below chains to it
        /// and adds the worker wiring.
        /// </summary>
        public ConfigProgressDialog()
            : base()
        {
            InitializeComponent();
            // get theme colours
            this.BackColor = ApplicationManager.ConfigProgressTheme.BackColour;
            this.label1.ForeColor = ApplicationManager.ConfigProgressTheme.ForeColour;
        }

        public ConfigProgressDialog(BaseConfigDocument document, ConfigAction action, string fileName) : this()
        {
            // set member variables
            this.ConfigDocument = document;
            this.configAction = action;
            this.FileName = fileName;

            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(OnWorkerDoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerRunWorkerCompleted);

            // set title string
            switch (this.configAction)
            {
                case ConfigAction.New: this.Text = Strings.NewStandardConfig; break;
                case ConfigAction.Open: this.Text = Strings.OpenStandardConfig; break;
                case ConfigAction.Save: this.Text = Strings.SaveStandardConfig; break;
            }
            // update all stuff
            this.Refresh();

            // start the worker once the dialog is shown
            this.Shown += new EventHandler(OnShown);                       
        }

        /// <summary>
        /// The handler removes itself first, so a later Shown cannot start the worker again, which
        /// BackgroundWorker rejects while busy. The explicit Refresh calls paint the label and bar
        /// before the worker starts.
        /// </summary>
        void OnShown(object sender, EventArgs e)
        {
            Shown -= OnShown;

            this.label1.Refresh();
            this.progressBar1.Refresh();

            this.backgroundWorker1.RunWorkerAsync();
        }


        /// <summary>
        /// Raised after DoWork finishes; an exception thrown in DoWork arrives here as e.Error
        /// instead of propagating, its message is shown and the result becomes Cancel. The
        /// one-second Sleep blocks the UI thread and keeps the window visible before Close.
        /// </summary>
        public virtual void OnWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ApplicationManager.SystemMessageBox.Show(e.Error.Message, Strings.Error, MessageBoxButtons.OK);
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            // wait a sec...
            Thread.Sleep(1000);
            // close dialog
            this.Close();
        }

        /// <summary>
        /// Runs on the worker thread. For Open, a false return from OnOpenDocument shows an error
        /// box and then creates a new document, so the result is still OK. For New and Save only
        /// exceptions count as failure.
        /// </summary>
        public virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            switch (this.configAction)
            {
                case ConfigAction.New:  this.ConfigDocument.OnNewDocument(); break;

                case ConfigAction.Open: if (!this.ConfigDocument.OnOpenDocument(this.FileName))
                                        {
                                            // show message box
                                            string text = Strings.OpenStandardConfigFail +
                                                          Environment.NewLine + 
                                                          Environment.NewLine + 
                                                          Strings.OpenForceStandardTemplate;
                                            MessageBox.Show(text, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                            this.ConfigDocument.OnNewDocument();
                                        }
                                        break;

                case ConfigAction.Save: this.ConfigDocument.OnSaveDocument(this.FileName); break;
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please wait...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(19, 44);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(352, 28);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // ConfigProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(389, 111);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigProgressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConfigProgressDialog";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 0x2000000 is WS_EX_COMPOSITED, which makes Windows paint the form and all its children
        /// bottom to top with double buffering, limiting flicker while the marquee animates.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |=0x2000000;  // Turn on WS_EX_COMPOSITED: 
                return cp;
            }
        }

        #region data variables

        /// <summary>
        /// Set only by the three-argument constructor; with the parameterless one these fields keep
        /// their defaults.
        /// </summary>
        private BaseConfigDocument ConfigDocument = null;
        private ConfigAction configAction = ConfigAction.Open;
        private string FileName = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        #endregion
    }
}
