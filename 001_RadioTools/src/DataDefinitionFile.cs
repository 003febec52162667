/*
 * Binds the "dataDefinitions" JSON array to a DefinitionEntry list, which stays null when that key
 * is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// DataDefinitionFile
/// </summary>
internal sealed class DataDefinitionFile
{
    [JsonProperty("dataDefinitions")]
    public List<DefinitionEntry> DataDefinitions { get; set; }
}
