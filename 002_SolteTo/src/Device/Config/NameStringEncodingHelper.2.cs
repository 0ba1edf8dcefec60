using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;

namespace SolteTo.Device.Config
{
    /// <summary>
    /// Fits strings into a fixed-size UTF-8 field without cutting a character in half, writes that
    /// field, and reads it back.
    /// </summary>
    public static class NameStringEncodingHelper
    {
        /// <summary>
        /// Adapts and truncates the presentation string when necessary depending no an analysis of the number of bytes necessary to encode that string in UTF8.
        /// </summary>
        /// <param name="s">The string to check.</param>
        /// <param name="numEncodedBytes">The max number of bytes available to encode the provided string.</param>
        /// <param name="truncated">This output is set to true if the string was truncated, false otherwise.</param>
        /// <returns>A correctly truncated string with respects to the available number of bytes to encode it in UTF8 (taking into account surrogate pairs).</returns>
        public static string CheckStringToEncode(string s, int numEncodedBytes, ref bool truncated)
        {
            // The loop below removes characters from the end until the UTF-8 byte count fits. For
            // example, "Hello" with a limit of 3 gives "Hel", and truncated is set to true.
            bool correct = false;
            // s must not be null, because this call is outside the try and its exception reaches
            // the caller.
            var chars = s.ToArray();
            int charCount = chars.Length;
            int numBytes = 0;
            string result = string.Empty;

            try {
                while (!correct) {
                    numBytes = Encoding.UTF8.GetByteCount(chars, 0, charCount);

                    if (numBytes <= numEncodedBytes) {
                        result = new string(chars, 0, charCount);
                        correct = true;

                        if (charCount == chars.Length) {
                            // No truncation happened
                            truncated = false;
                        } else {
                            // Truncation is needed
                            truncated = true;
                        }
                    } else {
                        // Remove one or two chars, to accommodate unicode surrogate pairs
                        char lastChar = chars[charCount - 1];

                        // A low surrogate at the end means the last two chars are one code point.
                        // Both are removed so no half pair is left. For example, "ab😀" takes 6
                        // bytes, and with a limit of 5 it becomes "ab" (2 bytes).
                        if (lastChar >= 0xdc00 && lastChar <= 0xdfff) {
                            // A surrogate pair needs to be removed.
                            charCount -= 2;
                        } else {
                            // No need to remove a surrogate pair. 
                            charCount--;
                        }
                    }                    
                }
            } catch {
                // On any exception the untruncated input is returned and truncated keeps the value
                // it came in with.
                result = s;
            }

            return result;
        }

        /// <summary>
        /// Encodes the provided string  according to the UTF8 standard.
        /// </summary>
        /// <param name="s">The string to encode.</param>
        /// <returns>The byte array corresponding to the encoded string.</returns>
        public static byte[] Encode(string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }

        /// <summary>
        /// Encodes the HW name string in byte format. This format is used when writting the device configuration.
        /// </summary>
        /// <param name="hwName">The HW name string.</param>
        /// <returns>A byte array corresponding to the encoded <paramref name="hwName"/> string.</returns>
        public static byte[] EncodeUserHwName(string hwName)
        {
            // The field is always exactly 81 bytes, and any bytes after the name are zero. For
            // example, "Amp" gives 3 name bytes followed by 78 zeros.
            const int maxNumBytes = 81;
            var encodedBytes = new List<byte>();
            bool truncated = false;
            string hwNameToEncode = CheckStringToEncode(hwName, maxNumBytes, ref truncated);
            var encodedSerialNum = Encode(hwNameToEncode);
            // Copying stops at maxNumBytes, so an encoding longer than the field is cut at 81
            // bytes.
            for (int idx = 0; idx < maxNumBytes; idx++) {
                if (idx > (encodedSerialNum.Length - 1)) {
                    encodedBytes.Add((byte)0);
                } else {
                    encodedBytes.Add(encodedSerialNum[idx]);
                }
            }

            return encodedBytes.ToArray();
        }

        /// <summary>
        /// Decodes the string encoded in UTF8 into a standard string format. 
        /// </summary>
        /// <param name="b">An array of byte to subset.</param>
        /// <param name="index">The starting point to subset.</param>
        /// <param name="count">The number of elements to decode.</param>
        /// <returns>The decoded string encoded in UTF8.</returns>
        public static string Decode(byte[] b, int index, int count)
        {
            // The trailing NULs are the zero padding added by EncodeUserHwName. A name that fills
            // all 81 bytes has no terminator, so count alone bounds it.
            string retSerialNum = Encoding.UTF8.GetString(b, index, count);
            // Remove any noise at the end of the string
            return retSerialNum.TrimEnd(new char[] { '\0' });
        }
    }
}
