using System;

internal sealed partial class SerialPortSettingsControl
{
    private sealed partial class SelectorCache
    {
        /// <summary>
        /// One field of the long form, without the blanks around it.
        /// </summary>
        public string SelectEntry(string field)
        {
            return field.Trim();
        }
    }

    private sealed partial class MatchHolder
    {
        /// <summary>
        /// A parity name matches the compact form's parity letter (the third group) by its first
        /// letter, ignoring case.
        /// </summary>
        public bool MatchesEntry(string parityName)
        {
            var letter = Match.Groups[3].Value;
            return letter.Length > 0 && string.Equals(parityName.Substring(0, 1), letter, StringComparison.OrdinalIgnoreCase);
        }
    }
}
