using System;
using System.Collections;
using System.ComponentModel;                    // Component, IExtenderProvider
using System.ComponentModel.Design;
using System.Drawing;                           // Color
using System.Globalization;                     // CultureInfo
using System.Text;                              // StringBuilder
using System.Windows.Forms;                     // ErrorProvider
using System.Text.RegularExpressions;			// Regex

/**************************************************************************************************/
/* Description: Framework component that lets you extend the features of text based editboxes    
*                that can be displayed on a form. Features included are:
*
*                1. Validation of text based input, which is used to determine whether any errors
*					have been detected.
*                2. Setting and disabling of errors.
*                3. Maintaining a collection of edit boxes, which are used in a form to
*					determine whether any input errors need fixing.
*                4. Provision of an Error Provider which is used to easily notify the user
*					where errors are and to maintain the error message to enable any 
*					message box popup with errors included for each edit box.
*                5. Summarised text string output of a list of errors from each edit box.
**************************************************************************************************/
namespace SolteTo.Framework.ControlExtenders
{
	#region Delegate & Event Handler Definitions

	/// <summary>
	/// Delegate for the Event Handlers.
	/// </summary>
	public delegate void ErrorEventHandler(object sender, string message);

	#endregion

	/// <summary>
	/// Each ProvideProperty name needs a matching public GetXxx(Control) and SetXxx(Control, value)
	/// pair below. The designer writes the Set calls into the form's generated code.
	/// </summary>
	[ProvideProperty("DisplayName", typeof(Control))]
    [ProvideProperty("Required", typeof(Control))]
    [ProvideProperty("DataType", typeof(Control))]
    [ProvideProperty("MinValue", typeof(Control))]
    [ProvideProperty("MaxValue", typeof(Control))]
	[ProvideProperty("ErrorForeColor", typeof(Control))]
	[ProvideProperty("RegularExpression", typeof(Control))]
	[ProvideProperty("ErrorBackColor", typeof(Control))]
	[ProvideProperty("LocalisationId", typeof(Control))]
	public class EditControlExtender : Component, IExtenderProvider
	{
		#region Event Definitions
		/// <summary>
		/// Event raised when there is a new error message detected.
		/// </summary>
		public event ErrorEventHandler ErrorEvent;
		/// <summary>
		/// OnErrorEvent raises the Error event
		/// </summary>
		protected virtual void OnErrorEvent(object sender, string message)
		{
			// If there are some event handlers registered then call them.
			if (ErrorEvent != null)
			{
				// Raised synchronously from ValidateControl on every failing check, including
				// repeats while the control stays in error.
				ErrorEvent(sender, message);
			}
		}
		#endregion

		#region Private Data Members
		private System.ComponentModel.Container components;
		/// <summary>
		/// ValidateControl and the list properties show messages here. If TextErrorProvider is set
		/// to null, those calls are skipped and only the colours and ErrorEvent report errors.
		/// </summary>
		private ErrorProvider error = new ErrorProvider();

		// Do not make the Container Private - let derived classes access it if they need to.
		internal Hashtable controlData = new Hashtable();
		/// <summary>
		/// GetErrorMsg indexes this by (int)DataTypeConstants, so the order must match the enum's
		/// member values. typeDescriptions uses the same index and must stay parallel to this
		/// array.
		/// </summary>
		internal Type[] supportedTypes = { typeof(byte), typeof(DateTime), typeof(decimal),
						typeof(double), typeof(Int16), typeof(Int32), typeof(Int64),
						typeof(float), typeof(sbyte), typeof(string), typeof(ushort), typeof(uint), 
						typeof(ulong) } ;
		/// <summary>
		/// Appended after "\r\n" to conversion-failure messages. ValidationSummary turns that line
		/// break into a space.
		/// </summary>
		internal String[] typeDescriptions = { "An integral type representing unsigned 8-bit " +
											"integers with values between 0 and 255.",
						"A type representing a date and time value.",
						"A simple type representing values ranging from 1.0 x 10^(-28) to " +
											"approximately 7.9 x 10^28 with 28-29 significant digits.", 
						"A floating point type representing values ranging from approximately " + 
											"5.0 x 10^(-324) to 1.7 x 10^308 with a precision of 15-16 digits.",
						"An integral type representing signed 16-bit integers with values " +
											"between -32768 and 32767.", 
						"An integral type representing signed 32-bit integers with values " +
											"between -2147483648 and 2147483647.",
						"An integral type representing signed 64-bit integers with values " +
											"between -9223372036854775808 and 9223372036854775807.",
						"A floating point type representing values ranging from " +
											"approximately 1.5 x 10^(-45) to 3.4 x 10^38 with a precision of 7 digits.", 
						"An integral type representing signed 8-bit integers with values " +
											"between -128 and 127.",
						"A sealed class type representing Unicode character strings.",
						"An integral type representing unsigned 16-bit integers with values between 0 and 65535.",
						"An integral type representing unsigned 32-bit integers with values between 0 and 4294967295.",
						"An integral type representing unsigned 64-bit integers with values between 0 and 18446744073709551615." }; 
		#endregion

