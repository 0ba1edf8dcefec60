using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;

using AlriVex.Controls;
using PotProcessor.Device;
using PotProcessor.Device.Config;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Controls;
using SolteTo.Gui.Controls;
using SolteTo.Framework.Controls;


namespace PotProcessor.Gui.Controls
{
    public partial class DSPControl : BaseCommsControl
    {
        /// <summary>
        /// Initializes the control components and event handlers 
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Initial ToolTip configuration
            _hoverTimer = new System.Windows.Forms.Timer();
            // The 100 ms interval sets both the time it takes to detect that the pointer has left
            // and, with the delay count, how long it takes to open.
            _hoverTimer.Interval = 100;
            _hoverTimer.Tick += new EventHandler(OnHoverTimerLeaveDetectTick);
            _hoverTimerStarted = false;
            _hoverControl = null;

            _tempClickBlock = false;
            _tempCtrlStore = null;

            // ToolTip form configuration
            _hoverForm = new Form();
            // The tool window style without a control box keeps the popup from being closed or
            // moved like a normal window. It is only hidden and shown again.
            _hoverForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            _hoverForm.Text = Strings.IdQuickview;
            _hoverForm.ControlBox = false;

            _pb = new PictureBox();
            _pb.BorderStyle = BorderStyle.FixedSingle;
            _pb.Dock = DockStyle.Fill;
            _hoverForm.Controls.Add(_pb);

            // The popup starts hidden and stays out of the taskbar. The timer shows it after the
            // hover delay.
            _hoverForm.Visible = false;
            _hoverForm.ShowInTaskbar = false;

            // ToolTip form configuration - multi mode
            _hoverFormSummary = new MultiPreviewForm();
            _hoverFormSummary.Text = Strings.IdMultiQuickview;
            _hoverFormSummary.Visible = false;

            AttachDragHandlers();

            // Set up input routing button presets
            this.btnInputML1.IsSelected = true;
            this.btnInputML2.IsSelected = true;
            this.btnInputML3.IsSelected = true;
            this.btnInputML4.IsSelected = true;

            this.btnInputBG1.IsSelected = true;
            this.btnInputBG2.IsSelected = true;
            this.btnInputBG3.IsSelected = true;

            this.btnInputCS1.IsSelected = true;

            // Set up events on the DSP button name labels, triggering config for button name menus
            this.linkLabelML1.LinkClicked += new LinkLabelLinkClickedEventHandler(OnMicLineNameClicked);
            this.linkLabelML2.LinkClicked += new LinkLabelLinkClickedEventHandler(OnMicLineNameClicked);
            this.linkLabelML3.LinkClicked += new LinkLabelLinkClickedEventHandler(OnMicLineNameClicked);
            this.linkLabelML4.LinkClicked += new LinkLabelLinkClickedEventHandler(OnMicLineNameClicked);

            this.linkLabelBG1.LinkClicked += new LinkLabelLinkClickedEventHandler(OnBgmNameClicked);
            this.linkLabelBG2.LinkClicked += new LinkLabelLinkClickedEventHandler(OnBgmNameClicked);
            this.linkLabelBG3.LinkClicked += new LinkLabelLinkClickedEventHandler(OnBgmNameClicked);

            this.linkLabelOut1.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
            this.linkLabelOut2.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
            this.linkLabelOut3.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
            this.linkLabelOut4.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
            this.linkLabelOut5.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
            this.linkLabelOut6.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
            this.linkLabelOut7.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
            this.linkLabelOut8.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);

            // Set up events on the DSP layer header strips
            this.labelHdrInput.MouseDown += new MouseEventHandler(OnHdrInputMouseDown);
            this.labelHdrInputDrc.MouseDown += new MouseEventHandler(OnHdrInputDrcMouseDown);
            this.labelHdrInputFilters.MouseDown += new MouseEventHandler(OnHdrInputFiltersMouseDown);
            this.labelHdrCrossovers.MouseDown += new MouseEventHandler(OnHdrCrossoversMouseDown);
            this.labelHdrFilters.MouseDown += new MouseEventHandler(OnHdrFiltersMouseDown);
            this.labelHdrDelay.MouseDown += new MouseEventHandler(OnHdrDelayMouseDown);
            this.labelHdrDrc.MouseDown += new MouseEventHandler(OnHdrDrcMouseDown);
            this.labelHdrOutput.MouseDown += new MouseEventHandler(OnHdrOutputMouseDown);

