/*
 * Copies a stored set of speaker tuning values onto every channel ticked in a checked list, using
 * a background worker while a marquee bar and a please-wait label are shown. The constructor keeps
 * the tuning object and the list, hooks the worker's two handlers and starts the worker at once.
 * For each ticked channel, the worker renumbers the tuning object's crossover, filter and bypass
 * entries to that channel's preset objects. It then copies their settings into the matching
 * objects of the live preset, raises a change notification and transmits each one. When the worker
 * ends, any exception from that work is shown in a message box and OnCloseParent gets Abort;
 * otherwise it gets OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using PotProcessor.Device;
using PotProcessor.Device.Config;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using PotProcessor.Properties;
using PotProcessor.Gui.Controls;
using SolteTo.Device.Config;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// The UI thread and the worker share two things: _speakerTuningsObj, whose preset object
    /// numbers the worker rewrites on each pass, and the channel list, which the worker reads.
    /// </summary>
    public class SpeakerTuningsProgressControl : BaseCommsControl
    {
        #region fields

        /// <summary>
        /// Holds the values to import. The worker overwrites the PresetObjectNumber of its entries
        /// for each channel, so after a run they hold the numbers of the last ticked channel that
        /// matched a case.
        /// </summary>
        SpeakerTuningsAXF _speakerTuningsObj;
        /// <summary>
        /// Supplies the channels to write. Each checked item must be a GlobalObjNameString, because
        /// the worker casts to it directly; an item of another type throws and ends the import with
        /// Abort.
        /// </summary>
        CheckedListBox _lstChannel;

        #endregion

        #region constructor

        /// <summary>
        /// Builds the controls only; no worker is hooked or started, so no import runs.
        /// </summary>
        public SpeakerTuningsProgressControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the import as soon as the control is built. Both arguments are read later on the
        /// worker thread, so they are stored before RunWorkerAsync is called.
        /// </summary>
        public SpeakerTuningsProgressControl(SpeakerTuningsAXF speakerTuningsObj, CheckedListBox lstChannel)
        {
            InitializeComponent();

            _speakerTuningsObj = speakerTuningsObj;
            this._lstChannel = lstChannel;

            // Set up and start the background worker
            backgroundWorker1.WorkerSupportsCancellation = true;
            // Both handlers are attached before RunWorkerAsync, so the completion event cannot
            // fire without a listener.
            backgroundWorker1.DoWork += OnWorkerDoWork;
            backgroundWorker1.RunWorkerCompleted += OnWorkerRunWorkerCompleted;
            backgroundWorker1.RunWorkerAsync();

            // Replaces the designer's placeholder text with the localised message.
            label1.Text = Strings.IdImportingPleaseWait;
        }
        #endregion

        #region methods

        /// <summary>
        /// Runs after DoWork returns or throws. BackgroundWorker catches an exception thrown in
        /// DoWork and passes it here in e.Error instead of letting it escape the worker thread, so
        /// every failure during the import takes the Abort path.
        /// </summary>
        public virtual void OnWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Strings.IdImportFileError, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                OnCloseParent(DialogResult.Abort);
            }
            else
            {
                OnCloseParent(DialogResult.OK);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Channels are handled in the order of the checked items. A
        /// channel number outside 60 to 67 matches no case, so that pass reuses whatever preset
        /// object numbers the tuning object already holds.
        /// </summary>
        public virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Together with the pause at the end, this keeps the progress display up for at least
            // 2.5 seconds, even when nothing is ticked.
            Thread.Sleep(1000);
            PotProcessorCfgDoc cfgDoc = (PotProcessorCfgDoc)Document;
            // The document is marked modified before the loop, so it is flagged even when no
            // channel is checked or a later step throws part way through.
            cfgDoc.IsModified = true;
            foreach (object checkedItem in _lstChannel.CheckedItems)
            {
                SolteTo.Device.GlobalObj.GlobalObjNameString globalObjNameStr = (SolteTo.Device.GlobalObj.GlobalObjNameString)checkedItem;
                ushort objectNumber = globalObjNameStr.GlobalObjectNumber;
                // Each case gives a channel a block of eleven consecutive preset object numbers,
                // and each block starts 23 above the previous one: base = 66 + 23 × (channel −
                // 60). For channel 62 the base is 112, so bypass crossovers get 112, the two
                // advanced crossovers 113 and 114, bypass filters 115 and the seven filters 116 to
                // 122. The cases index DspAdvCrossovers up to 1 and DspFilters up to 6, so those
                // lists need at least two and seven entries.
                switch (objectNumber)
                {
                    case 60:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 66;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 69;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 67;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 68;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 70;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 71;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 72;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 73;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 74;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 75;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 76;
                            break;
                    case 61:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 89;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 92;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 90;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 91;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 93;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 94;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 95;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 96;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 97;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 98;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 99;
                            break;
                    case 62:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 112;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 115;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 113;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 114;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 116;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 117;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 118;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 119;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 120;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 121;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 122;
                        break;
                    case 63:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 135;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 138;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 136;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 137;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 139;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 140;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 141;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 142;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 143;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 144;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 145;
                        break;
                    case 64:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 158;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 161;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 159;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 160;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 162;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 163;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 164;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 165;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 166;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 167;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 168;
                        break;
                    case 65:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 181;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 184;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 182;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 183;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 185;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 186;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 187;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 188;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 189;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 190;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 191;
                        break;
                    case 66:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 204;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 207;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 205;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 206;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 208;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 209;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 210;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 211;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 212;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 213;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 214;
                        break;
                    case 67:
                            _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 227;
                            _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 230;

                            _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 228;
                            _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 229;

                            _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 231;
                            _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 232;
                            _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 233;
                            _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 234;
                            _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 235;
                            _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 236;
                            _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 237;
                        break;
                }

                // Only entries whose number finds a PresetObjDspAdvCrossover in the live preset
                // are updated; a missing object or one of another type is skipped without error.
                // Entries past index 1 are not renumbered by the switch and keep their own
                // numbers. Each updated object is notified with the User source and then
                // transmitted, one object at a time.
                for (int i = 0; i < _speakerTuningsObj.DspAdvCrossovers.Count; i++)
                {
                    var device = (cfgDoc.LivePreset.GetPresetObject(_speakerTuningsObj.DspAdvCrossovers[i].PresetObjectNumber)) as PresetObjDspAdvCrossover;
                    if (device != null)
                    {
                        device.AdvCrossoverPassType = _speakerTuningsObj.DspAdvCrossovers[i].AdvCrossoverPassType;
                        device.AdvCrossoverType = _speakerTuningsObj.DspAdvCrossovers[i].AdvCrossoverType;
                        device.Bypass = _speakerTuningsObj.DspAdvCrossovers[i].Bypass;
                        device.Frequency = _speakerTuningsObj.DspAdvCrossovers[i].Frequency;

                        DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, device);
                        TransmitPresetObject(device, true);
                    }
                }

                // Same pattern for the filters: five settings are copied, and only indexes 0 to 6
                // were renumbered above.
                for (int i = 0; i < _speakerTuningsObj.DspFilters.Count; i++)
                {
                    var device = (cfgDoc.LivePreset.GetPresetObject(_speakerTuningsObj.DspFilters[i].PresetObjectNumber)) as PresetObjDspFilter;
                    if (device != null)
                    {
                        device.Bypass = _speakerTuningsObj.DspFilters[i].Bypass;
                        device.FilterType = _speakerTuningsObj.DspFilters[i].FilterType;
                        device.Frequency = _speakerTuningsObj.DspFilters[i].Frequency;
                        device.Gain = _speakerTuningsObj.DspFilters[i].Gain;
                        device.QFactor = _speakerTuningsObj.DspFilters[i].QFactor;

                        DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, device);
                        TransmitPresetObject(device, true);
                    }
                }
                
                // Both bypass switches get their Flag before either is notified or transmitted.
                // The pair is then sent with the crossover bypass first and the filter bypass
                // second.
                var device1 = (cfgDoc.LivePreset.GetPresetObject(_speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber)) as PresetObjDspBoolean;
                device1.Flag = _speakerTuningsObj.DspBypassCrossovers.Flag;
                var device2 = (cfgDoc.LivePreset.GetPresetObject(_speakerTuningsObj.DspBypassFilters.PresetObjectNumber)) as PresetObjDspBoolean;
                device2.Flag = _speakerTuningsObj.DspBypassFilters.Flag;
                var devices = new BasePresetObject[] { device1, device2};
                foreach (var device in devices)
                {
                    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, device);
                    TransmitPresetObject(device, true);
                }
                cfgDoc.IsModified = true;
            }
            Thread.Sleep(1500);
        }       

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The worker reports no progress; progressBar1 is a marquee bar, which animates without a
        /// value.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Creates the progress bar and label and lays them over a stretched background image. The
        /// label text set here is a placeholder that the constructor with arguments replaces. Each
        /// closing SetChildIndex call moves a control to the front, so _ignorePacketControl ends up
        /// above the bar, and the bar above the label.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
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
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Out_BG;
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
        #endregion
    }
}
