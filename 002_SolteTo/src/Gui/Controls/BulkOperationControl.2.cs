using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.AppTasks;
using SolteTo.Framework;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Localisation;
using System.Threading;
namespace SolteTo.Gui.Controls
{
	/// <summary>
	/// Progress panel for one bulk transfer. It builds a packet list, then a BackgroundWorker sends
	/// each packet and waits for its reply. IsSuccess is set true on every failure, offline or
	/// cancel exit, and left false only when all packets complete.
	/// </summary>
	public class BulkOperationControl : BaseConfigControl
	{
		private System.ComponentModel.IContainer components;
		private AlriVex.Controls.ButtonControl btnCancel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelStatus;
		DeviceCommsTask BgComms = null;
		System.ComponentModel.BackgroundWorker BgOperationProcessor;
		private List<BaseNetPacket> PacketList;
		private bool bIsBulkSend = true;
		public bool IsBulkSend
		{
			get { return bIsBulkSend; }
			set { bIsBulkSend = value; }
		}
		
		public BulkOperationControl()
		{
			InitializeComponent();
		}

		//button Click event to handle user clicks
		public override void OnInitialUpdate()
		{
			// The flags are reset here so a reused control does not carry over the previous run's
			// result.
			base.OnInitialUpdate();

			btnCancel.Click += new EventHandler(OnCancelClick);
			//clear the progress
			labelStatus.Text = Strings.IdCommencingOperation;
			progressBar.Value = 0;
			IsSuccess = false;
			IsUserCancel = false;

			BgComms = ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();
			BgOperationProcessor = new System.ComponentModel.BackgroundWorker();
			BgOperationProcessor.WorkerSupportsCancellation = true;
			BgOperationProcessor.DoWork += new System.ComponentModel.DoWorkEventHandler(OnBackgroundFileTransfer);
			BgOperationProcessor.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(OnBackgroundFileTransferFinished);
		}

		//update
		public override void OnUpdate()
		{
			SolteToCfgDoc doc = (SolteToCfgDoc)Document;
			DeviceSyncTask hsm = ApplicationManager.ServiceControlManager.GetTask<DeviceSyncTask>();

			//create a list of operations to be processed
			PacketList = new List<BaseNetPacket>();
			//start with a ping in case the unit was cold booted
			NetPacketPing np = new NetPacketPing();
			
			PacketList.Add(np);
			//and now manually grab the extended serial info string for the device so the display 
			//device type can be populated
			NetPacketNvcf nvc_serialInfo = new NetPacketNvcf();
			nvc_serialInfo.NvcId = NetPacketNvcf.NvConfigItemId.ITEM_NV_XCL_EXT_SERIAL_INFO;
			nvc_serialInfo.IsReadRequest = true;
			PacketList.Add(nvc_serialInfo);

			if(IsBulkSend)
			{
				//get the NV bulk state for each preset
				PacketList.AddRange(doc.GetAllBulkNvWritePackets());

				//now add an operation to copy the target memory to the preset ie set TARGET&6 
				//so that the user can observe the effect of their change as they make it
				NetPacketPset npp_targ = new NetPacketPset();
				npp_targ.TargetNum = 6;
				npp_targ.ReleaseSeizeOnPresetChangeCompletion = true;
				PacketList.Add(npp_targ);

			}
			else
			{
				//read the entire NV bulk data
				PacketList.AddRange(hsm.BuildSyncPackets());
			}

			// RunWorkerAsync throws if the worker is still busy, so OnUpdate must not run again
			// until the previous transfer has finished.
			BgOperationProcessor.RunWorkerAsync(); 
		}

		//cancel button
		private void OnCancelClick(object sender, EventArgs args)
		{
			//if the background handler is busy, cancel it
			if (BgOperationProcessor.IsBusy)
			{
				IsUserCancel = true;
				//this will trigger e.cancel being set in the background handler
				BgOperationProcessor.CancelAsync();
			}
		}

