/*
 * Binds one JSON definition object to string properties through the JsonProperty key names, so
 * Newtonsoft.Json fills them from keys such as dataDefinitionId and accessType. A key missing from
 * the JSON leaves its property null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// DataDefinitionEntry
/// The most basic definition, describes how to retrieve or update individual value items
/// </summary>
internal sealed class DataDefinitionEntry
{
    [JsonProperty("dataDefinitionId")]
    public string DataDefinitionId { get; set; }

    [JsonProperty("dataId")]
    public string DataId { get; set; }

    /// <summary>
    /// The "__comment" key is bound here, so a note written in the definition file is kept on the
    /// object rather than ignored.
    /// </summary>
    [JsonProperty("__comment")]
    public string Comment { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }

    [JsonProperty("enum")]
    public string EnumValues { get; set; }

    [JsonProperty("value")]
    public string Value { get; set; }

    [JsonProperty("valueMeaning")]
    public string ValueMeaning { get; set; }

    [JsonProperty("accessType")]
    public string AccessType { get; set; }
}
