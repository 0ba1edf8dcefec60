using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Dialogs;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Windows;
using SolteTo.Gui.Windows;
using SolteTo.Gui.Controls;
using SolteTo.Framework.Controls;
using SolteTo.AppTasks;
using DSPControl = PotProcessor.Gui.Controls.DSPControl;
using NamesControl = PotProcessor.Gui.Controls.NamesControl;
using SpeakerTuningExportControl = PotProcessor.Gui.Controls.SpeakerTuningExportControl;
using SpeakerTuningImportControl = SolteTo.Gui.Controls.SpeakerTuningImportControl;


namespace PotProcessor.Gui.Commands
{
    /// <summary>
    /// View Commands Common Constants
    /// </summary>
    static class ViewCommandConst
    {
        public static bool UseModalDialogs = false;
    };

    /// <summary>
    /// Command class that displays the DSP setup dialog in unique instance
    /// </summary>
    internal class ViewDSPSetup : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.Processing, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new DSPControl(), null, Strings.IdDspSetup, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.Processing, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class that displays any dialog
    /// </summary>
    internal class ViewDspDialog : BaseAction
    {
        WindowManager.WindowIdType windowId;
        BaseConfigControl control;
        string dialogTitle;
        bool modal = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewDspDialog(bool m, WindowManager.WindowIdType wId, BaseConfigControl ctrl, string title)
            : base()
        {
            this.modal = m;
            this.windowId = wId;
            this.control = ctrl;
            this.dialogTitle = title;
        }


        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (!modal)
            {
                dlg = WindowManager.FindWindow(windowId, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(control, null, dialogTitle, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!modal)
                {
                    WindowManager.AddWindow(windowId, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }


    /// <summary>
    /// Command class that displays the Call Station setup dialog in unique instance
    /// </summary>
    internal class ViewCallStationSetup : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.CallStationSetup, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new CallStationSetupControl(), null, Strings.IdCallStationSetup, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.CallStationSetup, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }


    /// <summary>
    /// Command class that displays the Control Panel setup dialog in unique instance
    /// </summary>
    internal class ViewControlPanelSetup : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.ControlPanelSetup, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new ControlPanelButtonControl(), null, Strings.IdControlPanelSetup, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.ControlPanelSetup, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }


    /// <summary>
    /// Command class that displays the channel names dialog in unique instance
    /// </summary>
    internal class ViewChannelNames : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.NamesSetup, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new NamesControl(), null, Strings.IdChannelZoneNames, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.NamesSetup, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class that displays the ducking setup dialog in unique instance
    /// </summary>
    internal class ViewDuckingSetup : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.DuckingSetup, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new DuckingSetupControl(), null, Strings.IdDuckingSetup, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.DuckingSetup, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class that displays the override and tones dialog in unique instance
    /// </summary>
    internal class ViewOverrideSetup : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.OverrideSetup, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new OverrideSetupControl(), null, Strings.IdOverrideAndTonesSetup, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.OverrideSetup, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class that displays the override trims dialog in unique instance
    /// </summary>
    internal class ViewOverrideTrimsSetup : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.OverrideTrims, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new OverrideTrimControl(true), null, Strings.IdOverrideTrims, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.OverrideTrims, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class that displays the global tone trims dialog in unique instance
    /// </summary>
    internal class ViewGlobalToneTrimsSetup : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.GlobalToneTrims, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new OverrideTrimControl(false), null, Strings.IdGlobalToneTrims, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.GlobalToneTrims, dlg, true, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class that displays the Presets dialog in unique instance
    /// </summary>
    internal class ViewPresets : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = true; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.Presets, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new PresetsControl(), null, Strings.IdPresets, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.Presets, dlg, false, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class that imports speaker tunings (.axfm) into zone outputs
    /// </summary>
    internal class AdminImportSpeakerTuningsFile : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            SpeakerTuningImportControl import = new SpeakerTuningImportControl { FileFilter = "Matrix Mixer Output EQ Files|*.axfm", FileExt = ".axfm", ChannelIds = new ushort[] { 60, 61, 62, 63, 64, 65, 66, 67 } };
            import.ExpectedFilterCount = PotProcessor.Protocol.Config.SpeakerTuningsAXF.MATRIX_MIXER_EXPECTED_FILTER_COUNT;
            import.NewProgressControl = (axf, outputs) => new PotProcessor.Gui.Controls.SpeakerTuningsProgressControl(axf, outputs);
            BaseConfigDialog dlg = new BaseConfigDialog(import, null, Strings.IdImportOutputChannelDSP, false, BaseContentDialog.OnCloseAction.DontCallOnSave, true);
            dlg.ShowDialog();

            return true;
        }
    }

    /// <summary>
    /// Command class that exports the speaker tunings of one zone output (.axfm)
    /// </summary>
    internal class AdminGenerateSpeakerTuningsFile : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = new BaseConfigDialog(new SpeakerTuningExportControl(), null, Strings.IdExportOutputChannelDSP, false, BaseContentDialog.OnCloseAction.DontCallOnSave, true);
            dlg.ShowDialog();

            return true;
        }
    }

    /// <summary>
    /// Command class that displays the remote RS485 devices dialog in unique instance
    /// </summary>
    internal class ViewRemoteRS485Devs : BaseAction
    {
        /// <summary>
        /// Enable/disable command
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = DevCommsStatusData.DeviceInfoSet.DeviceStatus == SolteTo.AppTasks.DeviceStatus.Online; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            BaseConfigDialog dlg = null;
            if (ViewCommandConst.UseModalDialogs == false)
            {
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.RemoteRS485Devs, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new RS485OnlineControl(), null, Strings.IdRS485DeviceStatus, false, BaseContentDialog.OnCloseAction.DontCallOnSave, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.RemoteRS485Devs, dlg, false, true);
                }
                else
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }
    }
}
