/*
 * Holds one device's id, parent id, vendor, model, setup metric groups and DeviceConfig; without
 * JSON attributes, serializers use these property names unchanged.
 */
using System.Collections.Generic;

/// <summary>
/// DeviceDefinition
/// </summary>
internal sealed class DeviceDefinition
{
    public string Id { get; set; }

    public string ParentId { get; set; }

    public string Vendor { get; set; }

    public string Model { get; set; }

    public List<MetricGroup> SetupValues { get; set; }

    public JALVATRA.RadioTools.Devices.DeviceConfig Config { get; set; }
}
