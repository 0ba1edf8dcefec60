/*
 * Holds the designer category name that the controls' attributes share, as on
 * ComboBoxControl.IsHoverEnabled.
 */
namespace AlriVex.Controls
{
    public class Constants
    {
        public const string DesignerCategory = "AlriVex";

    }
}
