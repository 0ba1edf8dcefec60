using System.Windows.Forms;
using SolteTo.Framework.Controls;
using SolteTo.Gui.ConfigurationEditor;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Shows what the last retrieve read from the connected unit.
    /// </summary>
    public class ConnectedDevInfoControl : BaseConfigControl
    {
        private Label infoLabel;

        public ConnectedDevInfoControl()
        {
            infoLabel = new Label();
            infoLabel.Dock = DockStyle.Fill;
            Controls.Add(infoLabel);
            Size = new System.Drawing.Size(420, 200);
        }

        public override void OnUpdate()
        {
            infoLabel.Text = string.Join("\r\n", new string[]
            {
                ConnectedDevInfo.DevProductName,
                ConnectedDevInfo.UserHardwareName,
                ConnectedDevInfo.DevFirmwareVersion,
                ConnectedDevInfo.DevSerialInfo,
                ConnectedDevInfo.DevMacAddr,
                ConnectedDevInfo.DevIpAddr,
                ConnectedDevInfo.DevSubnetMask,
                ConnectedDevInfo.DevGateway
            });
            base.OnUpdate();
        }
    }
}
