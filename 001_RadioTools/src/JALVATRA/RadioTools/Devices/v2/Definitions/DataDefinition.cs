/*
 * Holds a data definition's id, name and data type, and splits a variable-style data id selector
 * into its parts with a regular expression.
 */
using System.Text.RegularExpressions;

namespace JALVATRA.RadioTools.Devices.v2.Definitions
{
    public class DataDefinition
    {
        public DataDefinition() { }

        public string Id { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }

        /// <summary>
        /// The pattern is unanchored, so it matches the first "$" followed by letters or digits
        /// anywhere in the input, then an optional bracketed number and an optional dot-prefixed
        /// word.
        /// </summary>
        private static readonly Regex TabularIndexedComplexVariableRegex = new Regex(@"(\$(?<template>[A-Za-z0-9]+))(\[(?<index>[0-9]+)\])?(?<suffix>\.[A-Za-z0-9]+)?", RegexOptions.Compiled);
        public static bool TryParseAsComplexDataIdSelector(string rawDataId, out string rootDataId, out string childDataId, out string modifier, out string suffix)
        {
            rootDataId = null;
            childDataId = null;
            modifier = null;
            suffix = null;

            // A null rawDataId makes Regex.Match throw ArgumentNullException.
            var dataIdVariableMatch = TabularIndexedComplexVariableRegex.Match(rawDataId);
            if (dataIdVariableMatch.Success)
            {
                // A match alone is not enough: one of two looked-up groups must have matched,
                // otherwise every out value stays null and the method returns false.
                if (dataIdVariableMatch.Groups[StringTable.ToOid(199448684)].Success || dataIdVariableMatch.Groups[StringTable.ToOid(199448669)].Success)
                {
                    rootDataId = dataIdVariableMatch.Groups[StringTable.ToOid(199448656)].Value;
                    // An optional part comes back as null, not an empty string, when its group did
                    // not match.
                    childDataId = (dataIdVariableMatch.Groups[StringTable.ToOid(199448643)].Success) ? dataIdVariableMatch.Groups[StringTable.ToOid(199448643)].Value : null;
                    modifier = (dataIdVariableMatch.Groups[StringTable.ToOid(199448684)].Success) ? dataIdVariableMatch.Groups[StringTable.ToOid(199448684)].Value : null;
                    suffix = (dataIdVariableMatch.Groups[StringTable.ToOid(199448669)].Success) ? dataIdVariableMatch.Groups[StringTable.ToOid(199448669)].Value : null;
                    return true;
                }
            }

            return false;
        }
    }
}
