/*
 * Shows quick-view previews of zone settings rendered from an off-screen ZoneSummaryControl.
 * Hovering a zone button renders that zone into a bitmap, which appears in a small tool window
 * after a short delay. A mouse-down on the zone name renders all eight zones into a two-column
 * summary form. Both previews share one 100 ms timer and _hoverControl. HidePreviewBox closes
 * either one, stopping the timer and disposing every preview bitmap.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using PotProcessor.Gui.Controls;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
partial class MainControl
{
  //-----------------------------------------------------------------------------------

  #region HOOVER TIMER, ZONE NAME CLICK AND ZONE SELECT HOVER

  //-----------------------------------------------------------------------------------

  // MULTI RENDER:
  // Left click on Zone Name renders every zone and pops up all previews together
  // (_tempClickBlock set to true while rendering)

 
  //
  // NOTE: All previews ARE active - control object ID is different. As ZoneSummaryControl is one large
  //       canvas + collection of objects - rather than pages with their own canvases and collections
  //
  private void OnZoneNameMouseDown(object sender, EventArgs e)
  {
    // Bitmaps collected here are handed to the summary form's picture boxes and disposed later by
    // HidePreviewBox.
    List<Bitmap> mainControlBitmapList = new List<Bitmap>();
    this.Cursor = Cursors.WaitCursor;
    _tempClickBlock = true;

    // Zone Summary Control
    _tempCtrlStore = ControlRenderSet.ZoneSummaryControl;

    // Render each zone to bitmap
    for (int i = 0; i < 8; i++)
    {
      // Loop index i selects zone i + 1; the same control instance is repointed and re-rendered
      // for each zone.
      switch (i)
      {
        case 0: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(1); break;
        case 1: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(2); break;
        case 2: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(3); break;
        case 3: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(4); break;
        case 4: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(5); break;
        case 5: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(6); break;
        case 6: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(7); break;
        case 7: (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(8); break;
      }

      // OnInitialUpdate and OnUpdate run before drawing, so the control holds the current zone's
      // values.
      _tempCtrlStore.OnInitialUpdate();
      _tempCtrlStore.OnUpdate();
      Bitmap bmp = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
      _tempCtrlStore.DrawToBitmap(bmp, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
      mainControlBitmapList.Add(bmp);
    }

    List<string> labelList = new List<string>();
    // Names are added in zone order 1 to 8, matching the bitmap order, because ShowMultiPreviewBox
    // pairs bitmaps and labels by index.
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ1.NameString);
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ2.NameString);
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ3.NameString);
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ4.NameString);
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ5.NameString);
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ6.NameString);
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ7.NameString);
    labelList.Add((this.configDocument as PotProcessor.Device.Config.PotProcessorCfgDoc).GlobalObjects.GObjNameOutputZ8.NameString);

    ShowMultiPreviewBox(sender, mainControlBitmapList, labelList);
  }

  //
  // Forcing pop-up - NOTE _tempClickBlock set so control's don't invoke their interactive code
  //                - simply actively render to store bitmap
  //
  private void OnZoneHover(int buttonIndex)
  {
    // No pop for selected Zone
    if (buttonIndex + 1 == _selectedZone)
    {
      // buttonIndex is 0-based. Hovering the zone already selected shows nothing and closes any
      // open preview.
      HidePreviewBox();
      return;
    }

    _tempCtrlStore = ControlRenderSet.ZoneSummaryControl;
    _tempClickBlock = true;
    (_tempCtrlStore as ZoneSummaryControl).ChangeControlObjects(buttonIndex + 1);
    _tempClickBlock = false;

    // The zone button strip is the anchor the window is placed under, and its bounds decide how
    // long the preview stays open.
    ShowPreviewBox(foldingZoneSelect, _tempCtrlStore);
  }

  // Runs always while any hover box active: 
  //   _qvDelayCount is initial delay before showing
  //
  private void OnHoverTimerLeaveDetectTick(object sender, EventArgs e)
  {
    if (this.IsDisposed) return;
    // While _qvDelayCount is above zero the tick counts down. At a 100 ms interval and a start
    // value of 5, the window appears about half a second after the hover, and only if the cursor
    // is still over _hoverControl at that moment.
    if (_hoverTimerStarted)
    {
      if (_qvDelayCount > 0)
      {
        _qvDelayCount--;
        if (_qvDelayCount == 0)
        {
          // _hoverControl is a direct child of this control, so its Bounds and this client point
          // use the same coordinates.
          Point cp = PointToClient(Cursor.Position);
          bool ok = false;

          if (_hoverControl.Bounds.Contains(cp)) ok = true;
          if (ok == false)
          {
            HidePreviewBox();
            return;
          }

          // The summary form is hidden so that only one kind of preview is on screen at a time.
          _hoverFormSummary.Hide();
          _hoverForm.Show();
        }
      }
      else
      {
        // Cursor left main control area, shutdown - its the hover control we have to cover here
        Point cp = PointToClient(Cursor.Position);
        // Once the single preview is shown, or for the summary, which starts with the counter at
        // zero, each tick closes the preview as soon as the cursor leaves the anchor control.
        bool ok = false;
        if (_hoverControl.Bounds.Contains(cp)) ok = true;
        if (ok == false)
        {
          HidePreviewBox();
        }
      }
    }
  }

  private void HidePreviewBox()
  {
    // Can be called when nothing is shown; zone changes and OnClose also use it to stop the timer
    // and release the images.
    _qvDelayCount = 0;
    _hoverTimer.Stop();
    _hoverTimerStarted = false;

    // Single preview
    _hoverForm.Hide();
    if (_pb.BackgroundImage != null)
    {
      // Bitmaps are disposed here because each preview creates a new one.
      _pb.BackgroundImage.Dispose();
      _pb.BackgroundImage = null;
    }

    // Multi Preview
    _hoverFormSummary.Hide();
    // The summary form has eight picture box slots, one per zone.
    for (int i = 0; i < 8; i++)
    {
      PictureBox pb = _hoverFormSummary.GetPictureBox(i);
      if (pb.BackgroundImage != null)
      {
        pb.BackgroundImage.Dispose();
        pb.BackgroundImage = null;
      }
    }
  }

  private void ShowPreviewBox(object sender, BaseCommsControl ctrl)
  {
    // Nothing is shown unless a render control has been stored first.
    if (_tempCtrlStore == null) return;

    _tempCtrlStore.OnInitialUpdate();
    _tempCtrlStore.OnUpdate();
    Bitmap bmp = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);

    try
    {
      _tempCtrlStore.DrawToBitmap(bmp, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height)); 
      // OnClose(null) closes the render control after drawing. A failure in the update, drawing or
      // close hides any preview and shows nothing new.
      _tempCtrlStore.OnClose(null);
    }
    catch
    {
      HidePreviewBox();
      return;
    }

    try
    {
      if (_pb.BackgroundImage != null)
      {
        _pb.BackgroundImage.Dispose();
        _pb.BackgroundImage = null;
      }

      _pb.BackgroundImageLayout = ImageLayout.Stretch;
      _pb.BackgroundImage = bmp;

      // Adjust
      float aspect = (float)bmp.Height / (float)bmp.Width;
      // The preview is the render size divided by 1.75, with the aspect ratio kept. For example, a
      // 1010×560 bitmap gives a width of 577 and a height of (int)(577 × 0.554) = 319.
      int nWidth = (int)((float)bmp.Width / 1.75f);
      int nHeight = (int)((float)nWidth * aspect);
      _hoverForm.ClientSize = new Size(nWidth, nHeight);

      // Location
      Control b = sender as Control;
      _hoverForm.StartPosition = FormStartPosition.Manual;
      Rectangle workingArea = Screen.GetWorkingArea(_hoverForm);
      Point pc;
      int lx, ly;

      // pc is the anchor's bottom-left corner in screen coordinates. The window opens there when
      // more than 10 px of working area remain beyond it to the right and below.
      pc = PointToScreen(new Point(b.Left, b.Bottom));
      if (workingArea.Right - pc.X - 10 > _hoverForm.Width)
      {
        lx = pc.X;
      }
      else
      {
        // Otherwise the window's right edge lines up with the anchor's right edge.
        lx = pc.X + b.Width - _hoverForm.Width;
      }

      if (workingArea.Bottom - pc.Y - 10 > _hoverForm.Height)
      {
        ly = pc.Y;
      }
      else
      {
        // pc.Y is the anchor's bottom, so subtracting the anchor's height, 10 px and the window's
        // height places the window just above the anchor.
        ly = pc.Y - 10 - b.Height - _hoverForm.Height;
      }

      _hoverForm.Location = new Point(lx, ly);

      // Hook hover
      _qvDelayCount = QUICKVIEW_DELAY_COUNT;
      // Arms the delayed show: the form is not made visible here but by the timer tick once the
      // count runs out.
      _hoverControl = b;
      _hoverTimerStarted = true;
      _hoverTimer.Start();
    }
    catch
    {
    }
  }

  // Pop preview for all zones
  private void ShowMultiPreviewBox(object sender, List<Bitmap> renderList, List<string> labelList)
  {
    if (renderList == null) return;
    // Closes any single preview first and releases the images it held.
    HidePreviewBox();

    Cursor orig = Cursors.Default;
    this.Cursor = Cursors.WaitCursor;

    // All render images
    int index = 0;
    foreach (Bitmap bmp in renderList)
    {
      PictureBox pb = _hoverFormSummary.GetPictureBox(index);

      // Each box keeps its height and takes a width that matches its bitmap's aspect ratio.
      float aspect = (float)bmp.Width / (float)bmp.Height;
      pb.Width = (int)((float)pb.Height * aspect);

      pb.BackgroundImage = bmp;
      // Entries 4 to 7 form a second column, each placed 20 px right of the box four places
      // earlier, so zone 5 sits beside zone 1.
      if (index >= 4 && index <= 7)
      {
        PictureBox pb0 = _hoverFormSummary.GetPictureBox(index-4);
        pb.Left = pb0.Right + 20;
      }

      if (labelList != null)
      {
        Label lb = _hoverFormSummary.GetLabel(index);
        lb.Width = pb.Width;
        lb.Left = pb.Left;
        // labelList must hold an entry for every bitmap index.
        lb.Text = labelList[index];
      }
   
      index++;
    }

    try
    {
      Control b = sender as Control;
      _hoverFormSummary.StartPosition = FormStartPosition.Manual;
      PictureBox pb0 = _hoverFormSummary.GetPictureBox(0);
      PictureBox pb3 = _hoverFormSummary.GetPictureBox(3);
      PictureBox pb4 = _hoverFormSummary.GetPictureBox(4);
      // The width is the left margin on both sides, plus the 20 px gap, plus one box from each
      // column; the height ends 15 px below the fourth box.
      _hoverFormSummary.ClientSize = new Size(pb0.Left*2 + 20 + pb0.Width + pb4.Width, pb3.Bottom + 15);

      // Location
      Rectangle workingArea = Screen.GetWorkingArea(_hoverFormSummary);
      Point pc;
      int lx, ly;

      // Opens at the anchor's top-right corner. If it would not fit on the right, it is moved to
      // end at the anchor's left edge. If it is too tall, it is pinned 10 px above the bottom of
      // the working area.
      pc = PointToScreen(new Point(b.Right, b.Top));
      if (workingArea.Right - pc.X - 10 > _hoverFormSummary.Width)
      {
        lx = pc.X;
      }
      else
      {
        lx = pc.X - b.Width - _hoverFormSummary.Width;
      }

      if (workingArea.Bottom - pc.Y - 10 > _hoverFormSummary.Height)
      {
        ly = pc.Y ;
      }
      else
      {
        ly = workingArea.Bottom - 10 - _hoverFormSummary.Height;
      }

      _hoverFormSummary.Location = new Point(lx, ly);

      // Hook hover
      _hoverFormSummary.Show();
      // Unlike the single preview, this form is shown at once; the timer runs only to close it
      // when the cursor leaves the zone name label.
      _hoverControl = b;
      _hoverTimerStarted = true;
      _hoverTimer.Start();

      // The cursor is set back to the default arrow, whatever cursor was set before.
      this.Cursor = orig;
    }
    catch
    {
      this.Cursor = orig;
    }
  }
  #endregion
}
}
