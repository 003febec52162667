using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Principal;
using System.Security.Cryptography;

namespace JALVATRA.RadioTools.Utilities
{
    public static class Strings
    {
        // Messages of the narrowband connection checks, each formatted with the value refused; read
        // through StringTable with ids of this project's own, as in Constants/Messages.cs.
        public static readonly string NarrowbandErrorNoValidIP = StringTable.ToOid(199600163);
        public static readonly string NarrowbandErrorNoValidIpPort = StringTable.ToOid(199600164);
        public static readonly string NarrowbandErrorNoUnitID = StringTable.ToOid(199600165);

        //This is special RegEx for replacing control characters
        private static readonly Regex filterControlCharacter = new Regex(@"[\x00-\x08\x0B\x0C\x0E-\x1F]");

        /// <summary>
        /// Convert value to base64 string
        /// </summary>
        /// <param name="valueToHash">Value that will be hashed</param>
        /// <returns>Hashed string</returns>
        public static string Hash(this string valueToHash)
        {
            if (String.IsNullOrEmpty(valueToHash))
            {
                return String.Empty;
            }

            byte[] strData = Encoding.UTF8.GetBytes(valueToHash);
            string retVal = Convert.ToBase64String(strData);

            return retVal;
        }

        /// <summary>
        /// Unhash hashed value from Base64 string hash
        /// </summary>
        /// <param name="hashedValue">Backed base64 string</param>
        /// <returns>Hash value (Encoding.UTF8)</returns>
        public static string Unhash(this string hashedValue)
        {
            if (String.IsNullOrEmpty(hashedValue))
            {
                // Null stays null and empty stays empty. Input that is not valid Base64 makes
                // Convert.FromBase64String throw FormatException.
                return hashedValue;
            }

            var data = Convert.FromBase64String(hashedValue);
            return new UTF8Encoding().GetString(data);
        }

        public static string EscapeCtrlCharacters(this string value)
        {
            // NUL becomes the two characters \0 and any other match becomes \x plus two hex
            // digits, e.g. char 0x1B becomes \x1B.
            return filterControlCharacter.Replace(value, m => m.Value == "\0" ? @"\0" : @"\x" + ((int)m.Value[0]).ToString("X2"));
        }

        public static bool HasNonPrintableSymbols(this byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }

            // We could contain \0 only at the end of data
            return data.Take(data.Length - 1).Any(b => IsNonPrintableSymbol((char)b)) ||
                    (data.Last() != 0 && IsNonPrintableSymbol((char)data.Last()));
        }
        public static bool IsNonPrintableSymbol(char c)
        {
            // Tab counts as non-printable here, unlike the escaping regex.
            return c != '\r' && c != '\n' && Char.IsControl(c);
        }

        public static string Truncate(this string value, int maxLength)
        {
            if(String.IsNullOrEmpty(value))
            {
                return value;
            }

            if(value.Length > maxLength)
            {
                return value.Substring(0, maxLength);
            }

            return value;
        }

        /// <summary>
        /// Check if string contains any of values passed
        /// </summary>
        /// <param name="value">Reference value</param>
        /// <param name="matches">Match values to compare</param>
        /// <returns>True is any of values found</returns>
        public static bool ContainsAny(this string value, params string[] matches)
        {
            if (String.IsNullOrEmpty(value))
            {
                return false;
            }

            foreach (string match in matches)
            {
                if (value.Contains(match))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Get value from string, eg: "Available rate:       9" shows value 9
        /// </summary>
        /// <param name="nameWithValueLines">Lines that contain names with values</param>
        /// <param name="nameContainsText">Filter by name</param>
        /// <param name="nameValueDelimiter">Delimiter to divide name and value</param>
        /// <returns>First value</returns>
        public static string GetValueFromString(string nameWithValueLines, string nameContainsText, string nameValueDelimiter)
        {
            // Splitting on CR and LF separately handles mixed line endings. The first line
            // containing the name wins.
            var lineWithNamesValues = nameWithValueLines.Split(new string[] { Environment.NewLine, "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                        .FirstOrDefault(name => name.Contains(nameContainsText));

            if (String.IsNullOrEmpty(lineWithNamesValues))
            {
                return null;
            }

            // Splits only at the first delimiter, so the value may itself contain it: "Time:
            // 10:20" with ":" gives "10:20".
            return lineWithNamesValues.Split(new string[] { nameValueDelimiter }, 2, StringSplitOptions.None).ElementAtOrDefault(1)?.Trim();
        }

        /// <summary>
        /// Parse ranges of numbers (from single value to ranges) 
        /// </summary>
        /// <param name="rangeRawText">Raw text with value</param>
        /// <param name="delimiter">Delimeter between ranges</param>
        /// <param name="separator">Separator between min and max range value</param>
        /// <returns>Tuple with min/max value (if single, min value is the same as max value)</returns>
        public static IEnumerable<Tuple<string, string>> ParseRanges(string rangeRawText, string delimiter = ",", string separator = "-")
        {
            var ranges = new List<Tuple<string, string>>();

            if (String.IsNullOrWhiteSpace(rangeRawText))
            {
                // Blank input returns null, not an empty sequence.
                return null;
            }

            foreach (var item in rangeRawText.Split(new[] { delimiter }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (String.IsNullOrWhiteSpace(item))
                {
                    continue;
                }

                // "1-3,5" gives (1,3) and (5,5). Only the first separator splits, so "1-3-5" gives
                // ("1","3-5").
                var minMaxValue = item.Split(new[] { separator }, 2, StringSplitOptions.None);
                var minValue = minMaxValue[0].Trim();
                var maxValue = minMaxValue.Length > 1 ? minMaxValue[1].Trim() : minValue;

                ranges.Add(new Tuple<string, string>(minValue, maxValue));
            }

            return ranges;
        }

        /// <summary>
        /// Removes at most one occurrence: "abab".TrimStart("ab") gives "ab".
        /// </summary>
        public static string TrimStart(this string target, string trimString)
        {

            if (string.IsNullOrEmpty(trimString)) { return target; }

            string result = target;
            if (result.StartsWith(trimString))
            {
                result = result.Substring(trimString.Length);
            }

            return result;
        }

        public static string TrimEnd(this string target, string trimString)
        {

            if (string.IsNullOrEmpty(trimString)) { return target; }

            string result = target;
            if (result.EndsWith(trimString))
            {
                result = result.Substring(0, result.Length - trimString.Length);
            }

            return result;
        }

        /// <summary>
        /// Clean up SN string from invalid characters after getting serial data over JALVATRA Bus
        /// </summary>
        /// <param name="sn">SN string</param>
        /// <returns>Cleaned up SN</returns>
        public static string CleanupSNString(this string sn)
        {
            // Order matters: Trim('\0') runs before Trim(), so "SN \0" becomes "SN", but "SN\0 "
            // keeps its NUL and becomes "SN\0".
            return sn
                    ?.Replace("\r", String.Empty)
                    .Replace("\n", String.Empty)
                    .Trim('\0')
                    .Trim();
        }
        public static string SHA256(this string data)
        {
            using (SHA256 sha256Hash = System.Security.Cryptography.SHA256.Create())
            {
                // Digest is taken over the UTF-8 bytes and written as hex with no separator.
                return Hex.ConvertBytesToHex(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(data)), String.Empty);
            }
        }
    }
}