		#region Constructors & Destructor
		/// <summary>
		/// Adding to the container lets the form dispose this component together with its other
		/// components.
		/// </summary>
		public EditControlExtender(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public EditControlExtender()
		{
			InitializeComponent();
		}
		#endregion

		#region Component Designer generated code

		#region InitializeComponent
		private void InitializeComponent()
		{ 
			components = new System.ComponentModel.Container();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the ErrorProvider control used to display an error 
		/// notification icon and a validation error message for a control that 
		/// fails validation.
		/// </summary>
		[System.ComponentModel.Description("The ErrorProvider control used to display an error notification icon and a validation error message for a control that fails validation. ErrorProvider.SetError(ctrl, msg) method is used to set/reset the provider")]
		public ErrorProvider TextErrorProvider
		{
			get 
			{
				return error;
			}
			set
			{
				error = value;
			}
		}
		#endregion

		#region IExtenderProvider Interface implementation
		// this function determines whether we want to add our properties to a target
		// control. We want to be able to set our properties on text boxes,
		// so return true if the target is a TextBox.
		// For all other controls, return false.
		bool IExtenderProvider.CanExtend(object target)
		{
			// Only TextBox targets receive the extended properties in the designer.
			if(target is Control && (target is TextBox))
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Event handling code
		private void EditControlExtender_Validating(Object sender, CancelEventArgs e)
		{
			// If the user moves the focus, then its time to validate...
			Control ctrl = (Control) sender;
			// e.Cancel is never set, so focus can always leave the box. An invalid entry is
			// reported only by colour, the ErrorProvider and ErrorEvent.
			ValidateControl(ctrl);
		}

		private void EditControlExtender_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Control ctrl = (Control) sender;
			// controlData always holds an entry for ctrl here, because GetInfo hooks this handler
			// only after adding the entry.
			ControlState info = (ControlState) controlData[ctrl];

			// if the user appears to be entering any data and there is
			// already an error, try validating immediately, to give
			// the user immediate feedback that they might have fixed the
			// error...
			if (info.IsInError)
			{
				// Re-validates only once the box is already in error, so a first entry is not
				// checked on every key press.
				ValidateControl(ctrl);
			}
		}
		#endregion

		#region Public Functions
		public bool IsValidFormattedString(string strInput, string regExpression)
		{
			// The pattern is wrapped as given, without a group, so a top-level '|' anchors each
			// end separately: "a|b" becomes "^a|b$". Regex.IsMatch throws ArgumentException for an
			// invalid pattern, and nothing in GetErrorMsg catches it.
			if (!Regex.IsMatch(strInput,"^" + regExpression + "$")) 			
				return false;
			else
				return true;
		}

		public string CleanInput(string strInput)
		{
			// Removes every character except word characters, '.', '@' and '-'. For example, "ab-c
			// d.e!" becomes "ab-cd.e".
			return Regex.Replace(strInput, "[^\\w\\.@-]", "");
		}

		public bool IsValidEmail(string strInput)
		{
			// The local part is word characters, '-' and '.'. The domain is either a bracketed
			// three-number prefix or dotted labels, ending in 2-4 letters or 1-3 digits with an
			// optional closing ']'.
			return Regex.IsMatch(strInput,
				@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
		}

		public bool IsValidUnsignedInteger(string strInput)
		{
			// Accepts an optional single '+' followed by digits only, so "+12" passes and "-0"
			// fails. Size limits are left to the Convert calls.
			return Regex.IsMatch(strInput,@"^([+]{0,1}[0-9]+)$");
		}

		public bool IsValidSignedInteger(string strInput)
		{
			// In .NET, \d matches any Unicode decimal digit. Non-ASCII digits therefore pass here,
			// then fail in Convert and end in the conversion message.
			return Regex.IsMatch(strInput,@"^(\+|-)?\d+$");
		}

		// 7.3285, 5.3932E-04, 1.2E+10
		public bool IsValidDecimal(string strInput)
		{
			// Needs a digit before any point, so "5." and "1.2E+10" pass but ".5" fails. Only '.'
			// is taken as the point, so the Convert calls below read the entry and its limits with
			// the invariant culture.
			return	Regex.IsMatch(strInput,@"^[-+]?[0-9]+[\.]?[0-9]*([eE][-+]?[0-9]+)?$");
		}

		#endregion

		#region Private Functions
		/// <summary>
		/// Entries are created only through the SetXxx calls. Each control's Validating and KeyUp
		/// events are hooked once, on first registration. The GetXxx calls never add an entry.
		/// </summary>
		ControlState GetInfo(Control ctrl)
		{
			// if the control info doesn't already exist,
			// create it, and hook up the events
			if (controlData.Contains(ctrl))
			{
				return (ControlState) controlData[ctrl];
			}

			ControlState info = new ControlState();
			controlData.Add(ctrl, info);

			ctrl.Validating += new CancelEventHandler(EditControlExtender_Validating);
			ctrl.KeyUp += new KeyEventHandler(EditControlExtender_KeyUp);

			return info;
		}
		
		/// <summary>
		/// Validates ctrl, sets the ErrorProvider message (an empty message clears it) and swaps
		/// the colours. Returns the message, which is empty when the input is valid.
		/// </summary>
		private string ValidateControl(Control ctrl)
		{
			string strErrorMsg = GetErrorMsg(ctrl);

			if (this.error != null)
			{
				error.SetError(ctrl, strErrorMsg);
			}

			ControlState info = (ControlState) controlData[ctrl];

			// Define the border and display the error message or 
			// otherwise reset the control to indicate no error is now left on it!
			if(strErrorMsg != string.Empty) 
			{
				// Original colours are captured only on the change into error. Capturing them on
				// every failure would store the error colours as the originals.
				if (info.IsInError == false)
				{
					info.OriginalBackColor = ctrl.BackColor;
					info.OriginalForeColor = ctrl.ForeColor;
					ctrl.ForeColor = info.ErrorForeColor;
					ctrl.BackColor = info.ErrorBackColor;
					info.IsInError = true;
				}

				// Raise event message if any error is returned.
				OnErrorEvent(ctrl, strErrorMsg);
			}
			else
			{
				info.IsInError = false;
				ctrl.ForeColor = info.OriginalForeColor;
				ctrl.BackColor = info.OriginalBackColor;
			}

			return strErrorMsg;		// return the error message to the 'Caller'
		}

		/// <summary>
		/// Returns the first error found, empty when there is none. Checks run in this order:
		/// required, type format, conversion and range, then RegularExpression.
		/// </summary>
		private string GetErrorMsg(Control ctrl)
		{
			ControlState info = (ControlState) controlData[ctrl];
			Type dataType = supportedTypes[(int) info.DataType];
			DataTypeConstants dataTypeConst = info.DataType;

			// Trimmed, so a box holding only spaces counts as empty. Range and pattern checks see
			// the text without outer spaces.
			string strInput = ctrl.Text.Trim();

			// fall back to the control name when no display name is set
			string displayName;
			if (info.DisplayName == null || info.DisplayName == string.Empty)
			{
				displayName = ctrl.Name;
			}
			else
			{
				displayName = info.DisplayName;
			}

			// check for required
			if (strInput.Length == 0)
			{
				if (info.IsRequired)
				{
					return displayName + " is required.";
				}
				// if empty, and not required, return no error!
				return string.Empty;
			}

			//
			// check for other error conditions
			string strError = string.Empty;
			bool bMinError = false;
			bool bMaxError = false;

			// special string handling
			if (dataTypeConst == DataTypeConstants.StringType)
			{
				// For StringType the limits are character counts. A limit that is not a whole
				// number from 0 to 4294967295 makes Convert.ToUInt32 throw here, outside any
				// try/catch.
				if (info.MinValue.Length > 0)
				{
					uint minValue = Convert.ToUInt32(info.MinValue);
					if (strInput.Length < minValue)
						bMinError = true;
				}
				// Max is checked only when min passed. Example: with MinValue "2" and MaxValue
				// "5", "abcdef" has length 6, which is a max error. The message lists both bounds,
				// and an unset bound shows blank, as in "[ : 5]".
				if (bMinError == false && info.MaxValue.Length > 0)
				{
					uint maxValue = Convert.ToUInt32(info.MaxValue);
					if (strInput.Length > maxValue)
						bMaxError = true;
				}

				// if we have an error, then generate the error message...
				if (bMinError || bMaxError)
				{
					strError = "Text character length for " + displayName + " must have a length in the" + 
								" range [" + info.MinValue + " : " + info.MaxValue + "] characters.";
					return strError;
				}
			}
				// check for the signed types
			else if (dataTypeConst == DataTypeConstants.SByteType ||
				dataTypeConst == DataTypeConstants.Int16Type ||
				dataTypeConst == DataTypeConstants.Int32Type ||
				dataTypeConst == DataTypeConstants.Int64Type) 
			{
				if (IsValidSignedInteger(strInput) == false)
				{
					return "Entry in " + displayName + " contains invalid signed integer characters or has an invalid format.";
				}
				else
				{
					// Records which conversion was attempted last so the catch can name it. It is
					// " TextBox " when the entry itself fails, and " Minimum Value " or " Maximum
					// Value " when that limit string fails.
					string wstrValue = " TextBox ";
					// handle value entry type errors
					try
					{
						switch (dataTypeConst)
						{
							case	DataTypeConstants.SByteType:
								{
									// Convert throws OverflowException for values outside the type
									// and FormatException otherwise; both end in the catch.
									// Example: "300" passes the pattern but overflows sbyte,
									// giving the " TextBox " message.
									sbyte value = Convert.ToSByte(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										sbyte minValue = Convert.ToSByte(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										sbyte maxValue = Convert.ToSByte(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.Int16Type:
								{
									Int16 value = Convert.ToInt16(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										Int16 minValue = Convert.ToInt16(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										Int16 maxValue = Convert.ToInt16(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.Int32Type:
								{
									Int32 value = Convert.ToInt32(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										Int32 minValue = Convert.ToInt32(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										Int32 maxValue = Convert.ToInt32(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.Int64Type:
								{
									Int64 value = Convert.ToInt64(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										Int64 minValue = Convert.ToInt64(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										Int64 maxValue = Convert.ToInt64(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
						}
					}
					catch
					{
						return "Entry in " + wstrValue + " for " + displayName + " cannot be converted to a valid signed integer value\r\n" +
								typeDescriptions[(int) info.DataType];
					}
				}
			}
				// then check for unsigned integer types
			else if (dataTypeConst == DataTypeConstants.ByteType ||
				dataTypeConst == DataTypeConstants.UInt16Type ||
				dataTypeConst == DataTypeConstants.UInt32Type ||
				dataTypeConst == DataTypeConstants.UInt64Type) 
			{
				if (IsValidUnsignedInteger(strInput) == false)
				{
					return "Entry in " + displayName + " contains invalid unsigned integer characters or has an invalid format.";
				}
				else
				{
					string wstrValue = " TextBox ";
					// handle value entry type errors
					try
					{
						switch (dataTypeConst)
						{
							case	DataTypeConstants.ByteType:
								{
									// "+5" is accepted and converts to 5. "256" passes the pattern
									// but overflows byte and ends in the catch.
									byte value = Convert.ToByte(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										byte minValue = Convert.ToByte(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";

										byte maxValue = Convert.ToByte(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.UInt16Type:
								{
									UInt16 value = Convert.ToUInt16(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										UInt16 minValue = Convert.ToUInt16(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										UInt16 maxValue = Convert.ToUInt16(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.UInt32Type:
								{
									UInt32 value = Convert.ToUInt32(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										UInt32 minValue = Convert.ToUInt32(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";

										UInt32 maxValue = Convert.ToUInt32(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.UInt64Type:
								{
									UInt64 value = Convert.ToUInt64(strInput);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										UInt64 minValue = Convert.ToUInt64(info.MinValue);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										UInt64 maxValue = Convert.ToUInt64(info.MaxValue);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
						}
					}
					catch
					{
						return "Entry in " + wstrValue + " for " + displayName + " cannot be converted to a valid unsigned integer value\r\n" +
								typeDescriptions[(int) info.DataType];
					}
				}
			}
				// then check for real number types - decimal, single & double
			else if (dataTypeConst == DataTypeConstants.DecimalType ||
				dataTypeConst == DataTypeConstants.DoubleType ||
				dataTypeConst == DataTypeConstants.SingleType) 
			{
				if (IsValidDecimal(strInput) == false)
				{
					return "Entry in " + displayName + " contains invalid real number characters or has an invalid format.";
				}
				else
				{
					string wstrValue = " TextBox ";
					// handle value entry type errors
					try
					{
						switch (dataTypeConst)
						{
							case	DataTypeConstants.DecimalType:
								{
									// Convert.ToDecimal parses with NumberStyles.Number, which
									// allows no exponent. So "1.2E+10" passes IsValidDecimal but
									// fails here with the conversion message.
									decimal value = Convert.ToDecimal(strInput, CultureInfo.InvariantCulture);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										decimal minValue = Convert.ToDecimal(info.MinValue, CultureInfo.InvariantCulture);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";

										decimal maxValue = Convert.ToDecimal(info.MaxValue, CultureInfo.InvariantCulture);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.DoubleType:
								{
									// Under .NET Framework 4.0, a value beyond the double range,
									// such as "1E400", throws OverflowException here instead of
									// becoming infinity.
									double value = Convert.ToDouble(strInput, CultureInfo.InvariantCulture);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										double minValue = Convert.ToDouble(info.MinValue, CultureInfo.InvariantCulture);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										double maxValue = Convert.ToDouble(info.MaxValue, CultureInfo.InvariantCulture);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
							case	DataTypeConstants.SingleType:
								{
									Single value = Convert.ToSingle(strInput, CultureInfo.InvariantCulture);
									if (info.MinValue.Length > 0)
									{
										wstrValue = " Minimum Value ";
										Single minValue = Convert.ToSingle(info.MinValue, CultureInfo.InvariantCulture);
										if (value < minValue)
											bMinError = true;
									}
									if (bMinError == false && info.MaxValue.Length > 0)
									{
										wstrValue = " Maximum Value ";
										Single maxValue = Convert.ToSingle(info.MaxValue, CultureInfo.InvariantCulture);
										if (value > maxValue)
											bMaxError = true;
									}
									break;
								}
						}
					}
					catch
					{
						return "Entry in " + wstrValue + " for " + displayName + " cannot be converted to a valid real value\r\n" +
							typeDescriptions[(int) info.DataType];
					}
				}
			} // DateTime type has no min/max handling
			else if (dataTypeConst == DataTypeConstants.DateTimeType) 
			{
				// Parsed with the current culture. A date that parses still goes on to the
				// RegularExpression check.
				try
				{
					DateTime value = Convert.ToDateTime(strInput);
				}
				catch
				{
					return "Entry in " + displayName + " cannot be converted to a valid DateTime value.";
				}
			}

			// if we have an error, return the error message...
			if (bMinError || bMaxError)
			{
				// Reached only by the numeric types, since the string branch returns its own range
				// message.
				strError = "Value for " + displayName + " must be in the" + 
					" range [" + info.MinValue + " : " + info.MaxValue + "].";
				return strError;
			}

			// The pattern is checked only after type and range pass, against the trimmed text. An
			// empty RegularExpression skips this check.
			if (info.RegularExpression.Length > 0 && 
				IsValidFormattedString(strInput,info.RegularExpression) == false)
			{
				return "Entry in text box " + displayName + " does not match expected format.";
			}

			return string.Empty;
		}		
		#endregion

		#region Public GetXXX / SetXXX Functions for each property
		[System.ComponentModel.Description("Specifies the datatype of the control's data.")]
		public DataTypeConstants GetDataType(Control ctrl)
		{
			// For unregistered controls, the getters return defaults without adding an entry, so
			// reading a property never hooks events.
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.DataType;
			}
			return DataTypeConstants.StringType;
		}
		public void SetDataType(Control ctrl, DataTypeConstants dtcvalue)
		{
			// The first SetXxx call for a control registers it. Only registered controls are
			// validated or listed by InvalidMessages.
			ControlState info = GetInfo(ctrl);
			info.DataType = dtcvalue;
		}

		[System.ComponentModel.Description("A regular expression is used to ensure that the control's data has the correct content and/or format")]
		public string GetRegularExpression(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.RegularExpression;
			}
			return string.Empty;
		}
		public void SetRegularExpression(Control ctrl, string svalue)
		{
			ControlState info = GetInfo(ctrl);
			info.RegularExpression = svalue;
		}

		[System.ComponentModel.Description("Minimum allowed value for numeric inputs or minimum length of string inputs")]
		public string GetMinValue(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.MinValue;
			}
			return string.Empty;
		}
		public void SetMinValue(Control ctrl, string svalue)
		{
			ControlState info = GetInfo(ctrl);
			info.MinValue = svalue;
		}

		[System.ComponentModel.Description("Maximum allowed value for numeric inputs or maximum length of string inputs")]
		public string GetMaxValue(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.MaxValue;
			}
			return string.Empty;
		}
		public void SetMaxValue(Control ctrl, string svalue)
		{
			ControlState info = GetInfo(ctrl);
			info.MaxValue = svalue;
		}

		[System.ComponentModel.Description("Required flag indicates whether data must be inputted (true) or optional (false).")]
		public bool GetRequired(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.IsRequired;
			}
			return false;
		}
		public void SetRequired(Control ctrl, bool bvalue)
		{
			ControlState info = GetInfo(ctrl);
			info.IsRequired = bvalue;
		}		

		[System.ComponentModel.Description("DisplayName is used to identify the control " +
			"and to link any messages with the control such as validating error messages.")]
		public string GetDisplayName(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.DisplayName;
			}
			return String.Empty;
		}
		public void SetDisplayName(Control ctrl, string svalue)
		{
			ControlState info = GetInfo(ctrl);
			info.DisplayName = svalue;
		}

		[System.ComponentModel.Description("ErrorForeColor is the text forecolor used when there is a validating error")]
		public Color GetErrorForeColor(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.ErrorForeColor;
			}
			// Matches the ControlState default, so unregistered and newly registered controls
			// report the same colour.
			return Color.Red;
		}
		public void SetErrorForeColor(Control ctrl, Color color)
		{
			ControlState info = GetInfo(ctrl);
			info.ErrorForeColor = color;
		}		

		[System.ComponentModel.Description("ErrorBackColor is the text backcolor used when there is a validating error")]
		public Color GetErrorBackColor(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.ErrorBackColor;
			}
			return Color.White;
		}
		public void SetErrorBackColor(Control ctrl, Color color)
		{
			ControlState info = GetInfo(ctrl);
			info.ErrorBackColor = color;
		}

		[System.ComponentModel.Description("LocalisationId is the Property name on the Settings class for the Resource string to load.")]
		public string GetLocalisationId(Control ctrl)
		{
			if (controlData.Contains(ctrl))
			{
				ControlState info = (ControlState) controlData[ctrl];
				return info.LocalisationId;
			}
			return String.Empty;
		}

		public void SetLocalisationId(Control ctrl, string localisationId)
		{
			ControlState info = GetInfo(ctrl);
			info.LocalisationId = localisationId;
		}

		#endregion

		#region InvalidMessages / ValidationString / ControlsWithInvalidMessages functionality
		public ArrayList InvalidMessages
		{
			get
			{
				string strMess;
				{
					// sort the invalids in tab order - they come out of hash 
					// in random order, which is very annoying!
					SortedList slist = new SortedList();
					// Re-validates every registered control and sets its ErrorProvider message. It
					// changes no colours and raises no ErrorEvent.
					foreach (Control ctrl in controlData.Keys)
					{
						strMess = GetErrorMsg(ctrl);
						if (strMess != string.Empty)
						{
							// Keyed by TabIndex, with the entry count in the low 32 bits, so two
							// failing controls sharing a TabIndex keep separate entries. That can
							// happen for boxes in different parent containers. Each entry is
							// "Name<tab>message".
							slist.Add(((long) ctrl.TabIndex << 32) | (uint) slist.Count, ctrl.Name + "\t" + strMess);
							if (this.error != null)
							{
								error.SetError(ctrl, strMess);
							}
						}
					}

					ArrayList list = new ArrayList();
					foreach (object obj in slist.Values)
					{
						strMess = (string) obj;
						list.Add(strMess);
					}
					return list;
				}
			}
		}
		/// <summary>
		/// Produces one "&gt;&gt; " line per error, with the "\r\n" inside conversion messages
		/// turned into a space. Returns an empty string when nothing fails.
		/// </summary>
		public string ValidationSummary
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				ArrayList invalids = this.InvalidMessages;

				if (invalids.Count > 0)
				{
					string stemp;

					foreach (object obj in invalids)
					{
						stemp = (string) obj;
						if (stemp.Length > 0)
						{
							stemp = stemp.Replace("\r\n", " ");
							sb.AppendFormat(">> {0}\r\n", stemp);
						}
					}
				}
				return sb.ToString();
			}
		}
		public ArrayList ControlsWithInvalidMessages
		{
			get
			{
				string strMess;
				{
					// sort the invalids in tab order - they come out of hash 
					// in random order, which is very annoying!
					SortedList slist = new SortedList();
					// Same traversal, TabIndex ordering and duplicate-key rule as InvalidMessages,
					// but lists the controls themselves.
					foreach (Control ctrl in controlData.Keys)
					{
						strMess = GetErrorMsg(ctrl);
						if (strMess != string.Empty)
						{
							slist.Add(((long) ctrl.TabIndex << 32) | (uint) slist.Count, ctrl);
							if (this.error != null)
							{
								error.SetError(ctrl, strMess);
							}
						}
					}
				
					ArrayList list = new ArrayList();
					foreach (object obj in slist.Values)
					{
						list.Add(obj);
					}
					return list;
				}
			}
		}
		#endregion

		/// <summary>
		/// Local helper class - to store per-control parameters and state.
		/// </summary>
		private class ControlState
		{
			/// <summary>
			/// Stays at the enum's zero value until SetDataType is called.
			/// </summary>
			public DataTypeConstants DataType;
			public string RegularExpression = string.Empty;
			public string MinValue = string.Empty;
			public string MaxValue = string.Empty;
			public bool IsRequired = false;
			public string DisplayName = string.Empty;
			public bool IsInError = false;
			public Color ErrorForeColor = Color.Red;
			public Color ErrorBackColor = Color.White;
			/// <summary>
			/// Replaced by the control's real colours the first time it enters error.
			/// </summary>
			public Color OriginalForeColor = Color.Black;
			public Color OriginalBackColor = Color.White;
			public string LocalisationId  = string.Empty;
		}
	}
}
