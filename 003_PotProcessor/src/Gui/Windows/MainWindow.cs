/*
 * The application's main frame window. On initial update it registers and starts the background
 * app tasks, builds the Config, Device, Admin, optional Window and Help menus, and hooks
 * document-open and authorisation events. Device status reports from the comms status task are
 * marshalled onto the UI thread, and an Offline transition calls PerformConnection when the
 * connection behaviour is KeepAlive. PerformConnection repeats auto-connect, hardware
 * authorisation and config retrieval until retrieval succeeds or a step fails. The _autoConnecting
 * and _openingDocument flags stop a status change from starting a connection while one is already
 * running or a document is being opened.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PotProcessor.Device.Config;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Framework.FrameWindow;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using SolteTo.AppTasks;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;
using MainControl = PotProcessor.Gui.Controls.MainControl;
using AdminGenerateSpeakerTuningsFile = PotProcessor.Gui.Commands.AdminGenerateSpeakerTuningsFile;
using AdminImportSpeakerTuningsFile = PotProcessor.Gui.Commands.AdminImportSpeakerTuningsFile;
using AuthoriseHardwareAccess = PotProcessor.Gui.Commands.AuthoriseHardwareAccess;
using AutoConnect = PotProcessor.Gui.Commands.AutoConnect;
using DeviceAuthoriseConnect = PotProcessor.Gui.Commands.DeviceAuthoriseConnect;
using DeviceAuthoriseDirectConnect = PotProcessor.Gui.Commands.DeviceAuthoriseDirectConnect;
using HelpAboutCommand = PotProcessor.Gui.Commands.HelpAboutCommand;
using SendOrRetrieveConfig = PotProcessor.Gui.Commands.SendOrRetrieveConfig;
using ViewChannelNames = PotProcessor.Gui.Commands.ViewChannelNames;
using ViewCommandConst = PotProcessor.Gui.Commands.ViewCommandConst;
using ViewConnectedDeviceInfo = PotProcessor.Gui.Commands.ViewConnectedDeviceInfo;
using ViewDSPSetup = PotProcessor.Gui.Commands.ViewDSPSetup;
using ViewFileDescription = PotProcessor.Gui.Commands.ViewFileDescription;
using ViewPresets = PotProcessor.Gui.Commands.ViewPresets;
using WaitForOffline = PotProcessor.Gui.Commands.WaitForOffline;

namespace PotProcessor.Gui.Windows
{
	public class MainWindow : BaseMainWindow
	{
		/// <summary>
		/// Holds the last status handled by OnDeviceStatusChanged so that repeated identical
		/// reports are ignored. It starts at the enum's default value, so a first report equal to
		/// that value does nothing.
		/// </summary>
		private DeviceStatus _lastDeviceStatus;
		/// <summary>
		/// This is true only while PerformConnection's loop runs, so Offline reports raised by its
		/// own connect attempts do not start it again.
		/// </summary>
		private bool _autoConnecting;
		private bool _openingDocument;
		private IContainer components;

		private MainControl mainControl1;
		private AlriVex.Controls.IxdalinBanner panel1;
		/// <summary>
		/// PerformConnection holds this lock around its whole connect loop.
		/// </summary>
		private object _syncObject = new Object();

		public MainWindow()
		{
			InitializeComponent();
			RememberPosition = false;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// Adds the composited and layered extended styles to the base parameters. If
				// reading or changing them throws, the unmodified base parameters are used
				// instead.
				try
				{
					CreateParams cp = base.CreateParams;
					cp.ExStyle |= 0x02000000; //// WS_EX_COMPOSITED - cuts out flicker
					cp.ExStyle |= 0x00080000; //// WS_EX_LAYERED
					return cp;
				}
				catch
				{
					return base.CreateParams;
				}
			}
		}

		#region BaseMainWindow

		public MainControl GetMainControl()
		{
			return mainControl1;
		}

		// the MdiWindow has initialised, continue initialisation of the application
		// and data
		public override void OnInitialUpdate()
		{
			// match each AppTask from the location where they should be
			// started upon application startup
			AppTaskComms comms = new AppTaskComms { CheckFirmware = FirmwareCompatibility.Check };
			// Tasks are registered one by one and then started together by StartTasks below.
			ApplicationManager.ServiceControlManager.AddTask(comms);
			AppTaskDiscovery disc = new AppTaskDiscovery();
			ApplicationManager.ServiceControlManager.AddTask(disc);
			AppTaskCommsStatus commsStat = new AppTaskCommsStatus();
			// The handler is subscribed before StartTasks, so status reports from the running task
			// reach OnDeviceStatusChanged.
			commsStat.DeviceStatusChanged += OnDeviceStatusChanged;
			ApplicationManager.ServiceControlManager.AddTask(commsStat);
			AppTaskHwSigMon monitor = new AppTaskHwSigMon(false, 125);
			ApplicationManager.ServiceControlManager.AddTask(monitor);
			AppTaskNvScheduler lvScheduler = new AppTaskNvScheduler();
			ApplicationManager.ServiceControlManager.AddTask(lvScheduler);
			AppTaskHwSync sync = new AppTaskHwSync();
			ApplicationManager.ServiceControlManager.AddTask(sync);
			AppTaskHwPassword hwPassword = new AppTaskHwPassword();
			ApplicationManager.ServiceControlManager.AddTask(hwPassword);
			AppTaskHwSeize hwSeize = new AppTaskHwSeize();
			ApplicationManager.ServiceControlManager.AddTask(hwSeize);
			AppTaskHwTechLog techLog = new AppTaskHwTechLog();
			ApplicationManager.ServiceControlManager.AddTask(techLog);

			// The tasks start before base.OnInitialUpdate, so they are already running while the
			// frame window finishes its own setup.
			ApplicationManager.ServiceControlManager.StartTasks();

			// carry on with the portant MdiWindow stuff, for the frame window mostly
			base.OnInitialUpdate();

			#region menu

			// menuConfig, menuHelp and the command fields come from the base window. The Device,
			// Admin and Window menus are created here with InsertMenuItem, in the order they
			// appear.
			AddMenuItem(menuConfig, new ViewDSPSetup(), Strings.IdDspSetup);
			AddMenuItem(menuConfig, new AdminImportSpeakerTuningsFile(), Strings.IdImportOutputChannelDSP);
			AddMenuItem(menuConfig, new AdminGenerateSpeakerTuningsFile(), Strings.IdExportOutputChannelDSP);
			AddMenuItemSeparator(menuConfig);
			AddMenuItem(menuConfig, new ViewChannelNames(), Strings.IdChannelZoneNamesMenu);
			AddMenuItem(menuConfig, new ViewControlPanelSetup(), Strings.IdControlPanelSetup);
			AddMenuItem(menuConfig, new ViewCallStationSetup(), Strings.IdCallStationSetup);
			AddMenuItem(menuConfig, new ViewDuckingSetup(), Strings.IdDuckingSetup);
			AddMenuItem(menuConfig, new ViewOverrideSetup(), Strings.IdOverrideAndTonesSetup);
			AddMenuItemSeparator(menuConfig);
			AddMenuItem(menuConfig, new ViewPresets(), Strings.IdPresets);
			AddMenuItemSeparator(menuConfig);
			AddMenuItem(menuConfig, new ViewLabelMakers(), Strings.IdLabelMakerTools);
			AddMenuItemSeparator(menuConfig);
			AddMenuItem(menuConfig, new ViewFileDescription(), Strings.IdFileAnnotation);

			ToolStripMenuItem menuDevice = InsertMenuItem(Strings.IdDevice);
			AddMenuItem(menuDevice, new DeviceAuthoriseConnect(), Strings.IdConnect);
			AddMenuItem(menuDevice, new DeviceAuthoriseDirectConnect(), Strings.IdConnectWithIp);
			AddMenuItem(menuDevice, new DeviceOfflineByAdmin(), Strings.IdDisconnect);
			AddMenuItemSeparator(menuDevice);
			AddMenuItem(menuDevice, new ViewConnectedDeviceInfo(), Strings.IdConnectedDeviceInfo);
			AddMenuItemSeparator(menuDevice);
			AddMenuItem(menuDevice, new ViewRemoteRS485Devs(), Strings.IdRS485DeviceStatus);

			ToolStripMenuItem menuAdmin = InsertMenuItem(Strings.IdAdmin);
			AddMenuItem(menuAdmin, new AdminMode(), Strings.IdAdminLogin);
			AddMenuItem(menuAdmin, new AdminLogout(), Strings.IdLogoutAdministrator);
			AddMenuItemSeparator(menuAdmin);
			AddMenuItem(menuAdmin, new AdminPasswordChange(), Strings.IdChangeAdminPassword);
			AddMenuItem(menuAdmin, new AdminHardwarePasswordChange(), Strings.IdChangeHardwarePassword);
			AddMenuItemSeparator(menuAdmin);
			AddMenuItem(menuAdmin, new AdminLimitZoneAccess(), Strings.IdLimitZoneAccess);

			// The Window menu is added only when views open as non-modal windows that
			// WindowManager can list.
			if (!ViewCommandConst.UseModalDialogs)
			{
				ToolStripMenuItem menuWindow = InsertMenuItem(Strings.IdWindow);
				WindowManager.AttachWindowMenu(menuWindow);
			}

			AddMenuItem(menuHelp, new HelpAboutCommand(), Strings.IdAboutMenu);

			// New and Save As start enabled only for an authenticated user, and the
			// AuthorisationChanged handler below keeps them in step after that.
			commandNewConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
			commandSaveAsConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;

			#endregion

			// want a go offline confirm option when the document is about to be altered
			// so that there is the option to cancel the entire operation due to going offline
			ApplicationManager.DocumentManager.BeforeDocumentOpened += delegate(object sender, ConfigEventArgs e)
			                                                           	{
			                                                           		// Set before the go-offline confirmation, so an
			                                                           		// Offline status raised meanwhile does not start
			                                                           		// PerformConnection in the middle of opening.
			                                                           		// DocumentOpened, or the queued reset below, clears it.
			                                                           		_openingDocument = true;
			                                                           		new ConfirmGoOfflineOperation(e).Execute();
			                                                           		// Runs once pending UI messages are handled, so an open
			                                                           		// that is cancelled or fails does not leave the flag set.
			                                                           		// The open at start runs before the window has a handle;
			                                                           		// it always ends in DocumentOpened (a new document if the
			                                                           		// file fails).
			                                                           		if (IsHandleCreated)
			                                                           			BeginInvoke((MethodInvoker) delegate { _openingDocument = false; });
			                                                           	};
			
			ApplicationManager.DocumentManager.DocumentOpened += delegate(object sender, BaseConfigDocument e)
			                                                     	{
			                                                     		_openingDocument = false;
			                                                     		
			                                                     		// "LastUserHwName" was correct when "DocumentOpened" applied
			                                                     		try
			                                                     		{
			                                                     			// If e is not a PotProcessorCfgDoc, or its
			                                                     			// connection info is missing, the exception is
			                                                     			// swallowed and the banner keeps its previous text.
			                                                     			PotProcessorCfgDoc cfg = e as PotProcessorCfgDoc;
			                                                     			SetUserHardwareNameOnMainScreen(cfg.ConnectionInfo.LastUserHwName);
			                                                     		}
			                                                     		catch { }
			                                                     		
																		// After an open, the window reconnects only when the
																		// device is not online, KeepAlive is configured and
																		// nobody is authenticated. An authenticated user
																		// stays offline after opening a file.
																		if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online &&
																			DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour == DeviceConnectionBehaviour.KeepAlive &&
																			!ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated)
																		{
																			PerformConnection();
																		}
																		
																		// Runs after any reconnect, so open views show the
																		// newly opened document.
																		WindowManager.UpdateAllWindows();
																	};
			
			AuthorisationObserver.AuthorisationChanged += delegate										
															{
																commandNewConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
																commandSaveAsConfig.Enabled = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;																
																// Zone access is lifted only while authenticated, so MainControl applies it again.
																ConfigObserver.NotifyZoneAccessChanged();
															};
		}
		
		public void SetUserHardwareNameOnMainScreen(string name)
		{
			// A null or empty name shows only the application name. Otherwise a name such as "Hall
			// A" gives the application name followed by ": Hall A".
			if (name == null || name == string.Empty || name == "")
			{
				panel1.SetBannerText(Strings.IdBannerApplicationName);		
			}
			else
			{
				panel1.SetBannerText(Strings.IdBannerApplicationName + ": " + name);				
			}
		}
		
		// the device status has changed - act accordingly
		//if on start and offline at start go online by performing the previous connection behaviour etc
		private void OnDeviceStatusChanged(DeviceStatus status)
		{
			// Reports come from a background task. Invoke blocks until the UI thread has handled
			// the report, and any exception from Invoke is discarded, which drops that report.
			if (InvokeRequired)
			{
				try
				{
					Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), new object[] {status});
				}
				catch {}
				return;
			}

			// Only changes of status act. For example, the sequence Offline, Offline, Online
			// reacts to the first Offline and to the Online, and only Offline has a case.
			if (_lastDeviceStatus != status)
			{
				_lastDeviceStatus = status;
				switch (status)
				{
						#region offline

					case DeviceStatus.Offline:
						// Auto-connect is skipped while a connection is already running, while a
						// document is opening, when the shared device info already reports Online,
						// or when the connection behaviour is not KeepAlive.
						if (!_autoConnecting &&
							!_openingDocument &&
							DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online &&
							DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour == DeviceConnectionBehaviour.KeepAlive)
						{
							PerformConnection();
						}
						break;
						#endregion
				}
			}
		}

		// possibly could be better served in a command
		public bool PerformConnection()
		{
			// Runs the whole sequence on the UI thread and returns its bool result to a caller on
			// any other thread.
			if (InvokeRequired)
			{
				return (bool) Invoke(new OnAutoConnectDelegate(PerformConnection), null);
			}

			bool retVal = false;

			lock (_syncObject)
			{
				// Set inside the lock so that Offline reports raised during the attempt are
				// ignored by OnDeviceStatusChanged.
				_autoConnecting = true;

				AutoConnect ac = new AutoConnect();
				// Each pass needs AutoConnect to succeed first. If hardware authorisation is then
				// refused, the method waits for the device to go offline and returns false. If
				// retrieval fails, the loop goes back to AutoConnect. The method returns true only
				// after a successful retrieval, and false once AutoConnect fails.
				while (ac.Execute())
				{
					AuthoriseHardwareAccess auth = new AuthoriseHardwareAccess();
					if (!auth.Execute())
					{
						WaitForOffline offline = new WaitForOffline();
						offline.Execute();
						break;
					}
					// Retrieve takes the configuration from the device into the application rather
					// than sending the local one.
					SendOrRetrieveConfig sync = new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve);
					if (sync.Execute())
					{
						retVal = true;
						break;
					}
				}

				_autoConnecting = false;
			}

			return retVal;
		}

		#endregion

		#region windows auto-generated code
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The banner is docked at the top of the base window's panelContent and
		/// is 64 pixels high, and MainControl sits just below it at y 64 and fills the rest.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.mainControl1 = new PotProcessor.Gui.Controls.MainControl();
			this.panel1 = new AlriVex.Controls.IxdalinBanner();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.panel1);
			this.panelContent.Controls.Add(this.mainControl1);
			this.panelContent.Size = new System.Drawing.Size(1008, 624);
			// 
			// mainControl1
			// 
			this.mainControl1.BackColor = System.Drawing.Color.Transparent;
			this.mainControl1.BackgroundImage = global::PotProcessor.Properties.Resources.ImgProcMainNew_Metal2;
			this.mainControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.mainControl1.DisableEventsFlag = false;
			this.mainControl1.Location = new System.Drawing.Point(-1, 64);
			this.mainControl1.Margin = new System.Windows.Forms.Padding(5);
			this.mainControl1.Name = "mainControl1";
			this.mainControl1.Size = new System.Drawing.Size(1010, 560);
			this.mainControl1.TabIndex = 0;
						
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1008, 64);
			this.panel1.TabIndex = 2;
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 648);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainWindow";
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
		
		// delegates for calls to the UI thread
		private delegate bool OnAutoConnectDelegate();

		/// <summary>
		/// Matches OnDeviceStatusChanged's signature so that it can be invoked again on the UI
		/// thread.
		/// </summary>
		private delegate void OnDeviceStatusChangedDelegate(DeviceStatus status);		
	}
}
