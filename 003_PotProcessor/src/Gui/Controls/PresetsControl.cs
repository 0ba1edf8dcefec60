using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device.Config;
using PotProcessor.Gui.Localisation;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Framework;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Observer;
using PresetsStoreProgressControl = SolteTo.Gui.Controls.PresetsStoreProgressControl;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// The processor's five stored presets: store the live preset into one, recall one into the
    /// live preset, clear or rename one. It follows the amplifier's presets page on the
    /// processor's document (names are global objects 84 to 88, in-use flags 89 to 93).
    /// </summary>
    public class PresetsControl : BaseCommsControl
    {
        private const int NUM_PRESETS = 5;

        private readonly Label[] labelNo = new Label[NUM_PRESETS];
        private readonly LinkLabel[] labelName = new LinkLabel[NUM_PRESETS];
        private readonly ButtonControl[] btnRecall = new ButtonControl[NUM_PRESETS];
        private readonly ButtonControl[] btnStore = new ButtonControl[NUM_PRESETS];
        private readonly ButtonControl[] btnClear = new ButtonControl[NUM_PRESETS];
        private Label labelWait;

        public PresetsControl()
        {
            InitializeComponent();
        }

        private GlobalObjNameString NameOf(PotProcessorCfgDoc config, int num)
        {
            return (GlobalObjNameString)config.GlobalObjects.GetGlobalObject((ushort)(83 + num));
        }

        private GlobalObjBooleanFlag InUseOf(PotProcessorCfgDoc config, int num)
        {
            return (GlobalObjBooleanFlag)config.GlobalObjects.GetGlobalObject((ushort)(88 + num));
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            for (int i = 0; i < NUM_PRESETS; i++)
            {
                btnStore[i].Click += OnStoreClick;
                btnRecall[i].Click += OnRecallClick;
                btnClear[i].Click += OnClearClick;
                labelName[i].LinkClicked += OnNameClick;
            }
            labelWait.Visible = false;

            AuthorisationObserver.AuthorisationChanged += OnAuthorisationChanged;
            OnAuthorisationChanged(this, EventArgs.Empty);
        }

        public override void OnClose(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClose(e);
            AuthorisationObserver.AuthorisationChanged -= OnAuthorisationChanged;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            PotProcessorCfgDoc config = (PotProcessorCfgDoc)Document;
            for (int num = 1; num <= NUM_PRESETS; num++)
            {
                ApplyUpdate(InUseOf(config, num));
                ApplyUpdate(NameOf(config, num));
            }
        }

        private void ApplyUpdate(GlobalObjNameString gObj)
        {
            int i = gObj.GlobalObjectNumber - 84;
            if (i < 0 || i >= NUM_PRESETS)
                return;
            labelName[i].Text = string.IsNullOrEmpty(gObj.NameString) ? Strings.IdNoName : gObj.NameString;
        }

        /// <summary>
        /// An unused preset shows its number in red, and its name, Clear and Recall are disabled.
        /// </summary>
        private void ApplyUpdate(GlobalObjBooleanFlag gObj)
        {
            int i = gObj.GlobalObjectNumber - 89;
            if (i < 0 || i >= NUM_PRESETS)
                return;
            labelNo[i].ForeColor = gObj.Flag ? Color.FromArgb(255, 173, 255, 0) : Color.Red;
            labelName[i].Enabled = gObj.Flag;
            btnClear[i].Enabled = gObj.Flag;
            btnRecall[i].Enabled = gObj.Flag;
        }

        /// <summary>
        /// Store and Clear are for the administrator only.
        /// </summary>
        private void OnAuthorisationChanged(object sender, EventArgs e)
        {
            bool isAuth = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
            for (int i = 0; i < NUM_PRESETS; i++)
            {
                btnStore[i].Visible = isAuth;
                btnClear[i].Visible = isAuth;
            }
        }

        private void OnStoreClick(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;

            int num = Convert.ToInt32((sender as Control).Tag);
            PotProcessorCfgDoc config = (PotProcessorCfgDoc)Document;
            GlobalObjBooleanFlag inUse = InUseOf(config, num);
            GlobalObjNameString name = NameOf(config, num);

            ConfigObserver.ModalWorkerControlActive = true;

            CopyPreset(config, config.GetStoredPreset(num), config.LivePreset);
            inUse.Flag = true;
            config.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, inUse);
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, name);
            ApplyUpdate(inUse);

            // Online, the stored preset goes to the unit's NV memory with a progress dialog.
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                PresetsStoreProgressControl ctl = new PresetsStoreProgressControl(num, inUse, name);
                new BaseContentDialog(ctl, null, Strings.IdStoreProgress, false, BaseContentDialog.OnCloseAction.DontCallOnSave, false).ShowDialog();
            }

            ConfigObserver.ModalWorkerControlActive = false;
        }

        private void OnRecallClick(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;

            int num = Convert.ToInt32((sender as Control).Tag);
            if (num < 1 || num > NUM_PRESETS) return;
            PotProcessorCfgDoc config = (PotProcessorCfgDoc)Document;

            ConfigObserver.ModalWorkerControlActive = true;

            // Online, the unit recalls the preset itself (PSET); the document follows only when
            // the unit acknowledged it.
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                bool errorOccurred = false;
                bool completionSignalled = false;
                labelWait.Visible = true;
                Refresh();

                DevCommsData devCommsData = new DevCommsData { Packet = new NetPacketPset { TargetNum = (byte)num }, IsRetry = false, Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE };
                devCommsData.CompletionRoutine += delegate(BaseNetPacket packet, bool retriesExhausted)
                                                  {
                                                      if (packet != null && packet.Command != "ACKN")
                                                          errorOccurred = true;
                                                      completionSignalled = true;
                                                  };
                ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>().Notify(devCommsData);

                DateTime timeOut = DateTime.Now;
                while ((DateTime.Now - timeOut).TotalSeconds < 3 && !completionSignalled)
                {
                    Thread.Sleep(50);
                }
                labelWait.Visible = false;

                if (errorOccurred)
                    MessageBox.Show(Strings.IdPresetChangeWarning, Strings.IdWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (!completionSignalled)
                    MessageBox.Show(Strings.IdPresetRecallFailedToComplete, Strings.IdWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    CopyPreset(config, config.LivePreset, config.GetStoredPreset(num));
            }
            else
            {
                CopyPreset(config, config.LivePreset, config.GetStoredPreset(num));
            }

            ConfigObserver.ModalWorkerControlActive = false;
        }

        /// <summary>
        /// Clear resets the in-use flag and the name ("Preset n"); the stored data stays.
        /// </summary>
        private void OnClearClick(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;

            int num = Convert.ToInt32((sender as Control).Tag);
            PotProcessorCfgDoc config = (PotProcessorCfgDoc)Document;
            GlobalObjBooleanFlag inUse = InUseOf(config, num);
            GlobalObjNameString name = NameOf(config, num);

            inUse.Flag = false;
            name.NameString = string.Format("{0} {1}", Strings.IdPreset, num);
            config.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, inUse);
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, name);
            ApplyUpdate(inUse);
            ApplyUpdate(name);

            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                TransmitGlobalObject(inUse, false);
                TransmitGlobalObject(name, false);
            }
        }

        private void OnNameClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DisableEventsFlag) return;

            int num = Convert.ToInt32((sender as Control).Tag);
            PotProcessorCfgDoc config = (PotProcessorCfgDoc)Document;
            GlobalObjNameString name = NameOf(config, num);

            SolteTo.Gui.Windows.TextFieldForm frm = new SolteTo.Gui.Windows.TextFieldForm();
            frm.Text = string.Format("{0} {1}", Strings.IdEditPresetNameText, num);
            frm.LabelText = Strings.IdEnterNewNameText;
            frm.EditBoxText = name.NameString;
            frm.MaxEncodedByteLength = 31;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                name.NameString = frm.EditBoxText;
                ApplyUpdate(name);
                config.IsModified = true;
                DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, name);
                TransmitGlobalObject(name, false);
            }
        }

        /// <summary>
        /// Copies the preset objects pairwise (both blocks list them in the same order).
        /// </summary>
        private void CopyPreset(PotProcessorCfgDoc config, MasterPresetObjectsBlock dstPreset, MasterPresetObjectsBlock srcPreset)
        {
            Cursor = Cursors.WaitCursor;

            List<BasePresetObject> srcObjects = srcPreset.GetAllPresetObjects();
            List<BasePresetObject> dstObjects = dstPreset.GetAllPresetObjects();
            for (int idx = 0; idx < srcObjects.Count; idx++)
            {
                if (dstObjects[idx].AttemptToCopy(srcObjects[idx]))
                {
                    config.IsModified = true;
                    DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, dstObjects[idx]);
                }
            }

            Cursor = Cursors.Default;
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            if (notificationSrcObject == this) return;

            if (gObj is GlobalObjNameString) ApplyUpdate(gObj as GlobalObjNameString);
            if (gObj is GlobalObjBooleanFlag) ApplyUpdate(gObj as GlobalObjBooleanFlag);
        }

        /// <summary>
        /// One row per preset: number, name link, Recall, Store, Clear; the buttons' Tag is the
        /// preset number.
        /// </summary>
        private void InitializeComponent()
        {
            Font font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.SuspendLayout();
            for (int i = 0; i < NUM_PRESETS; i++)
            {
                int y = 60 + i * 50;
                labelNo[i] = new Label { BackColor = Color.Transparent, Font = font, Location = new Point(30, y + 10), Size = new Size(30, 20), Text = (i + 1).ToString() };
                labelName[i] = new LinkLabel { BackColor = Color.FromArgb(35, 35, 35), Font = font, LinkColor = Color.WhiteSmoke, ActiveLinkColor = Color.Silver, Location = new Point(70, y + 5), Size = new Size(240, 30), TextAlign = ContentAlignment.MiddleLeft, Tag = (i + 1).ToString() };
                btnRecall[i] = new ButtonControl { BackColor = Color.Transparent, ButtonText = Strings.IdRecall, Font = font, Location = new Point(320, y), Size = new Size(110, 40), Tag = (i + 1).ToString() };
                btnStore[i] = new ButtonControl { BackColor = Color.Transparent, ButtonText = Strings.IdStore, Font = font, Location = new Point(440, y), Size = new Size(110, 40), Tag = (i + 1).ToString() };
                btnClear[i] = new ButtonControl { BackColor = Color.Transparent, ButtonText = Strings.IdClear, Font = font, Location = new Point(560, y), Size = new Size(110, 40), Tag = (i + 1).ToString() };
                this.Controls.AddRange(new Control[] { labelNo[i], labelName[i], btnRecall[i], btnStore[i], btnClear[i] });
            }
            Label labelNumber = new Label { BackColor = Color.Transparent, Font = font, ForeColor = Color.WhiteSmoke, Location = new Point(20, 30), Size = new Size(50, 20), Text = Strings.IdNumber };
            Label labelPresetName = new Label { BackColor = Color.Transparent, Font = font, ForeColor = Color.WhiteSmoke, Location = new Point(70, 30), Size = new Size(240, 20), Text = Strings.IdPresetName };
            labelWait = new Label { BackColor = Color.Transparent, Font = font, ForeColor = Color.WhiteSmoke, Location = new Point(320, 315), Size = new Size(350, 20), Text = Strings.IdPleaseWait };
            this.Controls.AddRange(new Control[] { labelNumber, labelPresetName, labelWait });
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Out_BG;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "PresetsControl";
            this.Size = new Size(700, 345);
            this.ResumeLayout(false);
        }
    }
}
