/*
 * Declares the data types a text box input can be specified as and validated against, each member
 * carrying a readable Description attribute, plus a delegate that reports an error as a message
 * string from a sender. Nothing here validates anything; these are declarations only, and the
 * descriptions can be read back through the System.ComponentModel attribute.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SolteTo.Framework.ControlExtenders
{
    //---------------------------------------------------------
    //      NotifyChar
    //---------------------------------------------------------
    [Description("Enum DataTypeConstants provide the list of selectable datatypes used for "
    + "specifying the type of and for validating TextBox inputs.")]
    public enum DataTypeConstants
    {
        /// <summary>
        /// Values are assigned explicitly from 0 to 12, so inserting a member does not renumber the
        /// others; the order does not group signed and unsigned kinds, e.g. ByteType is 0 while
        /// SByteType is 8.
        /// </summary>
        [Description("An integral type representing unsigned 8-bit integers with "
        + "values between 0 and 255.")]
        ByteType = 0,
        /// <summary>
        /// DateTimeType is the one member that is neither a number nor text.
        /// </summary>
        [Description("A type representing a date and time value.")]
        DateTimeType = 1,
        [Description("A simple type representing values ranging from "
        + "1.0 x 10^(-28) to approximately 7.9 x 10^28 with "
        + "28-29 significant digits. ")]
        DecimalType = 2,
        [Description("A floating point type representing values ranging from approximately "
        + "5.0 x 10^(-324) to 1.7 x 10^308 with a precision of 15-16 digits.")]
        DoubleType = 3,
        [Description("An integral type representing signed 16-bit integers with "
        + "values between -32768 and 32767.")]
        Int16Type = 4,
        [Description("An integral type representing signed 32-bit integers with "
        + "values between -2147483648 and 2147483647.")]
        Int32Type = 5,
        [Description("An integral type representing signed 64-bit integers with values between "
        + "-9223372036854775808 and 9223372036854775807.")]
        Int64Type = 6,
        [Description("A floating point type representing values ranging from approximately "
        + "1.5 x 10^(-45) to 3.4 x 10^38 with a precision of 7 digits. ")]
        SingleType = 7,
        [Description("An integral type representing signed 8-bit integers with values between "
        + "-128 and 127.")]
        SByteType = 8,
        /// <summary>
        /// StringType is the only member whose description gives no range.
        /// </summary>
        [Description("A sealed class type representing Unicode character strings.")]
        StringType = 9,
        [Description("An integral type representing unsigned 16-bit integers with values between "
        + "0 and 65535.")]
        UInt16Type = 10,
        [Description("An integral type representing unsigned 32-bit integers with values between "
        + "0 and 4294967295.")]
        UInt32Type = 11,
        [Description("An integral type representing unsigned 64-bit integers with values "
        + "between 0 and 18446744073709551615.")]
        UInt64Type = 12
    }

    //---------------------------------------------------------
    //      ErrorSupportLib
    //---------------------------------------------------------
    public delegate void ErrorEventHandler(object sender, string message);
}
