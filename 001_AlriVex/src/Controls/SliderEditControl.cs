/*
 * Pairs a SliderControl with a NumericTextEdit so that changing either one updates the other and
 * then raises this control's ValueChanged. The inner slider keeps the 0 to 100 range set in
 * InitializeComponent. ConvertValueToPercentage and ConvertPercentageToValue map between that
 * range and MinValue to MaxValue, either linearly or on a log10 scale. Snapping and rounding are
 * applied to the value written to the edit box. The blockEvents flag breaks the loop in which
 * updating one child fires its change event back into this control.
 */
namespace AlriVex.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Set of object that will work together to create a slider with a numeric text editor associated.
    /// As you move the slider the value of the text will change.
    /// </summary>
    public class SliderEditControl : UserControl
    {
        /// <summary>
        /// The user's range; the edit box holds the same bounds.
        /// </summary>
        private double minValue = 0;
        private double maxValue = 100;

        /// <summary>
        /// Decimal places used both for rounding and for the edit box's N format, held between 0
        /// and 10 by SliderRounding.
        /// </summary>
        private int roundingPoints = 1;

        /// <summary>
        /// Step that values snap to when useSnapInc is set.
        /// </summary>
        private double snapInc = 3;

        private bool isLogScale = false;
        private bool useSnapInc = false;

        /// <summary>
        /// Set while one child is being updated from the other, so the echoed change event is
        /// ignored.
        /// </summary>
        private bool blockEvents = false;

        /// <summary>
        /// Occurs when value changes
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        /// <summary>
        /// Pixel gap to the right of the edit box and between the slider and the edit box.
        /// </summary>
        private const int Gutter = 8;

        /// <summary>
        /// Initializes a new instance of the SliderEditControl class.
        /// </summary>
        public SliderEditControl()
        {
            this.InitializeComponent();

            // Copies the field defaults into the edit box directly, bypassing the clamping
            // property setters.
            this.tbEdit.MinValue = this.MinValue;
            this.tbEdit.MaxValue = this.MaxValue;

            this.tbEdit.ValueChanged += new EventHandler(this.OnEditValueChanged);
            this.sliderControl.ValueChanged += new ValueChangedHandler(this.OnSliderValueChanged);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Right-aligns the edit box and gives the slider the rest. Example: width 242 and edit
            // width 72 put the box at 162, so the slider is 162 - 3 - 8 = 151 wide.
            this.tbEdit.Left = this.Width - this.tbEdit.Width - Gutter;
            this.sliderControl.Width = this.tbEdit.Left - this.sliderControl.Left - Gutter;
        }

        public void MakeDrawToBitmapCompliant()
        {
            this.tbEdit.Multiline = true;
        }

        /// <summary>
        /// Controls the width of the backing textbox.
        /// </summary>
        public int EditWidth
        {
            get { return this.tbEdit.Width; }
            set
            {
                this.tbEdit.Width = value;
                // Runs the layout again so the slider fills whatever the new edit width leaves.
                this.OnSizeChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Gets or Sets whether to use the snap increment
        /// </summary>
        public bool UseSnapIncrement
        {
            get { return this.useSnapInc; }
            set { this.useSnapInc = value; }
        }

        /// <summary>
        /// Gets or sets the snap increment value
        /// </summary>
        public double SnapIncrement
        {
            get { return snapInc; }
            set { snapInc = value; }

        }

        /// <summary>
        /// Gets or sets the units string
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string Units
        {
            get { return this.tbEdit.Units; }
            set { this.tbEdit.Units = value; }
        }

        /// <summary>
        /// Sets the rounding for the slider.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SliderRounding
        {
            get { return roundingPoints; }
            set
            {
                if (value < 0)
                {
                    roundingPoints = 0;
                }
                else if (value > 10)
                {
                    roundingPoints = 10;
                }
                else
                {
                    roundingPoints = value;
                }

                // Example: 2 gives the format N2, two decimal places; -1 is stored as 0 and 12 as
                // 10.
                tbEdit.DecimalPointsString = String.Format("N{0}", roundingPoints);
            }
        }

        /// <summary>
        /// Defines the font of the edit control. rest are location dependent
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.tbEdit.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value
        /// </summary>
        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double MinValue
        {
            get { return this.minValue; }
            set
            {
                // Clamped to MaxValue, so moving the range above the current maximum needs
                // MaxValue set first. Example: with a maximum of 100, setting 150 stores 100.
                if (value >= this.MaxValue)
                {
                    this.minValue = this.MaxValue;
                }
                else
                {
                    this.minValue = value;
                }

                this.tbEdit.MinValue = this.minValue;
                // The edit value is pulled up into the new range.
                if (this.tbEdit.Value < this.minValue)
                {
                    this.tbEdit.Value = this.minValue;
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum value
        /// </summary>
        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double MaxValue
        {
            get { return this.maxValue; }
            set
            {
                // Clamped to MinValue, so lowering the range below the current minimum needs
                // MinValue set first.
                if (value <= this.MinValue)
                {
                    this.maxValue = this.MinValue;
                }
                else
                {
                    this.maxValue = value;
                }

                this.tbEdit.MaxValue = this.maxValue;
                if (this.tbEdit.Value > this.maxValue)
                {
                    this.tbEdit.Value = this.maxValue;
                }
            }
        }

        /// <summary>
        /// Sets the Log scaling
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool IsLogScale
        {
            get { return this.isLogScale; }
            set { this.isLogScale = value; }
        }

        private void OnEditValueChanged(object sender, EventArgs e)
        {
            if (this.blockEvents)
            {
                return;
            }

            // Set before any child is written, so the slider's ValueChanged, fired when
            // sliderControl.Value is assigned, returns at once in OnSliderValueChanged.
            this.blockEvents = true;

            if (this.useSnapInc)
            {
                // The quotient is rounded to a whole number.
                // Example: 50 / 3 = 16.67 becomes 17, and 17 * 3 gives 51.
                double result = Math.Round(this.tbEdit.Value / this.snapInc);
                this.tbEdit.Value = (Math.Round(result * this.snapInc, this.roundingPoints));
            }

            double sliderValue = this.ConvertValueToPercentage(this.tbEdit.Value);
            this.sliderControl.Value = sliderValue;
            // A new, empty event args object is passed; its Value is not set, so handlers read
            // Value from this control.
            this.OnValueChanged(new ValueChangedEventArgs());
            this.blockEvents = false;
        }

        /// <summary>
        /// Converts the slider's percentage to the user range, then snaps or rounds it into the
        /// edit box. Example: range 0 to 200 with the slider at 40 gives 80; with a snap of 3, 80 /
        /// 3 = 26.67 rounds to 27, and 27 * 3 = 81.
        /// </summary>
        private void OnSliderValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.blockEvents)
            {
                return;
            }

            this.blockEvents = true;
            double newValue = this.ConvertPercentageToValue(e.Value);

            if (this.useSnapInc)
            {
                // Math.Round without a mode rounds halves to the even number, so 2.5 becomes 2.
                double preValue = Math.Round(newValue / this.snapInc);
                this.tbEdit.Value = (Math.Round(preValue * this.snapInc, this.roundingPoints));
            }
            else
            {
                this.tbEdit.Value = (Math.Round(newValue, this.roundingPoints));
            }

            this.OnValueChanged(new ValueChangedEventArgs());
            this.blockEvents = false;
        }

        /// <summary>
        /// Gets or sets the value displayed
        /// </summary>
        [Category("AlriVex")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double Value
        {
            // Read from the edit box, so it reflects snapping and rounding rather than the
            // slider's pixel value.
            get { return this.tbEdit.Value; }

            set
            {
                // The edit box is assigned before blockEvents is raised, so a change event from it
                // still reaches OnEditValueChanged; only the slider's echo is muted.
                this.tbEdit.Value = value;

                this.blockEvents = true;
                this.sliderControl.Value = this.ConvertValueToPercentage(value);
                this.blockEvents = false;
            }
        }

        /// <summary>
        /// Gives 0 to 100 for values inside the range. Log example: range 1 to 100 and value 10
        /// give log10(10) / log10(100) = 0.5, which is 50. Linear example: range 20 to 120 and
        /// value 70 give 50.
        /// </summary>
        private double ConvertValueToPercentage(double value)
        {
            if (isLogScale)
            {
                double valueSpan = Math.Log10(this.MaxValue / this.MinValue);
                double userSpan = Math.Log10(value / this.MinValue);
                double percentageValue = userSpan / valueSpan;
                return percentageValue * 100;
            }
            else
            {
                double valueSpan = this.MaxValue - this.MinValue;
                double userSpan = value - this.MinValue;
                double percentageValue = userSpan / valueSpan;
                return percentageValue * 100;
            }
        }

        /// <summary>
        /// Inverse of ConvertValueToPercentage. Log example: range 1 to 100 and p 50 give 0.5 * 2 =
        /// 1, and 10^1 * 1 = 10.
        /// </summary>
        private double ConvertPercentageToValue(double p)
        {
            double percentageValue = p / 100d;
            if (this.isLogScale)
            {
                double valueSpan = Math.Log10(this.MaxValue / this.MinValue);
                double userSpan = percentageValue * valueSpan;

                return Math.Pow(10, userSpan) * this.MinValue;
            }
            else
            {
                double valueSpan = this.MaxValue - this.MinValue;
                return this.MinValue + (percentageValue * valueSpan);
            }
        }

        /// <summary>
        /// Returns true if the editor has focused
        /// </summary>
        public bool EditorHasFocus
        {
            get { return this.tbEdit.Focused; }
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the child controls are in Controls and
            // the base class disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixes the slider's range at 0 to 100, which the percentage conversions depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbEdit = new NumericTextEdit();
            this.sliderControl = new SliderControl();
            this.SuspendLayout();
            // 
            // tbEdit
            // 
            this.tbEdit.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.tbEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEdit.DecimalPointsString = "N1";
            this.tbEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEdit.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
            this.tbEdit.Location = new System.Drawing.Point(160, 10);
            this.tbEdit.MaxValue = 100D;
            this.tbEdit.MinValue = 0D;
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new System.Drawing.Size(72, 21);
            this.tbEdit.TabIndex = 1;
            this.tbEdit.Text = "50.0%";
            this.tbEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbEdit.Units = "%";
            this.tbEdit.Value = 50D;
            // 
            // sliderControl
            // 
            this.sliderControl.BackColor = System.Drawing.Color.Transparent;
            this.sliderControl.Location = new System.Drawing.Point(3, 4);
            this.sliderControl.MaxValue = 100D;
            this.sliderControl.MinValue = 0D;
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

        private IContainer components = null;

        private NumericTextEdit tbEdit;

        private SliderControl sliderControl;
    }
}
