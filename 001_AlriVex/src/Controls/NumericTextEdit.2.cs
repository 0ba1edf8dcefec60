/*
 * A TextBox that holds a double kept between MinValue and MaxValue, shown with the
 * DecimalPointsString format followed by the Units suffix. CalculateNewValue does the real work:
 * it filters the text, parses it, clamps it, stores it and rewrites the text, and on a parse
 * failure it restores the last good value. Property setters call it without raising ValueChanged.
 * Pressing Enter or losing focus calls it and raises the event. When the owning form closes, the
 * control disposes its Font unless that font is shared.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace AlriVex.Controls
{
	public class NumericTextEdit : TextBox
	{
		/// <summary>
		/// Raised on Enter or loss of focus whenever parsing succeeds, even if the value did not
		/// change.
		/// </summary>
		public event EventHandler ValueChanged = null;

		private double mMinValue;
		private double mMaxValue;
		private double mVal;
		private string mUnits;
		private string mDecimalPointString;

		private bool _DisposeFontWhenClosing = true;

		public NumericTextEdit()
		{
			mMinValue = 0;
			mMaxValue = 100;
			mVal = 50;
			mUnits = "%";
			mDecimalPointString = "N1";

			// The method named for key-up is attached to KeyDown.
			this.KeyDown += new KeyEventHandler(ValueTextboxKeyup);
			this.LostFocus += new EventHandler(LostFocusHandler);

			// Runs the initial text through CalculateNewValue, so the box starts as 50 formatted
			// with N1 followed by "%".
			Value = mVal;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			//this has to be explicitly waiting for the creation of the control, because
			//at the creation of the instance, if the parent is not present, the attached
			//event is not triggered
			Form owner = null;
			bool formFound = false;
			Control currentControl = this;

			// Walks up the parent chain to the first Form. If any ancestor is missing at creation
			// time, the method returns without subscribing, and the font is then never disposed on
			// close.
			while (!formFound)
			{
				//get the current parent
				currentControl = currentControl.Parent;
				//if there is no parent, the instance is not yet ready
				if (currentControl == null)
					return;
				if (currentControl is Form)
				{
					owner = currentControl as Form;
					owner.FormClosed += new FormClosedEventHandler(owner_FormClosed);
					return;
				}
			}
		}

		private void DisposeIfNecessary()
		{
			// Disposes only a font that is neither the shared default nor the parent's font, so
			// fonts inherited from elsewhere are left alone.
			if (DisposeFontWhenClosing == true && !ReferenceEquals(this.Font, Control.DefaultFont)
				&& (this.Parent == null || !ReferenceEquals(this.Font, this.Parent.Font)))
			{
				//Avoid leaks
				this.Font.Dispose();
				this.Font = null;
			}
		}

		#region PROPERTIES

		/// <summary>
		/// If true, the font is disposed when the form is closed.
		/// </summary>
		/// <remarks>the default value is "true"</remarks>
		public bool DisposeFontWhenClosing
		{
			get { return _DisposeFontWhenClosing; }
			set { _DisposeFontWhenClosing = value; }
		}

		public double MinValue
		{
			get
			{
				return mMinValue;
			}
			set
			{
				mMinValue = value;

				this.CalculateNewValue(false);
			}
		}

		public double MaxValue
		{
			get
			{
				return mMaxValue;
			}
			set
			{
				mMaxValue = value;

				this.CalculateNewValue(false);
			}
		}

		public string DecimalPointsString
		{
			get
			{
				return mDecimalPointString;
			}
			set
			{
				mDecimalPointString = value;

				this.CalculateNewValue(false);
			}
		}

		public string Units
		{
			get
			{
				return mUnits;
			}
			set
			{
				mUnits = value;

				this.CalculateNewValue(false);
			}
		}

		#endregion

		private void WriteTextboxValue(double d)
		{
			this.Text = string.Format("{0}{1}", d.ToString(mDecimalPointString), mUnits);
		}

		public double Value
		{
			get
			{
				return mVal;
			}

			set
			{
				try
				{
					// The value is not clamped directly; it goes through the text. With MaxValue
					// 100, setting 150 writes "150.0", which CalculateNewValue parses, clamps, and
					// rewrites as "100.0%".
					this.Text = value.ToString(mDecimalPointString);
				}
				catch
				{
					this.Text = mVal.ToString(mDecimalPointString);
				}

				this.CalculateNewValue(false);
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			this.SelectAll();
		}

		private void ValueTextboxKeyup(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				this.CalculateNewValue(true);
		}

		private void LostFocusHandler(object sender, EventArgs e)
		{
			this.CalculateNewValue(true);
		}

		private void CalculateNewValue(bool bCallEvent)
		{
			if (this.Text != string.Empty)
			{
				try
				{
					StringBuilder s = new StringBuilder();
					foreach (char c in this.Text)
					{
						// Keeps only digits, '-', ',' and '.', so a units suffix such as "%" is
						// dropped: "12.5%" becomes "12.5" before parsing with the current culture.
						if (char.IsDigit(c) || c == '-' || c == ',' || c == '.')
							s.Append(c);
					}

					// Input such as "-" or "1.2.3" throws here, and the catch restores the text
					// from the previous mVal without raising the event.
					double d = double.Parse(s.ToString());
					if (d < mMinValue)
					{
						mVal = mMinValue;
						this.WriteTextboxValue(mMinValue);

						if (bCallEvent)
							FireValueChanged();
					}
					else if (d > mMaxValue)
					{
						mVal = mMaxValue;
						this.WriteTextboxValue(mMaxValue);

						if (bCallEvent)
							FireValueChanged();
					}
					else
					{
						mVal = d;
						this.WriteTextboxValue(mVal);

						if (bCallEvent)
							FireValueChanged();
					}
				}
				catch
				{
					this.WriteTextboxValue(mVal);
				}
			}

			// Reselects the text after each commit while the box has focus, ready for the next
			// entry.
			if (this.Focused)
				this.SelectAll();
		}

		private void FireValueChanged()
		{
			if (this.ValueChanged != null)
				this.ValueChanged(this, new EventArgs());
		}

		#region Events

		private void owner_FormClosed(object sender, FormClosedEventArgs e)
		{
			DisposeIfNecessary();
		}
		#endregion
	}
}
