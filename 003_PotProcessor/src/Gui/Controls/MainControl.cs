/*
 * Declares the state shared by the partial files of the main mixing panel and builds the control.
 * The constructor sets up the designer controls and selects zone 1 without loading data, because
 * the document is attached later. It then centres three header icon and label pairs. Hover preview
 * fields are filled in OnInitialUpdate. The sync queue and its lock link the receive path to the
 * timer tick.
 */
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using PotProcessor.Device.Net;
using PotProcessor.Gui.Localisation;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
public partial class MainControl : BaseCommsControl
{
  //-----------------------------------------------------------------------------------

  #region FIELDS

  //-----------------------------------------------------------------------------------

  private const int QUICKVIEW_DELAY_COUNT = 5;

  /// <summary>
  /// Created on the first ChangeSelectedZone call, which the constructor makes.
  /// </summary>
  private ObjectIdHelper _idHelper;
  /// <summary>
  /// Re-entry guard for the channel handlers while they set paired controls.
  /// </summary>
  private bool _blockFaderTextEvents;
  /// <summary>
  /// Standby state from the last decoded sync; while true, the meters stay blank.
  /// </summary>
  private bool _procInStandby;
  /// <summary>
  /// Last status bytes from sync packets, used for change detection and returned by
  /// GetRs485DevStates.
  /// </summary>
  private byte _r1;
  private byte _r2;
  private byte _r3;
  /// <summary>
  /// Sync packets waiting to be decoded; every access is under _syncQueueLock.
  /// </summary>
  private List<NetPacketSync> _queuedSyncs;

  // Hover preview
  private int _qvDelayCount;
  private Timer _hoverTimer;
  private bool _hoverTimerStarted;
  private Control _hoverControl;
  private bool _tempClickBlock;
  private Form _hoverForm;
  private MultiPreviewForm _hoverFormSummary;
  private PictureBox _pb;
  private BaseCommsControl _tempCtrlStore;

  /// <summary>
  /// Starts at -1 so the first ChangeSelectedZone never matches and always fills the ids.
  /// </summary>
  private int _selectedZone = -1;
  /// <summary>
  /// -1 means no known state; it is reset to -1 when the device goes offline.
  /// </summary>
  private int _lastProcState = -1;
  private object _syncQueueLock = new object();

  protected delegate void OnPacketHandlerDelegate(BaseNetPacket packet, CommsAction verb);

  #endregion

  //-----------------------------------------------------------------------------------

  #region CONSTRUCTION AND CLOSE

  //-----------------------------------------------------------------------------------

  public MainControl()
  {
    InitializeComponent();

    foldingZoneSelect.OpenButtonFixedWidth = 80;
    foldingZoneSelect.UseFixedWidthForOpenButton = true;
    foldingZoneSelect.SelectedIndex = 0;
    // doUpdate is false because no document exists yet for OnUpdate to read.
    ChangeSelectedZone(foldingZoneSelect.SelectedIndex + 1, false);

    DoLittleIconPositioning();
  }

  //
  // Centre each header icon + label pair within the area the label originally covered
  //
  private void DoLittleIconPositioning()
  {
    Graphics g = this.CreateGraphics();
    SizeF pagingTextSize = g.MeasureString(Strings.IdCallMaster, labelPaging.Font);
    SizeF micLineTextSize = g.MeasureString(Strings.IdMicLineInputMix, labelMLHeader.Font);
    SizeF bgmTextSize = g.MeasureString(Strings.IdBgmSelection, labelBgmHeader.Font);
    int pairWidth, areaLeft, areaWidth, offset;
    // With the designer's AutoScaleDimensions width of 6, this is 1.
    float scale = 6f / this.AutoScaleDimensions.Width;

    // Paging
    areaLeft = (int)(labelPaging.Left * scale);
    // Keeps the label's original area, then shrinks the label to its text plus margins and centres
    // icon and label together in that area. For example, an area 104 wide and a pair 94 wide give
    // an offset of 5.
    areaWidth = (int)(labelPaging.Width * scale);
    labelPaging.Width = (int)(pagingTextSize.Width * scale + labelPaging.Margin.Left * scale + labelPaging.Margin.Right * scale);
    pairWidth = (int)(imgPaging.Width * scale) + labelPaging.Width;
    offset = (areaWidth - pairWidth) / 2;
    imgPaging.Left = areaLeft + offset;
    // The label starts at the icon's right edge, so the pair sits side by side.
    labelPaging.Left = imgPaging.Right;

    // Mic/Line header
    areaLeft = (int)(labelMLHeader.Left * scale);
    areaWidth = (int)(labelMLHeader.Width * scale);
    labelMLHeader.Width = (int)(micLineTextSize.Width * scale + labelMLHeader.Margin.Left * scale + labelMLHeader.Margin.Right * scale);
    pairWidth = (int)(imgMicLine.Width * scale) + labelMLHeader.Width;
    offset = (areaWidth - pairWidth) / 2;
    imgMicLine.Left = areaLeft + offset;
    labelMLHeader.Left = imgMicLine.Right;

    // BGM header
    areaLeft = (int)(labelBgmHeader.Left * scale);
    areaWidth = (int)(labelBgmHeader.Width * scale);
    labelBgmHeader.Width = (int)(bgmTextSize.Width * scale + labelBgmHeader.Margin.Left * scale + labelBgmHeader.Margin.Right * scale);
    pairWidth = (int)(imgBgm.Width * scale) + labelBgmHeader.Width;
    offset = (areaWidth - pairWidth) / 2;
    imgBgm.Left = areaLeft + offset;
    labelBgmHeader.Left = imgBgm.Right;

    g.Dispose();
  }

  public override void OnClose(CancelEventArgs e)
  {
    // Hides the previews first, so the timer stops and the preview bitmaps are disposed before the
    // base close.
    HidePreviewBox();
    base.OnClose(e);
  }

  #endregion
}
}