            // Set up events on the DSP GUI control buttons, including hover preview popups
            this.btnInputML1.Click += new EventHandler(OnMicLineInputClicked);
            this.btnInputML1.MouseHover += new EventHandler(OnMicLineInputHover);
            this.btnInputML2.Click += new EventHandler(OnMicLineInputClicked);
            this.btnInputML2.MouseHover += new EventHandler(OnMicLineInputHover);
            this.btnInputML3.Click += new EventHandler(OnMicLineInputClicked);
            this.btnInputML3.MouseHover += new EventHandler(OnMicLineInputHover);
            this.btnInputML4.Click += new EventHandler(OnMicLineInputClicked);
            this.btnInputML4.MouseHover += new EventHandler(OnMicLineInputHover);

            this.btnInputBG1.Click += new EventHandler(OnBgmInputClicked);
            this.btnInputBG1.MouseHover += new EventHandler(OnBgmInputHover);
            this.btnInputBG2.Click += new EventHandler(OnBgmInputClicked);
            this.btnInputBG2.MouseHover += new EventHandler(OnBgmInputHover);
            this.btnInputBG3.Click += new EventHandler(OnBgmInputClicked);
            this.btnInputBG3.MouseHover += new EventHandler(OnBgmInputHover);

            this.btnInputCS1.Click += new EventHandler(OnCsInputClicked);
            this.btnInputCS1.MouseHover += new EventHandler(OnCsInputHover);

            this.btnFiltersML1.Click += new EventHandler(OnMicLineFiltersClicked);
            this.btnFiltersML1.MouseHover += new EventHandler(OnMicLineFiltersHover);
            this.btnFiltersML2.Click += new EventHandler(OnMicLineFiltersClicked);
            this.btnFiltersML2.MouseHover += new EventHandler(OnMicLineFiltersHover);
            this.btnFiltersML3.Click += new EventHandler(OnMicLineFiltersClicked);
            this.btnFiltersML3.MouseHover += new EventHandler(OnMicLineFiltersHover);
            this.btnFiltersML4.Click += new EventHandler(OnMicLineFiltersClicked);
            this.btnFiltersML4.MouseHover += new EventHandler(OnMicLineFiltersHover);

            this.btnFiltersBG1.Click += new EventHandler(OnBgmFiltersClicked);
            this.btnFiltersBG1.MouseHover += new EventHandler(OnBgmFiltersHover);
            this.btnFiltersBG2.Click += new EventHandler(OnBgmFiltersClicked);
            this.btnFiltersBG2.MouseHover += new EventHandler(OnBgmFiltersHover);
            this.btnFiltersBG3.Click += new EventHandler(OnBgmFiltersClicked);
            this.btnFiltersBG3.MouseHover += new EventHandler(OnBgmFiltersHover);

            this.btnFiltersCS1.Click += new EventHandler(OnCsFiltersClicked);
            this.btnFiltersCS1.MouseHover += new EventHandler(OnCsFiltersHover);

            this.btnDrcML1.Click += new EventHandler(OnMicLineDrcClicked);
            this.btnDrcML1.MouseHover += new EventHandler(OnMicLineDrcHover);
            this.btnDrcML2.Click += new EventHandler(OnMicLineDrcClicked);
            this.btnDrcML2.MouseHover += new EventHandler(OnMicLineDrcHover);
            this.btnDrcML3.Click += new EventHandler(OnMicLineDrcClicked);
            this.btnDrcML3.MouseHover += new EventHandler(OnMicLineDrcHover);
            this.btnDrcML4.Click += new EventHandler(OnMicLineDrcClicked);
            this.btnDrcML4.MouseHover += new EventHandler(OnMicLineDrcHover);

