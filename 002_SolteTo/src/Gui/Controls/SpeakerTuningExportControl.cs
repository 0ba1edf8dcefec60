/*
 * Lets the user pick one of four output channels (global objects 6 to 9), collects that channel's
 * bass-enhance, bypass, crossover and filter objects from the document's live preset, and saves
 * them as an XML file. OnInitialUpdate fills the combo box from the document's global objects and
 * wires both buttons. The OK button runs DoExport, which maps the chosen channel to its preset
 * object numbers and copies the set with DeepCopy. It then sets every exported object number to 0
 * and serializes the copy to a path picked in a save dialog. Cancel and a finished export close
 * the parent through OnCloseParent; an empty selection or a cancelled save dialog leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// Hosted as a dialog body through BaseConfigControl; its Document property must hold a
    /// SolteToCfgDoc, because both OnInitialUpdate and DoExport cast it to that type.
    /// </summary>
    public class SpeakerTuningExportControl : Framework.Controls.BaseConfigControl
    {
        #region Private Member Variables

        System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the GlobalObjNameString objects themselves, so DoExport can read
        /// GlobalObjectNumber straight from SelectedItem; its Font is disposed in OnClose.
        /// </summary>
        private ComboBox comboChans;
        private Label lbSelect;
        private AlriVex.Controls.ButtonControl btnCancel;
        private AlriVex.Controls.ButtonControl btnOK;

        #endregion Private Member Variables

        #region Constructor

        public SpeakerTuningExportControl()
        {
            // Creates and lays out the child controls; the channel list stays empty until
            // OnInitialUpdate runs.
            InitializeComponent();
        }

        #endregion Constructor

        #region BaseControl overrides

        public override void OnClose(System.ComponentModel.CancelEventArgs e)
        {
            // The combo's Font is disposed and the property set to null before the base close
            // logic runs; a null Font makes a WinForms control fall back to its parent's font.
            comboChans.Font.Dispose();
            comboChans.Font = null;
            base.OnClose(e);
        }

        public override void OnInitialUpdate()
        {
            // The base update runs first, before any code below casts Document.
            base.OnInitialUpdate();

            // These are global object numbers, and each one must have a matching case in the
            // switch in DoExport.
            List<ushort> impChans = new List<ushort>();
            impChans.Add(6);
            impChans.Add(7);
            impChans.Add(8);
            impChans.Add(9);

            // add the object number references to combo items
            SolteToCfgDoc pDoc = (SolteToCfgDoc)Document;
            foreach (ushort id in impChans)
            {
                // A direct cast, so a global object of any other type throws InvalidCastException
                // here rather than adding a null item.
                GlobalObjNameString pGlobal = (GlobalObjNameString)(pDoc.GlobalObjects.GetGlobalObject(id));
                // With no DisplayMember set, the combo shows each item's ToString text.
                comboChans.Items.Add(pGlobal);
            }
            
            if (comboChans.Items.Count > 0)
            {
                // Preselecting the first entry means that, in the usual flow, DoExport finds a
                // selection.
                comboChans.SelectedIndex = 0;
            }

            // Handlers are attached here rather than in the constructor, so they only exist once
            // the control has a document and a filled list.
            btnOK.Click += new EventHandler((object sender, EventArgs e) => { DoExport(); });
            btnCancel.Click += new EventHandler((object sender, EventArgs e) => { OnCloseParent(DialogResult.Cancel); });
        }
        #endregion BaseControl overrides

        #region Private Methods

        private void DoExport()
        {
            // Guards the case where no entry is selected; the dialog stays open after the message.
            if (comboChans.SelectedItem == null)
            {
                MessageBox.Show(Gui.Localisation.Strings.IdPleaseSelectOutputChannel, Gui.Localisation.Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // collect the preset objects of the selected output channel
            SpeakerTuningsAXF impSpeakerTunings = new SpeakerTuningsAXF();

            SolteToCfgDoc pDoc = (SolteToCfgDoc)Document;
            GlobalObjNameString pGlobal = (GlobalObjNameString)(comboChans.SelectedItem);

            // Each case reads the same layout of preset objects, offset by 26 per channel: base is
            // the bass enhance, base+1 bypasses crossovers, base+2 and base+3 are crossovers,
            // base+7 bypasses filters, and base+8 to base+15 are eight filters. For channel 7,
            // base 27 gives crossovers 29 and 30 and filters 35 to 42.
            switch (pGlobal.GlobalObjectNumber)
            {
                case 6:
                    {
                        // The as casts give null when GetPresetObject returns an object of another
                        // type, and that null is stored or added as is.
                        impSpeakerTunings.DspBassEnhance = (pDoc.LivePreset.GetPresetObject((ushort)1) as PresetObjDspBassEnhance);
                        impSpeakerTunings.DspBypassCrossovers = (pDoc.LivePreset.GetPresetObject((ushort)2) as PresetObjDspBoolean);
                        impSpeakerTunings.DspBypassFilters = (pDoc.LivePreset.GetPresetObject((ushort)8) as PresetObjDspBoolean);

                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)3) as PresetObjDspAdvCrossover);
                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)4) as PresetObjDspAdvCrossover);

                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)9) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)10) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)11) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)12) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)13) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)14) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)15) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)16) as PresetObjDspFilter);
                    }
                    break;
                case 7:
                    {
                        impSpeakerTunings.DspBassEnhance = (pDoc.LivePreset.GetPresetObject((ushort)27) as PresetObjDspBassEnhance);
                        impSpeakerTunings.DspBypassCrossovers = (pDoc.LivePreset.GetPresetObject((ushort)28) as PresetObjDspBoolean);
                        impSpeakerTunings.DspBypassFilters = (pDoc.LivePreset.GetPresetObject((ushort)34) as PresetObjDspBoolean);

                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)29) as PresetObjDspAdvCrossover);
                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)30) as PresetObjDspAdvCrossover);

                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)35) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)36) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)37) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)38) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)39) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)40) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)41) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)42) as PresetObjDspFilter);
                    }
                    break;
                case 8:
                    {
                        impSpeakerTunings.DspBassEnhance = (pDoc.LivePreset.GetPresetObject((ushort)53) as PresetObjDspBassEnhance);
                        impSpeakerTunings.DspBypassCrossovers = (pDoc.LivePreset.GetPresetObject((ushort)54) as PresetObjDspBoolean);
                        impSpeakerTunings.DspBypassFilters = (pDoc.LivePreset.GetPresetObject((ushort)60) as PresetObjDspBoolean);

                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)55) as PresetObjDspAdvCrossover);
                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)56) as PresetObjDspAdvCrossover);

                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)61) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)62) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)63) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)64) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)65) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)66) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)67) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)68) as PresetObjDspFilter);
                    }
                    break;
                case 9:
                    {
                        impSpeakerTunings.DspBassEnhance = (pDoc.LivePreset.GetPresetObject((ushort)79) as PresetObjDspBassEnhance);
                        impSpeakerTunings.DspBypassCrossovers = (pDoc.LivePreset.GetPresetObject((ushort)80) as PresetObjDspBoolean);
                        impSpeakerTunings.DspBypassFilters = (pDoc.LivePreset.GetPresetObject((ushort)86) as PresetObjDspBoolean);

                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)81) as PresetObjDspAdvCrossover);
                        impSpeakerTunings.DspAdvCrossovers.Add(pDoc.LivePreset.GetPresetObject((ushort)82) as PresetObjDspAdvCrossover);

                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)87) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)88) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)89) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)90) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)91) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)92) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)93) as PresetObjDspFilter);
                        impSpeakerTunings.DspFilters.Add(pDoc.LivePreset.GetPresetObject((ushort)94) as PresetObjDspFilter);
                    }
                    break;
            }

            // Object numbers are reset on the DeepCopy result, expSpeakerTunings, not on
            // impSpeakerTunings, whose entries come straight from LivePreset.
            SpeakerTuningsAXF expSpeakerTunings = SpeakerTuningsAXF.DeepCopy(impSpeakerTunings);

            // make nr 0 to signify general speaker tunings
            foreach (var c in expSpeakerTunings.DspAdvCrossovers)
            {
                // Crossovers and filters lose their channel-specific numbers here, and the three
                // single objects do so just below, so the file carries no tie to the source
                // channel.
                c.PresetObjectNumber = 0;
            }

            foreach (var f in expSpeakerTunings.DspFilters)
            {
                f.PresetObjectNumber = 0;
            }

            expSpeakerTunings.DspBassEnhance.PresetObjectNumber = 0;
            expSpeakerTunings.DspBypassCrossovers.PresetObjectNumber = 0;
            expSpeakerTunings.DspBypassFilters.PresetObjectNumber = 0;

            // build the default tunings folder
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The folder is the user's documents folder (SpecialFolder.Personal) followed by the
            // localised tunings folder name.
            path += Path.DirectorySeparatorChar;
            path += Gui.Localisation.Strings.IdTuningsFolderName;

            // create folder if none exists
            if (!Directory.Exists(path))
            {
                try
                {
                    // A failure to create the folder is swallowed; the save dialog still opens
                    // with this path as its initial directory.
                    Directory.CreateDirectory(path);
                }
                catch { /* ignore */ }
            }

            // CheckPathExists and ValidateNames make the dialog itself reject bad paths, so only a
            // usable name reaches File.Open.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.CheckPathExists = true;
            dlg.ValidateNames = true;
            dlg.FileName = Gui.Localisation.Strings.IdSpeakerTunings;
            dlg.InitialDirectory = path;
            dlg.Filter = "Amplifier Output EQ Files|*.axfa";
            dlg.DefaultExt = ".axfa";
            dlg.Title = Gui.Localisation.Strings.IdSaveFile;
            // Cancelling the save dialog returns without closing the parent, so the user can pick
            // another channel.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // try creating the file
            try
            {
                // FileMode.Create truncates any file already at the chosen path.
                Stream pFile = File.Open(dlg.FileName, FileMode.Create);
                // The serializer is built from the runtime type of the copy, so the XML follows
                // SpeakerTuningsAXF's public serializable members.
                XmlSerializer xmlSerializer = new XmlSerializer(expSpeakerTunings.GetType());
                xmlSerializer.Serialize(pFile, expSpeakerTunings);
                pFile.Close();
            }
            catch // cannot create or write to file
            {
                // The message covers any exception from opening, serializing or closing the file.
                MessageBox.Show(Gui.Localisation.Strings.IdCouldNotCreateFile, Gui.Localisation.Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Runs after the try/catch, so the parent closes with OK whether or not the write
            // succeeded.
            OnCloseParent(DialogResult.OK);
        }

        #endregion Private Methods

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when managed disposal is requested and the container
            // exists; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// errorProvider and staticControlExtender are not declared in this class, so they come
        /// from BaseConfigControl; errorProvider's BeginInit/EndInit bracket the layout as in
        /// standard designer code.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboChans = new System.Windows.Forms.ComboBox();
            this.lbSelect = new System.Windows.Forms.Label();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // comboChans
            // 
            this.comboChans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChans.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboChans.Location = new System.Drawing.Point(60, 79);
            this.comboChans.Name = "comboZones";
            this.comboChans.Size = new System.Drawing.Size(240, 23);
            this.comboChans.TabIndex = 0;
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
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.ButtonLedOff;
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
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.ButtonLedOff;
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
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbSelect);
            this.Controls.Add(this.comboChans);
            this.Name = "SpeakerTuningExportControl";
            this.Size = new System.Drawing.Size(361, 190);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
