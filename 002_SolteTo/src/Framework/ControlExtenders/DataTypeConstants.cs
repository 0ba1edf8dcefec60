using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace SolteTo.Framework.ControlExtenders
{
    #region public enumerators

    /// <summary>
    /// Enum DataTypeConstants provide the list of selectable datatypes
    /// used for specifying the type of and for validating TextBox inputs.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")]
    [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
    [SuppressMessage("Microsoft.Naming", "CA1707:RemoveUnderscoresFromMemberName")]
    [Description("Enum DataTypeConstants provide the list of selectable datatypes used for specifying the type of and for validating TextBox inputs.")]
    public enum DataTypeConstants
    {
        /// <summary>
        /// 8-bit unsigned byte value type
        /// </summary>
        [Description("An integral type representing unsigned 8-bit integers with values between 0 and 255.")]
        ByteType,

        /// <summary>
        /// date time value type
        /// </summary>
        [Description("A type representing a date and time value.")]
        DateTimeType,

        /// <summary>
        /// decimal value type
        /// </summary>
        [Description("A simple type representing values ranging from 1.0 x 10^(-28) to approximately 7.9 x 10^28 with 28-29 significant digits. ")]
        DecimalType,

        /// <summary>
        /// floating point value type
        /// </summary>
        [Description("A floating point type representing values ranging from approximately 5.0 x 10^(-324) to 1.7 x 10^308 with a precision of 15-16 digits.")]
        DoubleType,

        /// <summary>
        /// signed 16-bit integer value type
        /// </summary>
        [Description("An integral type representing signed 16-bit integers with values between -32768 and 32767.")]
        Int16Type,

        /// <summary>
        /// signed 32-bit integer value type
        /// </summary>
        [Description("An integral type representing signed 32-bit integers with values between -2147483648 and 2147483647.")]
        Int32Type,

        /// <summary>
        /// signed 64-bit integer value type
        /// </summary>
        [Description("An integral type representing signed 64-bit integers with values between -9223372036854775808 and 9223372036854775807.")]
        Int64Type,

        /// <summary>
        /// single precision value type
        /// </summary>
        [Description("A floating point type representing values ranging from approximately 1.5 x 10^(-45) to 3.4 x 10^38 with a precision of 7 digits. ")]
        SingleType,

        /// <summary>
        /// signed 8-bit integer value type
        /// </summary>
        [Description("An integral type representing signed 8-bit integers with values between -128 and 127.")]
        SByteType,

        /// <summary>
        /// string value type
        /// </summary>
        [Description("A sealed class type representing Unicode character strings.")]
        StringType,

        /// <summary>
        /// unsigned 16-bit integer value type
        /// </summary>
        [Description("An integral type representing unsigned 16-bit integers with values between 0 and 65535.")]
        UInt16Type,

        /// <summary>
        /// unsigned 32-bit integer value type
        /// </summary>
        [Description("An integral type representing unsigned 32-bit integers with values between 0 and 4294967295.")]
        UInt32Type,

        /// <summary>
        /// unsigned 64-bit integer value type
        /// </summary>
        [Description("An integral type representing unsigned 64-bit integers with values between 0 and 18446744073709551615.")]
        UInt64Type,
    }

    #endregion public enumerators

}    // end of namespace SolteTo.Framework.ControlExtenders
