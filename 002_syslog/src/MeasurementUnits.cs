using System;
using System.Collections.Generic;

/// <summary>
/// The units a view definition may give its properties (displayUnits), by code, with the text
/// shown after a property's label.
/// </summary>
internal static class MeasurementUnits
{
    internal sealed class Unit
    {
        public Unit(string code, string displayName)
        {
            Code = code;
            DisplayName = displayName;
        }

        public string Code { get; }

        public string DisplayName { get; }
    }

    private static readonly Dictionary<string, Unit> Units = new Dictionary<string, Unit>(StringComparer.OrdinalIgnoreCase)
    {
        { "dBm", new Unit("dBm", "dBm") },
        { "dB", new Unit("dB", "dB") },
        { "V", new Unit("V", "V") },
        { "A", new Unit("A", "A") },
        { "W", new Unit("W", "W") },
        { "C", new Unit("C", "°C") },
        { "percent", new Unit("percent", "%") },
        { "Hz", new Unit("Hz", "Hz") },
        { "kHz", new Unit("kHz", "kHz") },
        { "MHz", new Unit("MHz", "MHz") },
        { "ms", new Unit("ms", "ms") },
        { "s", new Unit("s", "s") },
        { "bps", new Unit("bps", "bps") },
        { "kbps", new Unit("kbps", "kbps") },
        { "Mbps", new Unit("Mbps", "Mbps") },
        { "bytes", new Unit("bytes", "bytes") }
    };

    /// <summary>
    /// The unit of the code; an unknown code gives null, or throws when mustExist is set.
    /// </summary>
    public static Unit GetItem(string code, bool mustExist)
    {
        Unit unit;
        if (Units.TryGetValue(code, out unit))
        {
            return unit;
        }
        if (mustExist)
        {
            throw new KeyNotFoundException("Unknown unit: " + code);
        }
        return null;
    }
}
