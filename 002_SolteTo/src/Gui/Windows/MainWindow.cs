using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolteTo.AppTasks;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Properties;
using SolteTo.Device.Config;
using SolteTo.Device.Net;

namespace SolteTo.Gui.Windows
{
	public partial class MainWindow : SolteTo.Framework.FrameWindow.BaseMainWindow
	{
		public MainWindow()
		{
			InitializeComponent();
			RememberPosition = false;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				try
				{
					CreateParams param = base.CreateParams;
					param.ExStyle |= 0x2000000;
					param.ExStyle |= 0x00080000; // WS_EX_LAYERED (ohne diesen Parameter funktioniert die Transparenz des Hintergrundes nicht!) 
					return param;
				}
				catch (Exception)
				{
					// Ignore error, in some cases we get an exception after a resume if using transparent images
					// when the app is using an active OpenGL window
					return base.CreateParams;
				}
			}
		}

		public MainControl GetMainControl()
		{
			return mainControl1;
		}

		/// <summary>
		/// Order matters: all tasks are registered, then started, and only then does
		/// base.OnInitialUpdate run, before the extra menu items are added.
		/// </summary>
		public override void OnInitialUpdate()
		{
			// We want the command line both for start up and standby mode, always after an OffLine event

			AppTaskComms appTaskComms = new AppTaskComms();
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskComms);