            this.btnDrcBG1.Click += new EventHandler(OnBgmDrcClicked);
            this.btnDrcBG1.MouseHover += new EventHandler(OnBgmDrcHover);
            this.btnDrcBG2.Click += new EventHandler(OnBgmDrcClicked);
            this.btnDrcBG2.MouseHover += new EventHandler(OnBgmDrcHover);
            this.btnDrcBG3.Click += new EventHandler(OnBgmDrcClicked);
            this.btnDrcBG3.MouseHover += new EventHandler(OnBgmDrcHover);

            this.btnDrcCS1.Click += new EventHandler(OnCsDrcClicked);
            this.btnDrcCS1.MouseHover += new EventHandler(OnCsDrcHover);

            this.btnCrossover1.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover1.MouseHover += new EventHandler(OnCrossoversHover);
            this.btnCrossover2.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover2.MouseHover += new EventHandler(OnCrossoversHover);
            this.btnCrossover3.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover3.MouseHover += new EventHandler(OnCrossoversHover);
            this.btnCrossover4.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover4.MouseHover += new EventHandler(OnCrossoversHover);
            this.btnCrossover5.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover5.MouseHover += new EventHandler(OnCrossoversHover);
            this.btnCrossover6.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover6.MouseHover += new EventHandler(OnCrossoversHover);
            this.btnCrossover7.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover7.MouseHover += new EventHandler(OnCrossoversHover);
            this.btnCrossover8.Click += new EventHandler(OnCrossoversClicked);
            this.btnCrossover8.MouseHover += new EventHandler(OnCrossoversHover);

            this.btnFilter1.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter1.MouseHover += new EventHandler(OnFiltersHover);
            this.btnFilter2.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter2.MouseHover += new EventHandler(OnFiltersHover);
            this.btnFilter3.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter3.MouseHover += new EventHandler(OnFiltersHover);
            this.btnFilter4.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter4.MouseHover += new EventHandler(OnFiltersHover);
            this.btnFilter5.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter5.MouseHover += new EventHandler(OnFiltersHover);
            this.btnFilter6.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter6.MouseHover += new EventHandler(OnFiltersHover);
            this.btnFilter7.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter7.MouseHover += new EventHandler(OnFiltersHover);
            this.btnFilter8.Click += new EventHandler(OnFiltersClicked);
            this.btnFilter8.MouseHover += new EventHandler(OnFiltersHover);

            this.btnDelay1.Click += new EventHandler(OnDelayClicked);
            this.btnDelay1.MouseHover += new EventHandler(OnDelayHover);
            this.btnDelay2.Click += new EventHandler(OnDelayClicked);
            this.btnDelay2.MouseHover += new EventHandler(OnDelayHover);
            this.btnDelay3.Click += new EventHandler(OnDelayClicked);
            this.btnDelay3.MouseHover += new EventHandler(OnDelayHover);
            this.btnDelay4.Click += new EventHandler(OnDelayClicked);
            this.btnDelay4.MouseHover += new EventHandler(OnDelayHover);
            this.btnDelay5.Click += new EventHandler(OnDelayClicked);
            this.btnDelay5.MouseHover += new EventHandler(OnDelayHover);
            this.btnDelay6.Click += new EventHandler(OnDelayClicked);
            this.btnDelay6.MouseHover += new EventHandler(OnDelayHover);
            this.btnDelay7.Click += new EventHandler(OnDelayClicked);
            this.btnDelay7.MouseHover += new EventHandler(OnDelayHover);
            this.btnDelay8.Click += new EventHandler(OnDelayClicked);
            this.btnDelay8.MouseHover += new EventHandler(OnDelayHover);

