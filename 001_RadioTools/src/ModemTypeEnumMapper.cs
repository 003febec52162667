/*
 * Maps modem-type codes to display names and back, and lists all codes or all names, using a table
 * fetched from NarrowbandHelper on each call. Every public method first calls GetModemTypesMap.
 * That method returns a generic table when the context has no device and otherwise a table chosen
 * from the device's model reading. Results therefore follow whichever device the context carries,
 * and nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal sealed class ModemTypeEnumMapper
    : IValueMapper,
      IEnumerationMapper
{
    public ModemTypeEnumMapper()
    {
    }

    public String FormatValue(String value,
                              MappingContext context)
    {
        Dictionary<String, String> map = GetModemTypesMap(context);

        // An unknown code gives NA; a null code would make ContainsKey throw
        // ArgumentNullException.
        return map.ContainsKey(value)
                       ? map[value]
                       : JALVATRA.RadioTools.Constants.Messages.NA;
    }

    public String ConvertToData(String value,
                                MappingContext context)
    {
        if (String.IsNullOrEmpty(value))
        {
            return null;
        }

        Dictionary<String, String> map = GetModemTypesMap(context);

        // The reverse lookup scans the pairs, so when two codes share a name the first one
        // enumerated wins; an empty or unknown name gives null.
        return map.ContainsValue(value)
                       ? map.First(pair => pair.Value == value)
                            .Key
                       : null;
    }

    /// <summary>
    /// ToList returns a new list, separate from the table it was read from.
    /// </summary>
    public IEnumerable<String> GetAcceptableDataValues(MappingContext context)
    {
        Dictionary<String, String> map = GetModemTypesMap(context);

        return map.Keys.ToList();
    }

    public IEnumerable<String> GetPossibleFormattedValues(MappingContext context)
    {
        Dictionary<String, String> map = GetModemTypesMap(context);

        return map.Values.ToList();
    }

    private Dictionary<String, String> GetModemTypesMap(MappingContext context)
    {
        // The device's model reading is fetched twice: once for DetectModel and once passed as the
        // second argument.
        return context.Device == null
                       ? NarrowbandHelper.SupportedModem.GenericMap
                       : NarrowbandHelper.GetSupportedModemTypesMap(
                                                                    NarrowbandHelper
                                                                            .DetectModel(context.Device[NarrowbandDevice
                                                                                                               .Metrics.Summary
                                                                                                               .DeviceModel]),
                                                                    context.Device[NarrowbandDevice.Metrics.Summary
                                                                                                   .DeviceModel]);
    }
}
