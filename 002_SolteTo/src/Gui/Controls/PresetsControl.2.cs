/*
 * Runs a five-slot preset panel where the user can store the live settings of the configuration
 * document into a slot, recall a slot back into the live settings, clear a slot or rename it. Each
 * row's buttons and name link carry a Tag of "1" to "5". Every handler converts that Tag to the
 * slot number and uses a switch to map it onto the slot's in-use flag and name global objects.
 * Changes are written to the document, announced through DoNotifyGlobalObjectChange or
 * DoNotifyPresetObjectChange, and sent to the device when it reports Online. Changes announced by
 * others arrive through OnConfigObserverGlobalObjectChanged and are redrawn by the two
 * update_WhatsUsed overloads. An online recall sends a preset packet, polls for the reply for up
 * to three seconds with the row controls disabled, then keeps them disabled for a further
 * three-second timer before restoring their earlier enabled states.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Xml.Schema;
using AlriVex.Controls;
using AlriVex.Utilities;
using SolteTo.AppTasks;
using SolteTo.Device;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;
using SolteTo.Framework.Tasks;
using SolteTo.Framework.Utilities;
using SolteTo.Gui.Dialogs;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;
using SolteTo.Mvc.Controller;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// Derives from BaseCommsControl, which supplies Document, DisableEventsFlag, the notify and
    /// transmit helpers and the OnInitialUpdate, OnUpdate and OnClose hooks overridden here. The
    /// row controls themselves are built in InitializeComponent.
    /// </summary>
    public class PresetsControl : BaseCommsControl
    {
        /// <summary>
        /// Only builds the child controls. Event wiring, the recall timer and the authorisation
        /// state are set up later in OnInitialUpdate, so no handler runs until that has been
        /// called.
        /// </summary>
        public PresetsControl()
        {
            InitializeComponent();
        }

        #region Gui Control Overrides

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Each action has one shared handler for all five rows, and the handler tells rows
            // apart by the sender's Tag. A new row therefore needs a Tag holding its slot number
            // as well as a subscription here.
            btnStore1.Click += onStoreClicked;
            btnStore2.Click += onStoreClicked;
            btnStore3.Click += onStoreClicked;
            btnStore4.Click += onStoreClicked;
            btnStore5.Click += onStoreClicked;

            btnRecall1.Click += onRecallClicked;
            btnRecall2.Click += onRecallClicked;
            btnRecall3.Click += onRecallClicked;
            btnRecall4.Click += onRecallClicked;
            btnRecall5.Click += onRecallClicked;

            btnClear1.Click += onClearClicked;
            btnClear2.Click += onClearClicked;
            btnClear3.Click += onClearClicked;
            btnClear4.Click += onClearClicked;
            btnClear5.Click += onClearClicked;

            // Clicking a name link opens the rename dialog for that slot through
            // onNameLinkClicked.
            labelPresetName1.LinkClicked += onNameLinkClicked;
            labelPresetName2.LinkClicked += onNameLinkClicked;
            labelPresetName3.LinkClicked += onNameLinkClicked;
            labelPresetName4.LinkClicked += onNameLinkClicked;
            labelPresetName5.LinkClicked += onNameLinkClicked;

            // The wait label is shown only while a recall on an online device is in progress, and
            // onRecallProgressFinished hides it again.
            labelWait.Visible = false;

            // Place controls into a list so we can enable 
            // and disable them simply later as needs be.
            m_controlsList = new List<Control> {
               btnStore1, btnRecall1, btnClear1,
               btnStore2, btnRecall2, btnClear2,
               btnStore3, btnRecall3, btnClear3,
               btnStore4, btnRecall4, btnClear4,
               btnStore5, btnRecall5, btnClear5,

               labelPresetName1, labelPresetName2, labelPresetName3,
               labelPresetName4, labelPresetName5
            };

            // Timer here is the Windows Forms timer, which ticks on the UI thread. With a 3000 ms
            // interval, a successful online recall keeps the panel locked for three more seconds
            // after the reply before onRecallProgressFinished unlocks it. It stays stopped until
            // onRecallClicked starts it.
            m_recallTimer = new Timer ();
            m_recallTimer.Interval = 3000;
            m_recallTimer.Stop ();
            // The tick goes straight to onRecallProgressFinished, which stops the timer first, so
            // each Start yields a single tick.
            m_recallTimer.Tick += onRecallProgressFinished;

            // Runs the handler once straight after subscribing, so Store and Clear visibility and
            // the not-in-use labels match the current login before the panel is used. OnClose
            // removes this subscription.
            AuthorisationObserver.AuthorisationChanged += AuthorisationObserver_AuthorisationChanged;
            AuthorisationObserver_AuthorisationChanged (this, EventArgs.Empty);

            // ParentForm must already be set when OnInitialUpdate runs, otherwise this line
            // throws. When the form closes, the recall timer is stopped and disposed.
            ParentForm.FormClosing += new FormClosingEventHandler (onFormClosing);
        }

        /// <summary>
        /// Stops the timer before disposing it, so a pending tick cannot reach
        /// onRecallProgressFinished while the form is closing.
        /// </summary>
        private void onFormClosing (object sender, FormClosingEventArgs e)
        {
            m_recallTimer.Stop ();
            m_recallTimer.Dispose ();
        }

        /// <summary>
        /// Removes the authorisation subscription added in OnInitialUpdate once the base class has
        /// handled the close, so later login changes no longer reach this control. The removal runs
        /// even if the base sets e.Cancel.
        /// </summary>
        public override void OnClose (System.ComponentModel.CancelEventArgs e)
        {
            base.OnClose (e);
            AuthorisationObserver.AuthorisationChanged -= AuthorisationObserver_AuthorisationChanged;
        }

        /// <summary>
        /// Redraws all five rows from the document. The five in-use flags go to the
        /// GlobalObjBooleanFlag overload and the five names to the GlobalObjNameString overload.
        /// Each overload picks its row from the object's GlobalObjectNumber.
        /// </summary>
        public override void OnUpdate ()
        {
            base.OnUpdate ();

            // Document is cast directly, so a document of any other type throws
            // InvalidCastException here.
            SolteToCfgDoc config = (SolteToCfgDoc)Document;
            update_WhatsUsed (true, config.GlobalObjects.GObjPresetInUse1);
            update_WhatsUsed (true, config.GlobalObjects.GObjPresetInUse2);
            update_WhatsUsed (true, config.GlobalObjects.GObjPresetInUse3);
            update_WhatsUsed (true, config.GlobalObjects.GObjPresetInUse4);
            update_WhatsUsed (true, config.GlobalObjects.GObjPresetInUse5);
            update_WhatsUsed (true, config.GlobalObjects.GObjNamePreset1);
            update_WhatsUsed (true, config.GlobalObjects.GObjNamePreset2);
            update_WhatsUsed (true, config.GlobalObjects.GObjNamePreset3);
            update_WhatsUsed (true, config.GlobalObjects.GObjNamePreset4);
            update_WhatsUsed (true, config.GlobalObjects.GObjNamePreset5);
        }

        /// <summary>
        /// Maps a name object to its row label by global object number, from 17 for row 1 up to 21
        /// for row 5; for example, number 19 writes into labelPresetName3. Any other number falls
        /// through the switch and changes nothing.
        /// </summary>
        private void update_WhatsUsed (bool async, GlobalObjNameString presetName)
        {
            // Raised while the labels are rewritten so the click handlers, which all return early
            // while it is set, ignore anything fired meanwhile. It is cleared again at the end
            // whatever number came in.
            DisableEventsFlag = true;

            switch (presetName.GlobalObjectNumber)
            {
                case 17:
                    {
                        update_Name (labelPresetName1, presetName.NameString);
                        break;
                    }

                case 18:
                    {
                        update_Name (labelPresetName2, presetName.NameString);
                        break;
                    }

                case 19:
                    {
                        update_Name (labelPresetName3, presetName.NameString);
                        break;
                    }

                case 20:
                    {
                        update_Name (labelPresetName4, presetName.NameString);
                        break;
                    }

                case 21:
                    {
                        update_Name (labelPresetName5, presetName.NameString);
                        break;
                    }
            }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Shows the IdNoName text for a null or empty name and the name itself otherwise. A
        /// whitespace-only name is shown unchanged, because only null and String.Empty are tested.
        /// </summary>
        private void update_Name (LinkLabel label, string name)
        {
            if (name == null)
            {
                label.Text = Strings.IdNoName;
                return;
            }

            if (name == String.Empty)
            {
                label.Text = Strings.IdNoName;
                return;
            }

            label.Text = name;
        }

        /// <summary>
        /// Maps an in-use flag to its row by global object number, from 22 for row 1 through 26 for
        /// row 5. A set flag colours the row number an opaque yellow-green (alpha 255) and enables
        /// the name link, Clear and Recall. A cleared flag turns the number red and disables those
        /// three. Store is never touched here, so an unused slot can still be filled. Numbers
        /// outside 22 to 26 change nothing.
        /// </summary>
        private void update_WhatsUsed (bool async, GlobalObjBooleanFlag presetInUse)
        {
            DisableEventsFlag = true;

            switch (presetInUse.GlobalObjectNumber)
            {
                case 22:
                    {
                        // Row 1's controls. The cases for rows 2 to 5 below repeat this with their
                        // own labels and buttons.
                        if (presetInUse.Flag == true)
                        {
                            labelNo1.ForeColor = Color.FromArgb (255, 173, 255, 0);
                        }
                        else
                        {
                            labelNo1.ForeColor = Color.Red;
                        }

                        // Enabled follows the flag directly, so an unused slot cannot be recalled,
                        // cleared or renamed from this panel.
                        labelPresetName1.Enabled = presetInUse.Flag;
                        btnClear1.Enabled = presetInUse.Flag;
                        btnRecall1.Enabled = presetInUse.Flag;
                        break;
                    }

                case 23:
                    {
                        if (presetInUse.Flag == true)
                        {
                            labelNo2.ForeColor = Color.FromArgb (255, 173, 255, 0);
                        }
                        else
                        {
                            labelNo2.ForeColor = Color.Red;
                        }

                        labelPresetName2.Enabled = presetInUse.Flag;
                        btnClear2.Enabled = presetInUse.Flag;
                        btnRecall2.Enabled = presetInUse.Flag;
                        break;
                    }

                case 24:
                    {
                        if (presetInUse.Flag == true)
                        {
                            labelNo3.ForeColor = Color.FromArgb (255, 173, 255, 0);
                        }
                        else
                        {
                            labelNo3.ForeColor = Color.Red;
                        }

                        labelPresetName3.Enabled = presetInUse.Flag;
                        btnClear3.Enabled = presetInUse.Flag;
                        btnRecall3.Enabled = presetInUse.Flag;
                        break;
                    }

                case 25:
                    {
                        if (presetInUse.Flag == true)
                        {
                            labelNo4.ForeColor = Color.FromArgb (255, 173, 255, 0);
                        }
                        else
                        {
                            labelNo4.ForeColor = Color.Red;
                        }

                        labelPresetName4.Enabled = presetInUse.Flag;
                        btnClear4.Enabled = presetInUse.Flag;
                        btnRecall4.Enabled = presetInUse.Flag;
                        break;
                    }

                case 26:
                    {
                        if (presetInUse.Flag == true)
                        {
                            labelNo5.ForeColor = Color.FromArgb (255, 173, 255, 0);
                        }
                        else
                        {
                            labelNo5.ForeColor = Color.Red;
                        }

                        labelPresetName5.Enabled = presetInUse.Flag;
                        btnClear5.Enabled = presetInUse.Flag;
                        btnRecall5.Enabled = presetInUse.Flag;
                        break;
                    }
            }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Reads the authentication state from the application's AuthenticationProvider. Store and
        /// Clear on all five rows are shown only when the user is authenticated; Recall visibility
        /// is never changed here, so it stays as the designer set it.
        /// </summary>
        private void AuthorisationObserver_AuthorisationChanged (object sender, EventArgs e)
        {
            SolteToCfgDoc cfgDoc = (SolteToCfgDoc) Document;
            bool isVisible = SolteTo.Framework.ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
            btnStore1.Visible = isVisible;
            btnStore2.Visible = isVisible;
            btnStore3.Visible = isVisible;
            btnStore4.Visible = isVisible;
            btnStore5.Visible = isVisible;
            btnClear1.Visible = isVisible;
            btnClear2.Visible = isVisible;
            btnClear3.Visible = isVisible;
            btnClear4.Visible = isVisible;
            btnClear5.Visible = isVisible;

            // Preset not in use

            labelNotInUse1.Visible = !isVisible && !cfgDoc.GlobalObjects.GObjPresetInUse1.Flag;
            // A not-in-use label appears only for a logged-out user on a slot whose in-use flag is
            // false. It is moved to the Store button's Left, 378 in the designer, so it takes the
            // place of the hidden Store and Clear buttons instead of its designer position of 576.
            labelNotInUse1.Left = btnStore1.Left;

            labelNotInUse2.Visible = !isVisible && !cfgDoc.GlobalObjects.GObjPresetInUse2.Flag;
            labelNotInUse2.Left = btnStore2.Left;

            labelNotInUse3.Visible = !isVisible && !cfgDoc.GlobalObjects.GObjPresetInUse3.Flag;
            labelNotInUse3.Left = btnStore3.Left;

            labelNotInUse4.Visible = !isVisible && !cfgDoc.GlobalObjects.GObjPresetInUse4.Flag;
            labelNotInUse4.Left = btnStore4.Left;

            labelNotInUse5.Visible = !isVisible && !cfgDoc.GlobalObjects.GObjPresetInUse5.Flag;
            labelNotInUse5.Left = btnStore5.Left;
        }

        /// <summary>
        /// Stores the live settings into the slot named by the sender's Tag. The rename dialog
        /// comes first, and cancelling it aborts the whole store with nothing changed. Only after
        /// OK are the live objects copied into the slot, the in-use flag set, both global objects
        /// announced and the row redrawn. When the device is online, a modal progress dialog then
        /// handles the slot; offline, the change stays in the document only.
        /// </summary>
        private void onStoreClicked (object sender, EventArgs e)
        {
            if (DisableEventsFlag == true)
            {
                return;
            }

            // Convert.ToInt32 turns a Tag such as "3" into 3, and numbers outside 1 to 5 leave
            // through the default case before anything is changed.
            int pNumber = Convert.ToInt32 (((Control)sender).Tag);

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;
            GlobalObjBooleanFlag presetInUse = null;
            GlobalObjNameString presetName = null;
            LinkLabel nameLabel = null;

            switch (pNumber)
            {
                case 1:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse1;
                        presetName = doc.GlobalObjects.GObjNamePreset1;
                        nameLabel = labelPresetName1;
                        break;
                    }
                case 2:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse2;
                        presetName = doc.GlobalObjects.GObjNamePreset2;
                        nameLabel = labelPresetName2;
                        break;
                    }
                case 3:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse3;
                        presetName = doc.GlobalObjects.GObjNamePreset3;
                        nameLabel = labelPresetName3;
                        break;
                    }
                case 4:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse4;
                        presetName = doc.GlobalObjects.GObjNamePreset4;
                        nameLabel = labelPresetName4;
                        break;
                    }
                case 5:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse5;
                        presetName = doc.GlobalObjects.GObjNamePreset5;
                        nameLabel = labelPresetName5;
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

			// Held true for the whole store, including the rename and progress dialogs. It is
			// reset on both the cancel path and the normal end, so any new early return between
			// here and the end must reset it too.
			ConfigObserver.ModalWorkerControlActive = true;

            // editName writes the new name into presetName and the row label before returning
            // true, so the name has already changed when the copy starts.
            if (editName (doc, presetName, pNumber, nameLabel) == false)
            {
				ConfigObserver.ModalWorkerControlActive = false;
                return;
            }
            
            // Store the current settings
            MasterPresetObjectsBlock liveObjs = doc.LivePreset;
            // The slot block is the destination and the live block the source, because
            // copyPresetObjects copies from its third argument into its second.
            MasterPresetObjectsBlock storedObjs = doc.GetStoredPreset(pNumber);
            copyPresetObjects(doc, storedObjs, liveObjs, true);
            // Set only after the copy, so a slot is marked used once it holds data.
            // update_WhatsUsed below then enables its Recall, Clear and name link.
            presetInUse.Flag = true;
            doc.IsModified = true;
            // Both objects are announced with NotifySource.User, the in-use flag first and then
            // the name.
            DoNotifyGlobalObjectChange (ConfigObserver.NotifySource.User, presetInUse);
            DoNotifyGlobalObjectChange (ConfigObserver.NotifySource.User, presetName);
            update_WhatsUsed (false, presetInUse);

            // Transmit the current settings
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                // PresetsStoreProgressControl receives the slot number and both global objects and
                // is hosted in a modal BaseContentDialog titled with IdStoreProgress, with
                // DontCallOnSave as its close action. ShowDialog blocks this handler until that
                // dialog closes.
                PresetsStoreProgressControl control = new PresetsStoreProgressControl(pNumber, presetInUse, presetName);
                BaseContentDialog dlg = new BaseContentDialog (control, null, Strings.IdStoreProgress, false,
                                                               BaseContentDialog.OnCloseAction.DontCallOnSave, false);
                dlg.ShowDialog ();
            }

			// Reached after the progress dialog closes, or straight away when the device is not
			// online.
			ConfigObserver.ModalWorkerControlActive = false;
        }

        /// <summary>
        /// Applies the slot named by the sender's Tag to the live settings. Offline, the stored
        /// objects are simply copied into the live block. Online, the device is first told to apply
        /// the preset, and the live block is updated only if a reply arrives within about three
        /// seconds and is an ACKN. A non-ACKN reply or no reply shows a warning and unlocks the
        /// panel at once without copying.
        /// </summary>
        private void onRecallClicked (object sender, EventArgs e)
        {
            if (DisableEventsFlag == true)
            {
                return;
            }

            // Unlike the other handlers, a Tag that fails to convert is swallowed and the click
            // ignored. The range check below then rejects anything outside slots 1 to 5.
            int pNumber;
            try
            {
                pNumber = Convert.ToInt32 (((Control)sender).Tag);
            }
            catch
            {
                return;
            }

            if (pNumber < 1 || pNumber > 5)
            {
                return;
            }

            // Both flags are reset before each send because comms_CompletionNotify only ever sets
            // them to true. Stale values from a previous recall would otherwise end the wait at
            // once or raise a false warning.
            request_ApplyPreset = false;
            request_ApplyPreset_completed = false;

			ConfigObserver.ModalWorkerControlActive = true;

            SolteToCfgDoc doc = (SolteToCfgDoc) Document;
            // Online status is read once here. The control locking, the packet and the wait all
            // depend on this single check.
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                labelWait.Visible = true;

                // Records each control's Enabled state in m_controlsList order before disabling
                // it, so onRecallProgressFinished can restore the states index by index. Both
                // lists hold 20 entries: the 15 buttons and the 5 name links.
                m_stateIsGrayedout.Clear ();
                foreach (Control ctl in m_controlsList)
                {
                    m_stateIsGrayedout.Add (ctl.Enabled);
                    ctl.Enabled = false;
                }

                // Refresh forces an immediate repaint so the wait label and the disabled controls
                // appear before the blocking wait below.
                Refresh ();

                // NetPacketPset carries the slot number as a byte in TargetNum (slot 4 is sent as
                // 4). It is queued as an online object write whose reply is delivered to
                // comms_CompletionNotify.
                NetPacketPset pP = new NetPacketPset ();
                pP.TargetNum = (byte) pNumber;

                DevCommsData data = new DevCommsData ();
                data.Packet = pP;
                data.IsRetry = false;
                data.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
                data.CompletionRoutine += new DevCommsCompletionRoutine(comms_CompletionNotify);

                DeviceCommsTask task = SolteTo.Framework.ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask> ();
                // Send command to apply preset
                task.EnqueueCommand(data);
                // Polls the completion flag every 250 ms (five 50 ms sleeps) until it is set or
                // three seconds have passed, which gives at most about twelve checks. The loop
                // blocks the calling thread for that time.
                DateTime startTime = DateTime.Now;
                while (((DateTime.Now - startTime).TotalSeconds) < 3.0) // wait for the device to complete the 
                    // transaction and state change 
                {
                    for (int i = 0; i < 5; ++i)
                        System.Threading.Thread.Sleep (50);
                    if (request_ApplyPreset_completed == true)
                    {
                        break;
                    }
                }

                // A reply other than ACKN takes precedence over completion: the warning is shown,
                // the copy is skipped and the panel is unlocked at once. oldCursor is captured
                // before the call because onRecallProgressFinished restores the cursor from it.
                if (request_ApplyPreset == true)
                {
                    MessageBox.Show (Strings.IdPresetChangeWarning, Strings.IdWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    oldCursor = Cursor;
                    onRecallProgressFinished (this, EventArgs.Empty);
                }
                else
                {
                    // Reached when no reply arrived within the wait. A null packet in
                    // comms_CompletionNotify still counts as completed, so that case does not come
                    // here.
                    if (request_ApplyPreset_completed == false)
                    {
                        MessageBox.Show (Strings.IdPresetRecallFailedToComplete, Strings.IdWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        oldCursor = Cursor;
                        onRecallProgressFinished (this, EventArgs.Empty);
                    }
                    else
                    {
                        // Update the live settings.
                        {
                            // Get the the preset objects
                            MasterPresetObjectsBlock liveObjs = doc.LivePreset;
                            MasterPresetObjectsBlock storedObjs = doc.GetStoredPreset (pNumber);
                            // The live block is the destination here, the reverse of
                            // onStoreClicked. Each object that AttemptToCopy reports as changed is
                            // announced with DoNotifyPresetObjectChange.
                            copyPresetObjects (doc, liveObjs, storedObjs, true);
                        }

                        // copyPresetObjects has just left the cursor at Default, so that is what
                        // oldCursor captures. The wait cursor then stays for the 3000 ms timer,
                        // whose tick restores the cursor along with the controls.
                        oldCursor = Cursor;
                        Cursor = Cursors.WaitCursor;
                        // The timer, not the reply, ends the lock: the controls stay disabled for
                        // 3000 ms after the copy has finished.
                        m_recallTimer.Start ();
                    }
                }
            }
            else
            {
                // Update the current settings.
                {
                    // Get the the preset objects
                    MasterPresetObjectsBlock liveObjs = doc.LivePreset;
                    MasterPresetObjectsBlock storedObjs = doc.GetStoredPreset (pNumber);
                    // Offline there is no packet, no wait and no control locking, and the copy
                    // happens at once.
                    copyPresetObjects (doc, liveObjs, storedObjs, true);
                }
            }

            // Reached on every path that passes the range check, including the online failure
            // paths, since none of them returns early.
            ConfigObserver.ModalWorkerControlActive = false;
        }

        /// <summary>
        /// Ends the recall lock, either from the timer's tick or by a direct call on a failed
        /// recall. Stopping the timer first means the tick fires only once per recall. It relies on
        /// onRecallClicked having filled m_stateIsGrayedout with one entry per control, in the same
        /// order.
        /// </summary>
        private void onRecallProgressFinished (object sender, EventArgs e)
        {
            m_recallTimer.Stop ();
            labelWait.Visible = false;

            int index = 0;
            foreach (Control ctl in m_controlsList)
            {
                // index++ walks both lists together: m_stateIsGrayedout[0] belongs to btnStore1,
                // [1] to btnRecall1, and so on through labelPresetName5 at [19].
                ctl.Enabled = m_stateIsGrayedout[index++];
            }

            Refresh ();
            Cursor = oldCursor;
        }

        /// <summary>
        /// Marks the slot unused and resets its name to the IdPreset string plus the slot number;
        /// slot 2, for example, becomes the IdPreset text followed by " 2". Only the flag and the
        /// name change, and the stored preset block is left as it is. No confirmation is asked, and
        /// both objects are transmitted only when the device is Online.
        /// </summary>
        private void onClearClicked (object sender, EventArgs e)
        {
            if (DisableEventsFlag == true)
            {
                return;
            }

            // Convert.ToInt32 turns the Tag string into the slot number, and values outside 1 to 5
            // leave through the default case.
            int pNumber = Convert.ToInt32 (((Control)sender).Tag);

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;
            GlobalObjBooleanFlag presetInUse = null;
            GlobalObjNameString presetName = null;

            switch (pNumber)
            {
                case 1:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse1;
                        presetName = doc.GlobalObjects.GObjNamePreset1;
                        break;
                    }
                case 2:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse2;
                        presetName = doc.GlobalObjects.GObjNamePreset2;
                        break;
                    }
                case 3:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse3;
                        presetName = doc.GlobalObjects.GObjNamePreset3;
                        break;
                    }
                case 4:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse4;
                        presetName = doc.GlobalObjects.GObjNamePreset4;
                        break;
                    }
                case 5:
                    {
                        presetInUse = doc.GlobalObjects.GObjPresetInUse5;
                        presetName = doc.GlobalObjects.GObjNamePreset5;
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

            // Clearing the flag disables the row's Recall, Clear and name link once
            // update_WhatsUsed runs below.
            presetInUse.Flag = false;

            presetName.NameString = String.Format ("{0} {1}", Strings.IdPreset, pNumber);
            doc.IsModified = true;
            DoNotifyGlobalObjectChange (ConfigObserver.NotifySource.User, presetInUse);
            DoNotifyGlobalObjectChange (ConfigObserver.NotifySource.User, presetName);
            // Both overloads are needed because the flag and the name drive different controls:
            // the flag sets the row colour and buttons, the name sets the link text.
            update_WhatsUsed (false, presetInUse);
            update_WhatsUsed (false, presetName);

            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                // Sent in the same order as they were announced, flag first and then name.
                TransmitGlobalObject (presetInUse, false);
                TransmitGlobalObject (presetName, false);
            }
        }

        /// <summary>
        /// Renames a slot without touching its stored settings or its in-use flag. On OK the
        /// document is marked modified, the name is announced and TransmitGlobalObject is called,
        /// here without checking DeviceStatus first. Cancelling leaves everything unchanged.
        /// </summary>
        private void onNameLinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DisableEventsFlag == true)
            {
                return;
            }

            // The Tag of the clicked link gives the slot number, and anything outside 1 to 5
            // leaves through the default case.
            int pNumber = Convert.ToInt32 (((Control)sender).Tag);

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;
            GlobalObjNameString presetName = null;

            switch (pNumber)
            {
                case 1:
                    {
                        presetName = doc.GlobalObjects.GObjNamePreset1;
                        break;
                    }
                case 2:
                    {
                        presetName = doc.GlobalObjects.GObjNamePreset2;
                        break;
                    }
                case 3:
                    {
                        presetName = doc.GlobalObjects.GObjNamePreset3;
                        break;
                    }
                case 4:
                    {
                        presetName = doc.GlobalObjects.GObjNamePreset4;
                        break;
                    }
                case 5:
                    {
                        presetName = doc.GlobalObjects.GObjNamePreset5;
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

            // sender as LinkLabel hands editName the clicked label, so the new name appears on it
            // directly.
            if (editName (doc, presetName, pNumber, sender as LinkLabel) == true)
            {
                doc.IsModified = true;
                DoNotifyGlobalObjectChange ( ConfigObserver.NotifySource.User, presetName);
                TransmitGlobalObject (presetName, false);
            }
        }

        /// <summary>
        /// Shows a TextFieldForm prefilled with the current name, with MaxEncodedByteLength set to
        /// 31. On OK the entered text replaces presetName.NameString and is shown on nameLabel
        /// through update_Name, so an empty entry reads as the IdNoName text; the method then
        /// returns true. Any other dialog result returns false and changes nothing.
        /// </summary>
        private bool editName(SolteToCfgDoc doc, GlobalObjNameString presetName, int presetNumber, LinkLabel nameLabel)
        {
            // Slot 2, for example, gives the IdEditPresetNameText string followed by " 2".
            string title = string.Format ("{0} {1}", Strings.IdEditPresetNameText, presetNumber);

            TextFieldForm dialog = new TextFieldForm ();
            dialog.Text = title;
            dialog.LabelText = Strings.IdEnterNewNameText;
            dialog.EditBoxText = presetName.NameString;
            dialog.MaxEncodedByteLength = 31;

            if (dialog.ShowDialog () == DialogResult.OK)
            {
                presetName.NameString = dialog.EditBoxText;
                update_Name (nameLabel, presetName.NameString);
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Handles global-object changes announced elsewhere. A notification whose source object is
        /// this control is dropped, because the handlers here redraw their own rows directly. Name
        /// and flag objects go to the matching update_WhatsUsed overload, and each overload ignores
        /// numbers outside its own range. Every other global object type is ignored.
        /// </summary>
        protected override
         void OnConfigObserverGlobalObjectChanged (
            ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject)
        {
            // The base runs first for every notification, including this control's own.
            base.OnConfigObserverGlobalObjectChanged (src, gObj, notificationSrcObject);

            if (notificationSrcObject == this)
            {
                return;
            }

            if (gObj is GlobalObjNameString)
            {
                update_WhatsUsed (false, gObj as GlobalObjNameString);
            }
            if (gObj is GlobalObjBooleanFlag)
            {
                update_WhatsUsed (false, gObj as GlobalObjBooleanFlag);
            }
        }

        /// <summary>
        /// Copies preset objects from the block in the third argument into the block in the second,
        /// pair by pair in the order GetAllPresetObjects returns them. Both blocks must therefore
        /// list the same objects in the same order, and the destination must have at least as many
        /// as the source. Only pairs where AttemptToCopy returns true mark the document modified
        /// and raise a notification. With useCursors set, the cursor is the wait cursor during the
        /// copy and Default afterwards, not whatever it was before.
        /// </summary>
        private void copyPresetObjects (SolteToCfgDoc doc, MasterPresetObjectsBlock UiObjs, MasterPresetObjectsBlock storedObjs, bool useCursors)
        {
            if (useCursors == true)
            {
                this.Cursor = Cursors.WaitCursor;
            }

            // Despite their names, UiPreset holds the source objects and ConfigPreset holds the
            // destination objects.
            List<BasePresetObject> UiPreset = new List<BasePresetObject> ();
            List<BasePresetObject> ConfigPreset = new List<BasePresetObject> ();
            UiPreset.AddRange (storedObjs.GetAllPresetObjects ());
            ConfigPreset.AddRange (UiObjs.GetAllPresetObjects ());

            // With three source objects, for example, indices 0 to 2 of the destination are
            // written; a destination holding only two would throw at index 2.
            for (int i = 0; i < UiPreset.Count; ++i)
            {
                if (ConfigPreset [i].AttemptToCopy (UiPreset [i]) == true)
                {
                    doc.IsModified = true;

                    DoNotifyPresetObjectChange (ConfigObserver.NotifySource.User, ConfigPreset [i]);
                }
            }

            if (useCursors == true)
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion Gui Control Overrides

        #region Attributes

        /// <summary>
        /// Set by comms_CompletionNotify when the device answers the preset packet with any command
        /// other than ACKN. onRecallClicked reads it after the wait to show IdPresetChangeWarning
        /// and skip the live copy.
        /// </summary>
        private bool request_ApplyPreset = false;
        /// <summary>
        /// Completion routine for the recall packet. A non-null reply whose Command is not ACKN
        /// raises request_ApplyPreset. Every call, a null packet included, raises
        /// request_ApplyPreset_completed, which ends the polling loop in onRecallClicked. A reply
        /// that arrives after the three-second wait still sets both flags, but onRecallClicked
        /// resets them before its next send.
        /// </summary>
        void comms_CompletionNotify (BaseNetPacket packet, bool IsRetry)
        {
            if (packet != null)
            {
                // Any command other than exactly ACKN counts as a refusal; the string comparison
                // is ordinal and case-sensitive.
                if (packet.Command != "ACKN")
                {
                    request_ApplyPreset = true;
                }
            }

            request_ApplyPreset_completed = true;
        }

        /// <summary>
        /// True once a reply, or a null packet, has come back for the current recall.
        /// onRecallClicked resets it before each send.
        /// </summary>
        private bool request_ApplyPreset_completed = false;
        /// <summary>
        /// Cursor to put back when the recall lock ends. onRecallClicked stores it just before each
        /// direct call or timer start that leads to onRecallProgressFinished.
        /// </summary>
        private Cursor oldCursor;
        /// <summary>
        /// Every row control whose Enabled state is frozen during a recall. It is filled once in
        /// OnInitialUpdate and must stay in step with m_stateIsGrayedout.
        /// </summary>
        private List<Control> m_controlsList;
        /// <summary>
        /// Enabled state of each m_controlsList entry, by index, as it was before the recall
        /// disabled it. Despite the name, true means the control was enabled.
        /// </summary>
        private List<bool> m_stateIsGrayedout = new List<bool> ();
        /// <summary>
        /// Created in OnInitialUpdate and disposed when the parent form closes.
        /// </summary>
        private Timer m_recallTimer;
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components, which Dispose releases when it is present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Builds the panel: a header row, then five rows 46 pixels apart with buttons at y 78,
        /// 124, 170, 216 and 262. Each row has a number label, a name link, Recall at x 276, Store
        /// at 378 and Clear at 480. The buttons are 101 wide, so each starts one pixel after the
        /// previous one ends: 276 + 101 = 377, and Store begins at 378. Each button and name link
        /// gets its slot number as a string Tag, which the handlers convert back to an int.
        /// </summary>
        private void InitializeComponent ()
        {
            this.labelNo = new System.Windows.Forms.Label ();
            this.labelPresetName = new System.Windows.Forms.Label ();
            this.labelNo1 = new System.Windows.Forms.Label ();
            this.btnRecall1 = new AlriVex.Controls.ButtonControl ();
            this.btnStore1 = new AlriVex.Controls.ButtonControl ();
            this.btnClear1 = new AlriVex.Controls.ButtonControl ();
            this.btnClear2 = new AlriVex.Controls.ButtonControl ();
            this.btnStore2 = new AlriVex.Controls.ButtonControl ();
            this.btnRecall2 = new AlriVex.Controls.ButtonControl ();
            this.labelNo2 = new System.Windows.Forms.Label ();
            this.btnClear3 = new AlriVex.Controls.ButtonControl ();
            this.btnStore3 = new AlriVex.Controls.ButtonControl ();
            this.btnRecall3 = new AlriVex.Controls.ButtonControl ();
            this.labelNo3 = new System.Windows.Forms.Label ();
            this.btnClear4 = new AlriVex.Controls.ButtonControl ();
            this.btnStore4 = new AlriVex.Controls.ButtonControl ();
            this.btnRecall4 = new AlriVex.Controls.ButtonControl ();
            this.labelNo4 = new System.Windows.Forms.Label ();
            this.btnClear5 = new AlriVex.Controls.ButtonControl ();
            this.btnStore5 = new AlriVex.Controls.ButtonControl ();
            this.btnRecall5 = new AlriVex.Controls.ButtonControl ();
            this.labelNo5 = new System.Windows.Forms.Label ();
            this.labelPresetName1 = new System.Windows.Forms.LinkLabel ();
            this.labelPresetName2 = new System.Windows.Forms.LinkLabel ();
            this.labelPresetName3 = new System.Windows.Forms.LinkLabel ();
            this.labelPresetName4 = new System.Windows.Forms.LinkLabel ();
            this.labelPresetName5 = new System.Windows.Forms.LinkLabel ();
            this.labelNotInUse1 = new System.Windows.Forms.Label ();
            this.labelNotInUse2 = new System.Windows.Forms.Label ();
            this.labelNotInUse3 = new System.Windows.Forms.Label ();
            this.labelNotInUse4 = new System.Windows.Forms.Label ();
            this.labelNotInUse5 = new System.Windows.Forms.Label ();
            this.labelWait = new System.Windows.Forms.Label ();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit ();
            // Layout is suspended while the children are configured and added. ResumeLayout(false)
            // at the end resumes it without forcing an immediate layout pass, and the
            // errorProvider BeginInit and EndInit bracket the same span.
            this.SuspendLayout ();
            // 
            // labelNo
            // 
            this.labelNo.AutoEllipsis = true;
            this.labelNo.BackColor = System.Drawing.Color.Transparent;
            this.labelNo.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNo, "");
            // Header row at y 42, above the first data row at 78. This header lines up with the
            // number labels at x 35, and the name header at x 84 sits over the name links.
            this.labelNo.Location = new System.Drawing.Point (35, 42);
            this.labelNo.Name = "labelNo";
            this.labelNo.Size = new System.Drawing.Size (46, 20);
            this.labelNo.TabIndex = 101;
            this.labelNo.Text = "IdId";
            this.labelNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPresetName
            // 
            this.labelPresetName.AutoEllipsis = true;
            this.labelPresetName.BackColor = System.Drawing.Color.Transparent;
            this.labelPresetName.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPresetName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelPresetName, "");
            this.labelPresetName.Location = new System.Drawing.Point (84, 42);
            this.labelPresetName.Name = "labelPresetName";
            this.labelPresetName.Size = new System.Drawing.Size (176, 20);
            this.labelPresetName.TabIndex = 102;
            this.labelPresetName.Text = "IdPresetName";
            this.labelPresetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNo1
            // 
            this.labelNo1.AutoEllipsis = true;
            this.labelNo1.BackColor = System.Drawing.Color.Transparent;
            this.labelNo1.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNo1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNo1, "");
            this.labelNo1.Location = new System.Drawing.Point (35, 88);
            this.labelNo1.Name = "labelNo1";
            this.labelNo1.Size = new System.Drawing.Size (46, 20);
            this.labelNo1.TabIndex = 103;
            // Row number labels start WhiteSmoke, and update_WhatsUsed recolours them by in-use
            // flag at run time.
            this.labelNo1.Text = "1";
            this.labelNo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRecall1
            // 
            this.btnRecall1.BackColor = System.Drawing.Color.Transparent;
            this.btnRecall1.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnRecall1.ButtonLedState = false;
            this.btnRecall1.ButtonText = "IdRecall";
            this.btnRecall1.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecall1.IsHoverEnabled = true;
            this.btnRecall1.Location = new System.Drawing.Point (276, 78);
            this.btnRecall1.Name = "btnRecall1";
            this.btnRecall1.Size = new System.Drawing.Size (101, 40);
            this.btnRecall1.TabIndex = 105;
            // Tag "1" ties this button to slot 1, and onRecallClicked converts it with
            // Convert.ToInt32.
            this.btnRecall1.Tag = "1";
            this.btnRecall1.UseSmallHoverHighlight = false;
            // 
            // btnStore1
            // 
            this.btnStore1.BackColor = System.Drawing.Color.Transparent;
            this.btnStore1.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnStore1.ButtonLedState = false;
            this.btnStore1.ButtonText = "IdStore";
            this.btnStore1.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStore1.IsHoverEnabled = true;
            this.btnStore1.Location = new System.Drawing.Point (378, 78);
            this.btnStore1.Name = "btnStore1";
            this.btnStore1.Size = new System.Drawing.Size (101, 40);
            this.btnStore1.TabIndex = 106;
            // Tag "1" ties this button to slot 1 for onStoreClicked.
            this.btnStore1.Tag = "1";
            this.btnStore1.UseSmallHoverHighlight = false;
            // 
            // btnClear1
            // 
            this.btnClear1.BackColor = System.Drawing.Color.Transparent;
            this.btnClear1.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnClear1.ButtonLedState = false;
            this.btnClear1.ButtonText = "IdClear";
            this.btnClear1.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear1.IsHoverEnabled = true;
            this.btnClear1.Location = new System.Drawing.Point (480, 78);
            this.btnClear1.Name = "btnClear1";
            this.btnClear1.Size = new System.Drawing.Size (101, 40);
            this.btnClear1.TabIndex = 107;
            // Tag "1" ties this button to slot 1 for onClearClicked.
            this.btnClear1.Tag = "1";
            this.btnClear1.UseSmallHoverHighlight = false;
            // 
            // btnClear2
            // 
            this.btnClear2.BackColor = System.Drawing.Color.Transparent;
            this.btnClear2.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnClear2.ButtonLedState = false;
            this.btnClear2.ButtonText = "IdClear";
            this.btnClear2.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear2.IsHoverEnabled = true;
            this.btnClear2.Location = new System.Drawing.Point (480, 124);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size (101, 40);
            this.btnClear2.TabIndex = 112;
            this.btnClear2.Tag = "2";
            this.btnClear2.UseSmallHoverHighlight = false;
            // 
            // btnStore2
            // 
            this.btnStore2.BackColor = System.Drawing.Color.Transparent;
            this.btnStore2.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnStore2.ButtonLedState = false;
            this.btnStore2.ButtonText = "IdStore";
            this.btnStore2.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStore2.IsHoverEnabled = true;
            this.btnStore2.Location = new System.Drawing.Point (378, 124);
            this.btnStore2.Name = "btnStore2";
            this.btnStore2.Size = new System.Drawing.Size (101, 40);
            this.btnStore2.TabIndex = 111;
            this.btnStore2.Tag = "2";
            this.btnStore2.UseSmallHoverHighlight = false;
            // 
            // btnRecall2
            // 
            this.btnRecall2.BackColor = System.Drawing.Color.Transparent;
            this.btnRecall2.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnRecall2.ButtonLedState = false;
            this.btnRecall2.ButtonText = "IdRecall";
            this.btnRecall2.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecall2.IsHoverEnabled = true;
            this.btnRecall2.Location = new System.Drawing.Point (276, 124);
            this.btnRecall2.Name = "btnRecall2";
            this.btnRecall2.Size = new System.Drawing.Size (101, 40);
            this.btnRecall2.TabIndex = 110;
            this.btnRecall2.Tag = "2";
            this.btnRecall2.UseSmallHoverHighlight = false;
            // 
            // labelNo2
            // 
            this.labelNo2.AutoEllipsis = true;
            this.labelNo2.BackColor = System.Drawing.Color.Transparent;
            this.labelNo2.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNo2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNo2, "");
            this.labelNo2.Location = new System.Drawing.Point (35, 134);
            this.labelNo2.Name = "labelNo2";
            this.labelNo2.Size = new System.Drawing.Size (46, 20);
            this.labelNo2.TabIndex = 108;
            this.labelNo2.Text = "2";
            this.labelNo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClear3
            // 
            this.btnClear3.BackColor = System.Drawing.Color.Transparent;
            this.btnClear3.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnClear3.ButtonLedState = false;
            this.btnClear3.ButtonText = "IdClear";
            this.btnClear3.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear3.IsHoverEnabled = true;
            this.btnClear3.Location = new System.Drawing.Point (480, 170);
            this.btnClear3.Name = "btnClear3";
            this.btnClear3.Size = new System.Drawing.Size (101, 40);
            this.btnClear3.TabIndex = 117;
            this.btnClear3.Tag = "3";
            this.btnClear3.UseSmallHoverHighlight = false;
            // 
            // btnStore3
            // 
            this.btnStore3.BackColor = System.Drawing.Color.Transparent;
            this.btnStore3.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnStore3.ButtonLedState = false;
            this.btnStore3.ButtonText = "IdStore";
            this.btnStore3.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStore3.IsHoverEnabled = true;
            this.btnStore3.Location = new System.Drawing.Point (378, 170);
            this.btnStore3.Name = "btnStore3";
            this.btnStore3.Size = new System.Drawing.Size (101, 40);
            this.btnStore3.TabIndex = 116;
            this.btnStore3.Tag = "3";
            this.btnStore3.UseSmallHoverHighlight = false;
            // 
            // btnRecall3
            // 
            this.btnRecall3.BackColor = System.Drawing.Color.Transparent;
            this.btnRecall3.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnRecall3.ButtonLedState = false;
            this.btnRecall3.ButtonText = "IdRecall";
            this.btnRecall3.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecall3.IsHoverEnabled = true;
            this.btnRecall3.Location = new System.Drawing.Point (276, 170);
            this.btnRecall3.Name = "btnRecall3";
            this.btnRecall3.Size = new System.Drawing.Size (101, 40);
            this.btnRecall3.TabIndex = 115;
            this.btnRecall3.Tag = "3";
            this.btnRecall3.UseSmallHoverHighlight = false;
            // 
            // labelNo3
            // 
            this.labelNo3.AutoEllipsis = true;
            this.labelNo3.BackColor = System.Drawing.Color.Transparent;
            this.labelNo3.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNo3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNo3, "");
            this.labelNo3.Location = new System.Drawing.Point (35, 180);
            this.labelNo3.Name = "labelNo3";
            this.labelNo3.Size = new System.Drawing.Size (46, 20);
            this.labelNo3.TabIndex = 113;
            this.labelNo3.Text = "3";
            this.labelNo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClear4
            // 
            this.btnClear4.BackColor = System.Drawing.Color.Transparent;
            this.btnClear4.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnClear4.ButtonLedState = false;
            this.btnClear4.ButtonText = "IdClear";
            this.btnClear4.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear4.IsHoverEnabled = true;
            this.btnClear4.Location = new System.Drawing.Point (480, 216);
            this.btnClear4.Name = "btnClear4";
            this.btnClear4.Size = new System.Drawing.Size (101, 40);
            this.btnClear4.TabIndex = 122;
            this.btnClear4.Tag = "4";
            this.btnClear4.UseSmallHoverHighlight = false;
            // 
            // btnStore4
            // 
            this.btnStore4.BackColor = System.Drawing.Color.Transparent;
            this.btnStore4.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnStore4.ButtonLedState = false;
            this.btnStore4.ButtonText = "IdStore";
            this.btnStore4.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStore4.IsHoverEnabled = true;
            this.btnStore4.Location = new System.Drawing.Point (378, 216);
            this.btnStore4.Name = "btnStore4";
            this.btnStore4.Size = new System.Drawing.Size (101, 40);
            this.btnStore4.TabIndex = 121;
            this.btnStore4.Tag = "4";
            this.btnStore4.UseSmallHoverHighlight = false;
            // 
            // btnRecall4
            // 
            this.btnRecall4.BackColor = System.Drawing.Color.Transparent;
            this.btnRecall4.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnRecall4.ButtonLedState = false;
            this.btnRecall4.ButtonText = "IdRecall";
            this.btnRecall4.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecall4.IsHoverEnabled = true;
            this.btnRecall4.Location = new System.Drawing.Point (276, 216);
            this.btnRecall4.Name = "btnRecall4";
            this.btnRecall4.Size = new System.Drawing.Size (101, 40);
            this.btnRecall4.TabIndex = 120;
            this.btnRecall4.Tag = "4";
            this.btnRecall4.UseSmallHoverHighlight = false;
            // 
            // labelNo4
            // 
            this.labelNo4.AutoEllipsis = true;
            this.labelNo4.BackColor = System.Drawing.Color.Transparent;
            this.labelNo4.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNo4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNo4, "");
            this.labelNo4.Location = new System.Drawing.Point (35, 226);
            this.labelNo4.Name = "labelNo4";
            this.labelNo4.Size = new System.Drawing.Size (46, 20);
            this.labelNo4.TabIndex = 118;
            this.labelNo4.Text = "4";
            this.labelNo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClear5
            // 
            this.btnClear5.BackColor = System.Drawing.Color.Transparent;
            this.btnClear5.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnClear5.ButtonLedState = false;
            this.btnClear5.ButtonText = "IdClear";
            this.btnClear5.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear5.IsHoverEnabled = true;
            this.btnClear5.Location = new System.Drawing.Point (480, 262);
            this.btnClear5.Name = "btnClear5";
            this.btnClear5.Size = new System.Drawing.Size (101, 40);
            this.btnClear5.TabIndex = 127;
            this.btnClear5.Tag = "5";
            this.btnClear5.UseSmallHoverHighlight = false;
            // 
            // btnStore5
            // 
            this.btnStore5.BackColor = System.Drawing.Color.Transparent;
            this.btnStore5.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnStore5.ButtonLedState = false;
            this.btnStore5.ButtonText = "IdStore";
            this.btnStore5.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStore5.IsHoverEnabled = true;
            this.btnStore5.Location = new System.Drawing.Point (378, 262);
            this.btnStore5.Name = "btnStore5";
            this.btnStore5.Size = new System.Drawing.Size (101, 40);
            this.btnStore5.TabIndex = 126;
            this.btnStore5.Tag = "5";
            this.btnStore5.UseSmallHoverHighlight = false;
            // 
            // btnRecall5
            // 
            this.btnRecall5.BackColor = System.Drawing.Color.Transparent;
            this.btnRecall5.ButtonLed = default (AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnRecall5.ButtonLedState = false;
            this.btnRecall5.ButtonText = "IdRecall";
            this.btnRecall5.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecall5.IsHoverEnabled = true;
            this.btnRecall5.Location = new System.Drawing.Point (276, 262);
            this.btnRecall5.Name = "btnRecall5";
            this.btnRecall5.Size = new System.Drawing.Size (101, 40);
            this.btnRecall5.TabIndex = 125;
            this.btnRecall5.Tag = "5";
            this.btnRecall5.UseSmallHoverHighlight = false;
            // 
            // labelNo5
            // 
            this.labelNo5.AutoEllipsis = true;
            this.labelNo5.BackColor = System.Drawing.Color.Transparent;
            this.labelNo5.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNo5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNo5, "");
            this.labelNo5.Location = new System.Drawing.Point (35, 272);
            this.labelNo5.Name = "labelNo5";
            this.labelNo5.Size = new System.Drawing.Size (46, 20);
            this.labelNo5.TabIndex = 123;
            this.labelNo5.Text = "5";
            this.labelNo5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPresetName1
            // 
            this.labelPresetName1.ActiveLinkColor = System.Drawing.Color.Silver;
            this.labelPresetName1.AutoEllipsis = true;
            // The name link is drawn on a dark fill with a single border. LinkColor and ForeColor
            // are both WhiteSmoke, so it reads like plain text, and ActiveLinkColor Silver shows
            // while the link is being clicked.
            this.labelPresetName1.BackColor = System.Drawing.Color.FromArgb (35, 35, 35);
            this.labelPresetName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPresetName1.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPresetName1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelPresetName1.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelPresetName1, "");
            this.labelPresetName1.Location = new System.Drawing.Point (85, 87);
            this.labelPresetName1.Name = "labelPresetName1";
            this.labelPresetName1.Size = new System.Drawing.Size (170, 23);
            this.labelPresetName1.TabIndex = 128;
            this.labelPresetName1.TabStop = true;
            // Tag "1" is read by onNameLinkClicked to pick the slot's name object.
            this.labelPresetName1.Tag = "1";
            // Placeholder text, replaced by update_Name whenever the row's name object is
            // refreshed.
            this.labelPresetName1.Text = "#";
            this.labelPresetName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPresetName2
            // 
            this.labelPresetName2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.labelPresetName2.AutoEllipsis = true;
            this.labelPresetName2.BackColor = System.Drawing.Color.FromArgb (35, 35, 35);
            this.labelPresetName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPresetName2.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPresetName2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelPresetName2.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelPresetName2, "");
            this.labelPresetName2.Location = new System.Drawing.Point (85, 133);
            this.labelPresetName2.Name = "labelPresetName2";
            this.labelPresetName2.Size = new System.Drawing.Size (170, 23);
            this.labelPresetName2.TabIndex = 129;
            this.labelPresetName2.TabStop = true;
            this.labelPresetName2.Tag = "2";
            this.labelPresetName2.Text = "#";
            this.labelPresetName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPresetName3
            // 
            this.labelPresetName3.ActiveLinkColor = System.Drawing.Color.Silver;
            this.labelPresetName3.AutoEllipsis = true;
            this.labelPresetName3.BackColor = System.Drawing.Color.FromArgb (35, 35, 35);
            this.labelPresetName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPresetName3.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPresetName3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelPresetName3.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelPresetName3, "");
            this.labelPresetName3.Location = new System.Drawing.Point (85, 179);
            this.labelPresetName3.Name = "labelPresetName3";
            this.labelPresetName3.Size = new System.Drawing.Size (170, 23);
            this.labelPresetName3.TabIndex = 130;
            this.labelPresetName3.TabStop = true;
            this.labelPresetName3.Tag = "3";
            this.labelPresetName3.Text = "#";
            this.labelPresetName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPresetName4
            // 
            this.labelPresetName4.ActiveLinkColor = System.Drawing.Color.Silver;
            this.labelPresetName4.AutoEllipsis = true;
            this.labelPresetName4.BackColor = System.Drawing.Color.FromArgb (35, 35, 35);
            this.labelPresetName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPresetName4.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPresetName4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelPresetName4.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelPresetName4, "");
            this.labelPresetName4.Location = new System.Drawing.Point (85, 225);
            this.labelPresetName4.Name = "labelPresetName4";
            this.labelPresetName4.Size = new System.Drawing.Size (170, 23);
            this.labelPresetName4.TabIndex = 131;
            this.labelPresetName4.TabStop = true;
            this.labelPresetName4.Tag = "4";
            this.labelPresetName4.Text = "#";
            this.labelPresetName4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPresetName5
            // 
            this.labelPresetName5.ActiveLinkColor = System.Drawing.Color.Silver;
            this.labelPresetName5.AutoEllipsis = true;
            this.labelPresetName5.BackColor = System.Drawing.Color.FromArgb (35, 35, 35);
            this.labelPresetName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPresetName5.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPresetName5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelPresetName5.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelPresetName5, "");
            this.labelPresetName5.Location = new System.Drawing.Point (85, 271);
            this.labelPresetName5.Name = "labelPresetName5";
            this.labelPresetName5.Size = new System.Drawing.Size (170, 23);
            this.labelPresetName5.TabIndex = 132;
            this.labelPresetName5.TabStop = true;
            this.labelPresetName5.Tag = "5";
            this.labelPresetName5.Text = "#";
            this.labelPresetName5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNotInUse1
            // 
            this.labelNotInUse1.AutoEllipsis = true;
            this.labelNotInUse1.BackColor = System.Drawing.Color.Transparent;
            this.labelNotInUse1.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotInUse1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNotInUse1, "");
            // The designer position of x 576 is overridden at run time by
            // AuthorisationObserver_AuthorisationChanged, which moves the label to the Store
            // button's Left of 378.
            this.labelNotInUse1.Location = new System.Drawing.Point (576, 88);
            this.labelNotInUse1.Name = "labelNotInUse1";
            this.labelNotInUse1.Size = new System.Drawing.Size (176, 20);
            this.labelNotInUse1.TabIndex = 133;
            this.labelNotInUse1.Text = "IdPresetNotInUse";
            this.labelNotInUse1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Hidden by default; only AuthorisationObserver_AuthorisationChanged can make it
            // visible.
            this.labelNotInUse1.Visible = false;
            // 
            // labelNotInUse2
            // 
            this.labelNotInUse2.AutoEllipsis = true;
            this.labelNotInUse2.BackColor = System.Drawing.Color.Transparent;
            this.labelNotInUse2.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotInUse2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNotInUse2, "");
            this.labelNotInUse2.Location = new System.Drawing.Point (576, 134);
            this.labelNotInUse2.Name = "labelNotInUse2";
            this.labelNotInUse2.Size = new System.Drawing.Size (176, 20);
            this.labelNotInUse2.TabIndex = 134;
            this.labelNotInUse2.Text = "IdPresetNotInUse";
            this.labelNotInUse2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNotInUse2.Visible = false;
            // 
            // labelNotInUse3
            // 
            this.labelNotInUse3.AutoEllipsis = true;
            this.labelNotInUse3.BackColor = System.Drawing.Color.Transparent;
            this.labelNotInUse3.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotInUse3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNotInUse3, "");
            this.labelNotInUse3.Location = new System.Drawing.Point (576, 180);
            this.labelNotInUse3.Name = "labelNotInUse3";
            this.labelNotInUse3.Size = new System.Drawing.Size (176, 20);
            this.labelNotInUse3.TabIndex = 135;
            this.labelNotInUse3.Text = "IdPresetNotInUse";
            this.labelNotInUse3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNotInUse3.Visible = false;
            // 
            // labelNotInUse4
            // 
            this.labelNotInUse4.AutoEllipsis = true;
            this.labelNotInUse4.BackColor = System.Drawing.Color.Transparent;
            this.labelNotInUse4.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotInUse4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNotInUse4, "");
            this.labelNotInUse4.Location = new System.Drawing.Point (576, 226);
            this.labelNotInUse4.Name = "labelNotInUse4";
            this.labelNotInUse4.Size = new System.Drawing.Size (176, 20);
            this.labelNotInUse4.TabIndex = 136;
            this.labelNotInUse4.Text = "IdPresetNotInUse";
            this.labelNotInUse4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNotInUse4.Visible = false;
            // 
            // labelNotInUse5
            // 
            this.labelNotInUse5.AutoEllipsis = true;
            this.labelNotInUse5.BackColor = System.Drawing.Color.Transparent;
            this.labelNotInUse5.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotInUse5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelNotInUse5, "");
            this.labelNotInUse5.Location = new System.Drawing.Point (576, 272);
            this.labelNotInUse5.Name = "labelNotInUse5";
            this.labelNotInUse5.Size = new System.Drawing.Size (176, 20);
            this.labelNotInUse5.TabIndex = 137;
            this.labelNotInUse5.Text = "IdPresetNotInUse";
            this.labelNotInUse5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNotInUse5.Visible = false;
            // 
            // labelWait
            // 
            this.labelWait.AutoEllipsis = true;
            this.labelWait.BackColor = System.Drawing.Color.Transparent;
            this.labelWait.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWait.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId (this.labelWait, "");
            // labelWait spans the three button columns, from x 276 to 581 (276 + 305), which is
            // exactly where Clear ends (480 + 101). It sits above row one and stays hidden until
            // an online recall starts.
            this.labelWait.Location = new System.Drawing.Point (276, 42);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size (305, 20);
            this.labelWait.TabIndex = 138;
            this.labelWait.Text = "IdWaitRecallInProgress";
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWait.Visible = false;
            // 
            // PresetsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Background image from the project resources, stretched to the control's 616 by 342
            // size.
            this.BackgroundImage = global::SolteTo.Properties.Resources.preset_background_v2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Controls are added in reverse of their declaration order. In Windows Forms the first
            // control added is on top of the z-order, so the not-in-use labels sit above anything
            // they overlap and labelWait, added last, sits at the back.
            this.Controls.Add (this.labelNotInUse5);
            this.Controls.Add (this.labelNotInUse4);
            this.Controls.Add (this.labelNotInUse3);
            this.Controls.Add (this.labelNotInUse2);
            this.Controls.Add (this.labelNotInUse1);
            this.Controls.Add (this.labelPresetName5);
            this.Controls.Add (this.labelPresetName4);
            this.Controls.Add (this.labelPresetName3);
            this.Controls.Add (this.labelPresetName2);
            this.Controls.Add (this.labelPresetName1);
            this.Controls.Add (this.btnClear5);
            this.Controls.Add (this.btnStore5);
            this.Controls.Add (this.btnRecall5);
            this.Controls.Add (this.labelNo5);
            this.Controls.Add (this.btnClear4);
            this.Controls.Add (this.btnStore4);
            this.Controls.Add (this.btnRecall4);
            this.Controls.Add (this.labelNo4);
            this.Controls.Add (this.btnClear3);
            this.Controls.Add (this.btnStore3);
            this.Controls.Add (this.btnRecall3);
            this.Controls.Add (this.labelNo3);
            this.Controls.Add (this.btnClear2);
            this.Controls.Add (this.btnStore2);
            this.Controls.Add (this.btnRecall2);
            this.Controls.Add (this.labelNo2);
            this.Controls.Add (this.btnClear1);
            this.Controls.Add (this.btnStore1);
            this.Controls.Add (this.btnRecall1);
            this.Controls.Add (this.labelNo1);
            this.Controls.Add (this.labelPresetName);
            this.Controls.Add (this.labelNo);
            this.Controls.Add (this.labelWait);
            this.Name = "PresetsControl";
            this.Size = new System.Drawing.Size (616, 342);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit ();
            this.ResumeLayout (false);
        }

        /// <summary>
        /// Column header labels above the number and name columns.
        /// </summary>
        private System.Windows.Forms.Label labelNo;
        private System.Windows.Forms.Label labelPresetName;
        /// <summary>
        /// Row number label for slot 1, recoloured by update_WhatsUsed according to the slot's
        /// in-use flag.
        /// </summary>
        private System.Windows.Forms.Label labelNo1;
        /// <summary>
        /// Row buttons from AlriVex ButtonControl, each carrying its slot number in Tag.
        /// </summary>
        private AlriVex.Controls.ButtonControl btnRecall1;
        private AlriVex.Controls.ButtonControl btnStore1;
        private AlriVex.Controls.ButtonControl btnClear1;
        private AlriVex.Controls.ButtonControl btnClear2;
        private AlriVex.Controls.ButtonControl btnStore2;
        private AlriVex.Controls.ButtonControl btnRecall2;
        private System.Windows.Forms.Label labelNo2;
        private AlriVex.Controls.ButtonControl btnClear3;
        private AlriVex.Controls.ButtonControl btnStore3;
        private AlriVex.Controls.ButtonControl btnRecall3;
        private System.Windows.Forms.Label labelNo3;
        private AlriVex.Controls.ButtonControl btnClear4;
        private AlriVex.Controls.ButtonControl btnStore4;
        private AlriVex.Controls.ButtonControl btnRecall4;
        private System.Windows.Forms.Label labelNo4;
        private AlriVex.Controls.ButtonControl btnClear5;
        private AlriVex.Controls.ButtonControl btnStore5;
        private AlriVex.Controls.ButtonControl btnRecall5;
        private System.Windows.Forms.Label labelNo5;
        /// <summary>
        /// Editable name links, one per slot, whose Text comes from update_Name.
        /// </summary>
        private System.Windows.Forms.LinkLabel labelPresetName1;
        private System.Windows.Forms.LinkLabel labelPresetName2;
        private System.Windows.Forms.LinkLabel labelPresetName3;
        private System.Windows.Forms.LinkLabel labelPresetName4;
        private System.Windows.Forms.LinkLabel labelPresetName5;
        /// <summary>
        /// Per-slot labels shown in place of Store and Clear for logged-out users on unused slots.
        /// </summary>
        private System.Windows.Forms.Label labelNotInUse1;
        private System.Windows.Forms.Label labelNotInUse2;
        private System.Windows.Forms.Label labelNotInUse3;
        private System.Windows.Forms.Label labelNotInUse4;
        private System.Windows.Forms.Label labelNotInUse5;
        /// <summary>
        /// Shown only while an online recall is in progress.
        /// </summary>
        private System.Windows.Forms.Label labelWait;

        #endregion
    }
}
