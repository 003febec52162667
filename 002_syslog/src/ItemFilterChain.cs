/*
 * Splits one fixed list of MetricDefinition2 into successive stages. Each Filter call wraps its
 * selection in an ItemHolder, keeps it in presets, and returns that holder's items. Predicate
 * filters normally choose only from commands that no earlier stage holds. That keeps stages
 * disjoint, so the order of calls decides which stage claims an item.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RadioAdmin.ACS.ByLoopNum;

public sealed class ItemFilterChain
{
    List<MetricDefinition2> commands;
    List<ItemHolder> presets;

    public ItemFilterChain(IEnumerable<MetricDefinition2> commands)
    {
        this.commands = commands.ToList();
        presets = new List<ItemHolder>();
    }

    public IEnumerable<MetricDefinition2> Filter(IEnumerable<MetricDefinition2> subset)
    {
        var preset = new ItemHolder(subset);
        presets.Add(preset);
        return preset.GetItems();
    }
    public IEnumerable<MetricDefinition2> Filter(Func<MetricDefinition2, Boolean> selection, bool alreadyFiltered)
    {
        IEnumerable<MetricDefinition2> first;
        // With alreadyFiltered true the predicate sees the full command list, so items held by
        // earlier stages can be claimed again.
        if (alreadyFiltered)
        {
            first = commands;
        }
        else
        {
            first = GetItemsNotInPriorStages();
        }
        return Filter(first.Where(selection));
    }
    public IEnumerable<MetricDefinition2> FilterByNames(string[] nameList)
    {
        Func<MetricDefinition2, bool> predicate = (command) =>
        {
            // An empty nameList matches every command not yet in a stage.
            return nameList.Length == 0 || nameList.Contains(command.Name);
        };
        return Filter(predicate, false);
    }
    public IEnumerable<MetricDefinition2> FilterBySuffix(string patternMatch)
    {
        // The pattern is a regular expression anchored at the end. For example, "_TX" becomes
        // "_TX$", which matches "RF_TX" but not "RF_TX2".
        if (!patternMatch.EndsWith("$"))
        {
            patternMatch += "$";
        }
        Func<MetricDefinition2, bool> predicate = (command) =>
        {
            var match = System.Text.RegularExpressions.Regex.IsMatch(command.Name, patternMatch);
            return match;
        };
        return Filter(predicate, false);
    }
    public IEnumerable<MetricDefinition2> GetItemsNotInPriorStages()
    {
        // ToList evaluates the history check now, against the stages that exist at the time of the
        // call.
        return commands.Where(IsNotInHistory).ToList();
    }
    public IEnumerable<MetricDefinition2> GetAllStageItems()
    {
        return presets.SelectMany((p) => p.GetItems()).ToList();
    }
    private bool IsNotInHistory(MetricDefinition2 a)
    {
        // Rebuilds every stage's item list for each command tested, and compares items with ==.
        return !GetAllStageItems().Any((b) => a == b);
    }
}
