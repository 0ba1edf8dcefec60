/*
 * Pairs a slider with a numeric text box so that either one edits a single double value within
 * MinValue..MaxValue. A value typed in the box can be snapped to SnapIncrement and is then mapped
 * to a 0..100 slider position. A slider move is mapped back, snapped or rounded to SliderRounding
 * decimals, and written into the box. Both paths share the _suppressIndex flag so the write into
 * the other control does not echo back, and each raises this control's ValueChanged once. The
 * mapping is linear, or logarithmic between MinValue and MaxValue when IsLogScale is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
    public class SliderEditControl : UserControl
    {
        public event ValueChangedHandler ValueChanged;

        double _minValue = 0.0;
        double _maxValue = 100.0;
        bool _isLog = false;

        /// <summary>
        /// Re-entrancy guard shared by both change handlers and the Value setter; while it is true,
        /// a change raised by writing into the other control returns at once instead of bouncing
        /// back.
        /// </summary>
        bool _suppressIndex = false;

        bool _useSnapIncrement = false;

        /// <summary>
        /// Used only when UseSnapIncrement is true; the value moves to the nearest whole multiple
        /// of this step.
        /// </summary>
        double _snapIncrement = 3.0;

        /// <summary>
        /// Decimal places for slider-driven and snapped values, kept in 0..10 by SliderRounding.
        /// </summary>
        int _roundUnits = 1;

        public SliderEditControl()
        {
            InitializeComponent();

            // Copies the default range into the box. The handlers are attached only after this and
            // InitializeComponent, so the designer setup never runs them.
            tbEdit.MinValue = MinValue;
            tbEdit.MaxValue = MaxValue;

            tbEdit.ValueChanged += new EventHandler(tbEdit_ValueChanged);
            sliderControl.ValueChanged += new ValueChangedHandler(SliderControl_ValueChanged);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the box 8 pixels from the right edge and lets the slider fill the rest with an
            // 8-pixel gap; at width 242 with a 72-wide box, the box sits at 162 and the slider at
            // 3 gets width 151.
            tbEdit.Left = this.Width - tbEdit.Width - 8;
            sliderControl.Width = tbEdit.Left - sliderControl.Left - 8;
        }

        public void MakeDrawToBitmapCompliant()
        {
            this.tbEdit.Multiline = true;
        }

        public int EditWidth
        {
            get { return tbEdit.Width; }
            set { tbEdit.Width = value; OnSizeChanged(new EventArgs()); }
        }

        public bool UseSnapIncrement
        {
            set { _useSnapIncrement = value; }
            get { return _useSnapIncrement; }
        }

        public double SnapIncrement
        {
            set { _snapIncrement = value; }
            get { return _snapIncrement; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string Units
        {
            set { tbEdit.Units = value; }
            get { return tbEdit.Units; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SliderRounding
        {
            get
            {
                return _roundUnits;
            }
            set
            {
                // Clamped to 0..10 and turned into a numeric format string: -2 gives "N0" and 12
                // gives "N10".
                if (value < 0) _roundUnits = 0;
                else if (value > 10) _roundUnits = 10;
                else _roundUnits = value;

                tbEdit.DecimalPointsString = String.Format("N{0}", _roundUnits);
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                tbEdit.Font = value;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("AlriVex")]
        [Browsable(true)]
        public double MinValue
        {
            set
            {
                // A minimum at or above MaxValue collapses to MaxValue, so set MaxValue first when
                // moving the range upward; going from 0..100 to 200..300 by setting MinValue first
                // leaves MinValue at 100.
                if (value >= MaxValue) _minValue = MaxValue;
                else _minValue = value;
                tbEdit.MinValue = _minValue;
                if (tbEdit.Value < _minValue) tbEdit.Value = _minValue;
            }
            get { return _minValue; }
        }

        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double MaxValue
        {
            set
            {
                // Mirror of MinValue: a maximum at or below MinValue collapses to MinValue.
                if (value <= MinValue) _maxValue = MinValue;
                else _maxValue = value;
                tbEdit.MaxValue = _maxValue;
                // On every assignment the box value is moved to the new maximum, whatever it was
                // before.
                tbEdit.Value = _maxValue;
            }
            get { return _maxValue; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool IsLogScale
        {
            // The log mapping divides by MinValue and takes logarithms of the ratios, so it needs
            // MinValue and MaxValue above zero.
            set { _isLog = value; }
            get { return _isLog; }
        }

        void tbEdit_ValueChanged(object sender, EventArgs e)
        {
            // The flag stays set for the whole body because both the snap write and the slider
            // update can raise change events again.
            if (_suppressIndex) return;
            _suppressIndex = true;

            if (_useSnapIncrement)
            {
                // The quotient is rounded to a whole number, so the value lands on a multiple of
                // the increment. With increment 3, a value of 10 gives 3, then 9.
                double roundedInt = Math.Round(tbEdit.Value / _snapIncrement);
                tbEdit.Value = Math.Round(roundedInt * _snapIncrement, _roundUnits);
            }

            // The slider is placed from the snapped value, not the typed one.
            double sliderPosition = GetSliderPositionFromCorrespondingValue(tbEdit.Value);
            sliderControl.Value = sliderPosition;

            OnValueChanged(new ValueChangedEventArgs());

            _suppressIndex = false;
        }


        void SliderControl_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (_suppressIndex) return;
            _suppressIndex = true;

            // e.Value is a 0..100 slider position, the same scale that
            // GetSliderPositionFromCorrespondingValue produces.
            double editTxtValue = GetCorrespondingValueFromSliderPosition(e.Value);

            if (_useSnapIncrement)
            {
                // Math.Round uses banker's rounding: 13.5 with step 3 gives 4.5, which rounds to
                // 4, so the result is 12.
                double roundedInt = Math.Round(editTxtValue / _snapIncrement);
                tbEdit.Value = Math.Round(roundedInt * _snapIncrement, _roundUnits);
            }
            else
            {
                // Without snapping, the mapped value is rounded to SliderRounding decimals, so
                // 33.333 with rounding 1 becomes 33.3.
                tbEdit.Value = Math.Round(editTxtValue, _roundUnits);
            }

            OnValueChanged(new ValueChangedEventArgs());
            _suppressIndex = false;
        }

        [Category("AlriVex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public double Value
        {
            get { return tbEdit.Value; }

            set
            {
                // The box is written before the guard is set, so if it reports the change,
                // tbEdit_ValueChanged runs in full. The slider is then placed from the passed
                // value with the guard up.
                tbEdit.Value = value;
                _suppressIndex = true;
                sliderControl.Value = GetSliderPositionFromCorrespondingValue(value);
                _suppressIndex = false;
            }
        }

        double GetSliderPositionFromCorrespondingValue(double correspondingValue)
        {
            if (_isLog)
            {
                // The position is the share of the log distance from MinValue to MaxValue, times
                // 100; with 1..1000, a value of 10 gives 1/3, about 33.3.
                double ll = Math.Log10(MaxValue / MinValue);
                double vv = Math.Log10(correspondingValue / MinValue);
                return (vv / ll) * 100.0;
            }
            else
            {
                // Linear case: with the range 20..220, a value of 70 gives 50/200, which is
                // position 25.
                double f = MaxValue - MinValue;
                return ((correspondingValue - MinValue) / f) * 100.0;
            }
        }

        double GetCorrespondingValueFromSliderPosition(double sliderPosition)
        {
            // Inverse of GetSliderPositionFromCorrespondingValue; the 0..100 position first
            // becomes a 0..1 fraction.
            double linearValue = sliderPosition / 100.0;

            if (_isLog)
            {
                // Log case: the fraction scales the span in decades, so with 1..1000, position 50
                // gives 10 to the power 1.5, about 31.6.
                double ll = Math.Log10(MaxValue / MinValue);

                double rs = linearValue * ll;

                return (Math.Pow(10.0, rs) * MinValue);
            }
            else
            {
                double f = MaxValue - MinValue;
                // Linear case: the range 20..220 at position 25 gives 20 + 0.25 * 200 = 70.
                return MinValue + (linearValue * f);
            }
        }

        public bool EditorHasFocus
        {
            get { return tbEdit.Focused; }
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            // The args come from the empty constructor, so their Value is 0; the current value is
            // available through the Value property.
            if (ValueChanged != null) ValueChanged(this, e);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer setup. The slider runs 0..100, the scale the mapping methods use, and the box
        /// starts at 50 with "%" units and one decimal place.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbEdit = new AlriVex.Controls.NumericTextEdit();
            this.sliderControl = new AlriVex.Controls.SliderControl();
            this.SuspendLayout();
            // 
            // tbEdit
            // 
            this.tbEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.tbEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEdit.DecimalPointsString = "N1";
            this.tbEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbEdit.Location = new System.Drawing.Point(160, 10);
            this.tbEdit.MaxValue = 100;
            this.tbEdit.MinValue = 0;
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new System.Drawing.Size(72, 21);
            this.tbEdit.TabIndex = 1;
            this.tbEdit.Text = "50.0%";
            this.tbEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbEdit.Units = "%";
            this.tbEdit.Value = 50;
            // 
            // sliderControl
            // 
            this.sliderControl.BackColor = System.Drawing.Color.Transparent;
            this.sliderControl.Location = new System.Drawing.Point(3, 4);
            this.sliderControl.MaxValue = 100;
            this.sliderControl.MinValue = 0;
            this.sliderControl.Name = "sliderControl";
            this.sliderControl.Size = new System.Drawing.Size(143, 35);
            this.sliderControl.TabIndex = 0;
            this.sliderControl.Value = 0D;
            // 
            // SliderEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbEdit);
            this.Controls.Add(this.sliderControl);
            this.Name = "SliderEditControl";
            this.Size = new System.Drawing.Size(242, 43);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        NumericTextEdit tbEdit;
        /// <summary>
        /// This slider works in 0..100 positions, not in MinValue..MaxValue units.
        /// </summary>
        SliderControl sliderControl;
    }
}
