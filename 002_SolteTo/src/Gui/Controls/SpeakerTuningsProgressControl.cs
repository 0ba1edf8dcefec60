/*
 * Applies a loaded tuning set to each checked output channel on a background worker that starts in
 * the constructor, while a marquee bar is shown. For each checked channel, OnWorkerDoWork sets the
 * shared tuning objects' preset numbers to that channel's numbers, copies their values into the
 * matching live preset objects, then notifies observers and transmits each one. The same
 * SpeakerTuningsAXF is renumbered in place on every pass, so afterwards it holds the numbers of
 * the last handled channel. When the worker ends, the parent dialog closes with OK, or with Abort
 * after the error is shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using AlriVex.Controls;

namespace SolteTo.Gui.Controls
{
    public class SpeakerTuningsProgressControl : BaseCommsControl
	{
        /// <summary>
        /// Shared with the import control and renumbered in place per channel, so nothing else
        /// should read its numbers while the worker runs.
        /// </summary>
        SpeakerTuningsAXF _speakerTuningsObj;
        /// <summary>
        /// The import control's list, read from the worker thread; its checked items decide which
        /// channels are written and in what order.
        /// </summary>
        CheckedListBox _lstChannel;
		
        #region Component Designer generated code

		private IContainer components;
        private BackgroundWorker backgroundWorker1;
        private ProgressBar progressBar1;
        private Label label1;

		/// <summary>
		/// Used by the designer; no worker starts and both fields stay null.
		/// </summary>
		public SpeakerTuningsProgressControl()
		{
			InitializeComponent();
		}

        public SpeakerTuningsProgressControl(SpeakerTuningsAXF speakerTuningsObj, CheckedListBox lstChannel)
            : base()
        {
            InitializeComponent();

            _speakerTuningsObj = speakerTuningsObj;
            _lstChannel = lstChannel;

            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new DoWorkEventHandler(OnWorkerDoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerRunWorkerCompleted);
            
            // The worker starts before the constructor returns, so work can begin before the
            // control is shown in its dialog.
            backgroundWorker1.RunWorkerAsync();

            label1.Text = Strings.IdImportingPleaseWait;
        }

        /// <summary>
        /// An exception thrown in OnWorkerDoWork arrives here as e.Error; its message is shown and
        /// the dialog closes with Abort, which the import control treats as not OK, so it stays
        /// open.
        /// </summary>
        public virtual void OnWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Strings.IdImportFileError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.OnCloseParent(DialogResult.Abort);
                return;
            }
            this.OnCloseParent(DialogResult.OK);
        }

        public virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // One second here and 1.5 seconds at the end keep the dialog up at least 2.5 seconds,
            // even when nothing is checked.
            Thread.Sleep(1000);
            SolteTo.Device.Config.SolteToCfgDoc doc = (SolteTo.Device.Config.SolteToCfgDoc)Document;
            doc.IsModified = true;

            foreach (object item in _lstChannel.CheckedItems)
            {
                GlobalObjNameString goid = (GlobalObjNameString)item;
                // Each channel block starts 26 numbers after the previous one, bass enhance being
                // 1, 27, 53 and 79 for ids 6 to 9. Within a block the crossover bypass is +1, the
                // crossovers +2 and +3, the filter bypass +7 and the filters +8 to +15; for id 7
                // the filters become 35 to 42.
                switch (goid.GlobalObjectNumber)
                {
                    case 6:
                        _speakerTuningsObj.DspBassEnhance.PresetObjectNumber = 1;
                        _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 2;
                        _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 8;
                        _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 3;
                        _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 4;
                        _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 9;
                        _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 10;
                        _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 11;
                        _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 12;
                        _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 13;
                        _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 14;
                        _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 15;
                        _speakerTuningsObj.DspFilters[7].PresetObjectNumber = 16;
                        break;
                    case 7:
                        _speakerTuningsObj.DspBassEnhance.PresetObjectNumber = 27;
                        _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 28;
                        _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 34;
                        _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 29;
                        _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 30;
                        _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 35;
                        _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 36;
                        _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 37;
                        _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 38;
                        _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 39;
                        _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 40;
                        _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 41;
                        _speakerTuningsObj.DspFilters[7].PresetObjectNumber = 42;
                        break;
                    case 8:
                        _speakerTuningsObj.DspBassEnhance.PresetObjectNumber = 53;
                        _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 54;
                        _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 60;
                        _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 55;
                        _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 56;
                        _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 61;
                        _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 62;
                        _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 63;
                        _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 64;
                        _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 65;
                        _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 66;
                        _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 67;
                        _speakerTuningsObj.DspFilters[7].PresetObjectNumber = 68;
                        break;
                    case 9:
                        _speakerTuningsObj.DspBassEnhance.PresetObjectNumber = 79;
                        _speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber = 80;
                        _speakerTuningsObj.DspBypassFilters.PresetObjectNumber = 86;
                        _speakerTuningsObj.DspAdvCrossovers[0].PresetObjectNumber = 81;
                        _speakerTuningsObj.DspAdvCrossovers[1].PresetObjectNumber = 82;
                        _speakerTuningsObj.DspFilters[0].PresetObjectNumber = 87;
                        _speakerTuningsObj.DspFilters[1].PresetObjectNumber = 88;
                        _speakerTuningsObj.DspFilters[2].PresetObjectNumber = 89;
                        _speakerTuningsObj.DspFilters[3].PresetObjectNumber = 90;
                        _speakerTuningsObj.DspFilters[4].PresetObjectNumber = 91;
                        _speakerTuningsObj.DspFilters[5].PresetObjectNumber = 92;
                        _speakerTuningsObj.DspFilters[6].PresetObjectNumber = 93;
                        _speakerTuningsObj.DspFilters[7].PresetObjectNumber = 94;
                        break;
                    // Any other id keeps the numbers already set, either from the file or from the
                    // previous checked channel, so its pass writes to those objects.
                    default:
                        break;

                }

                // Pass type, type, bypass and frequency are copied onto the live crossover; a
                // lookup that does not give a PresetObjDspAdvCrossover is skipped without error.
                for (int advXoverIndex = 0; advXoverIndex < _speakerTuningsObj.DspAdvCrossovers.Count; advXoverIndex++)
                {
                    PresetObjDspAdvCrossover poa = doc.LivePreset.GetPresetObject(_speakerTuningsObj.DspAdvCrossovers[advXoverIndex].PresetObjectNumber) 
                        as PresetObjDspAdvCrossover;
                    if (null != poa)
                    {
                        poa.AdvCrossoverPassType = _speakerTuningsObj.DspAdvCrossovers[advXoverIndex].AdvCrossoverPassType;
                        poa.AdvCrossoverType = _speakerTuningsObj.DspAdvCrossovers[advXoverIndex].AdvCrossoverType;
                        poa.Bypass = _speakerTuningsObj.DspAdvCrossovers[advXoverIndex].Bypass;
                        poa.Frequency = _speakerTuningsObj.DspAdvCrossovers[advXoverIndex].Frequency;

                        DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, poa);
                        TransmitPresetObject(poa, true);
                    }
                }

                // Bypass, type, frequency, gain and Q are copied onto the live filter, with the
                // same skip when the lookup gives no PresetObjDspFilter.
                for (int filterIndex = 0; filterIndex < _speakerTuningsObj.DspFilters.Count; filterIndex++)
                {
                    PresetObjDspFilter pof = doc.LivePreset.GetPresetObject(_speakerTuningsObj.DspFilters[filterIndex].PresetObjectNumber) 
                        as PresetObjDspFilter;
                    if (null != pof)
                    {
                        pof.Bypass = _speakerTuningsObj.DspFilters[filterIndex].Bypass;
                        pof.FilterType = _speakerTuningsObj.DspFilters[filterIndex].FilterType;
                        pof.Frequency = _speakerTuningsObj.DspFilters[filterIndex].Frequency;
                        pof.Gain = _speakerTuningsObj.DspFilters[filterIndex].Gain;
                        pof.QFactor = _speakerTuningsObj.DspFilters[filterIndex].QFactor;

                        DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pof);
                        TransmitPresetObject(pof, true);
                    }
                }

                // These three numbers must name a bass-enhance object and two boolean objects in
                // the live preset; otherwise the dereference throws and the worker reports it
                // through e.Error, stopping the remaining channels.
                PresetObjDspBassEnhance poBe = doc.LivePreset.GetPresetObject(_speakerTuningsObj.DspBassEnhance.PresetObjectNumber)
                    as PresetObjDspBassEnhance;
                poBe.Enabled = _speakerTuningsObj.DspBassEnhance.Enabled;

                PresetObjDspBoolean pobCo = doc.LivePreset.GetPresetObject(_speakerTuningsObj.DspBypassCrossovers.PresetObjectNumber)
                    as PresetObjDspBoolean;
                pobCo.Flag = _speakerTuningsObj.DspBypassCrossovers.Flag;

                PresetObjDspBoolean pobBf = doc.LivePreset.GetPresetObject(_speakerTuningsObj.DspBypassFilters.PresetObjectNumber) 
                    as PresetObjDspBoolean;
                pobBf.Flag = _speakerTuningsObj.DspBypassFilters.Flag;

                // All three are set first and then notified and transmitted together, in bass
                // enhance, crossover bypass, filter bypass order.
                BasePresetObject[] poBs = new BasePresetObject[] { poBe, pobCo, pobBf };
                for (int i = 0; i < poBs.Length; i++)
                {
                    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, poBs[i]);
                    TransmitPresetObject(poBs[i], true);
                }

                // Set again after each channel, as well as at the start of the work.
                doc.IsModified = true;
            }
            Thread.Sleep(1500);
        }

		protected override void Dispose(bool disposing)
		{
            if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the bar uses Marquee style and animates without a value, since the
		/// worker reports no progress.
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
		#endregion
	}
}
