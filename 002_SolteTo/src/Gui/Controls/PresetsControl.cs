#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using AlriVex.Controls;

using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Tools;
using SolteTo.Framework;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;
#endregion

/// ****************************************************************************************
namespace SolteTo.Gui.Controls
{
/// ****************************************************************************************
public class PresetsControl : BaseCommsControl
{
    #region Private Members     ........................................................ 

    /// <summary>
    /// Set by the recall packet's completion routine when the device replies with anything other
    /// than ACKN; read by OnRecallClick after its polling loop.
    /// </summary>
    private bool _recallErrorOccurred;
    /// <summary>
    /// Set by the completion routine when it runs; the polling loop in OnRecallClick stops early on
    /// it, and if it is still false after about three seconds the recall is reported as not
    /// completed.
    /// </summary>
    private bool _recallCompletionSignalled;

    /// <summary>
    /// Snapshot of each control's Enabled state taken just before an online recall, index for index
    /// with _recallStoreClearBtnList, so OnRecallBlockTimerTick can put every control back as it
    /// was.
    /// </summary>
    private List<bool> _enabledStates = new List<bool>();
    /// <summary>
    /// Twenty controls in fixed order (Recall 1 to 5, Store 1 to 5, Clear 1 to 5, name links 1 to
    /// 5) that are disabled together while an online recall is in progress.
    /// </summary>
    private List<Control> _recallStoreClearBtnList;
    /// <summary>
    /// One-shot delay started after a successful online recall; its tick re-enables the controls
    /// and restores the cursor.
    /// </summary>
    private System.Windows.Forms.Timer _recallBlockTimer;
    /// <summary>
    /// Cursor captured before the recall block, assigned back by OnRecallBlockTimerTick.
    /// </summary>
    private System.Windows.Forms.Cursor _defCursor;
    private System.ComponentModel.IContainer components;
    private Label labelNo;
    private Label labelPresetName;
    private Label labelNo1;
    private ButtonControl btnRecall1;
    private ButtonControl btnStore1;
    private ButtonControl btnClear1;
    private ButtonControl btnClear2;
    private ButtonControl btnStore2;
    private ButtonControl btnRecall2;
    private Label labelNo2;
    private ButtonControl btnClear3;
    private ButtonControl btnStore3;
    private ButtonControl btnRecall3;
    private Label labelNo3;
    private ButtonControl btnClear4;
    private ButtonControl btnStore4;
    private ButtonControl btnRecall4;
    private Label labelNo4;
    private ButtonControl btnClear5;
    private ButtonControl btnStore5;
    private ButtonControl btnRecall5;
    private Label labelNo5;
    private LinkLabel labelPresetName1;
    private LinkLabel labelPresetName2;
    private LinkLabel labelPresetName3;
    private LinkLabel labelPresetName4;
    private LinkLabel labelPresetName5;
    private Label labelNotInUse1;
    private Label labelNotInUse2;
    private Label labelNotInUse3;
    private Label labelNotInUse4;
    private Label labelNotInUse5;
    private Label labelWait;
    #endregion
    /// ------------------------------------------------------------------------------------
    #region Constructors        ........................................................

    public PresetsControl() { InitializeComponent(); }

    #endregion
    #region Attributes          ........................................................

    #endregion
    #region Private Methods     ........................................................

