using System.Windows.Forms;
using SolteTo.AppTasks;
using SolteTo.Framework.Controls;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Service view of the connection: the comms counters of DevCommsStatusData.
    /// </summary>
    public class ConnectedDevServiceInfoControl : BaseConfigControl
    {
        private Label infoLabel;

        public ConnectedDevServiceInfoControl()
        {
            infoLabel = new Label();
            infoLabel.Dock = DockStyle.Fill;
            Controls.Add(infoLabel);
            Size = new System.Drawing.Size(420, 240);
        }

        public override void OnUpdate()
        {
            DEVICE_INFO_SET info = DevCommsStatusData.DeviceInfoSet;
            infoLabel.Text = string.Format(
                "Status: {0}\r\nSent: {1}\r\nReceived: {2}\r\nFailed reads: {3}\r\nFailed writes: {4}\r\nBogus: {5}\r\nMax retry: {6}\r\nOffline count: {7}\r\nQueue: {8}",
                info.DeviceStatus, info.SentPackets, info.ReceivedPackets, info.FailedReads, info.FailedWrites,
                info.BogusPackets, info.MaxRetryCount, info.OfflineCount, info.QueueSize);
            base.OnUpdate();
        }
    }
}
