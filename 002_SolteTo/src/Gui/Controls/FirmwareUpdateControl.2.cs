/*
 * Sends a firmware image to a device over UDP from a background worker and then waits for the
 * device to restart with the new version. SetIpTarget and Firmware must be set before OnUpdate,
 * because OnUpdate builds the packet list and starts the worker that OnInitialUpdate created. The
 * worker sends each packet through the broadcast socket and reads replies on the second socket. It
 * records any failure in m_UpdateFailedAndInformed and m_FailString. RunWorkerCompleted then reads
 * those fields on the UI thread to set the parent form's DialogResult and close it, and FailString
 * holds the reason afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Framework;
using SolteTo.Framework.Controls;
using SolteTo.Device.Config;
using System.ComponentModel;
using SolteTo.Device.Net;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using SolteTo.Gui.Localisation;


namespace SolteTo.Gui.Controls
{
  public partial class FirmwareUpdateControl : BaseConfigControl
  {
    #region Free Functions

    /// <summary>
    /// Used with Invoke so that the worker thread can update the label and progress bar on the UI
    /// thread.
    /// </summary>
    private delegate void StatusHandler(string s);
    private delegate void ProgressHandler(int percent);

    #endregion

    #region Member Variables

    private string m_FailString = string.Empty;

    private BackgroundWorker m_BackgroundWorker;
    /// <summary>
    /// Written by the worker and read in RunWorkerCompleted; true makes the dialog close with
    /// Cancel.
    /// </summary>
    private bool m_UpdateFailedAndInformed;

    /// <summary>
    /// Filled by OnUpdate with the image's update packets followed by a single boot packet, which
    /// is always the last entry.
    /// </summary>
    List<BaseNetPacket> m_FirmwarePackets;
    DeviceCommsTask m_DeviceCommsTask;
    BaseNetPacket m_LastReceivedNetPacket;
    FirmwareImageInfo m_Firmware;

    UdpClient m_UdpClientBroadcast;
    UdpClient m_UdpClientNormal;

    /// <summary>
    /// Both addresses stay IPAddress.None until SetIpTarget is called, so the sockets cannot reach
    /// the device before then.
    /// </summary>
    IPAddress m_IpAddressTarget = IPAddress.None;
    IPAddress m_IpAddressBoot = IPAddress.None;
    int m_IpPort;

    #endregion

    #region Constructors and Initialisation

    public FirmwareUpdateControl()
      : base()
    {
      InitializeComponent();
    }

    #endregion

    #region Properties

    internal FirmwareImageInfo Firmware
    {
      get { return m_Firmware; }
      set { m_Firmware = value; }
    }

    public string FailString
    {
      get { return m_FailString; }
    }

    #endregion

    #region Methods

    public void SetIpTarget(IPAddress target, IPAddress boot, int port)
    {
      m_IpAddressTarget = target;
      m_IpAddressBoot = boot;
      m_IpPort = port;
    }

    #endregion

    #region Events

    /// <summary>
    /// Runs before OnUpdate, which uses m_BackgroundWorker.
    /// </summary>
    public override void OnInitialUpdate()
    {
      base.OnInitialUpdate();

      label_status.Text = Strings.IdCommencingOperation;
      progressBar.Value = 0;

      // Cleared here so that a failure from an earlier run does not mark this run as failed.
      m_UpdateFailedAndInformed = false;
      m_DeviceCommsTask = ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();

      m_BackgroundWorker = new BackgroundWorker();
      m_BackgroundWorker.WorkerSupportsCancellation = true;
      m_BackgroundWorker.DoWork +=
          new DoWorkEventHandler(backgroundWorker_DoWork);
      m_BackgroundWorker.RunWorkerCompleted +=
          new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
    }

    public override void OnUpdate()
    {
      SolteToCfgDoc doc = (SolteToCfgDoc)Document;
      ApplicationManager.ServiceControlManager.GetTask<DeviceSyncTask>();
      m_FirmwarePackets = new List<BaseNetPacket>();

      // Passing true to BuildUpdatePackets selects its variant of the packet list; the boot packet
      // appended next is sent last and ends the send loop.
      m_FirmwarePackets.AddRange(m_Firmware.BuildUpdatePackets(true));
      NetPacketBoot bootPacket = new NetPacketBoot() { IntendedTargetIp = m_IpAddressTarget };
      m_FirmwarePackets.Add(bootPacket);

      //// Start the proccessing
      m_BackgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on the UI thread after DoWork returns by any path, so it is the single place that
    /// closes the parent form.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender,
        RunWorkerCompletedEventArgs e)
    {
      if (m_UpdateFailedAndInformed)
      {
        ParentForm.DialogResult = DialogResult.Cancel;
      }
      else
      {
        ParentForm.DialogResult = DialogResult.OK;
      }
      CloseSocket();
      ParentForm.Close();
    }

    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      bool bootloaderReceived = false;
      int packetsSent = 0;
      bool transmitSuccess = true;

      // Opens both sockets; failing here skips every later step.
      if (!ApplicationConnect())
      {
        // If the sockets could not be opened
        m_UpdateFailedAndInformed = true;
        m_FailString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
        return;
      }

      UpdateStatus(Strings.IdUpdatingDeviceFirmware);

      // try to seize NID
      if (!EnsureNodeSeized())
      {
        transmitSuccess = false;
      }

      bool lastPacketWasFlash = false;
      bool communicationError = false;
      int currentPacketIndex = 0;
      DateTime lastSeizePacketTime = DateTime.Now;
      // Allows 15 silent 250 ms waits (about 3.75 s) per ordinary packet; the boot packet gets 15
      // / 3 = 5.
      const int COMMUNICATION_RETRY_COUNT_RESET = 15;
      int communicationErrorRetryCount = COMMUNICATION_RETRY_COUNT_RESET;

      //send packets, waiting for acknowledge until finished or fail
      while (!communicationError)
      {
        BaseNetPacket packetToSend = null;
        bool sendIdPacket = false;

        // While seized, a fresh seize request is sent every 2.5 s in place of the next firmware
        // packet, without advancing currentPacketIndex.
        if (transmitSuccess)
        {
          if ((DateTime.Now - lastSeizePacketTime).TotalMilliseconds > 2500)
          {
            packetToSend = new NetPacketSeiz() { SeizeCommand = NetPacketSeiz.SeizeCommandType.Request };
            lastSeizePacketTime = DateTime.Now;
            sendIdPacket = true;
          }
        }

        if (!sendIdPacket)
        {
          packetToSend = m_FirmwarePackets[currentPacketIndex];
          currentPacketIndex++;

          // Despite the flag's name, this is the normal loop exit: it is set when the last (boot)
          // packet is taken, and that packet is still sent and must be acknowledged before the
          // loop ends.
          if (currentPacketIndex == m_FirmwarePackets.Count)
          {
            communicationError = true;
          }
        }

        if (packetToSend is NetPacketBoot)
        {
          // Before the boot packet, the worker pauses 150 ms and allows fewer retries; a Back
          // reply is accepted as success only for this packet.
          communicationErrorRetryCount = COMMUNICATION_RETRY_COUNT_RESET / 3;
          bootloaderReceived = true;
          Thread.Sleep(150);
        }
        else
        {
          communicationErrorRetryCount = COMMUNICATION_RETRY_COUNT_RESET;
          bootloaderReceived = false;
        }

        lastPacketWasFlash = false;
        if (packetToSend is NetPacketFcmd)
        {
          byte commandType = (packetToSend as NetPacketFcmd).ProgrammingCommand;
          // Packets with either of these two programming command codes are followed by a 300 ms
          // pause once acknowledged.
          if ((commandType == 68) ||
              (commandType == 119))
          {
            lastPacketWasFlash = true;
          }
        }

        //The device, when processing the packet, will send an Ack packet after the Nack response to take 
        //into account the wait. This way we can delay n seconds but quit as soon as Ack is received.
        //This prevents lon collision and works with faster devices
        int tryCount = 0;
        // Only timeouts and unrecognised Nack codes use up a try; flash-busy Nacks, Back replies
        // to non-boot packets and other packet types repeat the send without counting.
        while (tryCount < communicationErrorRetryCount)
        {
          m_LastReceivedNetPacket = null;
          m_LastReceivedNetPacket = TransmitBroadcastPacket(packetToSend, 250, true);
          if (m_LastReceivedNetPacket == null)
          {
            tryCount++;
          }
          else
          {
            if (m_LastReceivedNetPacket is NetPacketAckn)
            {
              if (lastPacketWasFlash)
              {
                Thread.Sleep(300);
              }
              break;
            }
            else if (m_LastReceivedNetPacket is NetPacketBack)
            {
              if (bootloaderReceived)
              {
                break;
              }
            }
            else if (m_LastReceivedNetPacket is NetPacketNack)
            {
              NetPacketNack netPacketNack = (NetPacketNack)m_LastReceivedNetPacket;
              if (netPacketNack.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_FLASH_BUSY)
              {
                //Wait 40mS and try again
                Thread.Sleep(40);
              }
              else if (netPacketNack.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_EPE_FAULT)
              {
                // An EPE fault Nack ends the update at once, without using up the remaining tries.
                m_UpdateFailedAndInformed = true;
                m_FailString = Strings.IdTheDeviceFlashMemoryFailedToErase;
                CloseSocket();
                return;
              }
              else
              {
                tryCount++;
              }
            }
          }
        }

        if (tryCount >= communicationErrorRetryCount)
        {
          m_UpdateFailedAndInformed = true;
          m_FailString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
          CloseSocket();
          return;
        }

        //point2 can be more than 100% because later we are going to wait until the device boot process is finished
        int percentageDone = 0;
        if (m_FirmwarePackets.Count > 0)
        {
          packetsSent++;
          percentageDone = (int)(((double)packetsSent / (double)m_FirmwarePackets.Count) * 100);
        }
        UpdateProgress(percentageDone);
      }

      UpdateStatus(Strings.IdWaitingForDeviceToRestart);
      // A value above 100 switches the bar to marquee while the device restarts.
      UpdateProgress(101);

      int retries = 0;
      // Waits 10 s before the first ping, then makes up to 25 pings about 1.25 s apart (1 s sleep
      // plus a 250 ms wait for a reply).
      Thread.Sleep(10000);
      while (retries < 25)
      {
        Thread.Sleep(1000);
        m_LastReceivedNetPacket = null;
        NetPacketPing pingPacket = new NetPacketPing();
        retries++;
        m_LastReceivedNetPacket = TransmitBroadcastPacket(pingPacket, 250, true);
        if (m_LastReceivedNetPacket != null)
        {
          if (m_LastReceivedNetPacket != null)
          {
            if (m_LastReceivedNetPacket is NetPacketWhat)
            {
              NetPacketWhat whatPacket = m_LastReceivedNetPacket as NetPacketWhat;
              // The update counts as successful only if the device reports exactly the image's
              // major, minor and revision numbers; any mismatch fails at once without further
              // pings.
              if ((whatPacket.VersionMajor == m_Firmware.FirmwareVersionMajor()) &&
                  (whatPacket.VersionMinor == m_Firmware.FirmwareVersionMinor()) &&
                  (whatPacket.VersionRevision == m_Firmware.FirmwareRevision()))
              {
                CloseSocket();
                return;
              }
              else
              {
                m_UpdateFailedAndInformed = true;
                m_FailString = Strings.IdTheDeviceReportedADiffFirmwareVersion; 
                CloseSocket();
                return;
              }
            }
          }
        }
      }
      // Reached only when all 25 pings go unanswered or draw no What reply.
      m_UpdateFailedAndInformed = true;
      m_FailString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
      CloseSocket();
    }

    /// <summary>
    /// Invoke blocks the worker until the label is updated on the UI thread; Refresh repaints it
    /// immediately.
    /// </summary>
    protected void UpdateStatus(string s)
    {
      if (InvokeRequired)
      {
        Invoke(new StatusHandler(UpdateStatus), new object[] { s });
      }
      else
      {
        label_status.Text = s;
        label_status.Refresh();
      }
    }

    /// <summary>
    /// Any value above 100 switches the bar to marquee style and leaves its Value unchanged; values
    /// from 0 to 100 set it directly.
    /// </summary>
    protected void UpdateProgress(int percent)
    {
      if (InvokeRequired)
      {
        Invoke(new ProgressHandler(UpdateProgress), new object[] { percent });
      }
      else
      {
        if (percent > 100)
        {
          progressBar.Style = ProgressBarStyle.Marquee;
        }
        else
        {
          progressBar.Value = percent;
        }
        progressBar.Refresh();
      }
    }

    private delegate void MessageHandler(string message, string title);
    private void ShowMessageBox(string message, string title)
    {
      if (InvokeRequired)
      {
        Invoke(new MessageHandler(ShowMessageBox), new object[] { message, title });
      }
      else
      {
        ApplicationManager.SystemMessageBox.Show(message, title, MessageBoxButtons.OK);
      }
    }

    /// <summary>
    /// Sends from the boot address on an ephemeral port to the target address and port, and listens
    /// on the boot address at port + 1. For example, with port 5000, replies are read on 5001.
    /// ReuseAddress lets these sockets share addresses with other sockets. On any exception both
    /// sockets are closed and false is returned.
    /// </summary>
    private bool ApplicationConnect()
    {
      //// Create a socket to send data on. 
      try
      {
        m_UdpClientBroadcast = new UdpClient();
        m_UdpClientBroadcast.ExclusiveAddressUse = false;
        m_UdpClientBroadcast.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        m_UdpClientBroadcast.EnableBroadcast = true;
        m_UdpClientBroadcast.Client.Bind(new IPEndPoint(m_IpAddressBoot, 0));
        m_UdpClientBroadcast.Connect(m_IpAddressTarget, m_IpPort);

        //// Create a socket to receive on.
        m_UdpClientNormal = new UdpClient();
        m_UdpClientNormal.ExclusiveAddressUse = false;
        m_UdpClientNormal.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        m_UdpClientNormal.EnableBroadcast = true; // Allow broadcast messages on this socket.
        IPEndPoint epNormal = new IPEndPoint(m_IpAddressBoot, m_IpPort + 1); // Bind socket to the receive port
        m_UdpClientNormal.Client.Bind(epNormal);
      }
      catch
      {
        CloseSocket();
        return false;
      }
      return true;
    }

    /// <summary>
    /// Called both by the worker and by RunWorkerCompleted, so the same sockets may be closed
    /// twice; the fields keep their references after closing.
    /// </summary>
    private void CloseSocket()
    {
      if (m_UdpClientBroadcast != null)
      {
        m_UdpClientBroadcast.Close();
      }

      if (m_UdpClientNormal != null)
      {
        m_UdpClientNormal.Close();
      }
    }

    /// <summary>
    /// Sends the packet, then polls the receive socket until timeout milliseconds pass. It skips
    /// datagrams from any address other than the target and, when useResponseSequenceNumber is set,
    /// skips replies whose SeqNum differs from the sent packet's. It returns null on timeout, for a
    /// timeout of 0 right after sending, or on any exception, so callers treat all of these as no
    /// response.
    /// </summary>
    private BaseNetPacket TransmitBroadcastPacket(BaseNetPacket packet, int timeout,
        bool useResponseSequenceNumber)
    {
      try
      {
        m_UdpClientBroadcast.Send(packet.ByteStream, packet.ByteStream.Length);

        // No response required
        DateTime start = DateTime.Now;
        if (timeout == 0)
        {
          return null;
        }

        for (; ; )
        {
          TimeSpan span = DateTime.Now - start;

          if (span.TotalMilliseconds > timeout)
          {
            return null;
          }
          else
          {
            if (m_UdpClientNormal.Available > 0)
            {
              // Ignore messages from all other IP sources,
              // so keep going until we find a message from the device
              IPEndPoint epFrom = null;
              byte[] receivedData = m_UdpClientNormal.Receive(ref epFrom);
              if (receivedData != null)
              {
                // Did the message come from the device
                if (epFrom.Address.Equals(m_IpAddressTarget))
                {
                  BaseNetPacket protoPacket = PacketFactory.CreatePacket(receivedData);

                  if (useResponseSequenceNumber)
                  {
                    if (protoPacket.SeqNum != packet.SeqNum)
                    {
                      continue;
                    }
                    else
                    {
                      return protoPacket;
                    }
                  }
                  else
                  {
                    return protoPacket;
                  }
                }

              }
            }
          }
        }
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Makes up to 3 attempts of 250 ms each and returns true on the first Ackn reply.
    /// </summary>
    private bool EnsureNodeSeized()
    {
      NetPacketSeiz seizePacket = new NetPacketSeiz();
      seizePacket.SeizeCommand = NetPacketSeiz.SeizeCommandType.Request;
      for (int i = 0; i < 3; i++)
      {
        BaseNetPacket response = TransmitBroadcastPacket(seizePacket, 250, true);
        if (response is NetPacketAckn)
        {
          return true;
        }
      }
      return false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    #endregion
  }
}