            this.btnDrc1.Click += new EventHandler(OnDrcClicked);
            this.btnDrc1.MouseHover += new EventHandler(OnDrcHover);
            this.btnDrc2.Click += new EventHandler(OnDrcClicked);
            this.btnDrc2.MouseHover += new EventHandler(OnDrcHover);
            this.btnDrc3.Click += new EventHandler(OnDrcClicked);
            this.btnDrc3.MouseHover += new EventHandler(OnDrcHover);
            this.btnDrc4.Click += new EventHandler(OnDrcClicked);
            this.btnDrc4.MouseHover += new EventHandler(OnDrcHover);
            this.btnDrc5.Click += new EventHandler(OnDrcClicked);
            this.btnDrc5.MouseHover += new EventHandler(OnDrcHover);
            this.btnDrc6.Click += new EventHandler(OnDrcClicked);
            this.btnDrc6.MouseHover += new EventHandler(OnDrcHover);
            this.btnDrc7.Click += new EventHandler(OnDrcClicked);
            this.btnDrc7.MouseHover += new EventHandler(OnDrcHover);
            this.btnDrc8.Click += new EventHandler(OnDrcClicked);
            this.btnDrc8.MouseHover += new EventHandler(OnDrcHover);

            this.btnOutput1.Click += new EventHandler(OnOutputClicked);
            this.btnOutput1.MouseHover += new EventHandler(OnOutputHover);
            this.btnOutput2.Click += new EventHandler(OnOutputClicked);
            this.btnOutput2.MouseHover += new EventHandler(OnOutputHover);
            this.btnOutput3.Click += new EventHandler(OnOutputClicked);
            this.btnOutput3.MouseHover += new EventHandler(OnOutputHover);
            this.btnOutput4.Click += new EventHandler(OnOutputClicked);
            this.btnOutput4.MouseHover += new EventHandler(OnOutputHover);
            this.btnOutput5.Click += new EventHandler(OnOutputClicked);
            this.btnOutput5.MouseHover += new EventHandler(OnOutputHover);
            this.btnOutput6.Click += new EventHandler(OnOutputClicked);
            this.btnOutput6.MouseHover += new EventHandler(OnOutputHover);
            this.btnOutput7.Click += new EventHandler(OnOutputClicked);
            this.btnOutput7.MouseHover += new EventHandler(OnOutputHover);
            this.btnOutput8.Click += new EventHandler(OnOutputClicked);
            this.btnOutput8.MouseHover += new EventHandler(OnOutputHover);

            // Populate the zone assignment  dropdown menus
            List<ComboBox> routeCombos = new List<ComboBox>();
            routeCombos.Add(comboRoute1);
            routeCombos.Add(comboRoute2);
            routeCombos.Add(comboRoute3);
            routeCombos.Add(comboRoute4);
            routeCombos.Add(comboRoute5);
            routeCombos.Add(comboRoute6);
            routeCombos.Add(comboRoute7);
            routeCombos.Add(comboRoute8);