		//handler for background thread finished processing
		void OnBackgroundFileTransferFinished(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// IsSuccess true means the operation stopped early: Abort if the user cancelled,
			// Cancel for a device failure. False means every packet completed, which gives OK.
			if (IsSuccess || e.Error != null)
			{
				//user finished so set the result
				if (IsUserCancel)
				{
					ParentForm.DialogResult = DialogResult.Abort;
				}
				else
				{
					ParentForm.DialogResult = DialogResult.Cancel;
				}
			}
			else
			{
				//Transfer finished
				ParentForm.DialogResult = DialogResult.OK;
			}
			ParentForm.Close();
		}

		//background thread processor of file transfer Tx and Rx
		void OnBackgroundFileTransfer(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			int Retry_Count = 0;
			int Progress_Count = 0;
			CommsAction Action;
			List<bool> bOutput = null;
			BulkNvRetrieveBuffer = null;

			if (IsBulkSend)
			{
				UpdateStatus(Strings.IdWritingToTarget);
				Action = CommsAction.ACTION_CONFIG_SEND;

				//handshake with the product now
				if (!IsTargetReady())
				{
					IsSuccess = true;
					return; //failure
				}
			}
			else
			{
				UpdateStatus(Strings.IdReadingFromTarget);
				Action = CommsAction.ACTION_CONFIG_RETRIEVE;
				// In the read path, the list of reads depends on which presets the device reports
				// as in use. The buffer is allocated only when at least one read was added, and
				// the decode step after the loop checks the buffer for that reason.
				bOutput = GetTargetPresetsInUse();
				if(bOutput != null)
				{
					List<BaseNetPacket> fcmds = CreateBulkRetrievePacketList(bOutput);
					if (fcmds.Count > 0)
					{
						//now expand the list so the background thread can process it as if it was a normal send
						BulkNvRetrieveBuffer = new byte[65536];
						PacketList.AddRange(fcmds);
					}
				}
			}

			//target responsive?
			bool Finished = false;
			int OperationCount = 0;
			//now send each packet in turn
			while (!Finished)
			{
				//cancel pressed
				if (CheckForUserCancel()) return;

				//offline while transferring then abort
				if (CheckForOffline()) return;

				// The packet is taken before the increment, so Finished becomes true only after
				// the last index has been sent.
				BaseNetPacket pkt = PacketList[OperationCount];
				OperationCount++;

				if (OperationCount == PacketList.Count)
				{
					Finished = true;
				}

				Retry_Count = 0;
				while (Retry_Count < 5)
				{
					//delay only in READ PATH because the product's NET_CMD queuing latency has been increased to get more throughput during the bulk read
					if (!IsBulkSend)
					{
						Thread.Sleep(30);
					}

					// Both response slots are cleared under the lock before sending, so a late
					// reply to an earlier packet is not taken as this packet's reply.
					Monitor.Enter(m_rxLock);
					try
					{
						RespPkt = null;
						ActualRxPkt = null; 
					}
					finally
					{
						Monitor.Exit(m_rxLock);
					}
					
					ActualRxPkt = null;
					DevCommsData pd = DressPacket(pkt, Action);
					// Retries are counted by this loop, so the comms task's own retry is turned
					// off.
					pd.DisableRetryMechanism = true;
					BgComms.EnqueueCommand(pd);

					if (!IsResponseReceivedWithinTimeout(180))
					{
						//response timeout
						Retry_Count++;
					}
					else
					{
						// A reply with a different sequence number counts as a failed attempt.
						if (ActualRxPkt.SeqNum != pkt.SeqNum)
						{
							//not our response packet
							Retry_Count++;
						}
						else
						{
							if (ActualRxPkt is NetPacketAckn)
							{
								//success
                                break;
							}
							else if(ActualRxPkt is NetPacketNvcf)
							{
								if (pkt is NetPacketNvcf)
								{
									// The serial info text is read from bytes 2 to 127 of the
									// received data.
									string dev_serial_info = ConnectedDevInfo.DecodeFromUtf8((ActualRxPkt as NetPacketNvcf).ReceivedData, 
										2, 126);

									ConnectedDevInfo.DevSerialInfo = dev_serial_info;
									break;
								}
								Retry_Count++;
							}
							else if (ActualRxPkt is NetPacketWhat)
							{
								if (pkt is NetPacketPing)
								{
									//valid response to the ping
									NetPacketWhat tmp_what = ActualRxPkt as NetPacketWhat;
									
									// Six MAC bytes, each formatted as two uppercase hex digits
									// and joined by colons.
									ConnectedDevInfo.DevMacAddr = string.Format("{0}:{1}:{2}:{3}:{4}:{5}", tmp_what.DevMacAddr[0].ToString("X2"),
										tmp_what.DevMacAddr[1].ToString("X2"), tmp_what.DevMacAddr[2].ToString("X2"), tmp_what.DevMacAddr[3].ToString("X2"), 
										tmp_what.DevMacAddr[4].ToString("X2"), tmp_what.DevMacAddr[5].ToString("X2"));
									ConnectedDevInfo.DevIpAddr = tmp_what.DevIpAddr.ToString();
									ConnectedDevInfo.DevSubnetMask = tmp_what.DevNetMask.ToString();
									ConnectedDevInfo.DevGateway = tmp_what.DefGateway.ToString();
									ConnectedDevInfo.DevDhcpEnabled = tmp_what.DhcpEnabled;
									ConnectedDevInfo.DevFirmwareVersion = tmp_what.VersionString;
									ConnectedDevInfo.DevProductName = tmp_what.Name;
									ConnectedDevInfo.UserHardwareName = tmp_what.UserHardwareName;
                                    break;
								}
								Retry_Count++;
							}
							else if(ActualRxPkt is NetPacketSync)
							{
								if(pkt is NetPacketSync)
								{
                                    break;
								}
								Retry_Count++;
							}
							else if (ActualRxPkt is NetPacketFcmd) //bulk send in progress and reading NV back requested
							{
							
								// A null buffer means this is the send path, where an FCMD reply
								// only confirms the write.
								if(BulkNvRetrieveBuffer == null)
								{
									//success
                                    break;
								}

								try
								{
									NetPacketFcmd fc_rsp = ActualRxPkt as NetPacketFcmd;
									ushort offset = (ushort)fc_rsp.StartAddress;
									ushort count = fc_rsp.ReadLength;
									int i;
									for (i = 0; i < count; i++)
									{
										// The device's start address is used as the index into the
										// 65536-byte buffer.
										BulkNvRetrieveBuffer[offset + i] = fc_rsp.ReceivedData[fc_rsp.ReadDataStartIndex + i];
									}
								}
								catch
								{
									//suppress errors, any errors will show up verifying that the set worked using the checksum
								}

								//fcmd read response received data success
                                break;
							}
							else if (ActualRxPkt is NetPacketNack)
							{
								NetPacketNack npn = ActualRxPkt as NetPacketNack;
								if (npn.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_FLASH_BUSY)
								{
									//responding nack because flash is busy, this will update the comms timeout watchdog
									//and wait for the operation to finish
									//but do not pass GO, do not collect $200: retry
									System.Threading.Thread.Sleep(40);
								}
								else if(npn.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_EPE_FAULT)
								{
									//unrecoverable flash erase error, could be a worn out EEPROM, user should get it replaced
									IsSuccess = true;
									ErrString = Strings.IdTheDeviceFlashMemoryFailedToErase;
									return; //failure
								}
								else
								{
									Retry_Count++;
								}
							}
						}
					}
				}

				//device didnt respond retry count exceeded
				if (Retry_Count >= 5)
				{
					IsSuccess = true;
					ErrString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
					return; //failure
				}

				//success progress bar
				Progress_Count++;
				// Progress is the share of list entries completed, e.g. 3 of 12 gives 25.
				double progress = ((double)Progress_Count / (double)PacketList.Count) *100;
				UpdateProgress((int)progress);
			}

			//finished sending (reading) all NV bulk presets
			if (BulkNvRetrieveBuffer != null)
			{
				for (int i = 1; i <= 5; i++)
				{
					// bOutput index 0 is preset 1, and PresetObjects is indexed by preset number 1
					// to 5.
					if (bOutput[i - 1]) //only overwrite the ones we chose to read
					{
						// Preset i starts at 8192 + i*3328: preset 1 at 11520, preset 5 at 24832.
						int preset_offset = 8192 + (i * 3328);
						SolteToCfgDoc doc = (SolteToCfgDoc)Document;
						doc.PresetObjects[i].DecodeBulkData(BulkNvRetrieveBuffer, preset_offset);
					}
				}
			}

			//completed progress bar
			UpdateProgress(100);
			// Keeps the full bar on screen for half a second before the completed handler closes
			// the form.
			System.Threading.Thread.Sleep(500);
		}

