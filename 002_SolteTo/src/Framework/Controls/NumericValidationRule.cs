using System.Windows.Forms;

namespace SolteTo.Framework.Controls
{
    /// <summary>
    /// None is value zero and therefore the default. BetweenMinAndMax needs min and max bounds;
    /// DependentField rules compare with another control's value.
    /// </summary>
    public enum NumericValidationRule
    {
        None,                           // no validation
        NonNull,                        // may not be NULL
        NonNegative,                    // must not be negative
        BetweenMinAndMax,               // must be between min and max
        GreaterThanZero,                // must be greater than zero
        GreaterThanDependentField,      // must be greater than a dependent control
        GreaterThanOrEqualToDependentField, // must be greater than or equal to the value of a dependent control
        LessThanDependentField,             // must be less than a dependent control
        LessThanOrEqualToDependentField,    // must be less than or equal to the value of a dependent control
        EqualToZero,                        // must be equal to zero
    }
}
