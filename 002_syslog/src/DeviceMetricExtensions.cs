using System;
using System.Collections.Generic;
using System.Linq;

public static class DeviceMetricExtensions
{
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
