using SolteTo.AppTasks;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Windows;


namespace SolteTo.Gui.Commands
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
        BaseCommsControl control;
        string dialogTitle;
        bool modal = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewDspDialog(bool m, WindowManager.WindowIdType wId, BaseCommsControl ctrl, string title)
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
                dlg = new BaseConfigDialog(new NamesControl(), null, Strings.IdChannelNames, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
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
    /// Command class that displays the amplifier standby settings dialog in unique instance
    /// </summary>
    internal class ViewStandbySettings : BaseAction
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
                dlg = WindowManager.FindWindow(WindowManager.WindowIdType.AmpStandbySettings, true);
            }
            if (dlg == null)
            {
                dlg = new BaseConfigDialog(new AmpStandbyControl(), null, Strings.IdStandbySettings, false, BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
                if (!ViewCommandConst.UseModalDialogs)
                {
                    WindowManager.AddWindow(WindowManager.WindowIdType.AmpStandbySettings, dlg, true, true);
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
    /// Command class that imports speaker tunings (.axfa) into output channels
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
            BaseConfigDialog dlg = new BaseConfigDialog(new SpeakerTuningImportControl(), null, Strings.IdImportOutputChannelDSP, false, BaseContentDialog.OnCloseAction.DontCallOnSave, true);
            dlg.ShowDialog();

            return true;
        }
    }

    /// <summary>
    /// Command class that exports the speaker tunings of one output channel (.axfa)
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
}
