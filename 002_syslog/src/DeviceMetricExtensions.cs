using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2;

public static class DeviceMetricExtensions
{
    /// <summary>
    /// One plain entry per metric, in the given order.
    /// </summary>
    public static IEnumerable<MetricDefinition2> ToMetricSequence(IEnumerable<DeviceMetric> metrics)
    {
        return metrics.Select(m => new MetricDefinition2(m));
    }

    /// <summary>
    /// Runs the action on the entries of the metric.
    /// </summary>
    public static void ForEachMatching(this IEnumerable<MetricDefinition2> items, DeviceMetric metric, Action<MetricDefinition2> action)
    {
        ForEachWhere(items, x => x.GetMetric() == metric, action);
    }

    /// <summary>
    /// The metrics the device shows on a page (their metadata's page or second page), without
    /// hidden ones unless asked for.
    /// </summary>
    public static IEnumerable<DeviceMetric> FilterByUIPage(this IEnumerable<DeviceMetric> metrics, GenericDevice device, UIPage page, bool includeHidden)
    {
        return metrics.Where(m =>
        {
            var metadata = GenericDevice.GetMetricMetadata(m);
            return metadata != null && (metadata.TargetPage == page || metadata.TargetSecondaryPage == page) && (includeHidden || !metadata.Hidden);
        });
    }

    public static void ForEachItem(this IEnumerable<MetricDefinition2> items, Action<MetricDefinition2> action)
    {
        foreach (var item in items)
        {
            action(item);
        }
    }

    /// <summary>
    /// Runs the action only on items the predicate accepts, in the source order.
    /// </summary>
    public static void ForEachWhere(this IEnumerable<MetricDefinition2> items, Func<MetricDefinition2, bool> predicate, Action<MetricDefinition2> action)
    {
        ForEachItem(items.Where(x => predicate(x)), action);
    }
}
