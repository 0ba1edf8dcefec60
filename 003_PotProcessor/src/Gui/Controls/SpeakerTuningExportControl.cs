/*
 * A dialog control that lets the user pick one of the output zones held as global objects 60 to 67
 * and saves that zone's tuning from the live preset to a file. OnInitialUpdate fills the combo box
 * with the zone objects from the document and wires the two buttons. OK runs DoExport, which reads
 * the zone's crossover bypass, filter bypass, two advanced crossovers and seven filters, clears
 * their preset numbers on the object DeepCopy returns, and writes it as XML. Cancel closes the
 * parent at once, and OnClose disposes the combo's font before the base close runs.
 */
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
namespace PotProcessor.Gui.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using SolteTo.Framework.Controls;
    using Device.Config;
    using Device.GlobalObj;
    using Device.PresetObj;
    using AlriVex.Controls;

    /// <summary>
    /// Output EQ Export Control
    /// </summary>
    public class SpeakerTuningExportControl : BaseConfigControl
    {
        #region - Constructor  -
        /// <summary>
        /// Initializes a new instance of the <see cref="SpeakerTuningExportControl"/> class.
        /// </summary>
        public SpeakerTuningExportControl()
        {
            // Builds the combo box, label and both buttons; these must exist before
            // OnInitialUpdate fills the combo and attaches the click handlers.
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
            // The combo's font is the one created in InitializeComponent. Disposing it releases
            // its GDI handle, and setting Font to null afterwards makes the combo take its
            // parent's font rather than keep a reference to a disposed one.
            comboZones.Font.Dispose();
            comboZones.Font = null;

            // The base close runs only after the font cleanup above.
            base.OnClose(e);
        }
        /// <summary>
        /// Prepares zones
        /// </summary>
        public override void OnInitialUpdate()
        {
            // Base initialisation runs before the document is read below.
            base.OnInitialUpdate();

            // Eight consecutive zone numbers, 60 to 67. DoExport's switch has a case for exactly
            // these values, so adding a zone here needs a matching case there.
            List<ushort> globalZones = new List<ushort>();
            globalZones.Add(60);
            globalZones.Add(61);
            globalZones.Add(62);
            globalZones.Add(63);
            globalZones.Add(64);
            globalZones.Add(65);
            globalZones.Add(66);
            globalZones.Add(67);

            // A document of any other type throws InvalidCastException here.
            PotProcessorCfgDoc pcd = (PotProcessorCfgDoc)Document;
            foreach (ushort zone in globalZones)
            {
                // The direct cast throws if the global object is not a GlobalObjNameString. The
                // order of globalZones sets the order of the entries in the list.
                GlobalObjNameString zoneObject = (GlobalObjNameString)pcd.GlobalObjects.GetGlobalObject(zone);

                // The object itself is stored, not a string, so DoExport can read
                // GlobalObjectNumber back from SelectedItem.
                comboZones.Items.Add(zoneObject);
            }

            // With the eight zones added, index 0 selects zone 60. The check matters only for an
            // empty list, where setting SelectedIndex to 0 would throw
            // ArgumentOutOfRangeException.
            if (comboZones.Items.Count > 0)
            {
                comboZones.SelectedIndex = 0;
            }

            // OK does not close the dialog directly; DoExport closes it only after the save dialog
            // is accepted. Cancel closes at once with DialogResult.Cancel.
            btnOK.Click += (sender, e) => { this.DoExport(); };
            btnCancel.Click += (sender, e) => { this.OnCloseParent(DialogResult.Cancel); };
        }
        /// <summary>
        /// Do export function
        /// </summary>
        private void DoExport()
        {
            // Because the list is DropDownList style and index 0 is preselected, SelectedItem is
            // null only when no zone was loaded. The message is shown and the dialog stays open.
            if (comboZones.SelectedItem == null)
            {
                MessageBox.Show(Gui.Localisation.Strings.IdPleaseSelectOutputChannel, Gui.Localisation.Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Collects the live preset objects for the chosen zone; the bypass fields and the two
            // lists are filled by the switch below.
            SpeakerTuningsAXF channel = new SpeakerTuningsAXF();

            PotProcessorCfgDoc pcd = (PotProcessorCfgDoc)Document;
            GlobalObjNameString zone = (GlobalObjNameString)comboZones.SelectedItem;

            // Each zone uses a block of 11 preset objects, with blocks 23 apart. The block starts
            // at 66 + 23 × (zone − 60): the crossover bypass is at base, the crossovers at base+1
            // and base+2, the filter bypass at base+3 and the filters at base+4 to base+10. For
            // zone 63 this gives base 135, bypasses 135 and 138, crossovers 136 and 137, and
            // filters 139 to 145.
            switch (zone.GlobalObjectNumber)
            {
                case 60:
                    // An "as" cast gives null instead of throwing when the preset object has
                    // another type. Such a null would only surface later, when PresetObjectNumber
                    // is set on the exported object.
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(66) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(69) as PresetObjDspBoolean;
                    // The order of the Add calls fixes the order of the lists in the file: the
                    // lower object number comes first.
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(67) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(68) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(70) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(71) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(72) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(73) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(74) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(75) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(76) as PresetObjDspFilter);
                    break;
                case 61:
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(89) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(92) as PresetObjDspBoolean;
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(90) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(91) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(93) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(94) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(95) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(96) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(97) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(98) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(99) as PresetObjDspFilter);
                    break;
                case 62:
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(112) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(115) as PresetObjDspBoolean;
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(113) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(114) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(116) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(117) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(118) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(119) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(120) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(121) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(122) as PresetObjDspFilter);
                    break;
                case 63:
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(135) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(138) as PresetObjDspBoolean;
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(136) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(137) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(139) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(140) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(141) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(142) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(143) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(144) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(145) as PresetObjDspFilter);
                    break;
                case 64:
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(158) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(161) as PresetObjDspBoolean;
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(159) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(160) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(162) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(163) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(164) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(165) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(166) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(167) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(168) as PresetObjDspFilter);
                    break;
                case 65:
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(181) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(184) as PresetObjDspBoolean;
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(182) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(183) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(185) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(186) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(187) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(188) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(189) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(190) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(191) as PresetObjDspFilter);
                    break;
                case 66:
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(204) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(207) as PresetObjDspBoolean;
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(205) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(206) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(208) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(209) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(210) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(211) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(212) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(213) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(214) as PresetObjDspFilter);
                    break;
                case 67:
                    channel.DspBypassCrossovers = pcd.LivePreset.GetPresetObject(227) as PresetObjDspBoolean;
                    channel.DspBypassFilters = pcd.LivePreset.GetPresetObject(230) as PresetObjDspBoolean;
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(228) as PresetObjDspAdvCrossover);
                    channel.DspAdvCrossovers.Add(pcd.LivePreset.GetPresetObject(229) as PresetObjDspAdvCrossover);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(231) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(232) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(233) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(234) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(235) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(236) as PresetObjDspFilter);
                    channel.DspFilters.Add(pcd.LivePreset.GetPresetObject(237) as PresetObjDspFilter);
                    break;
            }

            // The preset numbers are cleared on the object DeepCopy returns, not on channel, whose
            // entries came straight from LivePreset.GetPresetObject.
            SpeakerTuningsAXF speakerTuningsAXF = SpeakerTuningsAXF.DeepCopy(channel);
            // Every exported crossover, every filter and both bypass flags get PresetObjectNumber
            // 0. The file therefore holds no zone-specific slot numbers such as 135 or 227.
            foreach (PresetObjDspAdvCrossover xo in speakerTuningsAXF.DspAdvCrossovers)
            {
                xo.PresetObjectNumber = 0;
            }
            foreach (PresetObjDspFilter filt in speakerTuningsAXF.DspFilters)
            {
                filt.PresetObjectNumber = 0;
            }
            speakerTuningsAXF.DspBypassCrossovers.PresetObjectNumber = 0;
            speakerTuningsAXF.DspBypassFilters.PresetObjectNumber = 0;

            // The path is the Personal special folder, then a directory separator, then the
            // localised tunings folder name.
            string currentFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            currentFolder += Path.DirectorySeparatorChar;
            currentFolder += Gui.Localisation.Strings.IdTuningsFolderName;

            // If creating the folder fails, the exception is swallowed and the save dialog still
            // opens with this folder as its InitialDirectory.
            if (!Directory.Exists(currentFolder))
            {
                try
                {
                    Directory.CreateDirectory(currentFolder);
                }
                catch { }
            }

            // CheckPathExists and ValidateNames make the dialog reject missing folders and invalid
            // names before it returns OK. DefaultExt adds .axfm when the user types a name without
            // an extension.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckPathExists = true;
            sfd.ValidateNames = true;
            sfd.FileName = Gui.Localisation.Strings.IdSpeakerTunings;
            sfd.InitialDirectory = currentFolder;
            sfd.Filter = "Matrix Mixer Output EQ Files|*.axfm";
            sfd.DefaultExt = ".axfm";
            sfd.Title = Gui.Localisation.Strings.IdSaveFile;

            // If the user cancels the save dialog, nothing is written and this control stays open,
            // so another zone can be chosen.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create overwrites an existing file from the start or creates a new
                    // one.
                    Stream saveStream = File.Open(sfd.FileName, FileMode.Create);
                    // The serializer is built from the runtime type of the exported object, so the
                    // XML follows that type's public members.
                    XmlSerializer xs = new XmlSerializer(speakerTuningsAXF.GetType());
                    xs.Serialize(saveStream, speakerTuningsAXF);
                    saveStream.Close();
                }
                catch
                {
                    // Any exception from opening, building the serializer or writing ends up here,
                    // and the message does not say which step failed.
                    MessageBox.Show(Gui.Localisation.Strings.IdCouldNotCreateFile, Gui.Localisation.Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // The dialog closes with OK whether or not the save succeeded, so after a failure
                // the user sees the error message and then the dialog closes.
                this.OnCloseParent(DialogResult.OK);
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
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base Dispose runs whether disposing is true or false.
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
            this.comboZones = new System.Windows.Forms.ComboBox();
            this.lbSelect = new System.Windows.Forms.Label();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // comboZones
            // 
            this.comboZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboZones.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboZones.Location = new System.Drawing.Point(60, 79);
            this.comboZones.Name = "comboZones";
            this.comboZones.Size = new System.Drawing.Size(240, 23);
            this.comboZones.TabIndex = 0;
            // 
            // lbSelect
            // 
            this.lbSelect.BackColor = System.Drawing.Color.Transparent;
            this.lbSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelect.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.lbSelect, "");
            this.lbSelect.Location = new System.Drawing.Point(38, 43);
            this.lbSelect.Name = "lbSelect";
            this.lbSelect.Size = new System.Drawing.Size(286, 15);
            this.lbSelect.TabIndex = 1;
            this.lbSelect.Text = "IdSelectOutputChannelToExport";
            this.lbSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.LedOff;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(67, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.UseSmallHoverHighlight = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.LedOff;
            this.btnOK.ButtonLedState = false;
            this.btnOK.ButtonText = "IdExport";
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsHoverEnabled = true;
            this.btnOK.Location = new System.Drawing.Point(183, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 7;
            this.btnOK.UseSmallHoverHighlight = false;
            // 
            // SpeakerTuningExportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Out_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbSelect);
            this.Controls.Add(this.comboZones);
            this.Name = "SpeakerTuningExportControl";
            this.Size = new System.Drawing.Size(361, 190);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region - Member variables -
        private IContainer components;
        /// <summary>
        /// Holds the GlobalObjNameString zone objects added in OnInitialUpdate. Its font is
        /// disposed in OnClose.
        /// </summary>
        private ComboBox comboZones;
        private Label lbSelect;
        /// <summary>
        /// Closes the parent with DialogResult.Cancel without exporting.
        /// </summary>
        private ButtonControl btnCancel;
        /// <summary>
        /// Runs DoExport, which closes the parent only after the save dialog returns OK.
        /// </summary>
        private ButtonControl btnOK;
        #endregion
    }
}
