using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace SolteTo.Framework.Controls
{
    /// <summary>
    /// Defines the validation rules available to the control
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Naming", "CA1707:RemoveUnderscoresFromMemberName")]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum NumericValidationRule
    {
        /// <summary>
        /// no validation
        /// </summary>
        None,
        /// <summary>
        /// value assigned can not be null
        /// </summary>
        NonNull,
        /// <summary>
        /// value assigned must be zero or greater
        /// </summary>
        NonNegative,
        /// <summary>
        /// value assigned must be between min and max property value
        /// </summary>
        BetweenMinAndMax,
        /// <summary>
        /// value assigned must be greater than zero
        /// </summary>
        GreaterThanZero,
        /// <summary>
        /// value assigned must be greater than AssociatedControl
        /// </summary>
        GreaterThanDependentField,
        /// <summary>
        /// value assigned must be greater than or equal to AssociatedControl
        /// </summary>
        GreaterThanOrEqualToDependentField,
        /// <summary>
        /// value assigned must be less than AssociatedControl
        /// </summary>
        LessThanDependentField,
        /// <summary>
        /// value assigned must be less than or equal to AssociatedControl
        /// </summary>
        LessThanOrEqualToDependentField,
        /// <summary>
        /// value assigned to control must be equal to zero
        /// </summary>
        EqualToZero 
    }

    /// <summary>
    /// Defines the validation rules available to the control
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum EditValidationRule
    {
        /// <summary>
        /// no validation
        /// </summary>
        None,
        /// <summary>
        /// value assigned cannot be null
        /// </summary>
        NonNull 
    }

    /// <summary>
    /// Defines the validation rules available to the control
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum DateTimeValidationRule
    {
        /// <summary>
        /// no validation
        /// </summary>
        None,
        /// <summary>
        /// value assigned cannot be null
        /// </summary>
        NonNull,
        /// <summary>
        /// value assigned must be greater than the assigned AssociatedControl 
        /// </summary>
        AfterDependentField,
        /// <summary>
        /// value assigned must be greater than or equal to the assigned AssociatedControl
        /// </summary>
        AfterOrEqualToDependentField,
        /// <summary>
        /// value assigned must be greater than the current date
        /// </summary>
        AfterToday,
        /// <summary>
        /// value assigned must be greater than or equal to the current date
        /// </summary>
        AfterOrEqualToToday,
        /// <summary>
        /// value assigned must be less than the assigned AssociatedControl
        /// </summary>
        BeforeDependentField,
        /// <summary>
        /// value assigned must be less than or equal to the assigned AssociatedControl
        /// </summary>
        BeforeOrEqualToDependentField,
        /// <summary>
        /// value assigned must be less than the current date
        /// </summary>
        BeforeToday,
        /// <summary>
        /// value assigned must be less than or equal to the current date
        /// </summary>
        BeforeOrEqualToToday
    }

    /// <summary>
    /// Interface IValidation defines validation functionality for a
    /// control.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    public interface IValidation
    {
        #region interfaces
        /// <summary>
        /// Validates the assigned values to the control
        /// </summary>
        /// <param name="errorProvider">instance of ErrorProvider manages and displays error information</param>
        /// <returns><see cref="System.Boolean"/> value indicating control contains valid data.</returns>
        bool ValidateControl(ErrorProvider errorProvider);

        #endregion  // interfaces
    }
}    // namespace SolteTo.Framework.Controls
