/*
 * Turns JSON text into DataDefinition objects: Deserialize rejects blank text and parses the rest
 * with Newtonsoft.Json into a DataDefinitionFile, and LoadDefinitions copies each entry's Id, Name
 * and DataType into a new DataDefinition, keeping entry order.
 */
using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Definitions;

internal static class DefinitionLoader
{
    public static List<DataDefinition> LoadDefinitions(String json)
    {
        var definitions = new List<DataDefinition>();

        DataDefinitionFile file = Deserialize(json);
        // Throws when the parse yields null, as it does for the JSON literal null, or when
        // DataDefinitions is absent; an empty list gives an empty result rather than an error.
        if (file?.DataDefinitions == null)
        {
            throw new Exception(StringTable.ToOid(199449517));
        }

        foreach (DefinitionEntry entry in file.DataDefinitions)
        {
            definitions.Add(new DataDefinition
            {
                Id = entry.Id,
                Name = entry.Name,
                DataType = entry.DataType
            });
        }

        return definitions;
    }

    public static DataDefinitionFile Deserialize(String json)
    {
        if (String.IsNullOrWhiteSpace(json))
        {
            throw new Exception(StringTable.ToOid(199449590));
        }

        return Newtonsoft.Json.JsonConvert
                          .DeserializeObject<DataDefinitionFile>(json);
    }
}
