/*
 * Converts device view definitions, singly or as lists, to and from JSON with Newtonsoft.Json.
 * Writing uses one shared static settings object that indents the output and leaves out
 * null-valued properties. A property that was null is therefore absent from the text, and it comes
 * back null when read.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using JALVATRA.RadioTools.Devices.v2.Views;

/// <summary>
/// Converter utility functions
/// </summary>
internal static class DeviceViewJson
{
    /// <summary>
    /// _jsonSerializationSettings
    /// </summary>
    static JsonSerializerSettings _jsonSerializationSettings = new JsonSerializerSettings()
    {
        Formatting = Formatting.Indented,
        NullValueHandling = NullValueHandling.Ignore
    };

    /// <summary>
    /// DeserializeViewList
    /// </summary>
    public static List<DeviceViewDefinition> DeserializeViewList(string JsonString)
    {
        // Reading does not use _jsonSerializationSettings, so it does not depend on the indenting
        // or null rules applied when writing.
        return JsonConvert.DeserializeObject<List<DeviceViewDefinition>>(JsonString);
    }

    /// <summary>
    /// DeserializeView
    /// </summary>
    public static DeviceViewDefinition DeserializeView(string JsonString)
    {
        return JsonConvert.DeserializeObject<DeviceViewDefinition>(JsonString);
    }

    /// <summary>
    /// SerializeViewList
    /// </summary>
    public static string SerializeViewList(List<DeviceViewDefinition> Object)
    {
        return JsonConvert.SerializeObject(Object, _jsonSerializationSettings);
    }

    /// <summary>
    /// SerializeView
    /// </summary>
    public static string SerializeView(DeviceViewDefinition Object)
    {
        return JsonConvert.SerializeObject(Object, _jsonSerializationSettings);
    }
}
