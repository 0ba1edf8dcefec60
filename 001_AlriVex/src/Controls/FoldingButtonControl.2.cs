/*
 * Draws a horizontal strip of bitmap-built buttons in which the selected button appears as a wide
 * open panel showing its CommandText, and every other button as a narrow closed tab showing its
 * CommandSummaryText. OnPaint measures all captions to size the tabs. It then lays out the start
 * cap, each button and the end cap from left to right, clearing and rebuilding the hotspot list as
 * it goes. The mouse handlers hit-test against that list, so clicks and hover reports follow the
 * layout of the most recent paint. A left press on an enabled hotspot changes the selection and
 * raises SelectedIndexChanged, while the selection properties change it silently and only request
 * a repaint. The DPI scale taken on resize feeds the fixed open-panel width.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using AlriVex.Properties;

namespace AlriVex.Controls
{
    public class FoldingButtonControl : UserControl
    {
        /// <summary>
        /// Receives the position of the hovered button in Buttons, as returned by the collection's
        /// IndexOf.
        /// </summary>
        public delegate void ButtonHoverHandler(int buttonIndex);


        #region  Declarations 

        // Folding button declarations
        private FoldingButtonCollection _buttonList = new FoldingButtonCollection();
        // Hot spot list -- Rect + Zone declarations
        private List<KeyValuePair<FoldingButton, Rectangle>> _hotspotList = new List<KeyValuePair<FoldingButton, Rectangle>>(); 
        // Primary properties
        private FoldingButton _selectedButton = null;
        /// <summary>
        /// -1 means no selection. It is kept in step with _selectedButton by every setter and by
        /// OnMouseDown, and reset to -1 when Buttons is replaced.
        /// </summary>
        private int _selectedIndex = -1;
        private string _noZonesMessage = string.Empty;
        // Internal variables
        private int _openButtonWordLimit = 100;
        /// <summary>
        /// When true, OnPaint ignores the measured CommandText width for the open panel and uses
        /// OpenButtonFixedWidth times _dpiScale instead.
        /// </summary>
        private bool _useFixedOpenWidth = true;
        /// <summary>
        /// Set by a left press that hits an enabled button and cleared by the next left release;
        /// while it is set, further presses are ignored entirely.
        /// </summary>
        private bool _mouseDown = false;
        /// <summary>
        /// True between OnMouseEnter and OnMouseLeave; OnMouseMove reports hover only while it is
        /// set.
        /// </summary>
        private bool _mouseOver = false;
        /// <summary>
        /// Ratio of the screen's horizontal DPI to 96, refreshed in OnSizeChanged; it stays 1.0
        /// until the first size change.
        /// </summary>
        private float _dpiScale = 1.0f;
        /// <summary>
        /// Index last passed to ButtonMouseHover, so the event fires when the hovered button
        /// changes rather than on every move; -1 after entering or leaving the control.
        /// </summary>
        private int _mouseHoverButtonIndex = -1;
        private IContainer components = null;

        // Control delegates/events
        public event EventHandler SelectedIndexChanged = null;
        public event CancelEventHandler BeforeSelectedIndexChanged = null;
        /// <summary>
        /// Raised from OnMouseMove with the index of an enabled button under the cursor.
        /// </summary>
        public event ButtonHoverHandler ButtonMouseHover = null;

        #endregion

        #region  Constructor(s) / destructor

        public FoldingButtonControl()
        {
            InitializeComponent();
        }

        #endregion

        #region  Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("AlriVex")]
        [Browsable(true)]
        public FoldingButtonCollection Buttons
        {
            get { return _buttonList; }
            set
            {
                // Replacing the collection always clears the selection to none (-1);
                // SelectedIndexChanged is not raised.
                if (value == null) { throw new ArgumentNullException(); }
                _buttonList = value;
                _selectedButton = null;
                _selectedIndex = -1;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FoldingButton SelectedButton
        {
            get { return _selectedButton; }
            set
            {
                // Only a button already in Buttons is accepted, and its index is looked up so both
                // selection fields agree. No SelectedIndexChanged is raised.
                if (!_buttonList.Contains(value))
                    throw new ArgumentOutOfRangeException();
                _selectedButton = value;
                _selectedIndex = _buttonList.IndexOf(_selectedButton);
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                // Valid range is 0 to Count-1, so -1 cannot be set here and clearing needs the
                // Buttons setter. Example: with 3 buttons, 2 selects the last and 3 throws.
                if ((value >= 0) && (value < _buttonList.Count))
                {
                    _selectedIndex = value;
                    _selectedButton = _buttonList[_selectedIndex];
                    Invalidate();
                }
                else
                    throw new ArgumentOutOfRangeException(); 
            }
        }

        /// <summary>
        /// Width in unscaled pixels of the open panel's text area, used only while
        /// UseFixedWidthForOpenButton is true; OnPaint multiplies it by _dpiScale, so 100 at 120
        /// DPI gives 125.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        [Browsable(true)]
        public int OpenButtonFixedWidth
        {
            get { return _openButtonWordLimit; }
            set
            {
                if (value != _openButtonWordLimit)
                {
                    _openButtonWordLimit = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// When false, the open panel is sized to the widest CommandText among all buttons.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        [Browsable(true)]
        public bool UseFixedWidthForOpenButton
        {
            get { return _useFixedOpenWidth; }
            set
            {
                if (value != _useFixedOpenWidth)
                {
                    _useFixedOpenWidth = value;
                    Invalidate();
                }
            }
        }

        #endregion

        #region  Mouse input overrides

        /// <summary>
        /// Hit-tests a 2x2 box at the cursor against every hotspot without stopping at the first
        /// match, so where two adjacent hotspots both touch the box the later one wins, and
        /// disabled buttons are skipped. Invalidate and SelectedIndexChanged follow every left
        /// press made while no press is active, even one that hits nothing or reselects the current
        /// button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_mouseDown == false)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Rectangle checkRect = new Rectangle(e.X, e.Y, 2, 2);
                    for (int index = 0; index < _hotspotList.Count; index++)
                    {
                        KeyValuePair<FoldingButton, Rectangle> keyPair = _hotspotList[index];
                        if (keyPair.Value.IntersectsWith(checkRect))
                        {
                            if (keyPair.Key.Enabled == true)
                            {
                                _selectedButton = keyPair.Key;
                                _selectedIndex = _buttonList.IndexOf(keyPair.Key);
                                _mouseDown = true;
                            }
                        }
                    }
                    // Changed selected index
                    Invalidate();
                    RaiseOnButtonSelected();
                }
            }
        }

        /// <summary>
        /// Reports only when a handler is attached and the cursor is inside. Gaps and disabled
        /// buttons leave the last reported index unchanged, so returning to the same enabled button
        /// does not report it again.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ButtonMouseHover == null)
                return;
            if (!_mouseOver)
                return;
            Rectangle checkRect = new Rectangle(e.X, e.Y, 2, 2);
            for (int index = 0; index < _hotspotList.Count; index++)
            {
                KeyValuePair<FoldingButton, Rectangle> keyPair = _hotspotList[index];
                if (keyPair.Value.IntersectsWith(checkRect))
                {
                    if (keyPair.Key.Enabled == true)
                    {
                        int buttonIndex = _buttonList.IndexOf(keyPair.Key);
                        if (buttonIndex != _mouseHoverButtonIndex)
                        {
                            _mouseHoverButtonIndex = buttonIndex;
                            ButtonMouseHover(buttonIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resetting the hover index makes the first move after re-entering report its button, even
        /// if it is the one reported before leaving.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (_mouseOver != true)
            {
                _mouseOver = true;
                _mouseHoverButtonIndex = -1;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_mouseOver == true)
            {
                _mouseOver = false;
                _mouseHoverButtonIndex = -1;
                Invalidate();
            }
        }

        /// <summary>
        /// Only a left release ends the press begun in OnMouseDown; other mouse buttons leave
        /// _mouseDown set.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_mouseDown == true)
            {
                if (e.Button == MouseButtons.Left)
                {
                    _mouseDown = false;
                    Invalidate();
                }
            }
        }

        #endregion

        #region  Selection Changed raiser

        /// <summary>
        /// Sends this control as sender with a fresh EventArgs; nothing happens when no handler is
        /// attached.
        /// </summary>
        private void RaiseOnButtonSelected()
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new EventArgs());
            }
        }

        #endregion

        #region  OnSizeChanged -- used to calculate external DPI settings

        /// <summary>
        /// Reads the DPI through a temporary Graphics on each resize and disposes it right away,
        /// then repaints so a fixed open width picks up the new scale.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Fix DPI
            // 96 is standard resolution
            // 120 is 125%
            // 144 is 150%
            System.Drawing.Graphics graph = this.CreateGraphics();
            _dpiScale = graph.DpiX / 96.0f;
            graph.Dispose();

            Invalidate();
        }

        #endregion

        #region  DrawRetainMainPanel

        // New paint handler
        protected override void OnPaint(PaintEventArgs e)
        {
            // Walks Buttons in order, drawing the selected one as the open panel and all others as
            // closed tabs; each draw returns the width it used, which advances currentPos. Closed
            // tabs after the first get a left divider, and the open panel adds a right divider
            // only when it is last. With no selection every button is a closed tab.
            FoldingButton foldButton = null;
            SizeF maxClosedWidth = SizeF.Empty;
            SizeF maxOpenWidth = SizeF.Empty;
            int currentPos = 0;

            // -----------------------------------------------
            // Fetch preferred sizes for Open & Closed buttons
            // -----------------------------------------------
            GetOptimalTextMeasurement(e.Graphics, ref maxClosedWidth, ref maxOpenWidth);
            // ------------------------------------------------
            int closedBtnWidth = CalculateClosedWidth(maxClosedWidth);
            // The fixed width replaces only the measured width; the measured height is kept but
            // not used for sizing.
            if (_useFixedOpenWidth == true)
                maxOpenWidth.Width = _openButtonWordLimit * _dpiScale;
            // CalculateClosedWidth is reused for the open panel. With a fixed limit of 100 at
            // scale 1.25 and end caps 6 px wide, the panel middle is 125 + 6 + 6 = 137 px.
            int openBtnWidth = CalculateClosedWidth(maxOpenWidth);
            // ------------------------------------------------
            _hotspotList.Clear();
            // The hotspot list is emptied before anything is drawn so it holds only this paint's
            // rectangles; the start cap's width is where the first button begins.
            currentPos = DrawStartFrame(e.Graphics);
            // ------------------------------------------------
            for (int index = 0; index < _buttonList.Count; index++)
            {
                foldButton = _buttonList[index];
                if (foldButton != _selectedButton)
                    currentPos += DrawClosedButton(e.Graphics, currentPos, closedBtnWidth, foldButton, ((_buttonList.Count > 1) && (index > 0)));
                else
                    currentPos += DrawOpenPanel(e.Graphics, currentPos, openBtnWidth, foldButton, ((index + 1) == _buttonList.Count)); 
            }
            // ------------------------------------------------
            DrawEndFrame(e.Graphics, currentPos);
        }

        // Measure button widths based on all the button captions
        private void GetOptimalTextMeasurement(Graphics g, ref SizeF maxClosedWidth, ref SizeF maxOpenWidth)
        {
            // Placeholder captions are measured only when Buttons is empty; otherwise the first
            // button seeds both maximums.
            string maxSummaryWidthValue = "1";
            string maxFullWidthValue = "Zone 1";

            // -----------------------------------------------
            // Fetch preferred sizes for Open & Closed buttons
            // -----------------------------------------------
            // [Word Closed]
            if ((_buttonList != null) && (_buttonList.Count > 0))
            {
                maxSummaryWidthValue = _buttonList[0].CommandSummaryText;
                maxFullWidthValue = _buttonList[0].CommandText;
            }
            maxClosedWidth = g.MeasureString(maxSummaryWidthValue, this.Font);
            maxOpenWidth = g.MeasureString(maxFullWidthValue, this.Font);
            // Keeps the whole SizeF of the widest caption while comparing widths only, so the
            // stored height belongs to the widest caption, not the tallest.
            for (int i = 1; i < _buttonList.Count; i++)
            {
                SizeF szf = g.MeasureString(_buttonList[i].CommandSummaryText, this.Font);
                if (szf.Width > maxClosedWidth.Width)
                    maxClosedWidth = szf;
                szf = g.MeasureString(_buttonList[i].CommandText, this.Font);
                if (szf.Width > maxOpenWidth.Width)
                    maxOpenWidth = szf;
            }
        }

        // Calculates FULL button width according to child images
        private int CalculateClosedWidth(SizeF maxClosedWidth)
        {
            // The cast truncates the fractional text width before the two end-cap widths are
            // added; 20.6 with 6 px caps gives 32.
            return (int)maxClosedWidth.Width + Resources.FoldingEndLeft().Width + Resources.FoldingEndRight().Width;
        }

        // Draw closed button on the control
        // Fetch us the total TOTAL chunk of button which can be displayed
        private int DrawClosedButton(Graphics g, int startPos, int maxWidth, FoldingButton button, bool drawLeftJoint)
        {
            // Draws an optional divider, then the middle strip stretched to maxWidth, both at y 0.
            // It registers one hotspot spanning both and returns the divider width plus maxWidth.
            int x = 0;
            int bitmapWidth = 0;
            int bitmapHeight = 0;
            Rectangle rect = Rectangle.Empty;
            int originalStartPos = startPos;
            int totalWidth = 0;

            Bitmap closedMid = ResizeImage(Resources.FoldingMiddleColapsed(), maxWidth);
            Bitmap leftJoint;

            if (drawLeftJoint)
            {
                leftJoint = Resources.FoldingDivider();
                bitmapWidth = leftJoint.Width;
                bitmapHeight = leftJoint.Height;
                g.DrawImage(leftJoint, startPos, x, bitmapWidth, bitmapHeight);
                startPos += bitmapWidth;
                totalWidth += bitmapWidth;
            }

            bitmapWidth = closedMid.Width;
            bitmapHeight = closedMid.Height;
            g.DrawImage(closedMid, startPos, x, bitmapWidth, bitmapHeight);
            startPos += bitmapWidth;

            totalWidth += bitmapWidth;
            bitmapHeight = closedMid.Height;
            rect = new Rectangle(originalStartPos, 0, totalWidth, bitmapHeight);

            // --------------------              
            SizeF stringSize = g.MeasureString(button.CommandSummaryText, this.Font);
            // The caption is centred over divider plus strip, not the strip alone, using integer
            // halves of the total width and height.
            PointF drawPoint = new PointF(originalStartPos + (totalWidth / 2) - (stringSize.Width / 2), (bitmapHeight / 2) - (stringSize.Height / 2));
            // Disabled buttons are drawn in the system grey text colour but still get a hotspot;
            // the mouse handlers skip them.
            if (button.Enabled)
                g.DrawString(button.CommandSummaryText, this.Font, SystemBrushes.WindowText, drawPoint);
            else
                g.DrawString(button.CommandSummaryText, this.Font, SystemBrushes.GrayText, drawPoint);
            // --------------------              
            _hotspotList.Add(new KeyValuePair<FoldingButton, Rectangle>(button, rect));
            // Only the stretched strip is disposed here, since ResizeImage created it for this
            // call.
            closedMid.Dispose();
            return totalWidth;
        }

        // Draw open button on the control
        // Fetch us the total TOTAL chunk of button which can be displayed
        private int DrawOpenPanel(Graphics g, int startPos, int maxWidth, FoldingButton button, bool drawRightJoint)
        {
            // Lays out, left to right, a divider, the left shadow, the middle stretched to
            // maxWidth and the right shadow, plus a trailing divider when the button is last. One
            // hotspot covers all of them, and the returned total advances currentPos in OnPaint.
            int x = 0;
            int bitmapWidth = 0;
            int bitmapHeight = 0;
            Rectangle rect = Rectangle.Empty;
            int originalStartPos = startPos;
            int totalWidth = 0;
            int tempX;

            Bitmap openLeft = Resources.FoldingExpandedLeftShadow();
            Bitmap openMid = ResizeImage(Resources.FoldingExpandedMiddle(), maxWidth);
            Bitmap openRight = Resources.FoldingExpandedRightShadow();
            Bitmap closedLeft = Resources.FoldingDivider();

            // ----------- Add previous button joint
            bitmapWidth = closedLeft.Width;
            bitmapHeight = closedLeft.Height;
            g.DrawImage(closedLeft, startPos, x, bitmapWidth, bitmapHeight);
            startPos += bitmapWidth;
            totalWidth += bitmapWidth;
            // ----------- Add open zone
            bitmapWidth = openLeft.Width;
            bitmapHeight = openLeft.Height;
            g.DrawImage(openLeft, startPos, x, bitmapWidth, bitmapHeight);
            totalWidth += bitmapWidth;
            startPos += bitmapWidth;
            // ----------- Add open zone stuff (mid, right), store tempX
            bitmapWidth = openMid.Width;
            bitmapHeight = openMid.Height;
            // tempX marks the middle's left edge so the caption is confined to the middle and not
            // drawn over the shadows.
            tempX = startPos;
            g.DrawImage(openMid, startPos, x, bitmapWidth, bitmapHeight);
            totalWidth += bitmapWidth;
            startPos += bitmapWidth;

            bitmapWidth = openRight.Width;
            bitmapHeight = openRight.Height;
            g.DrawImage(openRight, startPos, x, bitmapWidth, bitmapHeight);
            totalWidth += bitmapWidth;
            // ----------- Add last close button join
            if (drawRightJoint)
            {
                // startPos is advanced past the right shadow only when another piece follows it.
                startPos += bitmapWidth;
                bitmapWidth = closedLeft.Width;
                bitmapHeight = closedLeft.Height;
                g.DrawImage(closedLeft, startPos, x, bitmapWidth, bitmapHeight);
                totalWidth += bitmapWidth;
            }
            // -----------
            rect = new Rectangle(originalStartPos, 0, totalWidth, bitmapHeight);

            // -----------                  
            SizeF stringSize = g.MeasureString(button.CommandText, this.Font);
            // The text box is exactly as wide as the middle strip, so a caption that does not fit
            // is cut at a word, ends in an ellipsis and stays centred horizontally.
            StringFormat strf = new StringFormat();
            strf.Trimming = StringTrimming.EllipsisWord;
            strf.Alignment = StringAlignment.Center;
            RectangleF rectf;
            // Vertical centring uses bitmapHeight of the last piece drawn, the right shadow or the
            // trailing divider.
            if (stringSize.Width > openMid.Width)
            {
                rectf = new RectangleF(tempX, (bitmapHeight / 2) - (stringSize.Height / 2) + 1, openMid.Width, stringSize.Height);
            }
            else
            {
                rectf = new RectangleF(tempX, (bitmapHeight / 2) - (stringSize.Height / 2), openMid.Width, stringSize.Height);
            }
            g.DrawString(button.CommandText, this.Font, SystemBrushes.HighlightText, rectf, strf);
            strf.Dispose();
            // -----------           
            _hotspotList.Add(new KeyValuePair<FoldingButton, Rectangle>(button, rect));
            // The stretched middle came from ResizeImage for this call and is released only after
            // its width has sized the text box.
            openMid.Dispose();
            return totalWidth;
        }

        // Start frame
        // Throw it down and return us the total space taken up on the control render
        private int DrawStartFrame(Graphics g)
        {
            // Drawn at the origin at natural size; its width is the x where the first button
            // starts.
            Bitmap startFrame = Resources.FoldingEndLeft();
            g.DrawImage(startFrame, 0, 0, startFrame.Width, startFrame.Height);
            return startFrame.Width;
        }

        // End frame
        // Throw it down on the control render
        private void DrawEndFrame(Graphics g, int startPos)
        {
            // Placed directly after the last button, at the x accumulated by OnPaint.
            Bitmap endFrame = Resources.FoldingEndRight();
            g.DrawImage(endFrame, startPos, 0, endFrame.Width, endFrame.Height);
        }

        // Image resize
        private Bitmap ResizeImage(Bitmap img, int maxWidth)
        {
            // Builds a new bitmap maxWidth wide with the source's height, filling every column
            // with the whole source image squeezed into one pixel. The caller owns the result and
            // disposes it. Example: maxWidth 40 gives 40 single-column draws.
            int height = img.Height;
            Bitmap bmp = new Bitmap(maxWidth, height);
            Graphics g = Graphics.FromImage(bmp);
            for (int i = 0; i < maxWidth; i++)
            {
                g.DrawImage(img, i, 0, 1, height);
            }
            g.Dispose();
            return bmp;
        }

        #endregion

        #region  Component Designer generated code

        /// <summary>
        /// Disposes designer components on explicit disposal, then lets the base class release the
        /// control.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a transparent background and double buffering, with a default size of 381 by 44.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "FoldingButtonControl";
            this.Size = new System.Drawing.Size(381, 44);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
