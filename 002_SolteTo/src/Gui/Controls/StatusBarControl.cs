using SolteTo.AppTasks;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls {
    /// <summary>
    /// The Gui control displays application properties in the status bar
    /// </summary>
    public partial class StatusBarControl : System.Windows.Forms.UserControl {
        private DeviceOffline offlineCmd = new DeviceOffline();
        private DeviceOnline onlineCmd = new DeviceOnline();

        /// <summary>
        /// Initializes a new instance of the StatusBarControl class
        /// </summary>
		public StatusBarControl() {
			InitializeComponent();
			// The designer text is a placeholder; Rx and Tx stay empty, and every status update
			// clears them again.
			labelRx.Text = string.Empty;
			labelTx.Text = string.Empty;
		}

        /// <summary>
        /// Displays the device status and the user mode
        /// </summary>
        public void SetDeviceStatus(DeviceStatus deviceStatus, bool isAuthenticated) {
            // May be called from a worker thread; Invoke reruns it on the UI thread and waits, and
            // the return keeps the body from running twice.
            if (InvokeRequired) {
                Invoke(new SetDeviceStatusDelegate(SetDeviceStatus), new object[] { deviceStatus, isAuthenticated });
                return;
            }

            string mode = isAuthenticated ? Strings.IdAdministratorMode : Strings.IdOperatorMode;
            string status = string.Empty;

            // A value outside these three cases leaves status empty, so the label shows only " - "
            // and the mode.
            switch (deviceStatus) {
                case DeviceStatus.Determining:
                    status = Strings.IdDeterminingStatus;
                    break;
                case DeviceStatus.Offline:
                    status = Strings.IdDisconnected;
                    break;
                case DeviceStatus.Online:
                    status = Strings.IdConnected;
                    break;
            }

            labelStatus.Text = string.Format("{0} - {1}", status, mode);
            labelRx.Text = string.Empty;
            labelTx.Text = string.Empty;
        }

        /// <summary>
        /// A delegate type for hooking up SetDeviceStatus events.
        /// </summary>
        private delegate void SetDeviceStatusDelegate(DeviceStatus deviceStatus, bool isAuthenticated);
    }
}
