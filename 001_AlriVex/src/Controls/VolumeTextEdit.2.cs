/*
 * A text box that edits a volume as a double between MinValue and MaxValue, where the word Off, or
 * any value below the minimum, stands for negative infinity. Text is committed on Return or when
 * focus is lost. Digits, signs and separators are pulled out and parsed; the result is clamped at
 * the top, rounded to the nearest half and written back with the format string and units, and then
 * VolumeChanged is raised. Property setters reuse the same parse but do not raise the event. When
 * the control is created, it hooks the containing form's FormClosed event to dispose its own font.
 */
using AlriVex;
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
    public class VolumeTextEdit : TextBox
    {
        public event EventHandler VolumeChanged;

        /// <summary>
        /// The form-closed hook disposes the font only while this is true.
        /// </summary>
        bool _disposeFontWhenClosing = true;

        double _minValue;
        double _maxValue;
        double _value;

        string _units = "%";
        string _decimalPointsString = "N1";

        public VolumeTextEdit()
        {
            // The default range is -100..0 and the value starts at 0.
            _minValue = (double)-100;
            _maxValue = (double)0;
            _value = 0.0;

            this.KeyDown += new KeyEventHandler(MinimalTextBox_KeyDown);
            this.LostFocus += new EventHandler(MinimalTextBox_LostFocus);

            // Writes the initial text and then parses it back into _value.
            Volume = _value;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            bool found = false;
            Control c = this;
            // Walks up the parent chain to the first Form; if there is no Form ancestor, nothing
            // is hooked and the font is never disposed here.
            while (!found)
            {
                c = c.Parent;

                if (c == null)
                    break;

                if (c is Form)
                {
                    Form form = c as Form;
                    form.FormClosed += new FormClosedEventHandler(form_FormClosed);
                    break;
                }
            }
        }

        private void DisposeFont()
        {
            // An inherited or default font belongs to the parent or the system, so it is left alone.
            Font font = this.Font;
            if (_disposeFontWhenClosing
                && !ReferenceEquals(font, Control.DefaultFont)
                && (this.Parent == null || !ReferenceEquals(font, this.Parent.Font)))
            {
                // Afterwards the Font property is cleared, so the control no longer holds the
                // disposed object.
                this.Font.Dispose();
                this.Font = null;
            }
        }

        public bool DisposeFontWhenClosing
        {
            set { _disposeFontWhenClosing = value; }
            get { return _disposeFontWhenClosing; }
        }

        public double MinValue
        {
            set
            {
                // Only the limit changes here; the current text is re-parsed against it, so a
                // value now out of range is clamped or turned Off without raising VolumeChanged.
                _minValue = value;
                UpdateString(false);
            }
            get
            {
                return _minValue;
            }
        }
        public double MaxValue
        {
            set
            {
                _maxValue = value;
                
                UpdateString(false);
            }
            get
            {
                return _maxValue;
            }
        }

        public string DecimalPointsString
        {
            get { return _decimalPointsString; }
            set
            {
                _decimalPointsString = value;
                UpdateString(false);
            }
        }

        public string Units
        {
            get { return _units; }
            set
            {
                _units = value;
                UpdateString(false);
            }
        }

        /// <summary>
        /// Negative infinity is shown as Off; any other number is formatted and followed by the
        /// units, so -12.5 with N1 and % gives -12.5%.
        /// </summary>
        void UpdateString(double dblValue)
        {
            if (dblValue == Double.NegativeInfinity)
            {
                this.Text = "Off";
                return;
            }

            this.Text = String.Format("{0}{1}", dblValue.ToString(_decimalPointsString), _units);
        }

        public double Volume
        {
            get { return _value; }
            set
            {
                // The value is never stored directly: the setter writes text and lets
                // UpdateString(false) parse it into _value, so it is clamped and rounded like
                // typed input.
                if (value == Double.NegativeInfinity)
                {
                    this.Text = "Off";
                }
                else
                {
                    try
                    {
                        this.Text = value.ToString("N1");
                    }
                    catch
                    {
                        this.Text = _value.ToString("N1");
                    }
                }

                UpdateString(false);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.SelectAll();
        }

        void MinimalTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and losing focus commit with valueHasChanged set to true; these are the only
            // paths that raise VolumeChanged.
            if (e.KeyCode == Keys.Return) UpdateString(true);
        }

        void MinimalTextBox_LostFocus(object sender, EventArgs e)
        {
            UpdateString(true);
        }

        void UpdateString(bool valueHasChanged)
        {
            // Empty text is left as it is, and _value keeps its old number.
            if (this.Text != String.Empty)
            {
                bool handled = false;
                // Off is accepted in any letter case and then normalised.
                if (this.Text.ToUpper() == "Off".ToUpper())
                {
                    this.Text = "Off";
                    _value = Double.NegativeInfinity;
                    if (valueHasChanged) HandleStateChangedEvent();
                    handled = true;
                }

                if (!handled)
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        // Keeps only digits, minus signs, dots and commas, so "-12.3 dB" parses as
                        // -12.3; text with no digits leaves an empty string, Parse throws, and the
                        // catch restores the last value.
                        foreach (char c in this.Text)
                        {
                            if (char.IsDigit(c) || c == '-' || c == '.' || c == ',')
                                sb.Append(c);
                        }
                        double dd = double.Parse(sb.ToString());

                        // A value below the minimum turns the volume Off rather than clamping it;
                        // a value above the maximum is clamped to MaxValue.
                        if (dd < _minValue)
                        {
                            _value = Double.NegativeInfinity;
                            this.Text = "Off";
                            if (valueHasChanged) HandleStateChangedEvent();
                        }
                        else if (dd > _maxValue)
                        {
                            _value = _maxValue;
                            UpdateString(_maxValue);
                            if (valueHasChanged) HandleStateChangedEvent();
                        }
                        else
                        {
                            // In range, -12.3 rounds to -12.5.
                            _value = RoundToNearestHalf(dd);
                            UpdateString(_value);
                            if (valueHasChanged) HandleStateChangedEvent();
                        }
                    }
                    catch
                    {
                        // Any parse failure rewrites the text from the current _value.
                        UpdateString(_value);
                    }
                }
            }

            // The text is reselected while the box has focus, so the next keystroke replaces it.
            if (this.Focused)
                SelectAll();
        }

        void HandleStateChangedEvent()
        {
            if (VolumeChanged != null) VolumeChanged(this, new EventArgs());
        }

        /// <summary>
        /// Doubles the value, rounds it to a whole number with halves away from zero, then halves
        /// it again: 2.3 gives 4.6, then 5, then 2.5; -1.25 gives -2.5, then -3, then -1.5.
        /// </summary>
        double RoundToNearestHalf(double dd)
        {
            return Math.Round(dd * 2.0, MidpointRounding.AwayFromZero) / 2.0;
        }

        void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeFont();
        }
    }
}