            // Item index i holds zone i+1, so index 0 is zone "1" and index 7 is zone "8".
            foreach (ComboBox zoneAssign in routeCombos)
            {
                zoneAssign.Items.Clear();

                for (int i = 0; i < 8; i++)
                {
                    zoneAssign.Items.Add((i + 1).ToString());
                }

                // The handler is attached only after the list is filled, so clearing and adding
                // items does not trigger zone changes during setup.
                zoneAssign.SelectedIndexChanged += new EventHandler(OnZoneAssignChanged);
            }
        }

        /// <summary>
        /// Timer tick handler, for detecting when the mouse pointer is no longer hovering the tooltip activation control
        /// </summary>
        private void OnHoverTimerLeaveDetectTick(object sender, EventArgs e)
        {
            //Failsafe event overrun detection
            if (this.IsDisposed == true)
            {
                // A tick can still arrive after the control is disposed, and touching the forms or
                // cursor then would fail.
                return;
            }

            if (_hoverTimerStarted == true)
            {
                // A non-zero count means a single preview is still waiting to open. Zero means the
                // preview is already up, or the multi preview is showing, which never sets a
                // count.
                if(_qvDelayCount > 0)
                {
                    _qvDelayCount--;

                    if(_qvDelayCount == 0)
                    {
                        Point p = this.PointToClient(Cursor.Position);
                        bool open = false;

                        // Bounds is in the parent's coordinates while p is in this control's
                        // client coordinates, so the test only holds when the hovered block sits
                        // directly on this control. _hoverControl is always assigned before the
                        // timer starts, so it is not null here.
                        Rectangle r = _hoverControl.Bounds;
                        // if mouse pointer is detected to have gone outside the hover control, ...
                        if(r.Contains(p) == false)
                        {
                            open = true;
                        }

                        if(open == true)
                        {
                            HidePreviewBox();
                        }
                        else
                        {
                            // Hide the multi-mode window
                            _hoverFormSummary.Hide();

                            // Show the delayed first window
                            _hoverForm.Show();
                        }
                    }
                }
                else
                {
                    // Is the mouse pointer over the input block control?
                    Point p = this.PointToClient(Cursor.Position);

                    // Once the preview is up, every tick checks whether the pointer is still on
                    // the block and closes everything as soon as it leaves.
                    bool open = false;

                    // if mouse pointer is detected to have gone outside the hover control, ...
                    if (_hoverControl.Bounds.Contains(p) == false)
                    {
                        open = true;
                    }

                    if (open == true)
                    {
                        HidePreviewBox();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the tooltip popup window
        /// </summary>
        private void HidePreviewBox()
        {
            // Reset the see-through counter
            _qvDelayCount = 0;

            _hoverTimer.Stop();
            _hoverTimerStarted = false;
            _hoverForm.Hide();

            // Dispose of the clone image if we have created one before
            if (_pb.BackgroundImage != null)
            {
                // The bitmap is created fresh for each preview and owned only by this picture box,
                // so it is disposed here rather than left for the collector.
                _pb.BackgroundImage.Dispose();
                _pb.BackgroundImage = null;
            }

            // Hide the multi-mode window
            _hoverFormSummary.Hide();

            // Dispose of the clone images if we have created one before
            for (int i = 0; i < 8; i++ )
            {
                PictureBox pb = _hoverFormSummary.GetPictureBox(i);

                if (pb.BackgroundImage != null)
                {
                    // This also disposes the bitmaps passed in through renderList, so callers must
                    // not keep using them after the preview closes.
                    pb.BackgroundImage.Dispose();
                    pb.BackgroundImage = null;
                }
            }
        }

        /// <summary>
        /// Shows the preview form window, attaching the window to the sender (as a Control object)
        /// </summary>
        private void ShowPreviewBox(object sender, BaseConfigControl ctrl)
        {
            // Without a render control there is nothing to draw, so callers must set
            // _tempCtrlStore before calling this.
            if(_tempCtrlStore == null)
            {
                return;
            }

            // Intialise the stored control - may cause config error messages!
            _tempCtrlStore.OnInitialUpdate();
            // Update the stored control
            _tempCtrlStore.OnUpdate();

            // Generate a bitmap for our clone control
            Bitmap newBm = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);

            try
            {
                _tempCtrlStore.DrawToBitmap(newBm, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                // The render control is closed only after it has been drawn to the bitmap.
                _tempCtrlStore.OnClose(null);
            }
            catch
            {
                // The target drawing control is not in a stable enough state
                // Aborting
                HidePreviewBox();
                return;
            }

            try
            {
                _pb.BackgroundImageLayout = ImageLayout.Stretch;
                _pb.BackgroundImage = newBm;

                // Resize the preview Form to fit well with the bitmap size
                float ratio = (float)newBm.Height / (float)newBm.Width;
                // The popup is shown smaller than the real control so it stays compact next to the
                // block.
                int width = (int)(newBm.Width / 1.4f);
                int height = (int)(width * ratio);

                _hoverForm.ClientSize = new Size(width, height);

                // Auto-fit the popup into the remaining screen space
                Control c = (sender as Control);

                _hoverForm.StartPosition = FormStartPosition.Manual;

                //First find out how much space is left to our left and right
                int xPos;
                int yPos;

                // The working area is found from the popup form's own screen, not from the block.
                Rectangle workingArea = Screen.GetWorkingArea(_hoverForm);
                Point panelLocation = this.PointToScreen(new Point(c.Right, c.Top));

                // The popup goes to the right only if it fits with a 10 px margin. Otherwise its
                // right edge is placed on the block's left edge.
                if(workingArea.Right - panelLocation.X - 10 > _hoverForm.Width)
                {
                    // Put the ToolTip window to the right side
                    xPos = panelLocation.X;
                }
                else
                {
                    // Put the ToolTip window to the left side
                    xPos = panelLocation.X - c.Width - _hoverForm.Width;
                }

                // Vertical positioning, always try to get a picture best aligned with the parent control
                if(workingArea.Bottom - panelLocation.Y - 10> _hoverForm.Height)
                {
                    // Full height of the ToolTip fits on screen
                    // It can be placed fine on the right of this control
                    yPos = panelLocation.Y;
                }
                else
                {
                    // Adjust the window yPos - get a bottom edge alignment
                    yPos = workingArea.Bottom - 10 - _hoverForm.Height;
                }

                _hoverForm.Location = new Point(xPos, yPos);

                // Five ticks of the 100 ms timer, so the single preview opens about half a second
                // after the hover starts, and only if the pointer is still over the block. A new
                // hover while one is pending resets the count to five.
                _qvDelayCount = 5;
                _hoverControl = c;
                _hoverTimerStarted = true;
                _hoverTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the preview form window, in multi mode, attaching the window to the sender (as a Control object)
        /// </summary>
        private void ShowMultiPreviewBox(object sender, List<Bitmap> renderList, List<string> labelList)
        {
            if(renderList == null)
            {
                return;
            }

            //We want to display up to 8 images in a 2 x 4 layout

            // Hide any preview
            HidePreviewBox();

            // Set the wait cursor
            Cursor cursorBefore = Cursors.Default;
            // This sets the cursor on this control only. It is restored to the default arrow
            // afterwards, not to whatever cursor was set before.
            Cursor = Cursors.WaitCursor;

            // Cycle through every provided image - should be a full 8 (all zones)
            int count = 0;
            foreach (Bitmap image in renderList)
            {
                PictureBox pb = _hoverFormSummary.GetPictureBox(count);

                // Resize the picture box layout position, to preserve the aspect ratio
                float ratio = (float)image.Width / (float)image.Height;
                // The height is fixed by the form and the width follows the image. For example, a
                // 400x300 image in a 100 px high box gives a ratio of 1.333 and a width of 133.
                pb.Width = (int)((float)pb.Height * ratio);

                // Apply the bitmap to the relevant control
                pb.BackgroundImage = image;

                // Where we are applying controls 5 to 8, offset their positioning
                if((count >= 4) && (count <= 7))
                {
                    PictureBox pb4 = _hoverFormSummary.GetPictureBox(count - 4);
                    pb.Left = pb4.Right + 20;
                }

                // Update the label to tell the user what they're looking at
                if (labelList != null)
                {
                    Label label = _hoverFormSummary.GetLabel(count);
                    label.Width = pb.Width;
                    label.Left = pb.Left;
                    // labelList must have at least as many entries as renderList, in the same zone
                    // order.
                    label.Text = labelList[count];
                }

                count++;
            }

            try
            {
                // Form width
                PictureBox pb0 = _hoverFormSummary.GetPictureBox(0);
                PictureBox pb3 = _hoverFormSummary.GetPictureBox(3);
                PictureBox pb4 = _hoverFormSummary.GetPictureBox(4);

                // The left margin is repeated on the right. For example, Left 10 and both widths
                // 133 give 10 + 10 + 20 + 133 + 133 = 306. The height is the bottom of the fourth
                // image plus 15.
                _hoverFormSummary.ClientSize = new Size(
                    pb0.Left + (pb0.Left) + 20 + pb0.Width + pb4.Width, 
                    pb3.Bottom + 15);

                // Auto-fit the popup into the remaining screen space
                Control c = (sender as Control);

                _hoverFormSummary.StartPosition = FormStartPosition.Manual;

                //First find out how much space is left to our left and right
                int xPos;
                int yPos;

                Rectangle workingArea = Screen.GetWorkingArea(_hoverFormSummary);
                Point panelLocation = this.PointToScreen(new Point(c.Right, c.Top));

                if (workingArea.Right - panelLocation.X - 10 > _hoverFormSummary.Width)
                {
                    // Put the ToolTip window to the right side
                    xPos = panelLocation.X;
                }
                else
                {
                    // Put the ToolTip window to the left side
                    xPos = panelLocation.X - c.Width - _hoverFormSummary.Width;
                }

                // Vertical positioning, always try to get a picture best aligned with the parent control
                if (workingArea.Bottom - panelLocation.Y - 10 > _hoverFormSummary.Height)
                {
                    // Full height of the ToolTip fits on screen
                    // It can be placed fine on the right of this control
                    yPos = panelLocation.Y;
                }
                else
                {
                    // Adjust the window yPos - get a bottom edge alignment
                    yPos = workingArea.Bottom - 10 - _hoverFormSummary.Height;
                }

                // The summary form is shown at once, unlike the single preview, which waits for
                // the timer.
                _hoverFormSummary.Location = new Point(xPos, yPos);
                _hoverFormSummary.Show();

                // _qvDelayCount is still zero from HidePreviewBox, so the timer goes straight to
                // leave detection without the half-second delay.
                _hoverControl = c;
                _hoverTimerStarted = true;
                _hoverTimer.Start();

                // Reset the wait cursor
                Cursor = cursorBefore;
            }
            catch
            {
                // Reset the wait cursor
                Cursor = cursorBefore;
            }
        }

        /// <summary>
        /// Handler for mouse down on the Crossovers layer header, showing a preview of all zones
        /// </summary>
        private void OnHdrCrossoversMouseDown(object sender, EventArgs e)
        {
            List<Bitmap> renderList = new List<Bitmap>();

            // Set wait cursor
            Cursor = Cursors.WaitCursor;

            // The flag is raised only for the virtual clicks below and lowered after them, so a
            // real click on a crossover block later runs with it false.
            _tempClickBlock = true;
            _tempCtrlStore = ControlRenderSet.CrossoverRenderControl;

            // Render bitmap for all 8 zones
            for (int i = 0; i < 8; i++)
            {
                DspButtonControl address = null;

                switch (i)
                {
                    case 0: address = btnCrossover1; break;
                    case 1: address = btnCrossover2; break;
                    case 2: address = btnCrossover3; break;
                    case 3: address = btnCrossover4; break;
                    case 4: address = btnCrossover5; break;
                    case 5: address = btnCrossover6; break;
                    case 6: address = btnCrossover7; break;
                    case 7: address = btnCrossover8; break;
                }

                // Update the optical bypass state of the local storage box
                OnCrossoversClicked(address, e);

                // Intialise the stored window - may cause config error messages!
                _tempCtrlStore.OnInitialUpdate();
                // Update the stored window
                _tempCtrlStore.OnUpdate();

                // Generate a bitmap for this clone control
                Bitmap newBm = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                _tempCtrlStore.DrawToBitmap(newBm, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                _tempCtrlStore.OnClose(null);

                renderList.Add(newBm);
            }

            _tempClickBlock = false;

            // Prepare the labels
            List<string> labelList = new List<string>();
            // The labels follow the output channel order, so index i names the bitmap rendered for
            // btnCrossover(i+1).
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan1.NameString);
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan2.NameString);
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan3.NameString);
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan4.NameString);
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan5.NameString);
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan6.NameString);
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan7.NameString);
            labelList.Add((configDocument as PotProcessorCfgDoc).GlobalObjects.GObjNameOutputChan8.NameString);

            // Update the multi view control with our bitmaps
            ShowMultiPreviewBox(sender, renderList, labelList);
        }

        /// <summary>
        /// Handler for crossover symbol hover
        /// </summary>
        private void OnCrossoversHover(object sender, EventArgs e)
        {
            // The render control is chosen before the virtual click, and ShowPreviewBox does
            // nothing while it is null.
            _tempCtrlStore = ControlRenderSet.CrossoverRenderControl;

            //Virtual clicking the button to see new data
            _tempClickBlock = true;
            OnCrossoversClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }
    }
}
