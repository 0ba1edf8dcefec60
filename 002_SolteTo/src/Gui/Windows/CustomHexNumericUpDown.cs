/*
 * Shows the spin box value as two-digit uppercase hexadecimal and selects all of its text when the
 * control gains focus.
 */
using System;

namespace SolteTo.Gui.Windows
{
    internal class CustomHexNumericUpDown : System.Windows.Forms.NumericUpDown
    {
        protected override void UpdateEditText()
        {
            this.Text = string.Format("{0:X2}", (int)Value);
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            this.Select(0, Text.Length);
        }

    }
}
