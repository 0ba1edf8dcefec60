/*
 * Shows a four-channel grid of DSP stage buttons with input and output name links, keeps each
 * button's selected state in step with the live preset, and opens an editor window when a button
 * is clicked. The same click handlers also build previews: while m_isQuickViewActive is set, they
 * create or retarget m_popupDspBlock instead of opening a window. Hover and column-header handlers
 * then render that block into bitmaps. Hovering a button shows one snapshot in m_quickViewForm
 * after a timer countdown, while pressing a header renders all four channels into
 * m_multiPreviewForm. A shared 100 ms timer keeps either popup open while the cursor stays over
 * the control that raised it, and CleanupPopup hides both popups and disposes their images.
 * OnInitialUpdate must run before any handler, because it creates the timer and forms they use,
 * and OnClose releases them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Net.NetPacketSmon;
using SolteTo.Device.Net.NetPacketPset;
using AlriVex.Controls;
using SolteTo.Gui.Initializer;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;
using SolteTo.Gui.Windows.Buttons;
using System.Drawing;

namespace SolteTo.Gui.Controls
{
    public partial class DSPControl : BaseCommsControl
    {
        #region Members

        /// <summary>
        /// Read from ModalDialogSettings.UseModalDialogs once, when the control is constructed, and
        /// passed as the first argument to every OpenWindowAction built by the click handlers, so a
        /// later change to that setting does not affect windows opened from this control.
        /// </summary>
        private bool m_isPinned = ModalDialogSettings.UseModalDialogs;

        /// <summary>
        /// Check for correct setting of DragDropFlag in form "MouseMove_DSPControl"
        /// Value = 1 -> MouseDown event recognized and currentMousePosition is saved
        /// </summary>
        private int m_dragDropFlag;
        /// <summary>
        /// Client coordinates of the press recorded by MouseDown_DSPControl; MouseMove_DSPControl
        /// measures the distance from this point to decide when a drag should start.
        /// </summary>
        private int m_dragMousePositionX;
        private int m_dragMousePositionY;

        /// <summary>
        /// Created in OnInitialUpdate with a 100 ms interval and shared by both popups;
        /// Handle_PopupTimerProc runs on each tick, CleanupPopup stops it, and OnClose detaches and
        /// disposes it.
        /// </summary>
        private Timer m_popupTimer;
        /// <summary>
        /// Gate checked on every timer tick; both Handle_Popup overloads set it when a popup is
        /// armed, and CleanupPopup clears it so later ticks do nothing.
        /// </summary>
        private bool m_displayPopup;

        /// <summary>
        /// Timer ticks left until the quickview popup is shown
        /// </summary>
        private int m_popupTimeout;

        /// <summary>
        /// Control over which form is to be shown.
        /// </summary>
        private System.Windows.Forms.Control m_popupControl;

        /// <summary>
        /// Set while a dsp block is being prepared for a preview
        /// </summary>
        private bool m_isQuickViewActive;

        /// <summary>
        /// Form used for quickview
        /// </summary>
        private Form m_quickViewForm;

        /// <summary>
        /// Form with multiple preview pictures
        /// </summary>
        private MultiPreviewForm m_multiPreviewForm;

        /// <summary>
        /// Picture of the quickview
        /// </summary>
        private PictureBox m_picture;
        /// <summary>
        /// DSP Block to show as popup
        /// </summary>
        private BaseCommsControl m_popupDspBlock;

        /// <summary>
        /// Maps each draggable DSP button to the preset objects it carries; SetDragDropInfoList
        /// fills it from OnInitialUpdate, and doDragDrop searches it by button reference when a
        /// drag begins.
        /// </summary>
        private List<DragSource> m_dragDropInfoList;

        #endregion

        #region Constructor/Initialisers

        /// <summary>
        /// The constructor builds the designer controls and nothing else; the popup forms, the
        /// timer and all handler wiring are created later in OnInitialUpdate, so no popup or click
        /// handler can run before that call.
        /// </summary>
        public DSPControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Some XP machines seem to have issues with this control's fonts, causing a pre-emptive null ref.
        /// So, we explicitly GC all fonts.
        /// Better will be to define them explicitly in Designer.
        /// </summary>
        private void DisposeFonts()
        {
            // Each label's font is disposed first and the property is then set to null, which in
            // WinForms makes the label fall back to its parent's font instead of keeping a
            // reference to the disposed object; OnClose calls this as its first step.
            labelHdrInputName.Font.Dispose();
            labelHdrInputName.Font = null;
            linkLabelInput1.Font.Dispose();
            linkLabelInput1.Font = null;
            linkLabelInput2.Font.Dispose();
            linkLabelInput2.Font = null;
            linkLabelInput3.Font.Dispose();
            linkLabelInput3.Font = null;
            linkLabelInput4.Font.Dispose();
            linkLabelInput4.Font = null;
            linkLabelOutput1.Font.Dispose();
            linkLabelOutput1.Font = null;
            linkLabelOutput2.Font.Dispose();
            linkLabelOutput2.Font = null;
            linkLabelOutput3.Font.Dispose();
            linkLabelOutput3.Font = null;
            linkLabelOutput4.Font.Dispose();
            linkLabelOutput4.Font = null;
            labelHdrInputMix.Font.Dispose();
            labelHdrInputMix.Font = null;
            labelHdrCrossovers.Font.Dispose();
            labelHdrCrossovers.Font = null;
            labelHdrFilters.Font.Dispose();
            labelHdrFilters.Font = null;
            labelHdrDelay.Font.Dispose();
            labelHdrDelay.Font = null;
            labelHdrDrc.Font.Dispose();
            labelHdrDrc.Font = null;
            labelHdrOutput.Font.Dispose();
            labelHdrOutput.Font = null;
            labelHdrOutputName.Font.Dispose();
            labelHdrOutputName.Font = null;
        }

        // cleanup pic
        public override void OnClose(System.ComponentModel.CancelEventArgs e)
        {
            // The teardown order matters: the fonts go first, then CleanupPopup hides both popups
            // and disposes their images while the timer and forms still exist, and only after that
            // are the timer and forms themselves released. CleanupPopup uses the timer and both
            // forms without null checks, so it relies on OnInitialUpdate having created them.
            DisposeFonts();
            CleanupPopup();

            if (null != m_popupTimer)
            {
                // The tick handler is detached before Dispose so that no further tick reaches
                // Handle_PopupTimerProc once the control is closing.
                m_popupTimer.Tick -= Handle_PopupTimerProc;
                m_popupTimer.Dispose();
            }

            if (null != m_quickViewForm)
            {
                // Clearing the child collection first removes the picture boxes from the form, so
                // Close and Dispose act on the form itself rather than on the preview images it
                // was holding.
                m_quickViewForm.Controls.Clear();
                m_quickViewForm.Close();
                m_quickViewForm.Dispose();
            }
            if (null != m_multiPreviewForm)
            {
                m_multiPreviewForm.Controls.Clear();
                m_multiPreviewForm.Close();
                m_multiPreviewForm.Dispose();
            }

            // The base close runs last, after this control has released its own popups and timer.
            base.OnClose(e);
        }

        /// <summary>
        /// Sets up everything the event handlers share: the popup timer, the single quick-view form
        /// with its picture box, the multi-preview form, the drag-and-drop map, and manual event
        /// wiring for links, headers and the 24 stage buttons.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Setup popup things
            m_popupTimer = new Timer();
            // The 100 ms interval combined with the countdown of 5 set in Handle_Popup gives a
            // delay of 5 × 100 = 500 ms before a hover preview appears.
            m_popupTimer.Interval = 100;
            m_popupTimer.Tick += Handle_PopupTimerProc;
            m_displayPopup = false;
            m_popupControl = null;
            m_isQuickViewActive = false;
            m_popupDspBlock = null;
            // The quick-view window is a borderless tool window with no control box and no taskbar
            // entry. Its single PictureBox fills the client area and receives each snapshot as a
            // stretched BackgroundImage, so resizing the form's ClientSize is enough to scale the
            // preview.
            m_quickViewForm = new Form();
            m_quickViewForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            m_quickViewForm.Text = Strings.IdQuickview;
            m_quickViewForm.ControlBox = false;
            m_picture = new PictureBox();
            m_picture.BorderStyle = BorderStyle.FixedSingle;
            m_picture.Dock = DockStyle.Fill;
            m_quickViewForm.Controls.Add(m_picture);
            m_quickViewForm.Visible = false;
            m_quickViewForm.ShowInTaskbar = false;
            // The multi-preview form exposes four picture boxes and four labels by index 0 to 3
            // through GetPictureBox and GetLabel, and the header previews fill one slot per
            // channel.
            m_multiPreviewForm = new MultiPreviewForm();
            m_multiPreviewForm.Text = Strings.IdMultiQuickview;
            m_multiPreviewForm.Visible = false;
            // Drag & Drop

            SetDragDropInfoList();

            // Handle some events manually

            linkLabelInput1.LinkClicked += Handle_LinkLabelInput_LinkClicked;
            // All four input links share one handler and all four output links share another; both
            // handlers ignore which link was clicked and open the same channel-names action.
            linkLabelInput2.LinkClicked += Handle_LinkLabelInput_LinkClicked;
            linkLabelInput3.LinkClicked += Handle_LinkLabelInput_LinkClicked;
            linkLabelInput4.LinkClicked += Handle_LinkLabelInput_LinkClicked;
            linkLabelOutput1.LinkClicked += Handle_LinkLabelOutput_LinkClicked;
            linkLabelOutput2.LinkClicked += Handle_LinkLabelOutput_LinkClicked;
            linkLabelOutput3.LinkClicked += Handle_LinkLabelOutput_LinkClicked;
            linkLabelOutput4.LinkClicked += Handle_LinkLabelOutput_LinkClicked;

            // The column headers react to MouseDown rather than Click, and each one renders all
            // four channels of its stage into the multi-preview form.
            labelHdrInputMix.MouseDown += new MouseEventHandler(Handle_InputMixHeader_MouseDown);
            labelHdrCrossovers.MouseDown += new MouseEventHandler(Handle_CrossoverHeader_MouseDown);
            labelHdrFilters.MouseDown += new MouseEventHandler(Handle_FilterHeader_MouseDown);
            labelHdrDelay.MouseDown += new MouseEventHandler(Handle_DelayHeader_MouseDown);
            labelHdrDrc.MouseDown += new MouseEventHandler(Handle_DRCHeader_MouseDown);
            labelHdrOutput.MouseDown += new MouseEventHandler(Handle_OutputHeader_MouseDown);

            // Every stage button gets a Click handler that opens the editor window and a
            // MouseHover handler that shows a single preview. Both handlers read the channel from
            // the button's Tag, which the designer sets to the strings "1" to "4" row by row.
            btnInputMix1.Click += Handle_DspButtons_Click;
            btnInputMix1.MouseHover += Handle_InputMix_MouseHover;
            btnInputMix2.Click += Handle_DspButtons_Click;
            btnInputMix2.MouseHover += Handle_InputMix_MouseHover;
            btnInputMix3.Click += Handle_DspButtons_Click;
            btnInputMix3.MouseHover += Handle_InputMix_MouseHover;
            btnInputMix4.Click += Handle_DspButtons_Click;
            btnInputMix4.MouseHover += Handle_InputMix_MouseHover;

            // Crossover buttons follow the same Click and MouseHover pairing, routed to the
            // crossover handlers.
            btnCrossover1.Click += Handle_Crossover_Click;
            btnCrossover1.MouseHover += Handle_Crossover_MouseHover;
            btnCrossover2.Click += Handle_Crossover_Click;
            btnCrossover2.MouseHover += Handle_Crossover_MouseHover;
            btnCrossover3.Click += Handle_Crossover_Click;
            btnCrossover3.MouseHover += Handle_Crossover_MouseHover;
            btnCrossover4.Click += Handle_Crossover_Click;
            btnCrossover4.MouseHover += Handle_Crossover_MouseHover;

            // Filter buttons follow the same pairing, routed to the filter handlers, which build
            // eight-band previews.
            btnFilter1.Click += Handle_Filter_Click;
            btnFilter1.MouseHover += Handle_Filter_MouseHover;
            btnFilter2.Click += Handle_Filter_Click;
            btnFilter2.MouseHover += Handle_Filter_MouseHover;
            btnFilter3.Click += Handle_Filter_Click;
            btnFilter3.MouseHover += Handle_Filter_MouseHover;
            btnFilter4.Click += Handle_Filter_Click;
            btnFilter4.MouseHover += Handle_Filter_MouseHover;

            // Delay buttons follow the same pairing, routed to the delay handlers.
            btnDelay1.Click += Handle_Delay_Click;
            btnDelay1.MouseHover += Handle_Delay_MouseHover;
            btnDelay2.Click += Handle_Delay_Click;
            btnDelay2.MouseHover += Handle_Delay_MouseHover;
            btnDelay3.Click += Handle_Delay_Click;
            btnDelay3.MouseHover += Handle_Delay_MouseHover;
            btnDelay4.Click += Handle_Delay_Click;
            btnDelay4.MouseHover += Handle_Delay_MouseHover;

            // DRC buttons follow the same pairing; their previews use a compressor control without
            // meters, while the editor window uses the full compressor control.
            btnDrc1.Click += Handle_DRC_Click;
            btnDrc1.MouseHover += Handle_DRC_MouseHover;
            btnDrc2.Click += Handle_DRC_Click;
            btnDrc2.MouseHover += Handle_DRC_MouseHover;
            btnDrc3.Click += Handle_DRC_Click;
            btnDrc3.MouseHover += Handle_DRC_MouseHover;
            btnDrc4.Click += Handle_DRC_Click;
            btnDrc4.MouseHover += Handle_DRC_MouseHover;

            // Output buttons follow the same pairing, routed to the output handlers.
            btnOutput1.Click += Handle_Output_Click;
            btnOutput1.MouseHover += Handle_Output_MouseHover;
            btnOutput2.Click += Handle_Output_Click;
            btnOutput2.MouseHover += Handle_Output_MouseHover;
            btnOutput3.Click += Handle_Output_Click;
            btnOutput3.MouseHover += Handle_Output_MouseHover;
            btnOutput4.Click += Handle_Output_Click;
            btnOutput4.MouseHover += Handle_Output_MouseHover;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Increase time for quickview popup
        /// </summary>
        private void Handle_PopupTimerProc(object sender, EventArgs e)
        {
            // A tick can still arrive after the control is disposed, and returning here keeps the
            // handler from touching disposed forms.
            if (this.IsDisposed) return;

            // Shall we show a popup?
            if (m_displayPopup && (m_quickViewForm != null) && (m_popupControl != null))
            {
                // Should we turn it on?
                if (m_popupTimeout > 0)
                {
                    // Show on timeout!
                    if (--m_popupTimeout == 0)
                    {
                        // This branch is the countdown phase. Each tick decrements m_popupTimeout,
                        // and when it reaches zero the cursor is tested against the originating
                        // control's Bounds; for example, with a countdown of 5, the test happens
                        // on the fifth tick, 500 ms after arming. Bounds are in parent
                        // coordinates, and the cursor is converted into this control's client
                        // coordinates, which match because the designer adds every button and
                        // header directly to this control.
                        Point mousePos = this.PointToClient(Cursor.Position);
                        bool leave = false;
                        if (!m_popupControl.Bounds.Contains(mousePos))
                        {
                            leave = true;
                        }
                        if (leave)
                        {
                            this.CleanupPopup();
                        }
                        else
                        {
                            // The multi-preview is hidden before the single preview is shown, so
                            // the two popups are never visible together from this path.
                            m_multiPreviewForm.Hide();
                            m_quickViewForm.Show();

                        }
                    }
                }
                else // Popup is already on, should we hide it?
                {
                    // This branch runs once the countdown is at zero. That is either after a
                    // single preview has been shown, or for a multi-preview, because that path
                    // clears the countdown through CleanupPopup and never sets a new one. Each
                    // tick then simply hides everything once the cursor leaves the originating
                    // control's bounds.
                    Point mousePos = this.PointToClient(Cursor.Position);
                    bool leave = false;
                    if (!m_popupControl.Bounds.Contains(mousePos))
                    {
                        leave = true;
                    }
                    if (leave)
                    {
                        this.CleanupPopup();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the whole popup state: it zeroes the countdown, stops the timer, clears the
        /// display flag, hides both forms and disposes every preview bitmap. It leaves
        /// m_popupControl and m_popupDspBlock untouched. The click handlers call it before opening
        /// an editor window, and the multi-preview path calls it before filling new images.
        /// </summary>
        private void CleanupPopup()
        {
            m_popupTimeout = 0;
            m_popupTimer.Stop();
            m_displayPopup = false;
            m_quickViewForm.Hide();
            // Each bitmap is disposed and then detached, so the PictureBox never tries to paint an
            // image that has already been disposed; the null check makes repeated cleanup calls
            // harmless.
            if (m_picture.BackgroundImage != null)
            {
                m_picture.BackgroundImage.Dispose();
                m_picture.BackgroundImage = null;
            }
            m_multiPreviewForm.Hide();
            // The fixed count of 4 matches the four channel slots of the multi-preview form.
            for (int i = 0; i < 4; ++i)
            {
                var pb = m_multiPreviewForm.GetPictureBox(i);
                if (pb.BackgroundImage != null)
                {
                    pb.BackgroundImage.Dispose();
                    pb.BackgroundImage = null;
                }
            }
        }
        /// <summary>
        /// Builds the single hover preview from m_popupDspBlock, which the hover handler has just
        /// retargeted to the hovered channel; nothing happens when that field is null. The block is
        /// refreshed and drawn off-screen, and the snapshot is scaled and positioned next to the
        /// button. The timer is then armed, and the form itself is shown later by
        /// Handle_PopupTimerProc.
        /// </summary>
        private void Handle_Popup(object sender, BaseCommsControl popupDspBlock)
        {
            if (m_popupDspBlock == null) return;

            // OnInitialUpdate followed by OnUpdate loads the current document values into the
            // off-screen block before it is drawn, so the snapshot reflects the channel selected
            // by the preceding click call.
            m_popupDspBlock.OnInitialUpdate();
            m_popupDspBlock.OnUpdate();
            Bitmap img = new Bitmap(m_popupDspBlock.Width, m_popupDspBlock.Height);
            // DrawToBitmap renders the block at its own full size, and OnClose(null) is then
            // called on the block once drawing is done. If either call throws, the popup state is
            // reset and the method returns before the bitmap is assigned to the picture box.
            try
            {
                m_popupDspBlock.DrawToBitmap(img, new Rectangle(0, 0, m_popupDspBlock.Width, m_popupDspBlock.Height));
                m_popupDspBlock.OnClose(null);
            }
            catch
            {
                CleanupPopup();
                return;
            }

            // Any failure in the sizing and positioning code below is swallowed, which leaves the
            // timer unarmed, so no preview appears for this hover.
            try
            {
                // Shall we set the image (correctly!)
                if (m_picture.BackgroundImage != null)
                {
                    m_picture.BackgroundImage.Dispose();
                    m_picture.BackgroundImage = null;
                }
                m_picture.BackgroundImageLayout = ImageLayout.Stretch;
                m_picture.BackgroundImage = img;
                // The preview is shrunk by a factor of 1.4 while the aspect ratio is kept. For
                // example, a 560×400 block gives an aspect ratio of 400/560 ≈ 0.714, a new width
                // of (int)(560/1.4) = 400 and a new height of (int)(400 × 0.714…) = 285, so the
                // client area becomes 400×285.
                float aspectRatio = (float)img.Height / img.Width;
                int newWidth = (int)(img.Width / 1.4f);
                int newHeight = (int)(newWidth * aspectRatio);
                m_quickViewForm.ClientSize = new Size(newWidth, newHeight);
                // The sender is the hovered button, and its rectangle anchors the popup position
                // and later defines the area in which the popup stays open.
                System.Windows.Forms.Control r = sender as System.Windows.Forms.Control;
                m_quickViewForm.StartPosition = FormStartPosition.Manual;

                // Correctly get the Monitor size (for Multimonitor support)
                System.Drawing.Rectangle workingAreaMonitor = Screen.GetWorkingArea(m_quickViewForm);

                // The point is the button's top-right corner in screen coordinates. The form sits
                // at that x when more than 10 px plus the form's width remain to the working
                // area's right edge; otherwise its right edge is placed on the button's left edge.
                // For example, with a right edge of 1920, point.X of 1800, a button width of 71
                // and a form width of 300: 1920 − 1800 − 10 = 110 is not greater than 300, so x =
                // 1800 − 71 − 300 = 1429.
                Point point = this.PointToScreen(new Point(r.Right, r.Top));
                int x;
                if (workingAreaMonitor.Right - point.X - 10 > m_quickViewForm.Width)
                    x = point.X;
                else
                    x = (point.X - r.Width) - m_quickViewForm.Width;
                // Vertically the popup is top-aligned with the button unless it would overflow the
                // bottom of the working area; in that case its bottom edge is set 10 px above it.
                // For example, with a bottom of 1040, point.Y of 900 and a height of 250: 130 is
                // not greater than 250, so y = 1030 − 250 = 780.
                int y;
                if (workingAreaMonitor.Bottom - point.Y - 10 > m_quickViewForm.Height)
                    y = point.Y;
                else
                    y = (workingAreaMonitor.Bottom - 10) - m_quickViewForm.Height;
                m_quickViewForm.Location = new System.Drawing.Point(x, y);

                // Initialize timers and show popup!
                m_popupTimeout = 5; // = 500 ms
                // The popup is not shown here. Recording the control and raising the flag arms the
                // timer, which counts down from 5 and shows the form only if the cursor is still
                // over this control at that moment.
                m_popupControl = r;
                m_displayPopup = true;
                m_popupTimer.Start();
            }
            catch // soft fail! whatever!
            {
            }
        }
        /// <summary>
        /// Fills the multi-preview form with one image and label per channel, lays the boxes out in
        /// two columns, sizes and positions the form next to the header, and shows it immediately.
        /// A null image list does nothing. CleanupPopup runs first, so any open single preview
        /// disappears and the old bitmaps are disposed before new ones are assigned.
        /// </summary>
        private void Handle_Popup(object sender, List<Bitmap> imgList, List<String> labelList)
        {
            if (imgList == null) return;

            CleanupPopup();

            // The wait cursor covers the layout work, and both the success path and the catch path
            // reset it to the default cursor captured here.
            Cursor originalCursor = Cursors.Default;
            Cursor = Cursors.WaitCursor;

            // The images are placed by position: image idx goes into picture box idx. The header
            // handlers always pass exactly four images and four labels, which matches the form's
            // four slots.
            int idx = 0;
            foreach (Bitmap img in imgList)
            {
                PictureBox pb = m_multiPreviewForm.GetPictureBox(idx);
                if (pb.BackgroundImage != null)
                {
                    pb.BackgroundImage.Dispose();
                    pb.BackgroundImage = null;
                }

                // Each box keeps its height and takes its width from the image's aspect ratio; for
                // example, a 560×400 image in a box 150 px high gives a ratio of 1.4 and a width
                // of 210.
                float aspectRatio = (float) img.Width / img.Height;
                pb.Width = (int) (pb.Height*aspectRatio);
                pb.BackgroundImage = img;

                // Slots 2 and 3 are moved into a second column whose left edge is 20 px right of
                // the box two slots earlier, while slots 0 and 1 keep their designer positions.
                if (2 <= idx && idx <= 3)
                {
                    PictureBox pbFirstColumn = m_multiPreviewForm.GetPictureBox(idx - 2);
                    pb.Left = pbFirstColumn.Right + 20;
                }

                // Each label takes its box's width and left edge so that the caption sits over its
                // image; labelList must have at least as many entries as imgList.
                if (null != labelList)
                {
                    Label l = m_multiPreviewForm.GetLabel(idx);
                    l.Width = pb.Width;
                    l.Left = pb.Left;
                    l.Text = labelList[idx];
                }
                ++idx;
            }

            try
            {
                // The form width mirrors the first box's left margin on the right, adds the 20 px
                // column gap and both column widths, and the height runs to the bottom of slot 1
                // plus 15 px. For example, a margin of 10 with widths of 210 and 210 gives 10 × 2
                // + 20 + 210 + 210 = 460.
                System.Windows.Forms.Control r = sender as System.Windows.Forms.Control;
                m_multiPreviewForm.StartPosition = FormStartPosition.Manual;

                PictureBox pb1 = m_multiPreviewForm.GetPictureBox(0);
                PictureBox pb2 = m_multiPreviewForm.GetPictureBox(1);
                PictureBox pb3 = m_multiPreviewForm.GetPictureBox(2);
                m_multiPreviewForm.ClientSize = new Size(pb1.Left * 2 + 20 + pb1.Width + pb3.Width, pb2.Bottom + 15);

                // Correctly get the Monitor size (for Multimonitor support)
                Rectangle workingAreaMonitor = Screen.GetWorkingArea(m_multiPreviewForm);

                // The same placement rules as the single preview apply: open to the right of the
                // header and top-aligned with it, flipping left or pulling up when the form would
                // leave the working area.
                Point point = this.PointToScreen(new Point(r.Right, r.Top));
                int x;
                if (workingAreaMonitor.Right - point.X - 10 > m_multiPreviewForm.Width)
                    x = point.X;
                else
                    x = (point.X - r.Width) - m_multiPreviewForm.Width;
                int y;
                if (workingAreaMonitor.Bottom - point.Y - 10 > m_multiPreviewForm.Height)
                    y = point.Y;
                else
                    y = (workingAreaMonitor.Bottom - 10) - m_multiPreviewForm.Height;
                m_multiPreviewForm.Location = new System.Drawing.Point(x, y);
                // Unlike the hover preview, this form appears at once. m_popupTimeout stays 0
                // after CleanupPopup, so the timer goes straight to its leave check and hides the
                // form when the cursor moves off the header.
                m_multiPreviewForm.Show();

                // Initialize timers and show popup!
                m_popupControl = r;
                m_displayPopup = true;
                m_popupTimer.Start();

                // The cursor is restored after the popup has been armed successfully.
                Cursor = originalCursor;
            }
            catch // soft fail! whatever!
            {
                // On failure the cursor is restored as well, but the timer is not started, so the
                // images stay assigned to their boxes until the next cleanup.
                Cursor = originalCursor;
            }
        }
        #endregion

        #region Quickview on dsp buttons

        /// <summary>
        /// Renders all four input-mix channels into bitmaps for the multi-preview. The quick-view
        /// flag makes each click call retarget the shared render control instead of opening an
        /// editor window. The block is refreshed and drawn once per channel, and the four images go
        /// to Handle_Popup together with the four output names as captions.
        /// </summary>
        private void Handle_InputMixHeader_MouseDown(object sender, EventArgs e)
        {
            List<Bitmap> imgList = new List<Bitmap>();

            Cursor = Cursors.WaitCursor;

            m_isQuickViewActive = true;

            // Assigning the shared render control before the loop makes every click call take the
            // ChangeControlObjects branch, so one control is reused for all four channels instead
            // of a new one being built each time.
            m_popupDspBlock = ControlRenderSet.InputMixRenderControl;

            for (int idx = 0; idx < 4; ++idx)
            {
                // The switch maps loop index 0 to 3 onto buttons 1 to 4; the default case is never
                // reached because the loop stops at 3.
                DspButtonControl popupButton = null;
                switch (idx)
                {
                    case 0:
                        popupButton = btnInputMix1;
                        break;
                    case 1:
                        popupButton = btnInputMix2;
                        break;
                    case 2:
                        popupButton = btnInputMix3;
                        break;
                    case 3:
                        popupButton = btnInputMix4;
                        break;
                    default:
                        break;
                }
                // Passing the button rather than the header lets the click handler read that
                // button's Tag and retarget the block to the matching channel.
                Handle_DspButtons_Click(popupButton, e);
                // The block is refreshed after each retarget so that every bitmap shows a
                // different channel; unlike the single preview, OnClose is not called on the block
                // here.
                m_popupDspBlock.OnInitialUpdate();
                m_popupDspBlock.OnUpdate();
                Bitmap img = new Bitmap(m_popupDspBlock.Width, m_popupDspBlock.Height);
                m_popupDspBlock.DrawToBitmap(img, new Rectangle(0, 0, m_popupDspBlock.Width, m_popupDspBlock.Height));

                imgList.Add(img);
            }
            // The flag is cleared before the popup is built, so later real clicks open editor
            // windows again.
            m_isQuickViewActive = false;

            List<String> labelList = new List<string>();
            // The captions are the four output names from the configuration document, in channel
            // order, and every header preview uses them.
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput1.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput2.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput3.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput4.NameString);

            // The header label is passed as sender, so the multi-preview is anchored to the header
            // and stays open while the cursor is over it.
            Handle_Popup(sender, imgList, labelList);
        }
        /// <summary>
        /// The order matters here: the flag must be set before the click handler runs, or that
        /// handler would clean up the popups and open an editor window. The handler retargets the
        /// shared render control to the hovered button's channel, and Handle_Popup then snapshots
        /// it.
        /// </summary>
        private void Handle_InputMix_MouseHover(object sender, EventArgs e)
        {
            // build a copy of the control.
            m_popupDspBlock = ControlRenderSet.InputMixRenderControl;
            m_isQuickViewActive = true;
            Handle_DspButtons_Click(sender, e);
            m_isQuickViewActive = false;
            Handle_Popup(sender, m_popupDspBlock);

        }

        /// <summary>
        /// Builds the crossover multi-preview in the same way as the input-mix header, using the
        /// crossover render control and the four crossover buttons.
        /// </summary>
        private void Handle_CrossoverHeader_MouseDown(object sender, EventArgs e)
        {
            List<Bitmap> imgList = new List<Bitmap>();

            Cursor = Cursors.WaitCursor;

            m_isQuickViewActive = true;

            m_popupDspBlock = ControlRenderSet.CrossoverRenderControl;

            for (int idx = 0; idx < 4; ++idx)
            {
                DspButtonControl popupButton = null;
                switch (idx)
                {
                    case 0:
                        popupButton = btnCrossover1;
                        break;
                    case 1:
                        popupButton = btnCrossover2;
                        break;
                    case 2:
                        popupButton = btnCrossover3;
                        break;
                    case 3:
                        popupButton = btnCrossover4;
                        break;
                    default:
                        break;
                }
                Handle_Crossover_Click(popupButton, e);
                m_popupDspBlock.OnInitialUpdate();
                m_popupDspBlock.OnUpdate();
                Bitmap img = new Bitmap(m_popupDspBlock.Width, m_popupDspBlock.Height);
                m_popupDspBlock.DrawToBitmap(img, new Rectangle(0, 0, m_popupDspBlock.Width, m_popupDspBlock.Height));

                imgList.Add(img);
            }

            m_isQuickViewActive = false;
            List<String> labelList = new List<string>();
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput1.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput2.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput3.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput4.NameString);
            Handle_Popup(sender, imgList, labelList);
        }
        /// <summary>
        /// Single crossover preview: the shared crossover render control is retargeted by
        /// Handle_Crossover_Click while the flag is set, then snapshotted.
        /// </summary>
        private void Handle_Crossover_MouseHover(object sender, EventArgs e)
        {
            // build a copy of the control.
            m_popupDspBlock = ControlRenderSet.CrossoverRenderControl;
            m_isQuickViewActive = true;
            Handle_Crossover_Click(sender, e);
            m_isQuickViewActive = false;
            Handle_Popup(sender, m_popupDspBlock);
        }

        /// <summary>
        /// Builds the filter multi-preview, using the eight-band filter render control that matches
        /// the eight filter objects Handle_Filter_Click supplies for each channel.
        /// </summary>
        private void Handle_FilterHeader_MouseDown(object sender, EventArgs e)
        {
            List<Bitmap> imgList = new List<Bitmap>();

            Cursor = Cursors.WaitCursor;

            m_isQuickViewActive = true;

            m_popupDspBlock = ControlRenderSet.FilterRender8Control;

            for (int idx = 0; idx < 4; ++idx)
            {
                DspButtonControl popupButton = null;
                switch (idx)
                {
                    case 0:
                        popupButton = btnFilter1;
                        break;
                    case 1:
                        popupButton = btnFilter2;
                        break;
                    case 2:
                        popupButton = btnFilter3;
                        break;
                    case 3:
                        popupButton = btnFilter4;
                        break;
                    default:
                        break;
                }
                Handle_Filter_Click(popupButton, e);
                m_popupDspBlock.OnInitialUpdate();
                m_popupDspBlock.OnUpdate();
                Bitmap img = new Bitmap(m_popupDspBlock.Width, m_popupDspBlock.Height);
                m_popupDspBlock.DrawToBitmap(img, new Rectangle(0, 0, m_popupDspBlock.Width, m_popupDspBlock.Height));

                imgList.Add(img);
            }

            m_isQuickViewActive = false;
            List<String> labelList = new List<string>();
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput1.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput2.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput3.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput4.NameString);
            Handle_Popup(sender, imgList, labelList);
        }
        /// <summary>
        /// Single filter preview, following the same set-flag, retarget, clear-flag, snapshot
        /// sequence as the other hover handlers.
        /// </summary>
        private void Handle_Filter_MouseHover(object sender, EventArgs e)
        {
            // build a copy of the control.
            m_popupDspBlock = ControlRenderSet.FilterRender8Control;
            m_isQuickViewActive = true;
            Handle_Filter_Click(sender, e);
            m_isQuickViewActive = false;
            Handle_Popup(sender, m_popupDspBlock);
        }

        /// <summary>
        /// Builds the delay multi-preview from the shared delay render control and the four delay
        /// buttons.
        /// </summary>
        private void Handle_DelayHeader_MouseDown(object sender, EventArgs e)
        {
            List<Bitmap> imgList = new List<Bitmap>();

            Cursor = Cursors.WaitCursor;

            m_isQuickViewActive = true;

            m_popupDspBlock = ControlRenderSet.DelayRenderControl;

            for (int idx = 0; idx < 4; ++idx)
            {
                DspButtonControl popupButton = null;
                switch (idx)
                {
                    case 0:
                        popupButton = btnDelay1;
                        break;
                    case 1:
                        popupButton = btnDelay2;
                        break;
                    case 2:
                        popupButton = btnDelay3;
                        break;
                    case 3:
                        popupButton = btnDelay4;
                        break;
                    default:
                        break;
                }
                Handle_Delay_Click(popupButton, e);
                m_popupDspBlock.OnInitialUpdate();
                m_popupDspBlock.OnUpdate();
                Bitmap img = new Bitmap(m_popupDspBlock.Width, m_popupDspBlock.Height);
                m_popupDspBlock.DrawToBitmap(img, new Rectangle(0, 0, m_popupDspBlock.Width, m_popupDspBlock.Height));

                imgList.Add(img);
            }

            m_isQuickViewActive = false;
            List<String> labelList = new List<string>();
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput1.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput2.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput3.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput4.NameString);
            Handle_Popup(sender, imgList, labelList);
        }
        /// <summary>
        /// Single delay preview using the shared delay render control.
        /// </summary>
        private void Handle_Delay_MouseHover(object sender, EventArgs e)
        {
            // build a copy of the control.
            m_popupDspBlock = ControlRenderSet.DelayRenderControl;
            m_isQuickViewActive = true;
            Handle_Delay_Click(sender, e);
            m_isQuickViewActive = false;
            Handle_Popup(sender, m_popupDspBlock);
        }

        /// <summary>
        /// Builds the dynamics multi-preview from the shared DRC render control and the four DRC
        /// buttons.
        /// </summary>
        private void Handle_DRCHeader_MouseDown(object sender, EventArgs e)
        {
            List<Bitmap> imgList = new List<Bitmap>();

            Cursor = Cursors.WaitCursor;

            m_isQuickViewActive = true;

            m_popupDspBlock = ControlRenderSet.DrcRenderControl;

            for (int idx = 0; idx < 4; ++idx)
            {
                DspButtonControl popupButton = null;
                switch (idx)
                {
                    case 0:
                        popupButton = btnDrc1;
                        break;
                    case 1:
                        popupButton = btnDrc2;
                        break;
                    case 2:
                        popupButton = btnDrc3;
                        break;
                    case 3:
                        popupButton = btnDrc4;
                        break;
                    default:
                        break;
                }
                Handle_DRC_Click(popupButton, e);
                m_popupDspBlock.OnInitialUpdate();
                m_popupDspBlock.OnUpdate();
                Bitmap img = new Bitmap(m_popupDspBlock.Width, m_popupDspBlock.Height);
                m_popupDspBlock.DrawToBitmap(img, new Rectangle(0, 0, m_popupDspBlock.Width, m_popupDspBlock.Height));

                imgList.Add(img);
            }

            m_isQuickViewActive = false;
            List<String> labelList = new List<string>();
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput1.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput2.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput3.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput4.NameString);
            Handle_Popup(sender, imgList, labelList);
        }
        /// <summary>
        /// Single dynamics preview using the shared DRC render control.
        /// </summary>
        private void Handle_DRC_MouseHover(object sender, EventArgs e)
        {
            // build a copy of the control.
            m_popupDspBlock = ControlRenderSet.DrcRenderControl;
            m_isQuickViewActive = true;
            Handle_DRC_Click(sender, e);
            m_isQuickViewActive = false;
            Handle_Popup(sender, m_popupDspBlock);
        }

        /// <summary>
        /// Builds the output-stage multi-preview from the shared output render control and the four
        /// output buttons.
        /// </summary>
        private void Handle_OutputHeader_MouseDown(object sender, EventArgs e)
        {
            List<Bitmap> imgList = new List<Bitmap>();

            Cursor = Cursors.WaitCursor;

            m_isQuickViewActive = true;

            m_popupDspBlock = ControlRenderSet.OutputRenderControl;

            for (int idx = 0; idx < 4; ++idx)
            {
                DspButtonControl popupButton = null;
                switch (idx)
                {
                    case 0:
                        popupButton = btnOutput1;
                        break;
                    case 1:
                        popupButton = btnOutput2;
                        break;
                    case 2:
                        popupButton = btnOutput3;
                        break;
                    case 3:
                        popupButton = btnOutput4;
                        break;
                    default:
                        break;
                }
                Handle_Output_Click(popupButton, e);
                m_popupDspBlock.OnInitialUpdate();
                m_popupDspBlock.OnUpdate();
                Bitmap img = new Bitmap(m_popupDspBlock.Width, m_popupDspBlock.Height);
                m_popupDspBlock.DrawToBitmap(img, new Rectangle(0, 0, m_popupDspBlock.Width, m_popupDspBlock.Height));

                imgList.Add(img);
            }

            m_isQuickViewActive = false;
            List<String> labelList = new List<string>();
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput1.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput2.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput3.NameString);
            labelList.Add(((SolteToCfgDoc)this.configDocument).GlobalObjects.GObjNameOutput4.NameString);
            Handle_Popup(sender, imgList, labelList);
        }
        /// <summary>
        /// Single output-stage preview using the shared output render control.
        /// </summary>
        private void Handle_Output_MouseHover(object sender, EventArgs e)
        {
            // build a copy of the control.
            m_popupDspBlock = ControlRenderSet.OutputRenderControl;
            m_isQuickViewActive = true;
            Handle_Output_Click(sender, e);
            m_isQuickViewActive = false;
            Handle_Popup(sender, m_popupDspBlock);
        }

        #endregion Quickview on buttons


        /// <summary>
        /// Refreshes the whole grid from the document: it writes all eight channel names into the
        /// links and passes every live preset object through the same handler that the observer
        /// uses for single changes, so every button's selected state is recomputed.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;

            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameInput1);
            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameInput2);
            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameInput3);
            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameInput4);
            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameOutput1);
            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameOutput2);
            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameOutput3);
            Handle_GlobalObjects(true, doc.GlobalObjects.GObjNameOutput4);

            foreach (BasePresetObject presetObject in doc.LivePreset.GetAllPresetObjects())
                Handle_PresetObjects(true, presetObject);
        }

        /// <summary>
        /// Display global object
        /// </summary>
        /// <param name="onUpdate"></param>
        /// <param name="param"></param>
        private void Handle_GlobalObjects(bool onUpdate, GlobalObjNameString param)
        {
            // Disable events
            base.DisableEventsFlag = true;

            // Global object numbers 2 to 5 go to the input links and 6 to 9 to the output links,
            // and any other number is ignored. DisableEventsFlag is raised while the text is
            // changed and lowered afterwards.
            switch (param.GlobalObjectNumber)
            {
                case 2:
                    linkLabelInput1.Text = param.NameString;
                    break;

                case 3:
                    linkLabelInput2.Text = param.NameString;
                    break;

                case 4:
                    linkLabelInput3.Text = param.NameString;
                    break;

                case 5:
                    linkLabelInput4.Text = param.NameString;
                    break;

                case 6:
                    linkLabelOutput1.Text = param.NameString;
                    break;

                case 7:
                    linkLabelOutput2.Text = param.NameString;
                    break;

                case 8:
                    linkLabelOutput3.Text = param.NameString;
                    break;

                case 9:
                    linkLabelOutput4.Text = param.NameString;
                    break;
            }

            //enable them again
            base.DisableEventsFlag = false;
        }
        /// <summary>
        /// Display preset objects
        /// </summary>
        /// <param name="onUpdate"></param>
        /// <param name="param"></param>
        private void Handle_PresetObjects(bool onUpdate, BasePresetObject param)
        {
            // Disable events
            base.DisableEventsFlag = true;

            // Each type test picks a button group, and the object number inside it picks the
            // channel. A PresetObjDspBoolean passes both the crossover and the filter tests, and
            // the number switch then decides which group, if any, it affects. For every group, the
            // state is recomputed from the live preset rather than from param alone.
            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;

            if (param is PresetObjDspVolumeLut)
            {
                // Input mix buttons
                switch ((BasePresetObject.PresetObjects)param.PresetObjectNumber)
                {
                    // A change to any of a channel's four mix inputs or its override recomputes
                    // that channel's button from all five objects.
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_CB_MIXINPUT1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_CB_MIXINPUT2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_CB_MIXINPUT3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_CB_MIXINPUT4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_CB_MIXOVERRIDE:
                        // The button is selected unless all five objects are muted; for example,
                        // if only input 3 is unmuted, the AND is false and the button shows as
                        // selected.
                        btnInputMix1.IsSelected = !((doc.LivePreset.PObjAmpCh1CbMixInput1.Muted) &&
                           (doc.LivePreset.PObjAmpCh1CbMixInput2.Muted) &&
                           (doc.LivePreset.PObjAmpCh1CbMixInput3.Muted) &&
                           (doc.LivePreset.PObjAmpCh1CbMixInput4.Muted) &&
                           (doc.LivePreset.PObjAmpCh1CbMixOverride.Muted));
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_CB_MIXINPUT1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_CB_MIXINPUT2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_CB_MIXINPUT3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_CB_MIXINPUT4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_CB_MIXOVERRIDE:
                        btnInputMix2.IsSelected = !((doc.LivePreset.PObjAmpCh2CbMixInput1.Muted) &&
                           (doc.LivePreset.PObjAmpCh2CbMixInput2.Muted) &&
                           (doc.LivePreset.PObjAmpCh2CbMixInput3.Muted) &&
                           (doc.LivePreset.PObjAmpCh2CbMixInput4.Muted) &&
                           (doc.LivePreset.PObjAmpCh2CbMixOverride.Muted));
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_CB_MIXINPUT1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_CB_MIXINPUT2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_CB_MIXINPUT3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_CB_MIXINPUT4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_CB_MIXOVERRIDE:
                        btnInputMix3.IsSelected = !((doc.LivePreset.PObjAmpCh3CbMixInput1.Muted) &&
                           (doc.LivePreset.PObjAmpCh3CbMixInput2.Muted) &&
                           (doc.LivePreset.PObjAmpCh3CbMixInput3.Muted) &&
                           (doc.LivePreset.PObjAmpCh3CbMixInput4.Muted) &&
                           (doc.LivePreset.PObjAmpCh3CbMixOverride.Muted));
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_CB_MIXINPUT1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_CB_MIXINPUT2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_CB_MIXINPUT3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_CB_MIXINPUT4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_CB_MIXOVERRIDE:
                        btnInputMix4.IsSelected = !((doc.LivePreset.PObjAmpCh4CbMixInput1.Muted) &&
                           (doc.LivePreset.PObjAmpCh4CbMixInput2.Muted) &&
                           (doc.LivePreset.PObjAmpCh4CbMixInput3.Muted) &&
                           (doc.LivePreset.PObjAmpCh4CbMixInput4.Muted) &&
                           (doc.LivePreset.PObjAmpCh4CbMixOverride.Muted));
                        break;
                }
            }

            // DRC buttons
            if (param is PresetObjDspDynamics)
            {
                switch ((BasePresetObject.PresetObjects)param.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_DYNAMICS:
                        // A DRC button's selected state mirrors DynamicsEnabled of the changed
                        // object directly.
                        btnDrc1.IsSelected = ((PresetObjDspDynamics)param).DynamicsEnabled;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_DYNAMICS:
                        btnDrc2.IsSelected = ((PresetObjDspDynamics)param).DynamicsEnabled;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_DYNAMICS:
                        btnDrc3.IsSelected = ((PresetObjDspDynamics)param).DynamicsEnabled;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_DYNAMICS:
                        btnDrc4.IsSelected = ((PresetObjDspDynamics)param).DynamicsEnabled;
                        break;
                }
            }

            // Delay buttons
            if (param is PresetObjDspDelay)
            {
                switch ((BasePresetObject.PresetObjects)param.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_DELAY:
                        // A delay button is selected whenever the delay is not bypassed.
                        btnDelay1.IsSelected = !((PresetObjDspDelay)param).Bypass;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_DELAY:
                        btnDelay2.IsSelected = !((PresetObjDspDelay)param).Bypass;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_DELAY:
                        btnDelay3.IsSelected = !((PresetObjDspDelay)param).Bypass;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_DELAY:
                        btnDelay4.IsSelected = !((PresetObjDspDelay)param).Bypass;
                        break;
                }
            }

            // Output buttons
            if (param is PresetObjDspVolume)
            {
                switch ((BasePresetObject.PresetObjects)param.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_VOLUME:
                        // An output button is selected whenever the output volume is not muted.
                        btnOutput1.IsSelected = !((PresetObjDspVolume)param).Muted;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_VOLUME:
                        btnOutput2.IsSelected = !((PresetObjDspVolume)param).Muted;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_VOLUME:
                        btnOutput3.IsSelected = !((PresetObjDspVolume)param).Muted;
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_VOLUME:
                        btnOutput4.IsSelected = !((PresetObjDspVolume)param).Muted;
                        break;
                }
            }

            // Crossover buttons
            if ((param is PresetObjDspAdvCrossover) ||
                 (param is PresetObjDspBoolean))
            {
                switch ((BasePresetObject.PresetObjects)param.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER2:
                        // The channel-wide crossover bypass flag forces the button off. Otherwise
                        // the button is on if at least one of the two crossovers is not bypassed;
                        // both bypassed gives off.
                        if (doc.LivePreset.PObjAmpCh1DspBypassCrossovers.Flag == true)
                            btnCrossover1.IsSelected = false;
                        else
                            btnCrossover1.IsSelected = !((doc.LivePreset.PObjAmpCh1DspCrossover1.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspCrossover2.Bypass));
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER2:
                        if (doc.LivePreset.PObjAmpCh2DspBypassCrossovers.Flag == true)
                            btnCrossover2.IsSelected = false;
                        else
                            btnCrossover2.IsSelected = !((doc.LivePreset.PObjAmpCh2DspCrossover1.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspCrossover2.Bypass));
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER2:
                        if (doc.LivePreset.PObjAmpCh3DspBypassCrossovers.Flag == true)
                            btnCrossover3.IsSelected = false;
                        else
                            btnCrossover3.IsSelected = !((doc.LivePreset.PObjAmpCh3DspCrossover1.Bypass) &&
                                (doc.LivePreset.PObjAmpCh3DspCrossover2.Bypass));
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_BYPASS_CROSSOVERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER2:
                        if (doc.LivePreset.PObjAmpCh4DspBypassCrossovers.Flag == true)
                            btnCrossover4.IsSelected = false;
                        else
                            btnCrossover4.IsSelected = !((doc.LivePreset.PObjAmpCh4DspCrossover1.Bypass) &&
                                (doc.LivePreset.PObjAmpCh4DspCrossover2.Bypass));
                        break;
                }
            }
            // Filter buttons
            if ((param is PresetObjDspFilter) ||
                 (param is PresetObjDspBoolean) ||
                 (param is PresetObjDspBassEnhance))
            {
                switch ((BasePresetObject.PresetObjects)param.PresetObjectNumber)
                {
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER7:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER8:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE:
                        // The precedence is: bass enhance enabled forces the button on, even when
                        // the bypass-all flag is set; otherwise the bypass flag forces it off;
                        // otherwise it is on if any of the eight filters is active. For example,
                        // with bass enhance off, the flag clear and filter 5 active, the button is
                        // selected.
                        if (doc.LivePreset.PObjAmpCh1DspBassEnhance.Enabled)
                            btnFilter1.IsSelected = true;
                        else
                        {
                            if (doc.LivePreset.PObjAmpCh1DspBypassFilters.Flag == true)
                                btnFilter1.IsSelected = false;
                            else
                                btnFilter1.IsSelected = !((doc.LivePreset.PObjAmpCh1DspFilter1.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspFilter2.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspFilter3.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspFilter4.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspFilter5.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspFilter6.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspFilter7.Bypass) &&
                                (doc.LivePreset.PObjAmpCh1DspFilter8.Bypass));
                        }
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER7:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_FILTER8:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_BASSENHANCE:
                        if (doc.LivePreset.PObjAmpCh2DspBassEnhance.Enabled)
                            btnFilter2.IsSelected = true;
                        else
                        {
                            if (doc.LivePreset.PObjAmpCh2DspBypassFilters.Flag == true)
                                btnFilter2.IsSelected = false;
                            else
                                btnFilter2.IsSelected = !((doc.LivePreset.PObjAmpCh2DspFilter1.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspFilter2.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspFilter3.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspFilter4.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspFilter5.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspFilter6.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspFilter7.Bypass) &&
                                (doc.LivePreset.PObjAmpCh2DspFilter8.Bypass));
                        }
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER7:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_FILTER8:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_BASSENHANCE:
                        if (doc.LivePreset.PObjAmpCh3DspBassEnhance.Enabled)
                            btnFilter3.IsSelected = true;
                        else
                        {
                            if (doc.LivePreset.PObjAmpCh3DspBypassFilters.Flag == true)
                                btnFilter3.IsSelected = false;
                            else
                                btnFilter3.IsSelected = !((doc.LivePreset.PObjAmpCh3DspFilter1.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh3DspFilter2.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh3DspFilter3.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh3DspFilter4.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh3DspFilter5.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh3DspFilter6.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh3DspFilter7.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh3DspFilter8.Bypass));
                        }
                        break;

                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_BYPASS_FILTERS:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER1:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER2:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER3:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER4:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER5:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER6:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER7:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_FILTER8:
                    case BasePresetObject.PresetObjects.POBJ_AMPCH4_DSP_BASSENHANCE:
                        if (doc.LivePreset.PObjAmpCh4DspBassEnhance.Enabled)
                            btnFilter4.IsSelected = true;
                        else
                        {
                            if (doc.LivePreset.PObjAmpCh4DspBypassFilters.Flag == true)
                                btnFilter4.IsSelected = false;
                            else
                                btnFilter4.IsSelected = !((doc.LivePreset.PObjAmpCh4DspFilter1.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh4DspFilter2.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh4DspFilter3.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh4DspFilter4.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh4DspFilter5.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh4DspFilter6.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh4DspFilter7.Bypass) &&
                                    (doc.LivePreset.PObjAmpCh4DspFilter8.Bypass));
                        }
                        break;
                }
            }
            // Enable events
            base.DisableEventsFlag = false;
        }

        /// <summary>
        /// Every input link opens the same channel-names action regardless of which channel was
        /// clicked.
        /// </summary>
        private void Handle_LinkLabelInput_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChannelNamesAction winButton = new ChannelNamesAction();
            winButton.Execute();
        }
        /// <summary>
        /// Output links behave the same way and open the same channel-names action.
        /// </summary>
        private void Handle_LinkLabelOutput_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChannelNamesAction winButton = new ChannelNamesAction();
            winButton.Execute();
        }

        /// <summary>
        /// Serves two roles, selected by m_isQuickViewActive. In quick view it makes
        /// m_popupDspBlock point at the channel given by the sender's Tag, creating an
        /// InputMixControl if none exists or retargeting the existing one. Otherwise it closes any
        /// popup and opens an editor window with a fresh InputMixControl for that channel.
        /// </summary>
        private void Handle_DspButtons_Click(object sender, EventArgs e)
        {
            // The designer sets Tag to the strings "1" to "4", which Convert.ToInt32 parses. A
            // null Tag converts to 0, which falls into the default case and returns without doing
            // anything.
            int ctrlNumber = Convert.ToInt32((sender as System.Windows.Forms.Control).Tag);
            if (m_isQuickViewActive)
            {
                switch (ctrlNumber)
                {
                    case 1:
                        // The retarget branch casts m_popupDspBlock to InputMixControl, so callers
                        // must have placed an input-mix control there first; the input-mix hover
                        // and header handlers do this by assigning the shared input-mix render
                        // control.
                        if (m_popupDspBlock == null)
                        {
                            // The first argument runs from 6 to 9 for channels 1 to 4, the same
                            // numbers Handle_GlobalObjects maps to the output name links, and the
                            // remaining arguments step by 26 per channel (20, 46, 72, 98).
                            m_popupDspBlock = new InputMixControl(6, 20, 21, 22, 23, 25, 24);
                        }
                        else
                        {
                            ((InputMixControl)m_popupDspBlock).ChangeControlObjects(6, 20, 21, 22, 23, 25, 24);
                        }
                        break;
                    case 2:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new InputMixControl(7, 46, 47, 48, 49, 51, 50);
                        }
                        else
                        {
                            ((InputMixControl)m_popupDspBlock).ChangeControlObjects(7, 46, 47, 48, 49, 51, 50);
                        }
                        break;
                    case 3:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new InputMixControl(8, 72, 73, 74, 75, 77, 76);
                        }
                        else
                        {
                            ((InputMixControl)m_popupDspBlock).ChangeControlObjects(8, 72, 73, 74, 75, 77, 76);
                        }
                        break;
                    case 4:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new InputMixControl(9, 98, 99, 100, 101, 103, 102);
                        }
                        else
                        {
                            ((InputMixControl)m_popupDspBlock).ChangeControlObjects(9, 98, 99, 100, 101, 103, 102);
                        }
                        break;
                    default:
                        // An unrecognised channel leaves m_popupDspBlock unchanged and returns.
                        return;
                }
            }
            else
            {
                // Any visible preview is closed before the editor window opens, so the popup timer
                // cannot act on a stale preview behind the new window.
                CleanupPopup();
                InputMixControl inputMixControl = null;
                WindowManager.WindowIdType windowId;
                switch (ctrlNumber)
                {
                    case 1:
                        inputMixControl = new InputMixControl(6, 20, 21, 22, 23, 25, 24);
                        windowId = WindowManager.WindowIdType.Output1_InputMix;
                        break;
                    case 2:
                        inputMixControl = new InputMixControl(7, 46, 47, 48, 49, 51, 50);
                        windowId = WindowManager.WindowIdType.Output2_InputMix;
                        break;
                    case 3:
                        inputMixControl = new InputMixControl(8, 72, 73, 74, 75, 77, 76);
                        windowId = WindowManager.WindowIdType.Output3_InputMix;
                        break;
                    case 4:
                        inputMixControl = new InputMixControl(9, 98, 99, 100, 101, 103, 102);
                        windowId = WindowManager.WindowIdType.Output4_InputMix;
                        break;
                    default:
                        return;
                }
                // The window action receives the pin setting, the per-channel window id, the
                // freshly built control and a localised title; Execute then opens the window.
                OpenWindowAction windowButton = new OpenWindowAction(m_isPinned, windowId,
                                                                            inputMixControl,
                                                                            SolteTo.Gui.Localisation.Strings.IdInputMixControl);

                windowButton.Execute();
            }
        }

        /// <summary>
        /// Works like the input-mix handler but supplies CrossoverControl2 with two crossover
        /// object ids per channel. In quick view, an unrecognised Tag breaks out of the switch
        /// without building anything; in editor mode it returns.
        /// </summary>
        private void Handle_Crossover_Click(object sender, EventArgs e)
        {

            int ctrlNumber = Convert.ToInt32((sender as System.Windows.Forms.Control).Tag);
            if (m_isQuickViewActive)
            {
                // A fresh id list is built on every call and handed to either the constructor or
                // ChangeControlObjects. The ids pair as 3 and 4, 29 and 30, 55 and 56, and 81 and
                // 82 for channels 1 to 4.
                List<ushort> crossoverObjects = new List<ushort>();
                switch (ctrlNumber)
                {
                    case 1:
                        crossoverObjects.Add(3);
                        crossoverObjects.Add(4);

                        // Creating the control is needed only when nothing is shared; otherwise
                        // the existing block must be a CrossoverControl2, which the crossover
                        // hover and header handlers ensure.
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new CrossoverControl2(6, 2, crossoverObjects, 2);
                        }
                        else
                        {
                            ((CrossoverControl2)m_popupDspBlock).ChangeControlObjects(6, 2, crossoverObjects, 2);
                        }
                        break;
                    case 2:
                        crossoverObjects.Add(29);
                        crossoverObjects.Add(30);
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new CrossoverControl2(7, 28, crossoverObjects, 2);
                        }
                        else
                        {
                            ((CrossoverControl2)m_popupDspBlock).ChangeControlObjects(7, 28, crossoverObjects, 2);
                        }
                        break;
                    case 3:
                        crossoverObjects.Add(55);
                        crossoverObjects.Add(56);
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new CrossoverControl2(8, 54, crossoverObjects, 2);
                        }
                        else
                        {
                            ((CrossoverControl2)m_popupDspBlock).ChangeControlObjects(8, 54, crossoverObjects, 2);
                        }
                        break;
                    case 4:
                        crossoverObjects.Add(81);
                        crossoverObjects.Add(82);
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new CrossoverControl2(9, 80, crossoverObjects, 2);
                        }
                        else
                        {
                            ((CrossoverControl2)m_popupDspBlock).ChangeControlObjects(9, 80, crossoverObjects, 2);
                        }
                        break;
                    default:
                        break;

                }

            }
            else
            {
                CleanupPopup();
                // The editor path builds its own list and control, so it never touches the shared
                // preview block.
                List<ushort> crossoverObjects = new List<ushort>();
                CrossoverControl2 crossoverControl = null;
                WindowManager.WindowIdType windowId;
                switch (ctrlNumber)
                {
                    case 1:
                        crossoverObjects.Add(3);
                        crossoverObjects.Add(4);
                        crossoverControl = new CrossoverControl2(6, 2, crossoverObjects, 2);
                        windowId = WindowManager.WindowIdType.Output1_Crossover;
                        break;
                    case 2:
                        crossoverObjects.Add(29);
                        crossoverObjects.Add(30);
                        crossoverControl = new CrossoverControl2(7, 28, crossoverObjects, 2);
                        windowId = WindowManager.WindowIdType.Output2_Crossover;
                        break;
                    case 3:
                        crossoverObjects.Add(55);
                        crossoverObjects.Add(56);
                        crossoverControl = new CrossoverControl2(8, 54, crossoverObjects, 2);
                        windowId = WindowManager.WindowIdType.Output3_Crossover;
                        break;
                    case 4:
                        crossoverObjects.Add(81);
                        crossoverObjects.Add(82);
                        crossoverControl = new CrossoverControl2(9, 80, crossoverObjects, 2);
                        windowId = WindowManager.WindowIdType.Output4_Crossover;
                        break;
                    default:
                        return;

                }

                OpenWindowAction windowButton = new OpenWindowAction(m_isPinned, windowId,
                                                                            crossoverControl,
                                                                            SolteTo.Gui.Localisation.Strings.IdCrossoverControl);

                windowButton.Execute();
            }
        }

        /// <summary>
        /// Works like the other stage handlers, but each channel supplies FilterControl with eight
        /// consecutive filter ids: 9 to 16, 35 to 42, 61 to 68 and 87 to 94.
        /// </summary>
        private void Handle_Filter_Click(object sender, EventArgs e)
        {

            int ctrlNumber = Convert.ToInt32((sender as System.Windows.Forms.Control).Tag);
            if (m_isQuickViewActive)
            {
                // The list is filled once per call and passed whole to the constructor or to
                // ChangeControlObjects, so it always holds the ids of a single channel.
                List<ushort> filterObjects = new List<ushort>();

                switch (ctrlNumber)
                {
                    case 1:
                        filterObjects.Add(9);
                        filterObjects.Add(10);
                        filterObjects.Add(11);
                        filterObjects.Add(12);
                        filterObjects.Add(13);
                        filterObjects.Add(14);
                        filterObjects.Add(15);
                        filterObjects.Add(16);

                        // The shared block must already be a FilterControl for the retarget cast;
                        // the filter hover and header handlers place the eight-band render control
                        // there first.
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new FilterControl(6, 8, 1, filterObjects, 8);
                        }
                        else
                        {
                            ((FilterControl)m_popupDspBlock).ChangeControlObjects(6, 8, 1, filterObjects, 8);
                        }
                        break;
                    case 2:
                        filterObjects.Add(35);
                        filterObjects.Add(36);
                        filterObjects.Add(37);
                        filterObjects.Add(38);
                        filterObjects.Add(39);
                        filterObjects.Add(40);
                        filterObjects.Add(41);
                        filterObjects.Add(42);
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new FilterControl(7, 34, 27, filterObjects, 8);
                        }
                        else
                        {
                            ((FilterControl)m_popupDspBlock).ChangeControlObjects(7, 34, 27, filterObjects, 8);
                        }
                        break;
                    case 3:
                        filterObjects.Add(61);
                        filterObjects.Add(62);
                        filterObjects.Add(63);
                        filterObjects.Add(64);
                        filterObjects.Add(65);
                        filterObjects.Add(66);
                        filterObjects.Add(67);
                        filterObjects.Add(68);
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new FilterControl(8, 60, 53, filterObjects, 8);
                        }
                        else
                        {
                            ((FilterControl)m_popupDspBlock).ChangeControlObjects(8, 60, 53, filterObjects, 8);
                        }
                        break;
                    case 4:
                        filterObjects.Add(87);
                        filterObjects.Add(88);
                        filterObjects.Add(89);
                        filterObjects.Add(90);
                        filterObjects.Add(91);
                        filterObjects.Add(92);
                        filterObjects.Add(93);
                        filterObjects.Add(94);
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new FilterControl(9, 86, 79, filterObjects, 8);
                        }
                        else
                        {
                            ((FilterControl)m_popupDspBlock).ChangeControlObjects(9, 86, 79, filterObjects, 8);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Editor mode closes any preview and builds a fresh FilterControl with the same
                // ids as the quick-view branch.
                CleanupPopup();
                List<ushort> filterObjects = new List<ushort>();
                FilterControl filterControl = null;
                WindowManager.WindowIdType windowId;
                switch (ctrlNumber)
                {
                    case 1:
                        filterObjects.Add(9);
                        filterObjects.Add(10);
                        filterObjects.Add(11);
                        filterObjects.Add(12);
                        filterObjects.Add(13);
                        filterObjects.Add(14);
                        filterObjects.Add(15);
                        filterObjects.Add(16);

                        filterControl = new FilterControl(6, 8, 1, filterObjects, 8);

                        windowId = WindowManager.WindowIdType.Output1_Filter;
                        break;
                    case 2:
                        filterObjects.Add(35);
                        filterObjects.Add(36);
                        filterObjects.Add(37);
                        filterObjects.Add(38);
                        filterObjects.Add(39);
                        filterObjects.Add(40);
                        filterObjects.Add(41);
                        filterObjects.Add(42);
                        filterControl = new FilterControl(7, 34, 27, filterObjects, 8);
                        windowId = WindowManager.WindowIdType.Output2_Filter;
                        break;
                    case 3:
                        filterObjects.Add(61);
                        filterObjects.Add(62);
                        filterObjects.Add(63);
                        filterObjects.Add(64);
                        filterObjects.Add(65);
                        filterObjects.Add(66);
                        filterObjects.Add(67);
                        filterObjects.Add(68);
                        filterControl = new FilterControl(8, 60, 53, filterObjects, 8);
                        windowId = WindowManager.WindowIdType.Output3_Filter;
                        break;
                    case 4:
                        filterObjects.Add(87);
                        filterObjects.Add(88);
                        filterObjects.Add(89);
                        filterObjects.Add(90);
                        filterObjects.Add(91);
                        filterObjects.Add(92);
                        filterObjects.Add(93);
                        filterObjects.Add(94);
                        filterControl = new FilterControl(9, 86, 79, filterObjects, 8);
                        windowId = WindowManager.WindowIdType.Output4_Filter;
                        break;
                    default:
                        return;
                }

                OpenWindowAction windowButton = new OpenWindowAction(m_isPinned, windowId,
                                                                            filterControl,
                                                                            SolteTo.Gui.Localisation.Strings.IdFilterControl);

                windowButton.Execute();
            }
        }

        /// <summary>
        /// Preview and editor modes both use OutputDelayControl with the same per-channel
        /// arguments. Only a preview control that this handler creates itself gets
        /// ReverseDrawingOrderForPreview.
        /// </summary>
        private void Handle_Delay_Click(object sender, EventArgs e)
        {
            int ctrlNumber = Convert.ToInt32((sender as System.Windows.Forms.Control).Tag);
            if (m_isQuickViewActive)
            {
                switch (ctrlNumber)
                {
                    case 1:
                        if (m_popupDspBlock == null)
                        {
                            // ReverseDrawingOrderForPreview is applied once, when the preview
                            // control is created; later retargets through ChangeControlObjects
                            // reuse the same instance.
                            m_popupDspBlock = new OutputDelayControl(6, 5);
                            ((OutputDelayControl)m_popupDspBlock).ReverseDrawingOrderForPreview();

                        }
                        else
                        {
                            ((OutputDelayControl)m_popupDspBlock).ChangeControlObjects(6, 5);
                        }
                        break;
                    case 2:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new OutputDelayControl(7, 31);

                            ((OutputDelayControl)m_popupDspBlock).ReverseDrawingOrderForPreview();

                        }
                        else
                        {
                            ((OutputDelayControl)m_popupDspBlock).ChangeControlObjects(7, 31);
                        }
                        break;
                    case 3:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new OutputDelayControl(8, 57);

                            ((OutputDelayControl)m_popupDspBlock).ReverseDrawingOrderForPreview();

                        }
                        else
                        {
                            ((OutputDelayControl)m_popupDspBlock).ChangeControlObjects(8, 57);
                        }

                        break;
                    case 4:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new OutputDelayControl(9, 83);

                            ((OutputDelayControl)m_popupDspBlock).ReverseDrawingOrderForPreview();

                        }
                        else
                        {
                            ((OutputDelayControl)m_popupDspBlock).ChangeControlObjects(9, 83);
                        }

                        break;
                    default:
                        return;
                }
            }
            else
            {
                // The editor instance is created without the preview drawing-order call.
                CleanupPopup();
                OutputDelayControl outputDelayControl = null;
                WindowManager.WindowIdType windowId;
                switch (ctrlNumber)
                {
                    case 1:
                        outputDelayControl = new OutputDelayControl(6, 5);
                        windowId = WindowManager.WindowIdType.Output1_Delay;
                        break;
                    case 2:
                        outputDelayControl = new OutputDelayControl(7, 31);
                        windowId = WindowManager.WindowIdType.Output2_Delay;
                        break;
                    case 3:
                        outputDelayControl = new OutputDelayControl(8, 57);
                        windowId = WindowManager.WindowIdType.Output3_Delay;

                        break;
                    case 4:
                        outputDelayControl = new OutputDelayControl(9, 83);
                        windowId = WindowManager.WindowIdType.Output4_Delay;
                        break;
                    default:
                        return;
                }


                OpenWindowAction windowButton = new OpenWindowAction(m_isPinned, windowId,
                                                                            outputDelayControl,
                                                                            SolteTo.Gui.Localisation.Strings.IdDelayControl);

                windowButton.Execute();
            }
        }

        /// <summary>
        /// In quick view a new preview uses CompressorNoMetersControl, built with a per-channel
        /// readback index, and retargeting through ChangeControlObjects passes only the two object
        /// ids. The editor window uses the full CompressorControl with the same ids and readback
        /// index.
        /// </summary>
        private void Handle_DRC_Click(object sender, EventArgs e)
        {
            int ctrlNumber = Convert.ToInt32((sender as System.Windows.Forms.Control).Tag);
            if (m_isQuickViewActive)
            {
                switch (ctrlNumber)
                {
                    case 1:
                        if (m_popupDspBlock == null)
                        {
                            // The preview control is built with the channel's pre-dynamics
                            // readback index and has its drawing order reversed before it is first
                            // drawn.
                            m_popupDspBlock = new CompressorNoMetersControl(6, 19,
                                                                    SigMonReadbackIndex.DSP_MON_PREDYN_CH1);
                            ((CompressorNoMetersControl)m_popupDspBlock).ReverseDrawingOrderForPreview();

                        }
                        else
                        {
                            ((CompressorNoMetersControl)m_popupDspBlock).ChangeControlObjects(6, 19);
                        }
                        break;
                    case 2:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new CompressorNoMetersControl(7, 45,
                                                                    SigMonReadbackIndex.DSP_MON_PREDYN_CH2);
                            ((CompressorNoMetersControl)m_popupDspBlock).ReverseDrawingOrderForPreview();

                        }
                        else
                        {
                            ((CompressorNoMetersControl)m_popupDspBlock).ChangeControlObjects(7, 45);
                        }

                        break;
                    case 3:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new CompressorNoMetersControl(8, 71,
                                                                    SigMonReadbackIndex.DSP_MON_PREDYN_CH3);
                            ((CompressorNoMetersControl)m_popupDspBlock).ReverseDrawingOrderForPreview();

                        }
                        else
                        {
                            ((CompressorNoMetersControl)m_popupDspBlock).ChangeControlObjects(8, 71);
                        }
                        break;
                    case 4:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new CompressorNoMetersControl(9, 97,
                                                                    SigMonReadbackIndex.DSP_MON_PREDYN_CH4);
                            ((CompressorNoMetersControl)m_popupDspBlock).ReverseDrawingOrderForPreview();
                        }
                        else
                        {
                            ((CompressorNoMetersControl)m_popupDspBlock).ChangeControlObjects(9, 97);
                        }
                        break;
                    default:
                        return;
                }
            }
            else
            {
                // Editor mode closes any preview, then opens a CompressorControl for the tagged
                // channel.
                CleanupPopup();
                CompressorControl compressorControl = null;
                WindowManager.WindowIdType windowId;

                switch (ctrlNumber)
                {
                    case 1:
                        compressorControl = new CompressorControl(6, 19,
                                                                  SigMonReadbackIndex.DSP_MON_PREDYN_CH1);
                        windowId = WindowManager.WindowIdType.Output1_Drc;
                        break;
                    case 2:
                        compressorControl = new CompressorControl(7, 45,
                                                                  SigMonReadbackIndex.DSP_MON_PREDYN_CH2);
                        windowId = WindowManager.WindowIdType.Output2_Drc;
                        break;
                    case 3:
                        compressorControl = new CompressorControl(8, 71,
                                                                  SigMonReadbackIndex.DSP_MON_PREDYN_CH3);
                        windowId = WindowManager.WindowIdType.Output3_Drc;
                        break;
                    case 4:
                        compressorControl = new CompressorControl(9, 97,
                                                                  SigMonReadbackIndex.DSP_MON_PREDYN_CH4);
                        windowId = WindowManager.WindowIdType.Output4_Drc;
                        break;
                    default:
                        return;
                }

                OpenWindowAction windowButton = new OpenWindowAction(m_isPinned, windowId,
                                                                            compressorControl,
                                                                            SolteTo.Gui.Localisation.Strings.IdDynamicsControl);

                windowButton.Execute();
            }
        }

        /// <summary>
        /// Handles output stages in the same way: quick view creates or retargets an OutputControl,
        /// and editor mode opens a new one. Each channel passes three numbers, such as 6, 6 and 7
        /// for channel 1.
        /// </summary>
        private void Handle_Output_Click(object sender, EventArgs e)
        {
            int ctrlNumber = Convert.ToInt32((sender as System.Windows.Forms.Control).Tag);
            if (m_isQuickViewActive)
            {
                switch (ctrlNumber)
                {
                    case 1:
                        // A new control is created when nothing is shared; otherwise the block
                        // must already be an OutputControl for the cast to succeed.
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new OutputControl(6, 6, 7);
                        }
                        else
                        {

                            ((OutputControl)m_popupDspBlock).ChangeControlObjects(6, 6, 7);
                        }

                        break;
                    case 2:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new OutputControl(7, 32, 33);
                        }
                        else
                        {

                            ((OutputControl)m_popupDspBlock).ChangeControlObjects(7, 32, 33);
                        }
                        break;
                    case 3:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new OutputControl(8, 58, 59);
                        }
                        else
                        {

                            ((OutputControl)m_popupDspBlock).ChangeControlObjects(8, 58, 59);
                        }
                        break;
                    case 4:
                        if (m_popupDspBlock == null)
                        {
                            m_popupDspBlock = new OutputControl(9, 84, 85);
                        }
                        else
                        {
                            ((OutputControl)m_popupDspBlock).ChangeControlObjects(9, 84, 85);
                        }
                        break;
                    default:
                        return;
                }
            }
            else
            {
                // Editor mode closes any preview, then builds a fresh OutputControl for the tagged
                // channel.
                CleanupPopup();
                OutputControl outputControl = null;
                WindowManager.WindowIdType windowId;

                switch (ctrlNumber)
                {
                    case 1:
                        outputControl = new OutputControl(6, 6, 7);
                        windowId = WindowManager.WindowIdType.Output1_Output;
                        break;
                    case 2:
                        outputControl = new OutputControl(7, 32, 33);
                        windowId = WindowManager.WindowIdType.Output2_Output;
                        break;
                    case 3:
                        outputControl = new OutputControl(8, 58, 59);
                        windowId = WindowManager.WindowIdType.Output3_Output;
                        break;
                    case 4:
                        outputControl = new OutputControl(9, 84, 85);
                        windowId = WindowManager.WindowIdType.Output4_Output;
                        break;
                    default:
                        return;
                }


                OpenWindowAction windowButton = new OpenWindowAction(m_isPinned, windowId,
                                                                            outputControl,
                                                                            SolteTo.Gui.Localisation.Strings.IdOutputControl);

                windowButton.Execute();
            }
        }

        #region Observer

        /// <summary>
        /// The base handler runs first. Notifications raised by this control itself are ignored,
        /// and name-string globals are then routed to the link updater.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src,
                                                                    BaseGlobalObject gObj,
                                                                    object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            if (gObj is GlobalObjNameString)
                Handle_GlobalObjects(false, gObj as GlobalObjNameString);
        }
        /// <summary>
        /// Preset changes raised by other sources update the matching button group; changes raised
        /// by this control are skipped after the base handler has run.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src,
                                                                    BasePresetObject pObj,
                                                                    object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            Handle_PresetObjects(false, pObj);
        }

        #endregion

        #region Drag&Drop

        /// <summary>
        /// Arms drag detection by recording the press position; no drag starts until the mouse
        /// moves far enough.
        /// </summary>
        private void MouseDown_DSPControl(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_dragDropFlag = 1; // Set Flag since mouse has been pressed down
            m_dragMousePositionX = e.X; // Save current position
            m_dragMousePositionY = e.Y;
        }

        private void MouseMove_DSPControl(object sender, MouseEventArgs e)
        {
            // A drag starts when the cursor moves more than 3 px on either axis; for example, a
            // press at (10,10) followed by a move to (14,11) gives dx = 4 and starts the drag. The
            // flag is cleared first because DoDragDrop blocks until the drop ends, and later
            // MouseMove events must not start a second drag.
            if (m_dragDropFlag == 1) // Not Dragging yet?
            {
                int differenceX = Math.Abs(e.X - m_dragMousePositionX);
                int differenceY = Math.Abs(e.Y - m_dragMousePositionY);
                // Has mouse moved far enough?
                if ((differenceX > 3) ||
                     (differenceY > 3))
                {
                    //we are now starting drag&drop event, so no further checking on MouseMove_DspControl needed
                    m_dragDropFlag = 0;
                    // The sender is the pressed control, which doDragDrop matches against the
                    // drag-source list.
                    doDragDrop(sender as System.Windows.Forms.Control);
                }
            }
        }
        private void MouseUp_DSPControl(object sender, MouseEventArgs e)
        {
            // Releasing the button before the threshold is crossed disarms detection, so a later
            // move without a press cannot start a drag.
            if (m_dragDropFlag != 0)
            {
                // ok, special case that we let go of the controls before moving 4 pixels.
                // but lets cancel drag&drop immediately, so we dont hang up.
                // lets reset D&D flag.
                m_dragDropFlag = 0;
            }
        }

        /// <summary>
        /// During a drag, this informs a DspButtonControl sender through DragDropExitedControl;
        /// other senders are ignored.
        /// </summary>
        private void DSPContol_QueryContinueDrag(object sender, EventArgs e)
        {
            if (sender is DspButtonControl)
            {
                DspButtonControl dragButton = sender as DspButtonControl;
                dragButton.DragDropExitedControl();
            }
        }

        /// <summary>
        /// Looks up the sender in m_dragDropInfoList by reference and fills the drag data with that
        /// entry's preset objects, kind and source. If no entry matches, an empty DragData object
        /// is dragged with a null payload.
        /// </summary>
        private void doDragDrop(System.Windows.Forms.Control sender)
        {
            var cfgDoc = this.Document as SolteToCfgDoc;
            DragData ddi = new DragData();
            for (int i = 0; i < m_dragDropInfoList.Count; ++i)
            {
                if (sender == m_dragDropInfoList[i].Button)
                {
                    ddi.Payload = m_dragDropInfoList[i].GetPresetObjects(cfgDoc);
                    ddi.Kind = m_dragDropInfoList[i].Kind;
                    ddi.Source = sender;
                    break;
                }
            }
            // The drag is offered as a copy, and the call blocks until the drop completes or is
            // cancelled.
            sender.DoDragDrop(ddi, System.Windows.Forms.DragDropEffects.Copy);
        }

        private partial class DragSource
        {
            /// <summary>
            /// Describes one draggable button and its preset objects, either as a contiguous range
            /// (first index plus count) or as an explicit id array; GetPresetObjects uses the range
            /// whenever the count is positive.
            /// </summary>
            public DspButtonControl Button;
            public ushort FirstObjectIndex;
            public int ObjectCount;
            public ushort[] ObjectIndices;

            /// <summary>
            /// With no button, a zero count and no array, GetPresetObjects returns an empty list.
            /// </summary>
            public DragSource()
            {
                Button = null;
                Kind = default(PreviewRenderer);
                FirstObjectIndex = 0;
                ObjectCount = 0;
                ObjectIndices = null;
            }

            /// <summary>
            /// The range form: objects first through first + count − 1 are read from the live
            /// preset.
            /// </summary>
            public DragSource(DspButtonControl c, PreviewRenderer k, ushort first, int count)
            {
                Button = c;
                Kind = k;
                FirstObjectIndex = first;
                ObjectCount = count;
                ObjectIndices = null;
            }
            /// <summary>
            /// The explicit form: ids need not be contiguous; the count is kept at 0, so
            /// GetPresetObjects reads the array.
            /// </summary>
            public DragSource(DspButtonControl c, PreviewRenderer k, ushort[] allPresetObjectIds)
            {
                Button = c;
                Kind = k;
                FirstObjectIndex = 0;
                ObjectCount = 0;
                ObjectIndices = allPresetObjectIds;
            }

            public List<BasePresetObject> GetPresetObjects(SolteToCfgDoc cfgDoc)
            {
                List<BasePresetObject> retVal = new List<BasePresetObject>();

                // For example, a first index of 9 with a count of 8 yields objects 9 to 16. The
                // sum is cast to ushort, so an index above 65535 would wrap around.
                if (0 < ObjectCount)
                {
                    for (int i = 0; i < ObjectCount; ++i)
                    {
                        retVal.Add(cfgDoc.LivePreset.GetPresetObject((ushort)(FirstObjectIndex + i)));
                    }
                }
                else if (null != ObjectIndices)
                {
                    for (int i = 0; i < ObjectIndices.Length; ++i)
                    {
                        retVal.Add(cfgDoc.LivePreset.GetPresetObject(ObjectIndices[i]));
                    }
                }
                // When neither a range nor an array is set, an empty list is returned.
                return retVal;
            }
        }
        private partial class DragData
        {
            /// <summary>
            /// The source is the control the drag started from, and the payload holds the list of
            /// preset objects returned by GetPresetObjects.
            /// </summary>
            public System.Windows.Forms.Control Source;
            public object Payload;

            /// <summary>
            /// The constructor leaves both fields null, so a drag whose button had no entry in the
            /// list carries neither a source nor a payload.
            /// </summary>
            public DragData()
            {
            }
        }

        #endregion
    }
}
