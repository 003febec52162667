using System;

/// <summary>
/// How a metric row of a device page behaves.
/// </summary>
[Flags]
public enum MetricFlags
{
    None = 0,
    HideWhenUnavailable = 1,
    WriteableAttribute = 2
}
