/*
 * Declares a three-value segment colour enum and a value-changed delegate type.
 */
namespace AlriVex.Controls
{
    using System.Windows.Forms;

    public enum SqMeterSegmentColour
    {
        Green,
        Yellow,
        Red
    }

    public delegate void ValueChangedHandler(object sender, ValueChangedEventArgs e);
}
