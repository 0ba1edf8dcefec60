using SolteTo.Gui.ConfigurationEditor;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Commands
{
    using Framework.Commands;
    using System.Windows.Forms;

    /// <summary>
    /// Shows what the last retrieve read from the connected unit (ConnectedDevInfo).
    /// </summary>
    class ViewConnectedDeviceInfo : BaseAction
    {
        public override bool Enabled
        {
            get
            {
                // Recomputed from the live device status on every read, so a value passed to the
                // setter holds only until the next read.
                enabled = AppTasks.DevCommsStatusData.DeviceInfoSet.DeviceStatus == AppTasks.DeviceStatus.Online;
                return enabled;
            }
            set => base.Enabled = value;
        }

        public override bool Execute()
        {
            string content = string.Join("\r\n", new string[]
            {
                Strings.IdUserHardwareName + ": " + ConnectedDevInfo.UserHardwareName,
                Strings.IdProduct + ": " + ConnectedDevInfo.DevProductName,
                Strings.IdSerialNumber + ": " + ConnectedDevInfo.DevSerialInfo,
                Strings.IdFirmwareVersion + " " + ConnectedDevInfo.DevFirmwareVersion,
                Strings.IdMacAddr + " " + ConnectedDevInfo.DevMacAddr,
                Strings.IdIpAddress_ + " " + ConnectedDevInfo.DevIpAddr,
                Strings.IdSubnetMask_ + " " + ConnectedDevInfo.DevSubnetMask,
                Strings.IdDefaultGateway_ + " " + ConnectedDevInfo.DevGateway,
                Strings.IdDhcpEnabled + ": " + (ConnectedDevInfo.DevDhcpEnabled ? Strings.IdOn : Strings.IdOff),
            });
            MessageBox.Show(content, Strings.IdConnectedDeviceInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
