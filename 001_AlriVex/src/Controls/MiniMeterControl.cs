namespace AlriVex.Controls
{
    /// <summary>
    /// The small level meter 003's DSP page places: a MeterControl under the name that page uses.
    /// </summary>
    public class MiniMeterControl : MeterControl
    {
    }
}
