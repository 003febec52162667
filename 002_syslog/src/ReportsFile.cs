using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

/// <summary>
/// The reports files (settings/sys-reports.json, settings/ra-reports.json): the report definitions
/// with the program that wrote them, as JSON.
/// </summary>
internal static class ReportsFile
{
    internal sealed class ReportsCollectionWithMetadata
    {
        public string Creator { get; set; }

        public string CreatorVersion { get; set; }

        public List<ReportDefinition> Reports { get; set; } = new List<ReportDefinition>();
    }

    /// <summary>
    /// Enums are written by name rather than number, so renaming an enum member stops older files
    /// from reading back.
    /// </summary>
    private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
    {
        Formatting = Formatting.Indented,
        Converters = { new StringEnumConverter() }
    };

    public static ReportsCollectionWithMetadata FromText(string text)
    {
        // Text holding only the JSON literal null yields null, not an empty collection.
        return JsonConvert.DeserializeObject<ReportsCollectionWithMetadata>(text, Settings);
    }

    public static string ToText(ReportsCollectionWithMetadata reports)
    {
        return JsonConvert.SerializeObject(reports, Settings);
    }
}