    /// <summary>
    /// Called after the control has been attached to the document object
    /// </summary>
    // ------------------------------------------------------------------------------------
    public override void              OnInitialUpdate()
    {
        base.                         OnInitialUpdate();

        // All five Store buttons share one handler, which tells the rows apart by the button's
        // Tag, set to "1" to "5" in InitializeComponent; the Recall, Clear and name-link handlers
        // below work the same way.
        this.                   btnStore1.Click += OnStoreClick;
        this.                   btnStore2.Click += OnStoreClick;
        this.                   btnStore3.Click += OnStoreClick;
        this.                   btnStore4.Click += OnStoreClick;
        this.                   btnStore5.Click += OnStoreClick;

        this.                  btnRecall1.Click += OnRecallClick;
        this.                  btnRecall2.Click += OnRecallClick;
        this.                  btnRecall3.Click += OnRecallClick;
        this.                  btnRecall4.Click += OnRecallClick;
        this.                  btnRecall5.Click += OnRecallClick;

        this.                   btnClear1.Click += OnClearClick;
        this.                   btnClear2.Click += OnClearClick;
        this.                   btnClear3.Click += OnClearClick;
        this.                   btnClear4.Click += OnClearClick;
        this.                   btnClear5.Click += OnClearClick;

        this.            labelPresetName1.LinkClicked += OnNameClick;
        this.            labelPresetName2.LinkClicked += OnNameClick;
        this.            labelPresetName3.LinkClicked += OnNameClick;
        this.            labelPresetName4.LinkClicked += OnNameClick;
        this.            labelPresetName5.LinkClicked += OnNameClick;

        // The wait label is shown only while an online recall holds the controls disabled.
        labelWait.                   Visible = false;

        // Keep this order fixed: _enabledStates is filled and restored by position in this list,
        // so adding or moving a control here changes which state goes back to which control.
        _recallStoreClearBtnList = new List<Control>();
        _recallStoreClearBtnList.Add(btnRecall1);
        _recallStoreClearBtnList.Add(btnRecall2);
        _recallStoreClearBtnList.Add(btnRecall3);
        _recallStoreClearBtnList.Add(btnRecall4);
        _recallStoreClearBtnList.Add(btnRecall5);
        _recallStoreClearBtnList.Add(btnStore1);
        _recallStoreClearBtnList.Add(btnStore2);
        _recallStoreClearBtnList.Add(btnStore3);
        _recallStoreClearBtnList.Add(btnStore4);
        _recallStoreClearBtnList.Add(btnStore5);
        _recallStoreClearBtnList.Add(btnClear1);
        _recallStoreClearBtnList.Add(btnClear2);
        _recallStoreClearBtnList.Add(btnClear3);
        _recallStoreClearBtnList.Add(btnClear4);
        _recallStoreClearBtnList.Add(btnClear5);
        _recallStoreClearBtnList.Add(labelPresetName1);
        _recallStoreClearBtnList.Add(labelPresetName2);
        _recallStoreClearBtnList.Add(labelPresetName3);
        _recallStoreClearBtnList.Add(labelPresetName4);
        _recallStoreClearBtnList.Add(labelPresetName5);

        // A Windows Forms timer ticks on the UI thread, so its handler can touch the controls
        // directly; it stays stopped until OnRecallClick starts it after an acknowledged recall.
        _recallBlockTimer            = new System.Windows.Forms.Timer();
        _recallBlockTimer.Interval   = 3000; // Milliseconds
        _recallBlockTimer.Stop();
        _recallBlockTimer.Tick      += OnRecallBlockTimerTick;

        // Subscribe, then run the handler once so Store/Clear visibility and the not-in-use labels
        // match the current authentication before any change is raised.
        AuthorisationObserver.AuthorisationChanged += OnAuthorisationChanged;
        OnAuthorisationChanged(this, EventArgs.Empty);

        // ParentForm must already be set when this runs; closing the form stops and releases the
        // recall timer.
        ParentForm.FormClosing += ParentForm_FormClosing;
    }
    // ------------------------------------------------------------------------------------
    private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Stops any pending recall-block tick, then releases the timer.
        _recallBlockTimer.Stop();
        _recallBlockTimer.Dispose();
    }
    // ------------------------------------------------------------------------------------
    public override void              OnClose(System.ComponentModel.CancelEventArgs e)
    {
        base.                         OnClose(e);

         // Removes the handler added in OnInitialUpdate so later authorisation changes no longer
         // reach this closed control.
         AuthorisationObserver.       AuthorisationChanged -= OnAuthorisationChanged;
    }
    // ------------------------------------------------------------------------------------
    public override void              OnUpdate()
    {
        base.                         OnUpdate();

        // Refreshes all five rows from the document's current flags and names; the forceUpdate
        // argument is passed but neither ApplyUpdate overload reads it.
        var config                  = (IDspConfigDocument)Document;

        ApplyUpdate(true,  config.GlobalObjects.GObjPresetInUse1);
        ApplyUpdate(true,  config.GlobalObjects.GObjPresetInUse2);
        ApplyUpdate(true,  config.GlobalObjects.GObjPresetInUse3);
        ApplyUpdate(true,  config.GlobalObjects.GObjPresetInUse4);
        ApplyUpdate(true,  config.GlobalObjects.GObjPresetInUse5);

        ApplyUpdate(true,  config.GlobalObjects.GObjNamePreset1);
        ApplyUpdate(true,  config.GlobalObjects.GObjNamePreset2);
        ApplyUpdate(true,  config.GlobalObjects.GObjNamePreset3);
        ApplyUpdate(true,  config.GlobalObjects.GObjNamePreset4);
        ApplyUpdate(true,  config.GlobalObjects.GObjNamePreset5);
    }
    // ------------------------------------------------------------------------------------
    private void                      ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
    {
        // While this flag is raised the click and link handlers return at once, so nothing
        // triggered by these programmatic updates is treated as user input; it is cleared again at
        // the end.
        DisableEventsFlag           = true;

        // Global object numbers 17 to 21 are the names of presets 1 to 5 (the processor's 84 to
        // 88 are shifted onto them). Other numbers are ignored.
        switch (gObj.GlobalObjectNumber - ((IDspConfigDocument)Document).GlobalObjects.GObjNamePreset1.GlobalObjectNumber + 17)
        {
            // The switch value is the object's number minus GObjNamePreset1's number plus 17, so
            // GObjNamePreset1 gives 17 and a name object two numbers above it gives 19 and updates
            // labelPresetName3; any offset outside 0 to 4 matches no case.
            case 17:   SetPresetNameLabel(labelPresetName1, gObj.NameString);  break;
            case 18:   SetPresetNameLabel(labelPresetName2, gObj.NameString);  break;
            case 19:   SetPresetNameLabel(labelPresetName3, gObj.NameString);  break;
            case 20:   SetPresetNameLabel(labelPresetName4, gObj.NameString);  break;
            case 21:   SetPresetNameLabel(labelPresetName5, gObj.NameString);  break;  
        }

        DisableEventsFlag           = false;
    }
    // ------------------------------------------------------------------------------------
    private void                      SetPresetNameLabel(LinkLabel ll, string s)
    {
        // A null or empty name shows the localised IdNoName text instead, so the link is never
        // blank.
        if (s == null || s == string.Empty)
             ll.Text   = Strings.IdNoName;
        else ll.Text   = s;
    }
    // ------------------------------------------------------------------------------------
    private void                      ApplyUpdate(bool forceUpdate, GlobalObjBooleanFlag gObj)
    {
        // Same scheme as the name overload: the value is the object's number minus
        // GObjPresetInUse1's number plus 22, so an in-use object three numbers above the first
        // gives 25 and updates row 4.
        DisableEventsFlag           = true;

        // Global object numbers 22 to 26 are the in-use flags of presets 1 to 5 (the processor's
        // 89 to 93 are shifted onto them). An unused preset
        // shows its number in red, and its name link, Clear and Recall are disabled.
        switch (gObj.GlobalObjectNumber - ((IDspConfigDocument)Document).GlobalObjects.GObjPresetInUse1.GlobalObjectNumber + 22)
        {
            // In use: the row number is drawn in a fixed opaque ARGB colour instead of red, and
            // the name link, Clear and Recall follow the flag.
            case 22:   if (gObj.Flag) labelNo1.ForeColor = Color.FromArgb(255, 173, 255, 0);
                       else labelNo1.ForeColor = Color.Red;
                       // The Store button is not touched here, so an unused slot can still be
                       // stored into.
                       labelPresetName1.Enabled = gObj.Flag;
                       btnClear1       .Enabled = gObj.Flag;                   
                       btnRecall1      .Enabled = gObj.Flag; // recall not needed - but use to indicate preset in use
                       break;

            case 23:    if (gObj.Flag) labelNo2.ForeColor = Color.FromArgb(255, 173, 255, 0);
                        else labelNo2.ForeColor = Color.Red;
                        labelPresetName2.Enabled = gObj.Flag;
                        btnClear2       .Enabled = gObj.Flag;                   
                        btnRecall2      .Enabled = gObj.Flag; // recall not needed - but use to indicate preset in use
                        break;
                        
            case 24:    if (gObj.Flag) labelNo3.ForeColor = Color.FromArgb(255, 173, 255, 0);
                        else labelNo3.ForeColor = Color.Red;
                        labelPresetName3.Enabled = gObj.Flag;
                        btnClear3       .Enabled = gObj.Flag;                   
                        btnRecall3      .Enabled = gObj.Flag; // recall not needed - but use to indicate preset in use
                        break;
                        
            case 25:    if (gObj.Flag) labelNo4.ForeColor = Color.FromArgb(255, 173, 255, 0);
                        else labelNo4.ForeColor = Color.Red;
                        labelPresetName4.Enabled = gObj.Flag;
                        btnClear4       .Enabled = gObj.Flag;                   
                        btnRecall4      .Enabled = gObj.Flag; // recall not needed - but use to indicate preset in use
                        break;

            case 26:    if (gObj.Flag) labelNo5.ForeColor = Color.FromArgb(255, 173, 255, 0);
                        else labelNo5.ForeColor = Color.Red;
                        labelPresetName5.Enabled = gObj.Flag;
                        btnClear5       .Enabled = gObj.Flag;                   
                        btnRecall5      .Enabled = gObj.Flag; // recall not needed - but use to indicate preset in use
                        break;
        }

        DisableEventsFlag           = false;
    }
    // ------------------------------------------------------------------------------------
    private void                      OnAuthorisationChanged(object sender, EventArgs e)
    {
        var config                  = (IDspConfigDocument)Document;

        // Store and Clear are shown only to an authenticated user.
        var isAuth                  = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
        btnStore1.                  Visible = isAuth;
        btnStore2.                  Visible = isAuth;
        btnStore3.                  Visible = isAuth;
        btnStore4.                  Visible = isAuth;
        btnStore5.                  Visible = isAuth;
        btnClear1.                  Visible = isAuth;
        btnClear2.                  Visible = isAuth;
        btnClear3.                  Visible = isAuth;
        btnClear4.                  Visible = isAuth;
        btnClear5.                  Visible = isAuth;

        // For an unauthenticated user an unused slot shows the not-in-use label, moved to the
        // hidden Store button's Left so it takes that spot; these labels are set only in this
        // handler, not when a flag later changes.
        labelNotInUse1.             Visible = ! isAuth && ! config.GlobalObjects.GObjPresetInUse1.Flag;
        labelNotInUse1.             Left    =            btnStore1.Left;

        labelNotInUse2.             Visible = ! isAuth && ! config.GlobalObjects.GObjPresetInUse2.Flag;
        labelNotInUse2.             Left    =            btnStore2.Left;

        labelNotInUse3.             Visible = ! isAuth && ! config.GlobalObjects.GObjPresetInUse3.Flag;
        labelNotInUse3.             Left    =            btnStore3.Left;

        labelNotInUse4.             Visible = ! isAuth && ! config.GlobalObjects.GObjPresetInUse4.Flag;
        labelNotInUse4.             Left    =            btnStore4.Left;

        labelNotInUse5.             Visible = ! isAuth && ! config.GlobalObjects.GObjPresetInUse5.Flag;
        labelNotInUse5.             Left    =            btnStore5.Left;
    }
    // ------------------------------------------------------------------------------------
    private void                      OnStoreClick(object sender, EventArgs e)
    {
        // Ignores clicks while ApplyUpdate is changing the controls.
        if (DisableEventsFlag) return;

        // The Tag holds "1" to "5"; any other number falls to the default case and the click does
        // nothing.
        var num                     = Convert.ToInt32((sender as Control).Tag);
        var config                  = (IDspConfigDocument)Document;
        GlobalObjBooleanFlag  inUse = null;
        GlobalObjNameString   name  = null;
        LinkLabel             label = null;

        switch (num)
        {
            case 1:     inUse = config.GlobalObjects.GObjPresetInUse1;
                        name  = config.GlobalObjects.GObjNamePreset1;
                        label = labelPresetName1;
                        break;

            case 2:     inUse = config.GlobalObjects.GObjPresetInUse2;
                        name  = config.GlobalObjects.GObjNamePreset2;
                        label = labelPresetName2;
                        break;

            case 3:     inUse = config.GlobalObjects.GObjPresetInUse3;
                        name  = config.GlobalObjects.GObjNamePreset3;
                        label = labelPresetName3;
                        break;

            case 4:     inUse = config.GlobalObjects.GObjPresetInUse4;
                        name  = config.GlobalObjects.GObjNamePreset4;
                        label = labelPresetName4;
                        break;

            case 5:     inUse = config.GlobalObjects.GObjPresetInUse5;
                        name  = config.GlobalObjects.GObjNamePreset5;
                        label = labelPresetName5;
                        break;

            default:    return;                                                
        }

        // ModalWorkerControlActive stays true across the name dialog, the copy and any progress
        // dialog, and is reset on both ways out of this method.
        ConfigObserver.ModalWorkerControlActive = true;

        // Cancelling the name dialog abandons the whole store, leaving the stored preset and its
        // flag untouched; on OK the new name is already in the name object and shown in the link.
        if (! DoPresetNameEdit(config, name, num, label))
        {
              ConfigObserver.ModalWorkerControlActive = false;
              return;
        }

        // Direction is live into stored: each preset object of the live block is copied onto the
        // matching object of slot num.
        var srcPreset               = config.LivePreset;
        var dstPreset               = config.GetStoredPreset(num);
        CopyPreset(config, dstPreset, srcPreset, true);

        // The slot is marked in use only after the copy, then the document is marked modified and
        // both changed objects are announced to observers.
        inUse.                      Flag = true;

        config.                     IsModified = true; 
        DoNotifyGlobalObjectChange( ConfigObserver.NotifySource.User, inUse);
        DoNotifyGlobalObjectChange( ConfigObserver.NotifySource.User, name);
        // Refreshes this row at once, enabling its name link, Recall and Clear and recolouring its
        // number.
        ApplyUpdate(false, inUse);
        
        // - - - Store progress

        if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
        {
              // Online only: the modal progress dialog is given the slot number and both objects;
              // offline no dialog is shown.
              var ctl               = new PresetsStoreProgressControl(num, inUse, name);
              var dlg               = new BaseContentDialog(ctl, null, Strings.IdStoreProgress, false, BaseContentDialog.OnCloseAction.DontCallOnSave, false);
              dlg.                    ShowDialog();
        }

        // - - -

        ConfigObserver.ModalWorkerControlActive = false;
    }
    // ------------------------------------------------------------------------------------
    private void                      OnRecallClick(object sender, EventArgs e)
    {
        if (DisableEventsFlag) return;

        int num;
        try
        {
            // Unlike Store and Clear, a Tag that does not convert makes the click return quietly
            // here.
            num                     = Convert.ToInt32((sender as Control).Tag);
        }
        catch
        {
            return;
        }
        // Slot numbers outside AudioSysConstants.MinStoredPreset to MaxStoredPreset are ignored.
        if (num < AudioSysConstants.MinStoredPreset || num > AudioSysConstants.MaxStoredPreset) return;

        // Both flags start false for this recall; the completion routine sets them while the loop
        // below polls.
        _recallErrorOccurred        = false;
        _recallCompletionSignalled  = false;

        ConfigObserver.ModalWorkerControlActive = true;

        if (DevCommsStatusData.       DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
        {
            // ---
            // If the device is online we need to wait for the device to recall the preset
            // ie the device is not just handling the recall itself.
            // In the case that we are online, interaction with the controls is temporarily
            // inhibited and a timer is started to re-enable controls again.
            // ---

            labelWait.Visible       = true;

            // Each control's current Enabled state is saved in list order before it is disabled,
            // so controls of unused presets come back disabled rather than all becoming enabled.
            _enabledStates.         Clear();
            foreach (var ctrl in _recallStoreClearBtnList)
            {
               _enabledStates.      Add(ctrl.Enabled);
                ctrl.               Enabled = false;
            }
            // Repaints now, since the polling loop below keeps the UI thread busy and would
            // otherwise hold back painting of the disabled controls and the wait label.
            Refresh();

            // The packet carries the slot as a byte; num has already been checked against the
            // stored preset range.
            var recallPacket            = new NetPacketPset { TargetNum = (byte)num };
            var devCommsData            = new DevCommsData  { Packet = recallPacket, IsRetry = false, Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE };
            devCommsData.               CompletionRoutine += delegate(BaseNetPacket packet, bool retriesExhausted)
                                                             {
                                                                 // Any reply packet whose Command is not ACKN counts
                                                                 // as an error; a null packet only marks completion,
                                                                 // and retriesExhausted is not read.
                                                                 if (packet != null && packet.Command != "ACKN")
                                                                     _recallErrorOccurred = true;
                                                                 _recallCompletionSignalled = true;
                                                             };

            // Hands the request to the comms task; its outcome arrives through the completion
            // routine above.
            var appTask                 = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
                                          appTask.Notify(devCommsData);

            // Polls every 250 ms (five 50 ms sleeps) for about 3 s, so at most twelve checks, and
            // stops at the first check after completion is signalled; the UI thread is held for
            // this whole time.
            var timeOut                 = DateTime.Now;
            while ((DateTime.Now - timeOut).TotalSeconds < 3)
            {
                for (var i = 0; i < 5; i++) Thread.Sleep(50);
                if (_recallCompletionSignalled) break;
            }

            // A device error shows a warning and restores the controls at once; the live preset is
            // not changed.
            if (_recallErrorOccurred)
            {
                MessageBox.             Show(Strings.IdPresetChangeWarning, Strings.IdWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Saved because OnRecallBlockTimerTick assigns _defCursor back to Cursor, which
                // here leaves the cursor as it is.
                _defCursor              = Cursor;
                OnRecallBlockTimerTick(this, EventArgs.Empty);
            }
            else if (! _recallCompletionSignalled)
            {
                // No completion within the wait: warn and restore the controls, again without
                // copying anything.
                MessageBox.             Show(Strings.IdPresetRecallFailedToComplete, Strings.IdWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _defCursor              = Cursor;
                OnRecallBlockTimerTick(this, EventArgs.Empty);
            }
            else
            {
                // Do effective copy of preset object in use
                var config              = (IDspConfigDocument)Document;
                // After the device acknowledges, the stored slot is also copied into the
                // document's live preset.
                var dstPreset           = config.LivePreset;
                var srcPreset           = config.GetStoredPreset(num);
                CopyPreset(config, dstPreset, srcPreset, true);

                // CopyPreset has just set the Default cursor, which is what the tick will restore;
                // the wait cursor and disabled controls then hold for the timer's 3000 ms.
                _defCursor              = Cursor;
                Cursor                  = Cursors.WaitCursor;
                _recallBlockTimer.      Start();
            }
        }
        else
        {
            // ---
            // If the device is offline we can simply copy the recalled
            // preset object into the live preset object.
            // ---
            var config                  = (IDspConfigDocument)Document;
            // Offline the recall is only this document copy: no packet, no wait and no disabling
            // of controls.
            var dstPreset               = config.LivePreset;
            var srcPreset               = config.GetStoredPreset(num);
            CopyPreset(config, dstPreset, srcPreset, true);
        }

        ConfigObserver.ModalWorkerControlActive = false;
    }
    // ------------------------------------------------------------------------------------
    private void                        OnRecallBlockTimerTick(object sender, EventArgs e)
    {
        // Stops first so the timer ticks only once per recall; when OnRecallClick calls this
        // method directly the timer is already stopped.
        _recallBlockTimer.              Stop();
        labelWait.                      Visible = false;

        var idx                         = 0;
        foreach (var ctrl in _recallStoreClearBtnList)
        {
            // Restores by position, so _enabledStates must hold one entry per list control, as
            // filled by the last online recall.
            ctrl.                       Enabled = _enabledStates[idx++];
        }
        Refresh();
        Cursor                          = _defCursor;
    }
    // ------------------------------------------------------------------------------------
    private void                      OnClearClick(object sender, EventArgs e)
    {
        if (DisableEventsFlag) return;

        // Same Tag rule as Store: numbers other than 1 to 5 reach the default case and return.
        var num                     = Convert.ToInt32((sender as Control).Tag);
        var config                  = (IDspConfigDocument)Document;
        GlobalObjBooleanFlag  inUse = null;
        GlobalObjNameString   name  = null;

        switch (num)
        {
            case 1:     inUse = config.GlobalObjects.GObjPresetInUse1;
                        name  = config.GlobalObjects.GObjNamePreset1;
                        break;

            case 2:     inUse = config.GlobalObjects.GObjPresetInUse2;
                        name  = config.GlobalObjects.GObjNamePreset2;
                        break;

            case 3:     inUse = config.GlobalObjects.GObjPresetInUse3;
                        name  = config.GlobalObjects.GObjNamePreset3;
                        break;

            case 4:     inUse = config.GlobalObjects.GObjPresetInUse4;
                        name  = config.GlobalObjects.GObjNamePreset4;
                        break;

            case 5:     inUse = config.GlobalObjects.GObjPresetInUse5;
                        name  = config.GlobalObjects.GObjNamePreset5;
                        break;

            default:    return;
        }

        // Clearing resets only the flag and the name; the stored preset objects themselves are
        // left as they are. The name becomes the localised IdPreset text, a space and the number,
        // so slot 3 gets that text followed by " 3".
        inUse.      Flag            = false;
        name.       NameString      = string.Format("{0} {1}", Strings.IdPreset, num);
        config.     IsModified      = true; 
        DoNotifyGlobalObjectChange( ConfigObserver.NotifySource.User, inUse);
        DoNotifyGlobalObjectChange( ConfigObserver.NotifySource.User, name);
        // Both overloads run because both objects changed: the row is disabled and its link shows
        // the reset name.
        ApplyUpdate(false, inUse);
        ApplyUpdate(false, name);

        // Online, both objects are sent to the device as well.
        if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
        {
            TransmitGlobalObject(inUse, false);
            TransmitGlobalObject(name,  false);
        }
    }
    // ------------------------------------------------------------------------------------
    private void                      OnNameClick(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (DisableEventsFlag) return;

        // Same Tag rule as the buttons; the name link's Tag is "1" to "5".
        var num                     = Convert.ToInt32((sender as Control).Tag);
        var config                  = (IDspConfigDocument)Document;
        GlobalObjNameString   name  = null;

        switch (num)
        {
            case 1:  name = config.GlobalObjects.GObjNamePreset1;  break;
            case 2:  name = config.GlobalObjects.GObjNamePreset2;  break;
            case 3:  name = config.GlobalObjects.GObjNamePreset3;  break;
            case 4:  name = config.GlobalObjects.GObjNamePreset4;  break;
            case 5:  name = config.GlobalObjects.GObjNamePreset5;  break;
            default: return;
        }

        // Only a confirmed edit marks the document modified, notifies observers and transmits the
        // name; DoPresetNameEdit has already updated the link text.
        if (DoPresetNameEdit(config, name, num, sender as LinkLabel))
        {
            config.            IsModified = true; 
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, name);
            TransmitGlobalObject      (                                  name, false);
        }
    }
    // ------------------------------------------------------------------------------------
    private bool                      DoPresetNameEdit(IDspConfigDocument config, GlobalObjNameString gObj, int pnum, LinkLabel label)
    {
        // The dialog title is the localised IdEditPresetNameText followed by the slot number, and
        // the box starts with the current name.
        var        title            = String.Format("{0} {1}", Strings.IdEditPresetNameText, pnum);
        var        frm              = new TextFieldForm();
        frm.Text                    = title;
        frm.LabelText               = Strings.IdEnterNewNameText;
        frm.EditBoxText             = gObj.NameString;
        // A limit of 31 bytes on the encoded name is handed to TextFieldForm.
        frm.MaxEncodedByteLength    = 31;

        // Only OK writes the text back to gObj and the link and returns true; any other result
        // leaves both untouched and returns false.
        if (frm.ShowDialog() == DialogResult.OK)
        {
            gObj.NameString         = frm.EditBoxText;
            SetPresetNameLabel(label,  gObj.NameString);
            return true;
        }
        return false;
    }
    // ------------------------------------------------------------------------------------
    private void                      CopyPreset(IDspConfigDocument config, IPresetObjectsBlock dstPreset, IPresetObjectsBlock srcPreset, bool showWaitCursor)
    {
        // The wait cursor is shown only when asked for, and set back to Default at the end.
        if (showWaitCursor) Cursor  = Cursors.WaitCursor;

        var srcObjects              = new List<BasePresetObject>();
        var dstObjects              = new List<BasePresetObject>();
        // Objects are paired by position, so both blocks must list their preset objects in the
        // same order and the destination must have at least as many as the source.
        srcObjects.                   AddRange(srcPreset.GetAllPresetObjects());
        dstObjects.                   AddRange(dstPreset.GetAllPresetObjects());

        for (var idx = 0; idx < srcObjects.Count; idx++)
        {
            // Only objects for which AttemptToCopy returns true mark the document modified and are
            // announced to observers, so objects it reports as not copied raise no notification.
            if (dstObjects[idx].AttemptToCopy(srcObjects[idx]))
            {
                config.               IsModified = true;
                DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, dstObjects[idx]);
            }
        }

        // Sets Default rather than the cursor that was in place before the copy.
        if (showWaitCursor) Cursor  = Cursors.Default;
    }
    // ------------------------------------------------------------------------------------
    #endregion
    #region Protected Methods   ........................................................

    protected override void           OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
    {
        base.                         OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);  

        // Notifications raised with this control as source are skipped; the handlers in this
        // control refresh their own rows directly.
        if (notificationSrcObject == this) return;

        // Dispatches by runtime type; each overload ignores objects whose number falls outside its
        // five preset slots.
        if (gObj is GlobalObjNameString)    ApplyUpdate(false, gObj as GlobalObjNameString);
        if (gObj is GlobalObjBooleanFlag)   ApplyUpdate(false, gObj as GlobalObjBooleanFlag);
    }

