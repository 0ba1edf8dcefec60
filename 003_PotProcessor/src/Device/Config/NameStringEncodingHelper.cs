using System;
using System.Collections.Generic;
using System.Linq;

namespace PotProcessor.Device.Config
{
    /// <summary>
    /// This class will help with retrieving string names from ORT that contain UTF-8-encoded multi-byte characters.
    /// General UTF-8 encoding facts:
    /// * Each ASCII character (0x00-0x7F) takes up 1 byte
    /// * Each non-BMP character takes up 4 bytes
    ///   * BMP character range is 0x0000-0xFFFF
    ///   * non-BMP character range is 0x010000-0x10FFFF
    /// </summary>
    public static class NameStringEncodingHelper
    {
        /// <summary>
        /// Checks if given string, <paramref name="s"/>, is short enough to be encoded into
        /// <paramref name="numEncodedBytes"/> -bytes when we use UTF-8 encoding. Truncates the string
        /// so that it will fit into the given space.
        /// <para>TRUE is assigned to <paramref name="truncated"/> if truncation is done.</para>
        /// </summary>
        public static string CheckStringToEncode(string s, int numEncodedBytes, ref bool truncated)
        {
            bool done = false;
            // A null s throws here, outside the try, and is not passed back unchanged.
            char[] chars = s.ToArray<char>();
            int strInPlaceWorkLength = chars.Length;
            int encodedByteCount = 0;
            string retval = string.Empty;

            try
            {
                // Characters are dropped from the end one at a time, and the whole remaining
                // prefix is re-counted until it fits.
                while (!done)
                {
                    // For "aé€" the count is 1+2+3 = 6 bytes. With a limit of 4, one pass drops
                    // "€", leaving "aé" at 3 bytes with truncated set to true.
                    encodedByteCount = (int)System.Text.Encoding.UTF8.GetByteCount(chars, 0, strInPlaceWorkLength);
                    // An empty string counts 0 bytes, so it returns at once with truncated set to
                    // false.
                    if (encodedByteCount <= numEncodedBytes)
                    {
                        // We can put this piece of string in the byte array, mark check as completed.
                        retval = new string(chars, 0, strInPlaceWorkLength);
                            done = true;

                        // Check truncation. If both match, no truncation is done.
                        if (strInPlaceWorkLength == chars.Length)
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
                        // When we want to minus one char length from the string to be encoded, we have to take account to the chunk of 4-bytes which is represented by utf-16 surrogate pair.
                        // A trailing low surrogate means the last two chars form one non-BMP character.
                        if (chars[strInPlaceWorkLength - 1] >= 56320 && chars[strInPlaceWorkLength - 1] <= 57343)
                        {
                            // 56320 to 57343 is the low surrogate range. Both halves are dropped
                            // so that no lone high surrogate is left at the end.
                            strInPlaceWorkLength = strInPlaceWorkLength - 2;
                        }
                        else
                        {
                            strInPlaceWorkLength--;
                        }
                    }
                }
            }
            catch
            {
                    // If any exception occurs, the input is returned whole and truncated keeps the
                    // value it came in with.
                    retval = s;
            }

            return retval;
        }


        /// <summary>
        /// Performs the UTF-8 encoding of the specified character string.
        /// </summary>
        /// <param name="s">String to be encoded</param>
        /// <returns>the encoded UTF byte buffer</returns>
        public static byte[] Encode(string s)
        {
            return System.Text.Encoding.UTF8.GetBytes(s);
        }


        /// <summary>
        /// Decodes a sequence of UTF-8 bytes into a string, removing trailing null characters.
        /// </summary>
        /// <param name="b">byte array to be decoded</param>
        /// <param name="index">offset to begin of string in byte array</param>
        /// <param name="count">length of substring to be decoded</param>
        public static string Decode(byte[] b, int index, int count)
        {
            string sDecoded = System.Text.Encoding.UTF8.GetString(b, index, count); // do the straight decode
            // Only trailing nulls are removed, so a null followed by more text stays in the
            // result.
            return sDecoded.TrimEnd('\0'); // Strip off all trailing NULL characters.  This sometimes happens with HW names read out of our target.
        }


        /// <summary>
        /// The result is always exactly 81 bytes: the encoded name, then zero padding. The name is
        /// fitted to 81 bytes first, so a multi-byte character is never split. A name of exactly 81
        /// bytes has no terminating zero.
        /// </summary>
        public static byte[] EncodeUserHwName(string hwName)
        {
            List<byte> retval = new List<byte>();
            bool truncated = false;
            string checkString = CheckStringToEncode(hwName, 81, ref truncated);

            // Get UTF-encoded user hw name TLV value
            byte[] userHwBuf = NameStringEncodingHelper.Encode(checkString); // The string may or may not be null-terminated.  It seems to be not null terminated most of the time.
            // "ab" becomes 2 name bytes followed by 79 zero bytes.
            for (int i = 0; i < 81; i++) // Set the first N bytes to the encoded user HW name
            {
                if (i > (userHwBuf.Length - 1)) // The decoded strings need not be null-terminated.  Finish up the last bytes with 0
                {
                    retval.Add(0x00);
                }
                else
                {
                    retval.Add(userHwBuf[i]);
                }
            }

            return retval.ToArray();
        }
    }
}
