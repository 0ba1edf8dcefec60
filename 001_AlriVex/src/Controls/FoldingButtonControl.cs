/*
 * Draws a horizontal strip of buttons from a FoldingButtonCollection. Each unselected button is a
 * narrow segment showing its summary text, and the selected one is widened to show its full
 * command text between shadow edges, with end caps on both ends of the strip. OnPaint measures all
 * texts, picks the two segment widths, draws from left to right and records each button's drawn
 * rectangle in _buttonRects. Mouse handlers hit-test against that list, so clicks and hover act on
 * the layout of the last paint. A left press selects the enabled button under it, if any, and
 * raises SelectedIndexChanged; hovering raises ButtonMouseHover with the button's index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using AlriVex.Properties;

namespace AlriVex.Controls
{
   /// <summary>
   /// Control to group commands that can be expanded and collapsed.
   /// </summary>
   public partial class FoldingButtonControl : UserControl
   {
      #region EventHandlers

      /// <summary>
      /// Raised by OnMouseDown for every accepted left press, even one that hits no button or the
      /// button already selected. Setting SelectedButton or SelectedIndex does not raise it.
      /// </summary>
      public event EventHandler SelectedIndexChanged;
      public event CancelEventHandler BeforeSelectedIndexChanged;
      public event ButtonHoverHandler ButtonMouseHover;

      /// <summary>
      /// Receives the button's position in Buttons.
      /// </summary>
      public delegate void ButtonHoverHandler(int buttonIndex);
      #endregion

      #region Fields

      private FoldingButtonCollection _buttons = new FoldingButtonCollection();
      /// <summary>
      /// Hit-test list rebuilt on every paint in drawing order; it is empty until the first paint,
      /// so earlier clicks select nothing.
      /// </summary>
      private List<KeyValuePair<FoldingButton, Rectangle>> _buttonRects = new List<KeyValuePair<FoldingButton, Rectangle>>();
      private FoldingButton _selectedButton = null;
      private int _selectedIndex = -1;
      /// <summary>
      /// Set when a press lands on a button and cleared on left release; further presses are
      /// ignored in between.
      /// </summary>
      private bool _buttonDown = false;
      /// <summary>
      /// True between mouse enter and leave; hover events are only raised while it is set.
      /// </summary>
      private bool _buttonHover = false;
      private string _textToPaint = string.Empty;
      /// <summary>
      /// Width of the expanded text area in 96-DPI pixels; OnPaint multiplies it by _scale.
      /// </summary>
      private int _openButtonFixedWidth = 100;
      private bool _useFixedWidthForOpenButton = true;
      /// <summary>
      /// Horizontal DPI divided by 96, refreshed on each size change.
      /// </summary>
      private float _scale = 1.0f;
      /// <summary>
      /// Index last reported through ButtonMouseHover. It is reset to -1 on enter and leave, so the
      /// first button hovered after entering is always reported.
      /// </summary>
      private int _hoverIndex = -1;

      #endregion

      #region Public Methods

      public FoldingButtonControl()
      {
         InitializeComponent();
      }

      #endregion

      #region Properties

      /// <summary>
      /// Gets/Sets FoldingButtons in the control.
      /// </summary>
      [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
      [Category("AlriVex")]
      [Browsable(true)]
      public FoldingButtonCollection Buttons
      {
         get
         {
            return _buttons;
         }
         set
         {
            if (value != null)
            {
               // A replaced collection leaves no selection; null is rejected.
               _buttons = value;
               _selectedButton = null;
               _selectedIndex = -1;
               Invalidate();
            }
            else
            {
               throw new ArgumentNullException();
            }
         }
      }

      /// <summary>
      /// Gets/Set SelectedButton in the control.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
      public FoldingButton SelectedButton
      {
         get
         {
            return _selectedButton;
         }
         set
         {
            // Only members of Buttons are accepted. The index is looked up so SelectedIndex stays
            // in step, and no SelectedIndexChanged is raised.
            if (_buttons.Contains(value))
            {
               _selectedButton = value;
               _selectedIndex = _buttons.IndexOf(_selectedButton);
               Invalidate();
            }
            else
            {
               throw new ArgumentOutOfRangeException();
            }
         }
      }

      /// <summary>
      /// Gets/Sets SelectedIndex in the control.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
      public int SelectedIndex
      {
         get
         {
            return _selectedIndex;
         }
         set
         {
            // The valid range is 0 to Count-1; -1 cannot be set here, only restored by replacing
            // Buttons.
            if (value >= 0 && value < _buttons.Count)
            {
               _selectedIndex = value;
               _selectedButton = _buttons[_selectedIndex];
               Invalidate();
            }
            else
            {
               throw new ArgumentOutOfRangeException();
            }
         }
      }

      /// <summary>
      /// Gets/Sets the fixed width of the open/expanded button.
      /// </summary>
      [Category("AlriVex")]
      [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
      [Browsable(true)]
      public int OpenButtonFixedWidth
      {
         get
         {
            return _openButtonFixedWidth;
         }
         set
         {
            if (value != _openButtonFixedWidth)
            {
               _openButtonFixedWidth = value;
               Invalidate();
            }
         }
      }

      /// <summary>
      /// Gets/Sets whether or not to use the fixed width for the open/expanded button.
      /// </summary>
      [Category("AlriVex")]
      [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
      [Browsable(true)]
      public bool UseFixedWidthForOpenButton
      {
         get
         {
            return _useFixedWidthForOpenButton;
         }
         set
         {
            if (value != _useFixedWidthForOpenButton)
            {
               _useFixedWidthForOpenButton = value;
               Invalidate();
            }
         }
      }
      #endregion

      #region UserControl Overrides

      protected override void OnMouseDown(MouseEventArgs e)
      {
         // Ignored while an earlier press is still held on a button.
         if (!_buttonDown && e.Button == MouseButtons.Left)
         {
            // A 2 by 2 probe at the cursor. The loop does not stop at a match, so where the probe
            // touches two adjacent segments the later one wins. Example: if a segment ends before
            // x = 50 and the next starts at 50, a press at x = 49 selects the next one.
            Rectangle r = new Rectangle(e.X, e.Y, 2, 2);
            for (int i = 0; i < _buttonRects.Count; i++)
            {
               KeyValuePair<FoldingButton, Rectangle> item = _buttonRects[i];
               // Disabled buttons are passed over, so a press on one leaves the selection as it
               // was.
               if (item.Value.IntersectsWith(r) && item.Key.Enabled)
               {
                     _selectedButton = item.Key;
                     _selectedIndex = _buttons.IndexOf(item.Key);
                     _buttonDown = true;
               }
            }
            // Repaints and raises SelectedIndexChanged whether or not a button was hit.
            Invalidate();
            OnSelectedIndexChanged();
         }
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);
         // Skips hit testing when nothing is subscribed or the mouse has not entered.
         if (ButtonMouseHover == null)
            return;

         if (!_buttonHover)
            return;

         Rectangle r = new Rectangle(e.X, e.Y, 2, 2);
         for (int i = 0; i < _buttonRects.Count; i++)
         {
            KeyValuePair<FoldingButton, Rectangle> item = _buttonRects[i];

            if (item.Value.IntersectsWith(r) && item.Key.Enabled)
            {
               int buttonIndex = _buttons.IndexOf(item.Key);
               // Only a change of hovered button is reported. Because the loop does not stop, a
               // probe touching two segments can report both in one move.
               if (buttonIndex != _hoverIndex)
               {
                  _hoverIndex = buttonIndex;
                  ButtonMouseHover(buttonIndex);
               }
            }
         }
      }

      protected override void OnMouseEnter(EventArgs e)
      {
         if (!_buttonHover)
         {
            _buttonHover = true;
            _hoverIndex = -1;
            Invalidate();
         }
      }

      protected override void OnMouseLeave(EventArgs e)
      {
         if (_buttonHover)
         {
            _buttonHover = false;
            _hoverIndex = -1;
            Invalidate();
         }
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         if (_buttonDown && e.Button == MouseButtons.Left)
         {
            _buttonDown = false;
            Invalidate();
         }
      }

      private void OnSelectedIndexChanged()
      {
         if (SelectedIndexChanged != null)
         {
            SelectedIndexChanged(this, new EventArgs());
         }
      }

      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);

         // The DPI is read from a temporary Graphics that is disposed at once; only the X DPI is
         // kept, for horizontal sizing.
         Graphics g = this.CreateGraphics();

         _scale = (g.DpiX / 96);
         g.Dispose();

         Invalidate();
      }

      /* D I S P L A Y   F U N C T I O N S */
      protected override void OnPaint(PaintEventArgs e)
      {
         FoldingButton button = null;
         SizeF maxSummaryTextSizeF = SizeF.Empty;
         SizeF maxTextSizeF = SizeF.Empty;
         int x = 0;

         CalculateTextMetrics(e.Graphics, ref maxSummaryTextSizeF, ref maxTextSizeF);
         // Every collapsed segment gets the widest summary text width plus both end cap widths.
         int buttonWidth = CalculateButtonWidth(maxSummaryTextSizeF);

         //the expanded button width is based the maximum text width of all the button fliptexts, otherwise the button widths jostle about while scolling the button list
         if (_useFixedWidthForOpenButton)
            maxTextSizeF.Width = _openButtonFixedWidth * _scale;

         // With the fixed width on, a width of 100 at 144 DPI gives _scale 1.5, so 150 plus the
         // end cap widths.
         int buttonExpWidth = CalculateButtonWidth(maxTextSizeF);
         _buttonRects.Clear();              // Items added to this rect list are done so based up screen x,y'ness,  do not change for a repaint

         // Drawing starts after the left end cap. Each Draw call returns the width it used, so x
         // advances to the next segment's start.
         x = DrawFoldingEndLeft(e.Graphics);
         for (int i = 0; i < _buttons.Count; i++)
         {
            button = _buttons[i];
            if (button != _selectedButton)
            {
               // A divider goes before every unselected button except the first; the selected one
               // always draws its own left divider.
               x += DrawButton(e.Graphics, x, buttonWidth, button, (_buttons.Count > 1 && i > 0));
            }
            else
            {
               // The expanded segment adds a right divider only when it is last, just before the
               // right end cap.
               x += DrawSelectedButton(e.Graphics, x, buttonExpWidth, button, (i + 1 == _buttons.Count));
            }
         }
         DrawFoldingEndRight(e.Graphics, x);
      }

      private void CalculateTextMetrics(Graphics g, ref SizeF maxSummaryTextSizeF, ref SizeF maxTextSizeF)
      {
         string tmpText;
         string tmpSummText;

         // Get characters for max size
         if (_buttons != null && _buttons.Count > 0)
         {
            // Measuring starts from the first button's texts. With no buttons, placeholder strings
            // give a usable size so an empty strip still has width.
            tmpSummText = _buttons[0].CommandSummaryText;
            tmpText = _buttons[0].CommandText;
         }
         else
         {
            tmpSummText = "1";
            tmpText = "Zone 1";
         }

         // initialize it to the first element of the array
         maxSummaryTextSizeF = g.MeasureString(tmpSummText, this.Font);
         maxTextSizeF = g.MeasureString(tmpText, this.Font);

         // Starts at 1 because index 0 was measured above; widths are compared, and the whole size
         // of the widest text is kept.
         for (int i = 1; i < _buttons.Count; i++)
         {
            //measure Summary CommandText widths
            SizeF tmp = g.MeasureString(_buttons[i].CommandSummaryText, this.Font);
            if (tmp.Width > maxSummaryTextSizeF.Width)
            {
               maxSummaryTextSizeF = tmp;
            }

            //measure CommandText widths
            tmp = g.MeasureString(_buttons[i].CommandText, this.Font);
            if (tmp.Width > maxTextSizeF.Width)
            {
               maxTextSizeF = tmp;
            }
         }
      }

      private int CalculateButtonWidth(SizeF textSizeF)
      {
         // Truncates the text width, then adds both end cap widths; for example, text 57.8 wide
         // with caps of 10 and 12 gives 57+10+12 = 79.
         return (int)textSizeF.Width + Resources.folding_end_left.Width + Resources.folding_end_right.Width;
      }

      /* D I S P L A Y   F U N C T I O N S */
      #region DisplayFunctions
      private int DrawButton(Graphics g, int x, int w, FoldingButton button, bool withDivider)
      {
         int y = 0, h = 0;
         Rectangle r = Rectangle.Empty;
         int l = x;
         int totalWidth = 0;

         Bitmap divider;

         // A fresh middle strip of the collapsed width is built for each button and disposed
         // before returning.
         Bitmap btnMiddle = GenerateButtonBitmap(Resources.folding_middle_colapsed, w);

         if (withDivider)
         {
            divider = Resources.folding_divider;
            // w is reused for the divider, so the collapsed width now lives only in btnMiddle's
            // width.
            w = divider.Width;
            h = divider.Height;
            g.DrawImage(divider, x, y, w, h);
            x += w;
            totalWidth += w;
         }

         // Middle
         w = btnMiddle.Width;
         h = btnMiddle.Height;
         g.DrawImage(btnMiddle, x, y, w, h);

         totalWidth += w;
         h = btnMiddle.Height;
         // The hit rectangle spans the divider and the middle, starting at the segment's left edge
         // l.
         r = new Rectangle(l, 0, totalWidth, h);

         SizeF textSizeF = g.MeasureString(button.CommandSummaryText, this.Font);
         // Text is centred over that whole span, divider included, using integer halving of width
         // and height; disabled buttons use the grey system text brush.
         PointF textPointF = new PointF((float)(l + totalWidth / 2 - textSizeF.Width / 2), (float)(h / 2 - textSizeF.Height / 2));

         if (button.Enabled)
         {
            g.DrawString(button.CommandSummaryText, this.Font, SystemBrushes.WindowText, textPointF);
         }
         else
         {
            g.DrawString(button.CommandSummaryText, this.Font, SystemBrushes.GrayText, textPointF);
         }

         _buttonRects.Add(new KeyValuePair<FoldingButton, Rectangle>(button, r));

         // Dispose of resource
         btnMiddle.Dispose();

         // Returns the pixels used so OnPaint can advance x.
         return totalWidth;
      }

      /// <summary>
      /// Draws, from left to right, a divider, left shadow, widened middle, right shadow and, for
      /// the last button, a right divider; the hit rectangle covers all of them.
      /// </summary>
      private int DrawSelectedButton(Graphics g, int x, int w, FoldingButton button, bool isLastButton)
      {
         int y = 0, h = 0;
         Rectangle r = Rectangle.Empty;
         int l = x;
         int totalWidth = 0;
         int curX;

         Bitmap divider;
         Bitmap leftShadow = Resources.folding_expanded_left_shadow;
         Bitmap btnMiddle = GenerateButtonBitmap(Resources.folding_expanded_middle, w);
         Bitmap rightShadow = Resources.folding_expanded_right_shadow;


         // divider - this is the divider bit on the left
         divider = Resources.folding_divider;
         w = divider.Width;
         h = divider.Height;
         g.DrawImage(divider, x, y, w, h);
         x += w;
         totalWidth += w;

         // Left Shadow - this is the left edge of the bar
         w = leftShadow.Width;
         h = leftShadow.Height;
         g.DrawImage(leftShadow, x, y, w, h);
         totalWidth += w;
         x += w;

         // Middle - this is the body of the bar
         w = btnMiddle.Width;
         h = btnMiddle.Height;
         // curX marks the middle's left edge, where the text box starts.
         curX = x;
         g.DrawImage(btnMiddle, x, y, w, h);
         totalWidth += w;
         x += w;

         //Right Shadow - this is the right edge of the bar.
         w = rightShadow.Width;
         h = rightShadow.Height;
         g.DrawImage(rightShadow, x, y, w, h);
         totalWidth += w;

         if (isLastButton)
         {
            // divider - this is the divider bit on the right
            x += w;
            w = divider.Width;
            h = divider.Height;
            g.DrawImage(divider, x, y, w, h);
            totalWidth += w;
         }

         // h now holds the height of the last piece drawn.
         r = new Rectangle(l, 0, totalWidth, h);

         SizeF textSizeF = g.MeasureString(button.CommandText, this.Font);
         StringFormat stringFormat = new StringFormat();
         stringFormat.Trimming = StringTrimming.EllipsisWord;
         stringFormat.Alignment = StringAlignment.Center;

         RectangleF textRectF;
         // Text wider than the middle is trimmed at a word with an ellipsis and moved down one
         // pixel; otherwise it is centred vertically. In both cases it is centred horizontally.
         if (textSizeF.Width > btnMiddle.Width)
         {
            textRectF = new RectangleF(curX, h / 2 - (float)textSizeF.Height / 2f + 1f, (float)btnMiddle.Width, textSizeF.Height);

         }
         else
         {
            textRectF = new RectangleF(curX, h / 2 - (float)textSizeF.Height / 2f, (float)btnMiddle.Width, textSizeF.Height);
         }
         // Drawn in the system highlight text colour whether or not the button is enabled.
         g.DrawString(button.CommandText, this.Font, SystemBrushes.HighlightText, textRectF, stringFormat);
         stringFormat.Dispose();

         _buttonRects.Add(new KeyValuePair<FoldingButton, Rectangle>(button, r));

         // Dispose of resource
         btnMiddle.Dispose();

         return totalWidth;
      }

      private int DrawFoldingEndLeft(Graphics g)
      {
         int w = 0, h = 0;
         Bitmap left = Resources.folding_end_left;
         w = left.Width;
         h = left.Height;

         g.DrawImage(left, 0, 0, w, h);

         // Returns the cap width so the first segment starts right after it.
         return w;
      }

      private void DrawFoldingEndRight(Graphics g, int x)
      {
         int w = 0, h = 0;
         Bitmap right = Resources.folding_end_right;
         w = right.Width;
         h = right.Height;

         g.DrawImage(right, x, 0, w, h);
      }

      /// <summary>
      /// Builds a bitmap width pixels wide by drawing the whole source, scaled to one pixel wide,
      /// into each column, keeping the source height. The caller owns the result and disposes it.
      /// </summary>
      private Bitmap GenerateButtonBitmap(Bitmap middleBitmap, int width)
      {
         int height = middleBitmap.Height;
         ImageAttributes attr = new ImageAttributes();

         Bitmap newBitmap = new Bitmap(width, height);
         Graphics g = Graphics.FromImage(newBitmap);
         Rectangle destRect = new Rectangle(0, 0, width, height);

         for (int i = 0; i < width; i++)
         {
            g.DrawImage(middleBitmap, i, 0, 1, height);
         }

         g.Dispose();
         return newBitmap;
      }
      #endregion
      #endregion
   }
}