    // ------------------------------------------------------------------------------------
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void                 Dispose(bool disposing)
    {
        // Releases the designer component container only on an explicit dispose, then lets the
        // base class dispose its own resources.
        if (disposing && (components != null))
        {
            components.                      Dispose();
        }

        base.                               Dispose(disposing);
    }
    // ------------------------------------------------------------------------------------
    private void                 InitializeComponent()
    {
        labelNo = new System.Windows.Forms.Label();
        labelPresetName = new System.Windows.Forms.Label();
        labelNo1 = new System.Windows.Forms.Label();
        btnRecall1 = new AlriVex.Controls.ButtonControl();
        btnStore1 = new AlriVex.Controls.ButtonControl();
        btnClear1 = new AlriVex.Controls.ButtonControl();
        btnClear2 = new AlriVex.Controls.ButtonControl();
        btnStore2 = new AlriVex.Controls.ButtonControl();
        btnRecall2 = new AlriVex.Controls.ButtonControl();
        labelNo2 = new System.Windows.Forms.Label();
        btnClear3 = new AlriVex.Controls.ButtonControl();
        btnStore3 = new AlriVex.Controls.ButtonControl();
        btnRecall3 = new AlriVex.Controls.ButtonControl();
        labelNo3 = new System.Windows.Forms.Label();
        btnClear4 = new AlriVex.Controls.ButtonControl();
        btnStore4 = new AlriVex.Controls.ButtonControl();
        btnRecall4 = new AlriVex.Controls.ButtonControl();
        labelNo4 = new System.Windows.Forms.Label();
        btnClear5 = new AlriVex.Controls.ButtonControl();
        btnStore5 = new AlriVex.Controls.ButtonControl();
        btnRecall5 = new AlriVex.Controls.ButtonControl();
        labelNo5 = new System.Windows.Forms.Label();
        labelPresetName1 = new System.Windows.Forms.LinkLabel();
        labelPresetName2 = new System.Windows.Forms.LinkLabel();
        labelPresetName3 = new System.Windows.Forms.LinkLabel();
        labelPresetName4 = new System.Windows.Forms.LinkLabel();
        labelPresetName5 = new System.Windows.Forms.LinkLabel();
        labelNotInUse1 = new System.Windows.Forms.Label();
        labelNotInUse2 = new System.Windows.Forms.Label();
        labelNotInUse3 = new System.Windows.Forms.Label();
        labelNotInUse4 = new System.Windows.Forms.Label();
        labelNotInUse5 = new System.Windows.Forms.Label();
        labelWait = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        this.SuspendLayout();
        // 
        // labelNo
        // 
        this.labelNo.AutoEllipsis = true;
        this.labelNo.BackColor = System.Drawing.Color.Transparent;
        this.labelNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNo.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNo, "");
        this.labelNo.Location = new System.Drawing.Point(35, 42);
        this.labelNo.Name = "labelNo";
        this.labelNo.Size = new System.Drawing.Size(46, 20);
        this.labelNo.TabIndex = 101;
        this.labelNo.Text = "IdId";
        this.labelNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelPresetName
        // 
        this.labelPresetName.AutoEllipsis = true;
        this.labelPresetName.BackColor = System.Drawing.Color.Transparent;
        this.labelPresetName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelPresetName.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelPresetName, "");
        this.labelPresetName.Location = new System.Drawing.Point(84, 42);
        this.labelPresetName.Name = "labelPresetName";
        this.labelPresetName.Size = new System.Drawing.Size(176, 20);
        this.labelPresetName.TabIndex = 102;
        this.labelPresetName.Text = "IdPresetName";
        this.labelPresetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelNo1
        // 
        this.labelNo1.AutoEllipsis = true;
        this.labelNo1.BackColor = System.Drawing.Color.Transparent;
        this.labelNo1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNo1.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNo1, "");
        this.labelNo1.Location = new System.Drawing.Point(35, 88);
        this.labelNo1.Name = "labelNo1";
        this.labelNo1.Size = new System.Drawing.Size(46, 20);
        this.labelNo1.TabIndex = 103;
        this.labelNo1.Text = "1";
        this.labelNo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnRecall1
        // 
        this.btnRecall1.BackColor = System.Drawing.Color.Transparent;
        this.btnRecall1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnRecall1.ButtonLedState = false;
        this.btnRecall1.ButtonText = "IdRecall";
        this.btnRecall1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnRecall1.IsHoverEnabled = true;
        this.btnRecall1.Location = new System.Drawing.Point(276, 78);
        this.btnRecall1.Name = "btnRecall1";
        this.btnRecall1.Size = new System.Drawing.Size(101, 40);
        this.btnRecall1.TabIndex = 105;
        this.btnRecall1.Tag = "1";
        this.btnRecall1.UseSmallHoverHighlight = false;
        // 
        // btnStore1
        // 
        this.btnStore1.BackColor = System.Drawing.Color.Transparent;
        this.btnStore1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnStore1.ButtonLedState = false;
        this.btnStore1.ButtonText = "IdStore";
        this.btnStore1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnStore1.IsHoverEnabled = true;
        this.btnStore1.Location = new System.Drawing.Point(378, 78);
        this.btnStore1.Name = "btnStore1";
        this.btnStore1.Size = new System.Drawing.Size(101, 40);
        this.btnStore1.TabIndex = 106;
        this.btnStore1.Tag = "1";
        this.btnStore1.UseSmallHoverHighlight = false;
        // 
        // btnClear1
        // 
        this.btnClear1.BackColor = System.Drawing.Color.Transparent;
        this.btnClear1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnClear1.ButtonLedState = false;
        this.btnClear1.ButtonText = "IdClear";
        this.btnClear1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClear1.IsHoverEnabled = true;
        this.btnClear1.Location = new System.Drawing.Point(480, 78);
        this.btnClear1.Name = "btnClear1";
        this.btnClear1.Size = new System.Drawing.Size(101, 40);
        this.btnClear1.TabIndex = 107;
        this.btnClear1.Tag = "1";
        this.btnClear1.UseSmallHoverHighlight = false;
        // 
        // btnClear2
        // 
        this.btnClear2.BackColor = System.Drawing.Color.Transparent;
        this.btnClear2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnClear2.ButtonLedState = false;
        this.btnClear2.ButtonText = "IdClear";
        this.btnClear2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClear2.IsHoverEnabled = true;
        this.btnClear2.Location = new System.Drawing.Point(480, 124);
        this.btnClear2.Name = "btnClear2";
        this.btnClear2.Size = new System.Drawing.Size(101, 40);
        this.btnClear2.TabIndex = 112;
        this.btnClear2.Tag = "2";
        this.btnClear2.UseSmallHoverHighlight = false;
        // 
        // btnStore2
        // 
        this.btnStore2.BackColor = System.Drawing.Color.Transparent;
        this.btnStore2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnStore2.ButtonLedState = false;
        this.btnStore2.ButtonText = "IdStore";
        this.btnStore2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnStore2.IsHoverEnabled = true;
        this.btnStore2.Location = new System.Drawing.Point(378, 124);
        this.btnStore2.Name = "btnStore2";
        this.btnStore2.Size = new System.Drawing.Size(101, 40);
        this.btnStore2.TabIndex = 111;
        this.btnStore2.Tag = "2";
        this.btnStore2.UseSmallHoverHighlight = false;
        // 
        // btnRecall2
        // 
        this.btnRecall2.BackColor = System.Drawing.Color.Transparent;
        this.btnRecall2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnRecall2.ButtonLedState = false;
        this.btnRecall2.ButtonText = "IdRecall";
        this.btnRecall2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnRecall2.IsHoverEnabled = true;
        this.btnRecall2.Location = new System.Drawing.Point(276, 124);
        this.btnRecall2.Name = "btnRecall2";
        this.btnRecall2.Size = new System.Drawing.Size(101, 40);
        this.btnRecall2.TabIndex = 110;
        this.btnRecall2.Tag = "2";
        this.btnRecall2.UseSmallHoverHighlight = false;
        // 
        // labelNo2
        // 
        this.labelNo2.AutoEllipsis = true;
        this.labelNo2.BackColor = System.Drawing.Color.Transparent;
        this.labelNo2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNo2.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNo2, "");
        this.labelNo2.Location = new System.Drawing.Point(35, 134);
        this.labelNo2.Name = "labelNo2";
        this.labelNo2.Size = new System.Drawing.Size(46, 20);
        this.labelNo2.TabIndex = 108;
        this.labelNo2.Text = "2";
        this.labelNo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnClear3
        // 
        this.btnClear3.BackColor = System.Drawing.Color.Transparent;
        this.btnClear3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnClear3.ButtonLedState = false;
        this.btnClear3.ButtonText = "IdClear";
        this.btnClear3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClear3.IsHoverEnabled = true;
        this.btnClear3.Location = new System.Drawing.Point(480, 170);
        this.btnClear3.Name = "btnClear3";
        this.btnClear3.Size = new System.Drawing.Size(101, 40);
        this.btnClear3.TabIndex = 117;
        this.btnClear3.Tag = "3";
        this.btnClear3.UseSmallHoverHighlight = false;
        // 
        // btnStore3
        // 
        this.btnStore3.BackColor = System.Drawing.Color.Transparent;
        this.btnStore3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnStore3.ButtonLedState = false;
        this.btnStore3.ButtonText = "IdStore";
        this.btnStore3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnStore3.IsHoverEnabled = true;
        this.btnStore3.Location = new System.Drawing.Point(378, 170);
        this.btnStore3.Name = "btnStore3";
        this.btnStore3.Size = new System.Drawing.Size(101, 40);
        this.btnStore3.TabIndex = 116;
        this.btnStore3.Tag = "3";
        this.btnStore3.UseSmallHoverHighlight = false;
        // 
        // btnRecall3
        // 
        this.btnRecall3.BackColor = System.Drawing.Color.Transparent;
        this.btnRecall3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnRecall3.ButtonLedState = false;
        this.btnRecall3.ButtonText = "IdRecall";
        this.btnRecall3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnRecall3.IsHoverEnabled = true;
        this.btnRecall3.Location = new System.Drawing.Point(276, 170);
        this.btnRecall3.Name = "btnRecall3";
        this.btnRecall3.Size = new System.Drawing.Size(101, 40);
        this.btnRecall3.TabIndex = 115;
        this.btnRecall3.Tag = "3";
        this.btnRecall3.UseSmallHoverHighlight = false;
        // 
        // labelNo3
        // 
        this.labelNo3.AutoEllipsis = true;
        this.labelNo3.BackColor = System.Drawing.Color.Transparent;
        this.labelNo3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNo3.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNo3, "");
        this.labelNo3.Location = new System.Drawing.Point(35, 180);
        this.labelNo3.Name = "labelNo3";
        this.labelNo3.Size = new System.Drawing.Size(46, 20);
        this.labelNo3.TabIndex = 113;
        this.labelNo3.Text = "3";
        this.labelNo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnClear4
        // 
        this.btnClear4.BackColor = System.Drawing.Color.Transparent;
        this.btnClear4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnClear4.ButtonLedState = false;
        this.btnClear4.ButtonText = "IdClear";
        this.btnClear4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClear4.IsHoverEnabled = true;
        this.btnClear4.Location = new System.Drawing.Point(480, 216);
        this.btnClear4.Name = "btnClear4";
        this.btnClear4.Size = new System.Drawing.Size(101, 40);
        this.btnClear4.TabIndex = 122;
        this.btnClear4.Tag = "4";
        this.btnClear4.UseSmallHoverHighlight = false;
        // 
        // btnStore4
        // 
        this.btnStore4.BackColor = System.Drawing.Color.Transparent;
        this.btnStore4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnStore4.ButtonLedState = false;
        this.btnStore4.ButtonText = "IdStore";
        this.btnStore4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnStore4.IsHoverEnabled = true;
        this.btnStore4.Location = new System.Drawing.Point(378, 216);
        this.btnStore4.Name = "btnStore4";
        this.btnStore4.Size = new System.Drawing.Size(101, 40);
        this.btnStore4.TabIndex = 121;
        this.btnStore4.Tag = "4";
        this.btnStore4.UseSmallHoverHighlight = false;
        // 
        // btnRecall4
        // 
        this.btnRecall4.BackColor = System.Drawing.Color.Transparent;
        this.btnRecall4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnRecall4.ButtonLedState = false;
        this.btnRecall4.ButtonText = "IdRecall";
        this.btnRecall4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnRecall4.IsHoverEnabled = true;
        this.btnRecall4.Location = new System.Drawing.Point(276, 216);
        this.btnRecall4.Name = "btnRecall4";
        this.btnRecall4.Size = new System.Drawing.Size(101, 40);
        this.btnRecall4.TabIndex = 120;
        this.btnRecall4.Tag = "4";
        this.btnRecall4.UseSmallHoverHighlight = false;
        // 
        // labelNo4
        // 
        this.labelNo4.AutoEllipsis = true;
        this.labelNo4.BackColor = System.Drawing.Color.Transparent;
        this.labelNo4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNo4.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNo4, "");
        this.labelNo4.Location = new System.Drawing.Point(35, 226);
        this.labelNo4.Name = "labelNo4";
        this.labelNo4.Size = new System.Drawing.Size(46, 20);
        this.labelNo4.TabIndex = 118;
        this.labelNo4.Text = "4";
        this.labelNo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnClear5
        // 
        this.btnClear5.BackColor = System.Drawing.Color.Transparent;
        this.btnClear5.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnClear5.ButtonLedState = false;
        this.btnClear5.ButtonText = "IdClear";
        this.btnClear5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClear5.IsHoverEnabled = true;
        this.btnClear5.Location = new System.Drawing.Point(480, 262);
        this.btnClear5.Name = "btnClear5";
        this.btnClear5.Size = new System.Drawing.Size(101, 40);
        this.btnClear5.TabIndex = 127;
        this.btnClear5.Tag = "5";
        this.btnClear5.UseSmallHoverHighlight = false;
        // 
        // btnStore5
        // 
        this.btnStore5.BackColor = System.Drawing.Color.Transparent;
        this.btnStore5.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnStore5.ButtonLedState = false;
        this.btnStore5.ButtonText = "IdStore";
        this.btnStore5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnStore5.IsHoverEnabled = true;
        this.btnStore5.Location = new System.Drawing.Point(378, 262);
        this.btnStore5.Name = "btnStore5";
        this.btnStore5.Size = new System.Drawing.Size(101, 40);
        this.btnStore5.TabIndex = 126;
        this.btnStore5.Tag = "5";
        this.btnStore5.UseSmallHoverHighlight = false;
        // 
        // btnRecall5
        // 
        this.btnRecall5.BackColor = System.Drawing.Color.Transparent;
        this.btnRecall5.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.eMedium;
        this.btnRecall5.ButtonLedState = false;
        this.btnRecall5.ButtonText = "IdRecall";
        this.btnRecall5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnRecall5.IsHoverEnabled = true;
        this.btnRecall5.Location = new System.Drawing.Point(276, 262);
        this.btnRecall5.Name = "btnRecall5";
        this.btnRecall5.Size = new System.Drawing.Size(101, 40);
        this.btnRecall5.TabIndex = 125;
        this.btnRecall5.Tag = "5";
        this.btnRecall5.UseSmallHoverHighlight = false;
        // 
        // labelNo5
        // 
        this.labelNo5.AutoEllipsis = true;
        this.labelNo5.BackColor = System.Drawing.Color.Transparent;
        this.labelNo5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNo5.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNo5, "");
        this.labelNo5.Location = new System.Drawing.Point(35, 272);
        this.labelNo5.Name = "labelNo5";
        this.labelNo5.Size = new System.Drawing.Size(46, 20);
        this.labelNo5.TabIndex = 123;
        this.labelNo5.Text = "5";
        this.labelNo5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelPresetName1
        // 
        this.labelPresetName1.ActiveLinkColor = System.Drawing.Color.Silver;
        this.labelPresetName1.AutoEllipsis = true;
        this.labelPresetName1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
        this.labelPresetName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelPresetName1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelPresetName1.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.labelPresetName1.LinkColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelPresetName1, "");
        this.labelPresetName1.Location = new System.Drawing.Point(85, 87);
        this.labelPresetName1.Name = "labelPresetName1";
        this.labelPresetName1.Size = new System.Drawing.Size(170, 23);
        this.labelPresetName1.TabIndex = 128;
        this.labelPresetName1.TabStop = true;
        this.labelPresetName1.Tag = "1";
        this.labelPresetName1.Text = "#";
        this.labelPresetName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelPresetName2
        // 
        this.labelPresetName2.ActiveLinkColor = System.Drawing.Color.Silver;
        this.labelPresetName2.AutoEllipsis = true;
        this.labelPresetName2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
        this.labelPresetName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelPresetName2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelPresetName2.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.labelPresetName2.LinkColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelPresetName2, "");
        this.labelPresetName2.Location = new System.Drawing.Point(85, 133);
        this.labelPresetName2.Name = "labelPresetName2";
        this.labelPresetName2.Size = new System.Drawing.Size(170, 23);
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
        this.labelPresetName3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
        this.labelPresetName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelPresetName3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelPresetName3.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.labelPresetName3.LinkColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelPresetName3, "");
        this.labelPresetName3.Location = new System.Drawing.Point(85, 179);
        this.labelPresetName3.Name = "labelPresetName3";
        this.labelPresetName3.Size = new System.Drawing.Size(170, 23);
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
        this.labelPresetName4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
        this.labelPresetName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelPresetName4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelPresetName4.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.labelPresetName4.LinkColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelPresetName4, "");
        this.labelPresetName4.Location = new System.Drawing.Point(85, 225);
        this.labelPresetName4.Name = "labelPresetName4";
        this.labelPresetName4.Size = new System.Drawing.Size(170, 23);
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
        this.labelPresetName5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
        this.labelPresetName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelPresetName5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelPresetName5.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.labelPresetName5.LinkColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelPresetName5, "");
        this.labelPresetName5.Location = new System.Drawing.Point(85, 271);
        this.labelPresetName5.Name = "labelPresetName5";
        this.labelPresetName5.Size = new System.Drawing.Size(170, 23);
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
        this.labelNotInUse1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNotInUse1.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNotInUse1, "");
        this.labelNotInUse1.Location = new System.Drawing.Point(576, 88);
        this.labelNotInUse1.Name = "labelNotInUse1";
        this.labelNotInUse1.Size = new System.Drawing.Size(176, 20);
        this.labelNotInUse1.TabIndex = 133;
        this.labelNotInUse1.Text = "IdPresetNotInUse";
        this.labelNotInUse1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelNotInUse1.Visible = false;
        // 
        // labelNotInUse2
        // 
        this.labelNotInUse2.AutoEllipsis = true;
        this.labelNotInUse2.BackColor = System.Drawing.Color.Transparent;
        this.labelNotInUse2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNotInUse2.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNotInUse2, "");
        this.labelNotInUse2.Location = new System.Drawing.Point(576, 134);
        this.labelNotInUse2.Name = "labelNotInUse2";
        this.labelNotInUse2.Size = new System.Drawing.Size(176, 20);
        this.labelNotInUse2.TabIndex = 134;
        this.labelNotInUse2.Text = "IdPresetNotInUse";
        this.labelNotInUse2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelNotInUse2.Visible = false;
        // 
        // labelNotInUse3
        // 
        this.labelNotInUse3.AutoEllipsis = true;
        this.labelNotInUse3.BackColor = System.Drawing.Color.Transparent;
        this.labelNotInUse3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNotInUse3.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNotInUse3, "");
        this.labelNotInUse3.Location = new System.Drawing.Point(576, 180);
        this.labelNotInUse3.Name = "labelNotInUse3";
        this.labelNotInUse3.Size = new System.Drawing.Size(176, 20);
        this.labelNotInUse3.TabIndex = 135;
        this.labelNotInUse3.Text = "IdPresetNotInUse";
        this.labelNotInUse3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelNotInUse3.Visible = false;
        // 
        // labelNotInUse4
        // 
        this.labelNotInUse4.AutoEllipsis = true;
        this.labelNotInUse4.BackColor = System.Drawing.Color.Transparent;
        this.labelNotInUse4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNotInUse4.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNotInUse4, "");
        this.labelNotInUse4.Location = new System.Drawing.Point(576, 226);
        this.labelNotInUse4.Name = "labelNotInUse4";
        this.labelNotInUse4.Size = new System.Drawing.Size(176, 20);
        this.labelNotInUse4.TabIndex = 136;
        this.labelNotInUse4.Text = "IdPresetNotInUse";
        this.labelNotInUse4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelNotInUse4.Visible = false;
        // 
        // labelNotInUse5
        // 
        this.labelNotInUse5.AutoEllipsis = true;
        this.labelNotInUse5.BackColor = System.Drawing.Color.Transparent;
        this.labelNotInUse5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNotInUse5.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelNotInUse5, "");
        this.labelNotInUse5.Location = new System.Drawing.Point(576, 272);
        this.labelNotInUse5.Name = "labelNotInUse5";
        this.labelNotInUse5.Size = new System.Drawing.Size(176, 20);
        this.labelNotInUse5.TabIndex = 137;
        this.labelNotInUse5.Text = "IdPresetNotInUse";
        this.labelNotInUse5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelNotInUse5.Visible = false;
        // 
        // labelWait
        // 
        this.labelWait.AutoEllipsis = true;
        this.labelWait.BackColor = System.Drawing.Color.Transparent;
        this.labelWait.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelWait.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.staticControlExtender.SetLocalisationId(this.labelWait, "");
        this.labelWait.Location = new System.Drawing.Point(276, 42);
        this.labelWait.Name = "labelWait";
        this.labelWait.Size = new System.Drawing.Size(305, 20);
        this.labelWait.TabIndex = 138;
        this.labelWait.Text = "IdWaitRecallInProgress";
        this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.labelWait.Visible = false;
        // 
        // PresetsControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = global::SolteTo.Properties.Resources.preset_background_v2;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Controls.Add(this.labelNotInUse5);
        this.Controls.Add(this.labelNotInUse4);
        this.Controls.Add(this.labelNotInUse3);
        this.Controls.Add(this.labelNotInUse2);
        this.Controls.Add(this.labelNotInUse1);
        this.Controls.Add(this.labelPresetName5);
        this.Controls.Add(this.labelPresetName4);
        this.Controls.Add(this.labelPresetName3);
        this.Controls.Add(this.labelPresetName2);
        this.Controls.Add(this.labelPresetName1);
        this.Controls.Add(this.btnClear5);
        this.Controls.Add(this.btnStore5);
        this.Controls.Add(this.btnRecall5);
        this.Controls.Add(this.labelNo5);
        this.Controls.Add(this.btnClear4);
        this.Controls.Add(this.btnStore4);
        this.Controls.Add(this.btnRecall4);
        this.Controls.Add(this.labelNo4);
        this.Controls.Add(this.btnClear3);
        this.Controls.Add(this.btnStore3);
        this.Controls.Add(this.btnRecall3);
        this.Controls.Add(this.labelNo3);
        this.Controls.Add(this.btnClear2);
        this.Controls.Add(this.btnStore2);
        this.Controls.Add(this.btnRecall2);
        this.Controls.Add(this.labelNo2);
        this.Controls.Add(this.btnClear1);
        this.Controls.Add(this.btnStore1);
        this.Controls.Add(this.btnRecall1);
        this.Controls.Add(this.labelNo1);
        this.Controls.Add(this.labelPresetName);
        this.Controls.Add(this.labelNo);
        this.Controls.Add(this.labelWait);
        this.Name = "PresetsControl";
        this.Size = new System.Drawing.Size(616, 342);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        this.ResumeLayout(false);

    }
	#endregion
}
}
