using System.Windows.Forms;

namespace SolteTo.Framework.Controls
{
    /// <summary>
    /// None comes first, so it is the default value and an unset rule means no check.
    /// DependentField rules compare with another control's date; Today rules compare with the
    /// current date.
    /// </summary>
    public enum DateTimeValidationRule
    {
        None,                           // no validation
        NonNull,                        // cannot be NULL
        AfterDependentField,            // must be after the date/time of a dependent control
        AfterOrEqualToDependentField,   // must be after or equal to the date/time of a dependent control
        AfterToday,                     // must be after today
        AfterOrEqualToToday,            // must be after or equal to today
        BeforeDependentField,           // must be before the date/time of a dependent control
        BeforeOrEqualToDependentField,  // must be before or equal to the date/time of a dependent control
        BeforeToday,                    // must be before today
        BeforeOrEqualToToday,           // must be before or equal to today                       
    }
}