		//delegate process to update labelStatus.Text from the background thread
		private delegate void StatusUpdateDelegate(string s);
		/// <summary>
		/// Invoke is synchronous, so the worker waits until the label has been updated on the UI
		/// thread.
		/// </summary>
		protected void UpdateStatus(string s)
		{
			if (!this.InvokeRequired)
			{
				labelStatus.Text = s;
				labelStatus.Refresh();
			}
			else
			{
				this.Invoke(new StatusUpdateDelegate(UpdateStatus), new object[] { s });
			}
		}

		//delegate process to update the progressBar.Value from the background thread
		private delegate void ProgressUpdateDelegate(int percent);
		protected void UpdateProgress(int percent)
		{
			if (this.InvokeRequired == false)
			{
				progressBar.Value = percent;
				progressBar.Refresh();
			}
			else
			{
				this.Invoke(new ProgressUpdateDelegate(UpdateProgress), new object[] { percent });
			}
		}

		//delegate process to show an error message from the background thread
		private delegate void MessageDelegate(string message, string title);
		private void OnBackgroundErr(string message, string title)
		{
			if (!this.InvokeRequired)
			{
				ApplicationManager.SystemMessageBox.Show(message, title, MessageBoxButtons.OK);
			}
			else
			{
				this.Invoke(new MessageDelegate(OnBackgroundErr), new object[] { message, title });
			}
		}

