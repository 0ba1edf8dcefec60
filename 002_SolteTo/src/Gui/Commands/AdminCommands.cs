using System;
using System.Windows.Forms;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;

namespace SolteTo.Gui.Commands
{
    /// <summary>
    /// Command - administrator sign-in. One attempt per Execute: a wrong password is reported
    /// with the number of failed attempts so far and Execute returns false.
    /// </summary>
    internal class AdminMode : BaseAction
    {
        private static int _failedAttempts = 0;

        /// <summary>
        /// Enable command only while not signed in
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = !ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true when the administrator signed in, false when cancelled or refused</returns>
        public override bool Execute()
        {
            AdminLoginDialog dlg = new AdminLoginDialog();
            dlg.SetDialogTextStrings(Strings.IdAdminLogin, Strings.IdEnterAdminPassword);

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            if (!ApplicationManager.AuthenticationProvider.TestAuthenticate(dlg.Password).IsAuthenticated)
            {
                _failedAttempts++;
                MessageBox.Show(Strings.IdIncorrectAdminPasswordMsg + _failedAttempts.ToString(),
                    Strings.IdAdminLogin, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            _failedAttempts = 0;
            AuthorisationObserver.NotifyAuthorisationChanged();
            return true;
        }
    }

    /// <summary>
    /// Command - administrator sign-out.
    /// </summary>
    internal class AdminLogout : BaseAction
    {
        /// <summary>
        /// Enable command only while signed in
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
            ApplicationManager.AuthenticationProvider.Logout();
            AuthorisationObserver.NotifyAuthorisationChanged();
            return true;
        }
    }

    /// <summary>
    /// Command - change the administrator password: the current one, then the new one twice.
    /// </summary>
    internal class AdminPasswordChange : BaseAction
    {
        /// <summary>
        /// Enable command only while signed in
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true when the password was changed, false otherwise</returns>
        public override bool Execute()
        {
            string current, newPassword, confirm;

            if (!AskPassword(Strings.IdEnterCurrentAdminPassword, out current) ||
                !AskPassword(Strings.IdEnterNewAdminPassword, out newPassword) ||
                !AskPassword(Strings.IdConfirmNewAdminPassword, out confirm))
            {
                return false;
            }

            if (newPassword != confirm)
            {
                MessageBox.Show(Strings.IdNewPasswordsDoNotMatch, Strings.IdChangeAdministratorPassword,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!ApplicationManager.AuthenticationProvider.ChangePassword(current, newPassword))
            {
                MessageBox.Show(Strings.IdInvalidPassword, Strings.IdChangeAdministratorPassword,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            MessageBox.Show(Strings.IdSuccessfullyChangedPassword, Strings.IdChangeAdministratorPassword,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private static bool AskPassword(string caption, out string password)
        {
            AdminLoginDialog dlg = new AdminLoginDialog();
            dlg.SetDialogTextStrings(Strings.IdChangeAdministratorPassword, caption);
            bool ok = dlg.ShowDialog() == DialogResult.OK;
            password = ok ? dlg.Password : null;
            return ok;
        }
    }

    /// <summary>
    /// Command - change the hardware (service) password of the connected unit. When the unit
    /// enforces its password, the current one must be given first.
    /// </summary>
    internal class AdminHardwarePasswordChange : BaseAction
    {
        /// <summary>
        /// Enable command only while signed in and online
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated &&
                    (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online);
            }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true when the unit took the new password, false otherwise</returns>
        public override bool Execute()
        {
            if (Enabled == false)
            {
                return false;
            }

            AppTaskHwPassword task = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwPassword>();
            NetPacketPass pass = task.GetHardwarePasswordPacket();
            if (pass == null)
            {
                MessageBox.Show(Strings.IdDeviceAccessDenied, Strings.IdChangeHardwarePassword,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string current, newPassword, confirm;

            if (pass.IsHwPasswordEnforced)
            {
                if (!AskPassword(Strings.IdEnterCurrentHardwarePassword, out current))
                {
                    return false;
                }
                if (!current.Equals(pass.HwPassword, StringComparison.CurrentCulture))
                {
                    MessageBox.Show(Strings.IdIncorrectHardwarePasswordMsg + "1", Strings.IdChangeHardwarePassword,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (!AskPassword(Strings.IdEnterNewHardwarePassword, out newPassword) ||
                !AskPassword(Strings.IdConfirmNewHardwarePassword, out confirm))
            {
                return false;
            }

            if (newPassword != confirm)
            {
                MessageBox.Show(Strings.IdNewPasswordsDoNotMatch, Strings.IdChangeHardwarePassword,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // An empty new password switches the enforcement off.
            if (!task.UpdateHardwarePassword(newPassword, newPassword != string.Empty))
            {
                MessageBox.Show(Strings.IdTheDeviceDidNotRespondToACommsPacket, Strings.IdChangeHardwarePassword,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            IDspConfigDocument cfgDocument = ApplicationManager.DocumentManager.ConfigDocument as IDspConfigDocument;
            if (cfgDocument != null)
            {
                cfgDocument.CachedConnectionStr = newPassword;
                cfgDocument.IsModified = true;
            }

            MessageBox.Show(Strings.IdSuccessfullyChangedPassword, Strings.IdChangeHardwarePassword,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private static bool AskPassword(string caption, out string password)
        {
            AdminLoginDialog dlg = new AdminLoginDialog();
            dlg.SetDialogTextStrings(Strings.IdChangeHardwarePassword, caption);
            bool ok = dlg.ShowDialog() == DialogResult.OK;
            password = ok ? dlg.Password : null;
            return ok;
        }
    }

    /// <summary>
    /// Command - limits the output channels an operator may touch on the main screen.
    /// </summary>
    internal class AdminLimitOutputChannelAccess : BaseAction
    {
        /// <summary>
        /// Enable command only while signed in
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
            BaseConfigDialog dlg = new BaseConfigDialog(new OutputChannelAccessControl(), null, Strings.IdAccessControl, false,
                BaseContentDialog.OnCloseAction.CallOnSaveAlways, true);
            return dlg.ShowDialog() == DialogResult.OK;
        }
    }
}