			AppTaskDiscovery appTaskDisc = new AppTaskDiscovery();
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskDisc);

			AppTaskCommsStatus appTask = new AppTaskCommsStatus();
			// This handler may be raised off the UI thread; OnDeviceStatusChanged marshals itself
			// onto it.
			appTask.DeviceStatusChanged += OnDeviceStatusChanged;
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTask);

			// Limited signal monitoring to reduce Client CPU usage
			AppTaskHwSigMon appTaskHwSigMon = new AppTaskHwSigMon(false, 125);
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskHwSigMon);

			AppTaskNvScheduler appTaskNvCoalesce = new AppTaskNvScheduler();
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskNvCoalesce);

			AppTaskHwSync appTaskHwSync = new AppTaskHwSync(NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1, NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2, NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1,
				NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2, NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3, NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4, NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2);
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskHwSync);

			AppTaskHwPassword appTaskHwPassword = new AppTaskHwPassword();
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskHwPassword);

			AppTaskHwSeize appTaskHwSeize = new AppTaskHwSeize();
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskHwSeize);

			AppTaskHwTechLog appTaskHwTechLog = new AppTaskHwTechLog();
			SolteTo.Framework.ApplicationManager.ServiceControlManager.AddTask(appTaskHwTechLog);
			
			SolteTo.Framework.ApplicationManager.ServiceControlManager.StartTasks();
			base.OnInitialUpdate();

			// Javascript takes effect at the end of this function, so we add the
			// extra menu items here so the javascript can apply to them
			AddMenuItem(menuConfig, new ViewDSPSetup(), Strings.IdDspSetup);
			AddMenuItem(menuConfig, new AdminImportSpeakerTuningsFile(), Strings.IdImportOutputChannelDSP);
			AddMenuItem(menuConfig, new AdminGenerateSpeakerTuningsFile(), Strings.IdExportOutputChannelDSP);

			AddMenuItemSeparator(menuConfig);

			AddMenuItem(menuConfig, new ViewChannelNames(), Strings.IdChannelNames);
			AddMenuItem(menuConfig, new ViewStandbySettings(), Strings.IdStandbySettings);

			AddMenuItemSeparator(menuConfig);

			AddMenuItem(menuConfig, new ViewPresets(), Strings.IdPresets);

			AddMenuItemSeparator(menuConfig);

			AddMenuItem(menuConfig, new ViewFileDescription(), Strings.IdFileAnnotation);

			// Device
			ToolStripMenuItem deviceMenuItem = InsertMenuItem(Strings.IdDevice);

			AddMenuItem(deviceMenuItem, new DeviceAuthoriseConnect(), Strings.IdConnect);
			AddMenuItem(deviceMenuItem, new DeviceAuthoriseDirectConnect(), Strings.IdConnectWithIp);
			AddMenuItem(deviceMenuItem, new DeviceOfflineByAdmin(), Strings.IdDisconnect);

			AddMenuItemSeparator(deviceMenuItem);

			AddMenuItem(deviceMenuItem, new ViewConnectedDeviceInfo(), Strings.IdConnectedDeviceInfo);

			// Admin
			ToolStripMenuItem adminMenuItem = InsertMenuItem(Strings.IdAdmin);
			AddMenuItem(adminMenuItem, new AdminMode(), Strings.IdAdminLogin);
			AddMenuItem(adminMenuItem, new AdminLogout(), Strings.IdLogoutAdministrator);
			AddMenuItemSeparator(adminMenuItem);
			AddMenuItem(adminMenuItem, new AdminPasswordChange(), Strings.IdChangeAdminPassword);
			AddMenuItem(adminMenuItem, new AdminHardwarePasswordChange(), Strings.IdChangeHardwarePassword);
			AddMenuItemSeparator(adminMenuItem);
			AddMenuItem(adminMenuItem, new AdminLimitOutputChannelAccess(), Strings.IdLimitOutputChannelAccess);
			
			// Javascript takes effect at the end of the function, so we add the extra menu items here so the javascript can apply to them
			if (SolteTo.Gui.Commands.ViewCommandConst.UseModalDialogs == false)
			{
				// Window menu
				ToolStripMenuItem windowMenu = InsertMenuItem(Strings.IdWindow);
				WindowManager.AttachWindowMenu(windowMenu);
			}

			AddMenuItem(menuHelp, new HelpAboutCommand(), Strings.IdAboutMenu);
			
			// New and Save As are only available while authenticated; the AuthorisationChanged
			// handler below keeps this in step.
			commandNewConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
			commandSaveAsConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;


			ApplicationManager.DocumentManager.BeforeDocumentOpened += new DocumentHandler(
				delegate(object sender, ConfigEventArgs e)
				{
					// Indicate that a new config file is opening
					_openingDocument = true;

					ConfirmGoOfflineOperation goOffline = new ConfirmGoOfflineOperation(e);
					goOffline.Execute();
					// Runs once pending UI messages are handled, so an open that is cancelled or
					// fails does not leave the flag set. The open at start runs before the window
					// has a handle; it always ends in DocumentOpened.
					if (IsHandleCreated)
						BeginInvoke((MethodInvoker)delegate { _openingDocument = false; });
				});


			ApplicationManager.DocumentManager.DocumentOpened += new DocumentOpenedHandler(
				delegate(object sender, BaseConfigDocument doc)
				{
					// Indicate that a new config file is open
					_openingDocument = false;

					// Any failure here, including a document that is not a SolteToCfgDoc,
					// leaves the banner unchanged.
					try
					{
						// Set the username on the main screen
						SolteToCfgDoc ampDoc = doc as SolteToCfgDoc;
						SetUserHardwareNameOnMainScreen(ampDoc.ConnectionInfo.LastUserHwName, ampDoc.ConnectionInfo.LastAmpIs220);
					}
					catch
					{
					}

					// Auto-connect only when not online, the connection behaviour is AutoConnect,
					// and no one is authenticated.
					if ((DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online) && 
						(DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour == DeviceConnectionBehaviour.KeepAlive) &&
						(SolteTo.Framework.ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated == false))
					{
						PerformConnection();
					}

					WindowManager.UpdateAllWindows();
				});


			AuthorisationObserver.AuthorisationChanged += new EventHandler(
				delegate(object sender, EventArgs e)
				{
					commandNewConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
					commandSaveAsConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
					// Channel access is lifted only while authenticated, so MainControl applies it again.
					ConfigObserver.NotifyOutputChannelAccessChanged();
				});
		}

		/// <summary>
		/// Matches PerformConnection's signature so it can be passed to Invoke.
		/// </summary>
		delegate bool OnAutoConnectDelegate();
		object _syncObject = new object();

		void OnDeviceStatusChanged(DeviceStatus status)
		{
			// Must be invoked , thread safe (otherwise we can get an "Win32Exception handle is invalid" if we
			// close the app while this is just coming in)
			if (!InvokeRequired)
			{
				// Only transitions are handled; repeated reports of the same status are ignored.
				if (_lastDeviceStatus != status)
				{
					_lastDeviceStatus = status;
					switch (status)
					{
						case DeviceStatus.Online:
							break;

						case DeviceStatus.Offline:
							// Cannot connect if we are opening document or we are already connecting
							if ((_autoConnecting == false) && (_openingDocument == false) &&
								(DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online) &&
								(DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour == DeviceConnectionBehaviour.KeepAlive))
							{
								PerformConnection();
							}
							break;
					}
				}
			}
			else
			{
				try
				{
					// Re-enters on the UI thread; exceptions from Invoke, for example while the
					// window is closing, are ignored.
					Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), new object[] { status });
				}
				catch { }
			}
		}

		/// <summary>
		/// Starts as Offline, so an initial Offline report is not treated as a change and does not
		/// auto-connect.
		/// </summary>
		private DeviceStatus _lastDeviceStatus = DeviceStatus.Offline;
		private bool _autoConnecting = false;
		private bool _openingDocument = false;
		private delegate void OnDeviceStatusChangedDelegate(DeviceStatus status);

		/// <summary>
		/// Set the user details on the main screen
		/// </summary>
		public void SetUserHardwareNameOnMainScreen(string name, bool is220)
		{
			// Null or empty name shows only the application name. Otherwise the 220 or 120 title
			// is followed by ": " and the name, e.g. is220 true with "Hall A" gives
			// IdBannerApplicationName220 + ": Hall A".
			if ((name == null) || (name == string.Empty))
			{
				ixdalinBanner1.SetBannerText(Strings.IdBannerApplicationName);
			}
			else
			{
				if (is220)
				{
					ixdalinBanner1.SetBannerText(Strings.IdBannerApplicationName220 + ": " + name);
				}
				else
				{
					ixdalinBanner1.SetBannerText(Strings.IdBannerApplicationName120 + ": " + name);
				}
		    }
		}


		/// <summary>
		/// Perform connection
		/// </summary>
		/// <returns></returns>
		public bool PerformConnection()
		{
			// Must be invoked from main application thread otherwise the COMMS threads don't clean up properly if there are
			// messages happening just on them as we close the app
			if (!InvokeRequired)
			{
				lock (_syncObject)
				{
					// True for the whole attempt; OnDeviceStatusChanged checks it so an Offline
					// event does not start a second attempt.
					_autoConnecting = true;
					AutoConnect autoConnect = new AutoConnect();
					// Loops while AutoConnect succeeds. Success needs authorisation and a
					// completed retrieve; a failed retrieve goes round to AutoConnect again, while
					// refused authorisation waits for Offline and gives up.
					while (autoConnect.Execute())
					{
						AuthoriseHardwareAccess authCmd = new AuthoriseHardwareAccess();
						if (authCmd.Execute())
						{
							SendOrRetrieveConfig sendOrRetrieve = new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve);
							if (sendOrRetrieve.Execute())
							{
								_autoConnecting = false;
								return true;
							}
						}
						else
						{
							// Wait for the app to go offline
							WaitForOffline waitCmd = new WaitForOffline();
							waitCmd.Execute();
							break;
						}
					}
					// Reached whenever the loop ends without a successful retrieve; the early
					// return clears the flag itself.
					_autoConnecting = false;
				}
			}
			else
			{
				// From another thread the call blocks until the UI thread has run it, then returns
				// its result.
				return (bool)Invoke(new OnAutoConnectDelegate(PerformConnection), null);
			}
			// False on every path that did not retrieve the configuration.
			return false;
		}
	}
}
