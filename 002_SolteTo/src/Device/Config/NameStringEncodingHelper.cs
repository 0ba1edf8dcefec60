/*
 * Fits a name into a fixed 81-byte UTF-8 field and reads such fields back. CheckStringToEncode
 * drops characters from the end until the UTF-8 byte count fits the limit, and reports through its
 * ref flag whether anything was cut. EncodeUserHwName encodes that result and zero-pads it to
 * exactly 81 bytes. Decode reverses this by stripping the trailing zero padding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SolteTo.Device.Config
{
    public static class NameStringEncodingHelper 
    {
        /// <summary>
        /// Returns only whole valid utf-8 multibyte characters without chopping a multi-byte in half at the end of the string.
        /// </summary>
        public static string CheckStringToEncode( string s, int numEncodedBytes, ref bool truncated)
        {
            bool includeHighSurrogate = false;
            char[] chars = s.ToArray();
            int length = chars.Length;
            int totalResultBytes = 0;
            string result = string.Empty;

            try
            {
                while (!includeHighSurrogate)
                {
                    // Example: "aé" with a limit of 2 needs 3 bytes, so 'é' is dropped; "a" needs
                    // 1 byte and fits, and truncated is set to true.
                    totalResultBytes = UTF8Encoding.UTF8.GetByteCount(chars, 0, length);

                    if (totalResultBytes <= numEncodedBytes)
                    {
                        result = new string(chars, 0, length);

                        includeHighSurrogate = true;

                        if( length == chars.Length )
                        {
                            truncated = false;
                        }
                        else
                        {
                            truncated = true;
                        }
                    }
                    else
                    {
                        // A trailing low surrogate is removed together with the char before it, so
                        // a surrogate pair is dropped as one unit.
                        var before = chars[length - 1];
                        if ('\uDC00' <= before && before <= '\uDFFF')
                        {
                            length = length - 2;
                        }
                        else
                        {
                            length = length - 1;
                        }
                    }
                }
            }
            catch
            {
                // On any exception the input is returned unshortened, and truncated keeps the
                // value it had before the call.
                result = s;
            }

            return result;
        }

        public static byte[] Encode(string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }

        public static byte[] EncodeUserHwName(string hwName)
        {
            List<byte> result = new List<byte>();
            bool truncated = false;
            string outString = NameStringEncodingHelper.CheckStringToEncode(hwName, 81, ref truncated);

            byte[] encodedString = NameStringEncodingHelper.Encode(outString);
            for (int i = 0; i < 81; i++)
            {
                // Positions past the encoded bytes become zero, so the output is always 81 bytes
                // long.
                if (i > encodedString.Length - 1)
                {
                    result.Add(0);
                }
                else
                {
                    result.Add(encodedString[i]);
                }
            }

            return result.ToArray();
        }

        public static string Decode(byte[] b, int index, int count)
        {
            var rawData = Encoding.UTF8.GetString(b, index, count);
            // Removes the zero padding added by EncodeUserHwName.
            return rawData.TrimEnd('\0');
        }

    }
}
