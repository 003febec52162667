/*
 * Pairs an Id with a list of MetricGroup items and has no JSON attributes.
 */
using System.Collections.Generic;

/// <summary>
/// MetricGroup2
/// </summary>
internal sealed class MetricGroup2
{
    public string Id { get; set; }

    public List<MetricGroup> Metrics { get; set; }
}
