/*
 * Applies a loaded tunings object to the checked channels of the live preset on a
 * BackgroundWorker, while a marquee progress bar is shown. The constructor starts the worker at
 * once. For each checked channel, OnWorkerDoWork writes that channel's preset object numbers into
 * the shared configObj and looks up the matching live preset objects. It copies the stored
 * settings into them, then notifies observers and transmits each one. OnWorkerRunWorkerCompleted
 * closes the host with OK, or with Abort after showing the message of any exception thrown during
 * the work.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Util;
using SolteTo.Properties;
using AlriVex.Controls;
using SolteTo.Framework.Controls;


namespace SolteTo.Gui.Controls
{
	public class SpeakerTuningsProgressControl : BaseCommsControl
	{
	    /// <summary>
	    /// Loaded tunings. Its PresetObjectNumber values are overwritten for every channel, so
	    /// after the run they hold the last channel's numbers.
	    /// </summary>
	    private SpeakerTuningsAXF configObj;
	    /// <summary>
	    /// The list owned by the import control; only CheckedItems is read, and it is read on the
	    /// worker thread.
	    /// </summary>
	    private CheckedListBox lstChannel;
	    private IContainer components;
	    private BackgroundWorker backgroundWorker;
	    private ProgressBar progressBar1;
	    private Label label1;
		/// <summary>
		/// Parameterless form for designer use; it starts no worker and leaves configObj and
		/// lstChannel null.
		/// </summary>
		public SpeakerTuningsProgressControl()
		{
			InitializeComponent();
		}

        public SpeakerTuningsProgressControl(SpeakerTuningsAXF speakerTuningsObj, CheckedListBox lstChannel)
        {
            InitializeComponent();
            configObj = speakerTuningsObj;
            this.lstChannel = lstChannel;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += this.OnWorkerDoWork;
            backgroundWorker.RunWorkerCompleted += this.OnWorkerRunWorkerCompleted;
            // RunWorkerAsync is called inside the constructor, so the work begins before the
            // caller has shown the dialog.
            backgroundWorker.RunWorkerAsync();
            label1.Text = Strings.IdImportingPleaseWait;

        }

        /// <summary>
        /// Runs when DoWork ends. e.Error carries any exception thrown there, such as a
        /// NullReferenceException from a missing preset object, and turns it into an Abort result
        /// that SpeakerTuningImportControl treats as not imported.
        /// </summary>
        public virtual void OnWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Strings.IdImportFileError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                OnCloseParent(DialogResult.Abort);
                return;

            }

            OnCloseParent(DialogResult.OK);
        }
 
        /// <summary>
        /// For each checked channel the order is: set the numbers, copy the crossover and filter
        /// settings, then bass enhance and the two bypass flags. Objects that are not found are
        /// skipped for crossovers and filters, but not for the last three.
        /// </summary>
        public virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {

            // Together with the pause at the end, this makes every run last at least 2.5 seconds,
            // however little work there is.
            Thread.Sleep(1000);

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;

            // The document is marked modified before any change, so an exception part way through
            // still leaves it flagged.
            doc.IsModified = true;
            //assign to config objects the correct attribute
            foreach (object selected in lstChannel.CheckedItems)
            {
                GlobalObjNameString objName = (GlobalObjNameString)selected;
                // Each channel's numbers are the previous channel's plus 26: bass enhance is 1,
                // 27, 53, 79 and the first filter is 9, 35, 61, 87. With base as the bass enhance
                // number, the crossover bypass is base+1, the crossovers base+2 and base+3, the
                // filter bypass base+7 and the filters base+8 to base+15.
                switch (objName.GlobalObjectNumber)
                {
                    case 6:
                        configObj.DspBassEnhance.PresetObjectNumber = 1;
                        configObj.DspBypassCrossovers.PresetObjectNumber = 2;
                        configObj.DspBypassFilters.PresetObjectNumber = 8;

                        configObj.DspAdvCrossovers[0].PresetObjectNumber = 3;
                        configObj.DspAdvCrossovers[1].PresetObjectNumber = 4;

                        configObj.DspFilters[0].PresetObjectNumber = 9;
                        configObj.DspFilters[1].PresetObjectNumber = 10;
                        configObj.DspFilters[2].PresetObjectNumber = 11;
                        configObj.DspFilters[3].PresetObjectNumber = 12;
                        configObj.DspFilters[4].PresetObjectNumber = 13;
                        configObj.DspFilters[5].PresetObjectNumber = 14;
                        configObj.DspFilters[6].PresetObjectNumber = 15;
                        configObj.DspFilters[7].PresetObjectNumber = 16;
                        break;
                    case 7:
                        configObj.DspBassEnhance.PresetObjectNumber = 27;
                        configObj.DspBypassCrossovers.PresetObjectNumber = 28;
                        configObj.DspBypassFilters.PresetObjectNumber = 34;

                        configObj.DspAdvCrossovers[0].PresetObjectNumber = 29;
                        configObj.DspAdvCrossovers[1].PresetObjectNumber = 30;

                        configObj.DspFilters[0].PresetObjectNumber = 35;
                        configObj.DspFilters[1].PresetObjectNumber = 36;
                        configObj.DspFilters[2].PresetObjectNumber = 37;
                        configObj.DspFilters[3].PresetObjectNumber = 38;
                        configObj.DspFilters[4].PresetObjectNumber = 39;
                        configObj.DspFilters[5].PresetObjectNumber = 40;
                        configObj.DspFilters[6].PresetObjectNumber = 41;
                        configObj.DspFilters[7].PresetObjectNumber = 42;
                        break;
                    case 8:
                        configObj.DspBassEnhance.PresetObjectNumber = 53;
                        configObj.DspBypassCrossovers.PresetObjectNumber = 54;
                        configObj.DspBypassFilters.PresetObjectNumber = 60;

                        configObj.DspAdvCrossovers[0].PresetObjectNumber = 55;
                        configObj.DspAdvCrossovers[1].PresetObjectNumber = 56;

                        configObj.DspFilters[0].PresetObjectNumber = 61;
                        configObj.DspFilters[1].PresetObjectNumber = 62;
                        configObj.DspFilters[2].PresetObjectNumber = 63;
                        configObj.DspFilters[3].PresetObjectNumber = 64;
                        configObj.DspFilters[4].PresetObjectNumber = 65;
                        configObj.DspFilters[5].PresetObjectNumber = 66;
                        configObj.DspFilters[6].PresetObjectNumber = 67;
                        configObj.DspFilters[7].PresetObjectNumber = 68;
                        break;
                    case 9:
                        configObj.DspBassEnhance.PresetObjectNumber = 79;
                        configObj.DspBypassCrossovers.PresetObjectNumber = 80;
                        configObj.DspBypassFilters.PresetObjectNumber = 86;

                        configObj.DspAdvCrossovers[0].PresetObjectNumber = 81;
                        configObj.DspAdvCrossovers[1].PresetObjectNumber = 82;

                        configObj.DspFilters[0].PresetObjectNumber = 87;
                        configObj.DspFilters[1].PresetObjectNumber = 88;
                        configObj.DspFilters[2].PresetObjectNumber = 89;
                        configObj.DspFilters[3].PresetObjectNumber = 90;
                        configObj.DspFilters[4].PresetObjectNumber = 91;
                        configObj.DspFilters[5].PresetObjectNumber = 92;
                        configObj.DspFilters[6].PresetObjectNumber = 93;
                        configObj.DspFilters[7].PresetObjectNumber = 94;
                        break;
                }

                //update all objects in unit and transmit
                for (int i = 0; i < configObj.DspAdvCrossovers.Count; i++)
                {
                    // A number that finds no object, or finds one of another type, yields null
                    // through as, and that crossover is left out without an error.
                    PresetObjDspAdvCrossover advToReplaceInUnit = doc.LivePreset.GetPresetObject(configObj.DspAdvCrossovers[i].PresetObjectNumber) as PresetObjDspAdvCrossover;
                    if (advToReplaceInUnit != null)
                    {
                        advToReplaceInUnit.AdvCrossoverPassType = configObj.DspAdvCrossovers[i].AdvCrossoverPassType;
                        advToReplaceInUnit.AdvCrossoverType = configObj.DspAdvCrossovers[i].AdvCrossoverType;
                        advToReplaceInUnit.Bypass = configObj.DspAdvCrossovers[i].Bypass;
                        advToReplaceInUnit.Frequency = configObj.DspAdvCrossovers[i].Frequency;

                        DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, advToReplaceInUnit);
                        TransmitPresetObject(advToReplaceInUnit, true);
                    }
                }

                for (int i = 0; i < configObj.DspFilters.Count; i++)
                {
                    // Only bypass, type, frequency, gain and Q are copied; the live object keeps
                    // its own number and any other fields.
                    PresetObjDspFilter filterToReplaceInUnit = doc.LivePreset.GetPresetObject(configObj.DspFilters[i].PresetObjectNumber) as PresetObjDspFilter;
                    if (filterToReplaceInUnit != null)
                    {
                        filterToReplaceInUnit.Bypass = configObj.DspFilters[i].Bypass;
                        filterToReplaceInUnit.FilterType = configObj.DspFilters[i].FilterType;
                        filterToReplaceInUnit.Frequency = configObj.DspFilters[i].Frequency;
                        filterToReplaceInUnit.Gain = configObj.DspFilters[i].Gain;
                        filterToReplaceInUnit.QFactor = configObj.DspFilters[i].QFactor;

                        DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, filterToReplaceInUnit);
                        TransmitPresetObject(filterToReplaceInUnit, true);
                    }
                }
                // Unlike the loops above, these lookups are not null-checked, so a missing or
                // mistyped object throws. The worker reports it through e.Error, and the dialog
                // closes with Abort.
                PresetObjDspBassEnhance bassEnhanceToReplaceInUnit = doc.LivePreset.GetPresetObject(configObj.DspBassEnhance.PresetObjectNumber) as PresetObjDspBassEnhance;
                bassEnhanceToReplaceInUnit.Enabled = configObj.DspBassEnhance.Enabled;

                PresetObjDspBoolean boolean1ToReplaceInUnit = doc.LivePreset.GetPresetObject(configObj.DspBypassCrossovers.PresetObjectNumber) as PresetObjDspBoolean;
                boolean1ToReplaceInUnit.Flag = configObj.DspBypassCrossovers.Flag;

                PresetObjDspBoolean boolean2ToReplaceInUnit = doc.LivePreset.GetPresetObject(configObj.DspBypassFilters.PresetObjectNumber) as PresetObjDspBoolean;
                boolean2ToReplaceInUnit.Flag = configObj.DspBypassFilters.Flag;

                // The three single objects are notified and transmitted together, after all three
                // have been updated.
                BasePresetObject[] allToReplace = { bassEnhanceToReplaceInUnit, boolean1ToReplaceInUnit, boolean2ToReplaceInUnit };
                for(int i=0; i< allToReplace.Length; i++)
                {
                    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, allToReplace[i]);
                    TransmitPresetObject(allToReplace[i], true);
                }

                doc.IsModified = true;

            }

            Thread.Sleep(1500);
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The progress bar is a marquee, so it shows activity but no percentage,
        /// and the worker never reports progress.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(5, 3);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(41, 106);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(250, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(41, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "IdImportingPleaseWait";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpeakerTuningsProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Name = "SpeakerTuningsProgressControl";
            this.Size = new System.Drawing.Size(333, 191);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