		/// <summary>
		/// Polls the shared reply slot every 10 ms. It returns true once any reply has arrived,
		/// whatever its sequence number, and false after ms milliseconds.
		/// </summary>
		private bool IsResponseReceivedWithinTimeout(int ms)
		{
			DateTime start = DateTime.Now;
			while ((DateTime.Now - start).TotalMilliseconds < ms)
			{
				Monitor.Enter(m_rxLock);
				try
				{
					ActualRxPkt = RespPkt;
				}
				finally
				{
					Monitor.Exit(m_rxLock);
				}

				if (ActualRxPkt == null)
				{
					Thread.Sleep(10);
				}
				else
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Repeats the seize request with no pause until one succeeds or 10 seconds have passed.
		/// </summary>
		private bool IsTargetReady()
		{
			//device must respond within this timeout
			DeviceSeizeTask hbm = ApplicationManager.ServiceControlManager.GetTask<DeviceSeizeTask>();
			DateTime start = DateTime.Now;
			while ((DateTime.Now - start).TotalSeconds < 10)
			{
				if (hbm.SendSeizeRequest())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns five flags for presets 1 to 5, or null if no PSET reply comes within 3 seconds
		/// of the latest send. Any non-PSET reply causes a 500 ms pause, a resend, and a restart of
		/// the 3-second window.
		/// </summary>
		private List<bool> GetTargetPresetsInUse()
		{
			NetPacketPset pset_request = new NetPacketPset();
			pset_request.IsPresetInUsePollType = true;

			//first clear the response object
			Monitor.Enter(m_rxLock);
			try
			{
				RespPkt = null;
				ActualRxPkt = null;
			}
			finally
			{
				Monitor.Exit(m_rxLock);
			}
			
			ActualRxPkt = null;

			//request the in use info 
			bool IsTimeout = false;
			DateTime PacketStart = DateTime.Now;
			DevCommsData pd = DressPacket(pset_request, CommsAction.ACTION_CONFIG_RETRIEVE);
			pd.DisableRetryMechanism = true;
			//bulk data Tx in progress
			BgComms.EnqueueCommand(pd);
			while (!IsTimeout)
			{
				Thread.Sleep(50);

                Monitor.Enter(m_rxLock);
                try
                {
                    ActualRxPkt = RespPkt;
                }
                finally
                {
                    Monitor.Exit(m_rxLock);
                }

				if (ActualRxPkt == null)
				{
					//no response yet keep waiting for up to 3 seconds
					if((DateTime.Now - PacketStart).TotalSeconds > 3)
					{
						return null;
					}
				}
				else
				{
					if (ActualRxPkt.Command == "PSET")
					{
						//received a response
						NetPacketPset pset_response = ActualRxPkt as NetPacketPset;
						List<bool> presets_in_use = new List<bool>
						{
							pset_response.GetReadbackInUseFlag(1),
							pset_response.GetReadbackInUseFlag(2),
							pset_response.GetReadbackInUseFlag(3),
							pset_response.GetReadbackInUseFlag(4),
							pset_response.GetReadbackInUseFlag(5)
						};
						return presets_in_use;
					}
					else 
					{
						//wake device and retry now
						Thread.Sleep(500);
						PacketStart = DateTime.Now;
						lock (m_rxLock) { RespPkt = null; }
						BgComms.EnqueueCommand(pd);
					}
				}
			}
			return null;
		}

		private List<BaseNetPacket> CreateBulkRetrievePacketList(List<bool> presets_in_use)
		{
			List<BaseNetPacket> bulk_get_packets = new List<BaseNetPacket>();
            
			SolteToCfgDoc doc = (SolteToCfgDoc)Document;

			// List index i corresponds to stored preset i+1.
			for (int i = 0; i < presets_in_use.Count; i++)
			{
				if (presets_in_use[i])
				{
					//preset is in use so create a list of fcmd reads to pick it up from volatile RAM
					bulk_get_packets.AddRange(doc.GetStoredPreset(i+1).GetBulkEncoding(false, true));

				}
				
			}
			return bulk_get_packets;
		}

		//called by the background thread to see if the device went OFFLINE/disconnected. Updates our flags so the background
		//tx/rx thread can shut down and the main thread ShowDialog() exits.
		protected bool CheckForOffline()
		{
			// Any status other than Online ends the transfer.
			if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
			{
				return false;
			}
			IsSuccess = true; //failed here, user didnt cancel
			return true; //device went offline, exit
		}

		//called by the background thread to see if cancel was pressed
		protected bool CheckForUserCancel()
		{
			//check for cancel on background thread
			if (BgOperationProcessor.CancellationPending == true)
			{
				IsSuccess = true; //operation aborted
				return true; //cancel pressed, exit
			}
			return false;
		}

		//replicate main's Tx data packet setup
		protected DevCommsData DressPacket(BaseNetPacket pkt, CommsAction verb)
		{
			DevCommsData data = new DevCommsData();
			data.Packet = pkt;
			data.Verb = verb;
			// Only the completion routine writes RespPkt, and it does so under m_rxLock. The
			// worker reads it under the same lock.
			data.CompletionRoutine += new DevCommsCompletionRoutine(OnTxCompletionRoutine);

			return data;
		}

		//called by service when it knows the target has received our packet completely. Early return to release processor.
		void OnTxCompletionRoutine(BaseNetPacket pkt, bool IsError)
		{
			Monitor.Enter(m_rxLock);
			try
			{
				RespPkt = pkt;
			}
			finally
			{
				Monitor.Exit(m_rxLock);
			}
		}

		private byte[] BulkNvRetrieveBuffer;
		private bool IsSuccess = false;
		private string ErrString = string.Empty;
		private object m_rxLock = new object();
		BaseNetPacket RespPkt;
		BaseNetPacket ActualRxPkt;
		private bool IsUserCancel = false;

		//--------Control Dispose() Update Region----------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
			base.Dispose( disposing );
		}
		//--------Control Designer Update Region----------------
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new AlriVex.Controls.ButtonControl();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelStatus = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
			this.btnCancel.ButtonLedState = false;
			this.btnCancel.ButtonText = "IdAbort";
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.IsHoverEnabled = true;
			this.btnCancel.Location = new System.Drawing.Point(121, 121);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(137, 40);
			this.btnCancel.TabIndex = 115;
			this.btnCancel.UseSmallHoverHighlight = false;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(47, 83);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(284, 23);
			this.progressBar.TabIndex = 114;
			// 
			// labelStatus
			// 
			this.labelStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelStatus, "");
			this.labelStatus.Location = new System.Drawing.Point(47, 37);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(284, 16);
			this.labelStatus.TabIndex = 113;
			this.labelStatus.Text = "IdConnectToDevice";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BulkOperationControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelStatus);
			this.Name = "BulkOperationControl";
			this.Size = new System.Drawing.Size(379, 191);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
	
}
