/*
 * Declares the three meter segment colours and a value-changed event delegate.
 */
using System.Windows.Forms;

namespace AlriVex.Controls
{
    public enum SqMeterSegmentColour
    {
        Green,
        Yellow,
        Red
    }

    public delegate void ValueChangedHandler(object sender, ValueChangedEventArgs e);

}
