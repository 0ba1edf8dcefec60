using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
namespace PotProcessor.Gui.Controls
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using SolteTo.Framework.Controls;
    using SolteTo.Framework.Dialogs;
    using Device.Config;
    using AlriVex.Controls;
    using Strings = Localisation.Strings;
    using ExpectedCounts = Protocol.Config.SpeakerTuningsAXF;

    /// <summary>
    /// Output EQ Import Control: picks an .axfm file (written by SpeakerTuningExportControl) and
    /// the outputs it is applied to; SpeakerTuningsProgressControl then copies it onto them.
    /// </summary>
    public class SpeakerTuningImportControl : BaseConfigControl
    {
        #region - Constructor  -
        /// <summary>
        /// Initializes a new instance of the <see cref="SpeakerTuningImportControl"/> class.
        /// </summary>
        public SpeakerTuningImportControl()
        {
            InitializeComponent();
        }
        #endregion

        #region - Methods -
        /// <summary>
        /// On close event of the Dialog Control.
        /// </summary>
        /// <param name="e">Event Arguments.</param>
        public override void OnClose(CancelEventArgs e)
        {
            lstChannel.Font.Dispose();
            lstChannel.Font = null;

            base.OnClose(e);
        }

        /// <summary>
        /// Lists the eight outputs (global name objects 60 to 67, the numbers the progress
        /// control's switch knows).
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            PotProcessorCfgDoc pcd = (PotProcessorCfgDoc)Document;
            for (ushort zone = 60; zone <= 67; zone++)
            {
                lstChannel.Items.Add((GlobalObjNameString)pcd.GlobalObjects.GetGlobalObject(zone));
            }

            txtFile.Text = Strings.IdNoFileSelected;
            btnBrowse.Click += (sender, e) => { this.SelectFile(); };
            btnOK.Click += (sender, e) => { this.DoImport(); };
            btnCancel.Click += (sender, e) => { this.OnCloseParent(DialogResult.Cancel); };
        }

        /// <summary>
        /// Opens the tunings folder under My Documents, where the export saves.
        /// </summary>
        private void SelectFile()
        {
            string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            folderName += Path.DirectorySeparatorChar;
            folderName += Strings.IdTuningsFolderName;
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckPathExists = true;
            ofd.ValidateNames = true;
            ofd.InitialDirectory = folderName;
            ofd.Filter = "Matrix Mixer Output EQ Files|*.axfm";
            ofd.DefaultExt = ".axfm";
            ofd.Title = Strings.IdImportOutputChannelDSP;

            bool ok = ofd.ShowDialog() == DialogResult.OK;
            SelectedFileName = ok ? ofd.FileName : string.Empty;
            txtFile.Text = ok ? Path.GetFileName(ofd.FileName) : Strings.IdNoFileSelected;
        }

        /// <summary>
        /// The file chosen with the browse button (empty while none is).
        /// </summary>
        public string SelectedFileName { get; set; }

        /// <summary>
        /// Reads the file; a set with the processor's 2 crossovers and 7 filters is applied to the
        /// checked outputs through the progress dialog.
        /// </summary>
        private void DoImport()
        {
            if (string.IsNullOrEmpty(SelectedFileName) || !File.Exists(SelectedFileName))
            {
                MessageBox.Show(Strings.IdPleaseSelectImportFile, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (lstChannel.CheckedItems.Count == 0)
            {
                MessageBox.Show(Strings.IdPleaseSelectOutputChannels, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SpeakerTuningsAXF axf = ReadFile(SelectedFileName);
            if (axf == null)
            {
                MessageBox.Show(Strings.IdFailedToImportCorruptFile, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (axf.DspAdvCrossovers.Count != ExpectedCounts.MATRIX_MIXER_EXPECTED_CROSSOVER_COUNT ||
                axf.DspFilters.Count != ExpectedCounts.MATRIX_MIXER_EXPECTED_FILTER_COUNT)
            {
                MessageBox.Show(Strings.IdFileHasUnexpectedNumberOfObjects, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SpeakerTuningsProgressControl pc = new SpeakerTuningsProgressControl(axf, lstChannel);
            BaseContentDialog dlg = new BaseContentDialog(pc, null, Strings.IdImportProgress, false, BaseContentDialog.OnCloseAction.DontCallOnSave, true);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(Strings.IdSuccessfullyImportedSettings, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.OnCloseParent(DialogResult.OK);
            }
        }

        /// <summary>
        /// Reads an .axfm file; null when it is not one.
        /// </summary>
        public static SpeakerTuningsAXF ReadFile(string fileName)
        {
            try
            {
                using (XmlTextReader reader = new XmlTextReader(fileName))
                {
                    reader.XmlResolver = null;
                    return (SpeakerTuningsAXF)new XmlSerializer(typeof(SpeakerTuningsAXF)).Deserialize(reader);
                }
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.Label();
            this.btnBrowse = new AlriVex.Controls.ButtonControl();
            this.lbChannel = new System.Windows.Forms.Label();
            this.lstChannel = new System.Windows.Forms.CheckedListBox();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFile
            // 
            this.lbFile.BackColor = System.Drawing.Color.Transparent;
            this.lbFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFile.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.lbFile, "");
            this.lbFile.Location = new System.Drawing.Point(34, 30);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(318, 20);
            this.lbFile.TabIndex = 0;
            this.lbFile.Text = "IdImportOutputChannelDSPFromFile";
            this.lbFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFile
            // 
            this.txtFile.AutoEllipsis = true;
            this.txtFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.txtFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFile.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtFile.Location = new System.Drawing.Point(39, 62);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(260, 20);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnBrowse.ButtonLedState = false;
            this.btnBrowse.ButtonText = "...";
            this.btnBrowse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.IsHoverEnabled = true;
            this.btnBrowse.Location = new System.Drawing.Point(306, 52);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(57, 41);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.UseSmallHoverHighlight = false;
            // 
            // lbChannel
            // 
            this.lbChannel.BackColor = System.Drawing.Color.Transparent;
            this.lbChannel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.lbChannel, "");
            this.lbChannel.Location = new System.Drawing.Point(34, 99);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(318, 15);
            this.lbChannel.TabIndex = 3;
            this.lbChannel.Text = "IdApplyOutputChannelDSPToChannels";
            this.lbChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstChannel
            // 
            this.lstChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lstChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstChannel.CheckOnClick = true;
            this.lstChannel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstChannel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.lstChannel.Location = new System.Drawing.Point(39, 128);
            this.lstChannel.Name = "lstChannel";
            this.lstChannel.Size = new System.Drawing.Size(313, 162);
            this.lstChannel.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(197, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseSmallHoverHighlight = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnOK.ButtonLedState = false;
            this.btnOK.ButtonText = "IdOK";
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsHoverEnabled = true;
            this.btnOK.Location = new System.Drawing.Point(81, 296);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 5;
            this.btnOK.UseSmallHoverHighlight = false;
            // 
            // SpeakerTuningImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Out_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lstChannel);
            this.Controls.Add(this.lbChannel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lbFile);
            this.Name = "SpeakerTuningImportControl";
            this.Size = new System.Drawing.Size(388, 361);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region - Member variables -
        private IContainer components;
        private Label lbFile;
        private Label txtFile;
        private ButtonControl btnBrowse;
        private Label lbChannel;
        private CheckedListBox lstChannel;
        private ButtonControl btnCancel;
        private ButtonControl btnOK;
        #endregion
    }
}
