/*
 * Builds the display pages for a dynamic SNMP device from its configured view definitions.
 * BuildControls picks one definition for the device's vendor and model names and hands each of its
 * views to CreateViewSection. That method turns every area column into a property list, a table or
 * a chart. Property rows go through CreateMetricItem, which sets the display kind, the graph range
 * and the flags, and records edit settings in _writableMetricSettings. GetWriteableMetricSettings
 * later serves those settings back. Data ids may carry selector modifiers, which
 * ExtractSnmpMetricAndBuildFormatterPredicates turns into row predicates and value formatters.
 * Subclasses hook in through GetViewsToRender, AddSpecialMetrics and the two tweak methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Views;
using JALVATRA.RadioTools.Predicates;
using JALVATRA.RadioTools.Predicates.Services;
using JALVATRA.RadioTools.Utilities;

/// <summary>
///  Generic device form implementation for a device that derives from DynamicSnmpDevice.
/// </summary>
/// <remarks>
///  When there are multiple views that can be applied for a given device, an evaluation is performed
///  to select the view to use. Each view is evaluated in turn until a match is found.
///  First, the list of <see cref="DeviceViewDefinition"/>s with a matching VendorName and ModelName is resolved.
///  If more than one view is defined, then each of their conditions is evaluated. The view with the first true
///  condition is used. If no condition is true, then the first non-conditional view is used; failing that, the
///  first view in the list is used.
/// </remarks>
internal abstract class DeviceViewBuilder<TDevice> : DynamicDeviceBase<TDevice>
    where TDevice : DynamicSnmpDevice, new()
{
    /// <summary>
    /// Edit settings keyed by metric, filled by RegisterWriteableMetric while pages are built. A
    /// metric without an entry falls back to the base class lookup.
    /// </summary>
    private readonly Dictionary<DeviceMetric, IWriteableMetricSettings> _writableMetricSettings = new Dictionary<DeviceMetric, IWriteableMetricSettings>();

    protected DeviceViewBuilder()
        : base()
    {
    }

    /// <summary>
    /// Matches ids made only of digits and dashes, such as "3" or "1-2". Such a modifier is
    /// compared literally with a row's secondary text. Any other modifier is resolved through a
    /// selector lookup.
    /// </summary>
    private static readonly System.Text.RegularExpressions.Regex dashedIndexPattern = new System.Text.RegularExpressions.Regex(@"^[\d-]+$", System.Text.RegularExpressions.RegexOptions.Compiled);

    /// <summary>
    ///  Answer the list of system tab controls for the tab system group specified.
    /// </summary>
    protected override IList<Control> BuildControls()
    {
        IList<DeviceViewDefinition> viewDefs;
        DeviceViewDefinition viewDef;
        List<Control> controls;

        controls = new List<Control>();
        // The definitions are looked up with the live device's vendor name and the model names
        // registered for the device type.
        var deviceSetup = GenericDevice.GetDeviceSetup(typeof(TDevice));
        viewDefs = DynamicDataLocator.Instance.GetDeviceViews(GetDevice().VendorName, deviceSetup.ModelNames);
        if (viewDefs.Count == 0)
        {
            throw new InvalidOperationException("No view definition can be found for device named: " + typeof(TDevice).FullName);
        }
        // The first definition is the fallback when more than one exists and none is picked by the
        // loop below.
        viewDef = viewDefs[0];
        if (viewDefs.Count > 1)
        {
            var predicateProducer = new PredicateProducer();
            var context = new RuntimeContext((GenericDevice)GetDevice());
            // Example: [A with a false condition, B with no condition, C with a true condition]
            // gives C. [A false, B none] gives B. [A false, D false] falls back to A.
            DeviceViewDefinition defWithoutCondition = null, defWithTrueCondition = null;

            foreach (var def in viewDefs)
            {
                // Only the first definition without a condition is kept; later ones without a
                // condition are ignored.
                if (defWithoutCondition == null && def.Condition == null)
                {
                    defWithoutCondition = def;
                }

                bool conditionMatched;

                // A condition whose result cannot be converted to a boolean counts as not matched.
                // The loop stops at the first match, so conditions after it are never evaluated.
                if (def.Condition != null &&
                    Converters.TryGetBoolean(predicateProducer.GetPredicate(def.Condition).Evaluate(context).Value, out conditionMatched) &&
                    conditionMatched)
                {
                    defWithTrueCondition = def;
                    break;
                }
            }

            viewDef = defWithTrueCondition ?? defWithoutCondition ?? viewDef;
        }
        // The chosen views pass through the GetViewsToRender hook first, and a null section, for
        // example from an override, is left out.
        foreach (var view in GetViewsToRender(viewDef.Views))
        {
            var tabControl = CreateViewSection(view);

            if (tabControl != null)
                controls.Add(tabControl);
        }
        return controls;
    }

    /// <summary>
    ///  Return the list of views that will be used for the System group.
    /// </summary>
    protected virtual IEnumerable<DeviceView> GetViewsToRender(List<DeviceView> views)
    {
        // By default every view is rendered in its defined order. Overrides can filter or reorder
        // the list.
        return views;
    }

    /// <summary>
    ///  Add a writable metric settings object for a given device metric.
    /// </summary>
    protected void RegisterWriteableMetric(DeviceMetric metric, IWriteableMetricSettings settings)
    {
        // The indexer is used, so registering the same metric again replaces the earlier settings
        // instead of throwing.
        _writableMetricSettings[metric] = settings;
    }

    /// <summary>
    ///  Return the IWriteableMetricSettings object for a specific metric.
    /// </summary>
    protected override IWriteableMetricSettings GetWriteableMetricSettings(DeviceMetric metric)
    {
        IWriteableMetricSettings settings;

        // Settings registered here take precedence over whatever the base class would return.
        if (_writableMetricSettings.TryGetValue(metric, out settings))
        {
            return settings;
        }
        return base.GetWriteableMetricSettings(metric);
    }

    /// <summary>
    ///  Add metrics that aren't part of the defined parent DeviceView to the information list.
    /// </summary>
    protected virtual void AddSpecialMetrics(List<MetricDefinition2> info, DeviceView view, DeviceViewArea area, ViewColumn column, int columnIndex)
    {
        // Applies only to the first area's first column. The vendor metric goes to the top, and
        // the operation-hours metric goes to the end only when the view title is exactly "System".
        // Both lookups are refined by the view title, and a metric that is not found is skipped.
        if (view.Areas.IndexOf(area) == 0 && columnIndex == 0)
        {
            // Insert the vendor metric at the top of the first list.
            var vendorMetric = GetDevice().GetSpecialMetric(MetricValueMeaning.Vendor, new MetricRetrieveOptions { RefineByTabName = view.Title }).FirstOrDefault();

            if (vendorMetric != null)
                info.Insert(0, new MetricDefinition2(vendorMetric));
            // Append the operation hours metric on the System view.
            if (view.Title == "System")
            {
                var operationHoursMetric = GetDevice().GetSpecialMetric(MetricValueMeaning.OperationHours, new MetricRetrieveOptions { RefineByTabName = view.Title }).FirstOrDefault();

                if (operationHoursMetric != null)
                    info.Add(new MetricDefinition2(operationHoursMetric));
            }
        }
    }

    /// <summary>
    ///  When creating a metric item for a metric verify that all values are supplied and OK.
    /// </summary>
    protected virtual MetricDefinition2 ApplyPropertyTweaks(MetricDefinition2 entry, DeviceMetric metric, ViewProperty prop)
    {
        // By default the entry is returned unchanged. Overrides can adjust or replace it.
        return entry;
    }

    /// <summary>
    ///  When creating a metric item for a graph series metric verify that all values are supplied and OK.
    /// </summary>
    protected virtual MetricDefinition2 ApplySeriesTweaks(MetricDefinition2 entry, DeviceMetric metric, GraphSeries series)
    {
        // By default the series entry is returned unchanged.
        return entry;
    }

    /// <summary>
    /// Returns null when the property text is blank, and then any units are ignored. Otherwise it
    /// appends the units' display name in parentheses and a colon. When the unit lookup yields
    /// null, "?" is shown, for example "Power (?):".
    /// </summary>
    protected string BuildPropertyLabel(ViewProperty prop)
    {
        string text = null;

        if (!string.IsNullOrWhiteSpace(prop.Text))
        {
            text = prop.Text;
            if (!string.IsNullOrWhiteSpace(prop.DisplayUnits))
            {
                text += " (" + (MeasurementUnits.GetItem(prop.DisplayUnits, false)?.DisplayName ?? "?") + ")";
            }
            text += ":";
        }
        return text;
    }

    /// <summary>
    /// Builds one property row. The display kind comes from DisplayType. Graph rows get a numeric
    /// range from GetLongRange, and if the metric's value mapper is an enumeration mapper, their
    /// primary value is the row's primary text converted through that mapper. Flags are ORed onto
    /// the current renderer, so they accumulate.
    /// </summary>
    protected virtual MetricDefinition2 CreateMetricItem(DeviceMetric metric, ViewProperty prop, DataDefinition dataDef)
    {
        var content = BuildPropertyLabel(prop);
        MetricDefinition2 entry = new MetricDefinition2(metric, content, null, null);
        entry.SetKind(GetVisualCueType(prop.DisplayType));
        if (entry.GetKind() == DisplayKind.Graph)
        {
            var range = GetLongRange(metric, prop, dataDef);
            entry.UseNumericValues(range.Item1, range.Item2);
        }
        if (entry.GetKind() == DisplayKind.Graph)
        {
            var info = GenericDevice.GetMetricMetadata(metric);

            if (info.ValueMapper is IEnumerationMapper)
            {
                entry.SetPrimaryValueFactory((DeviceState state) => info.ValueMapper.ConvertToData(state.GetPrimaryText(), new MappingContext((GenericDevice)GetDevice())));
            }
        }
        if (prop.HideWhenUnavailable)
        {
            entry.SetRenderer(entry.GetRenderer() | MetricFlags.HideWhenUnavailable);
        }
        if (prop.AllowValueEdit)
        {
            entry.SetRenderer(entry.GetRenderer() | MetricFlags.WriteableAttribute);
            // This calls the private overload that takes a ViewProperty and builds new settings
            // from the view definition.
            var settings = GetWriteableMetricSettings(prop);

            RegisterWriteableMetric(metric, settings);
        }
        return entry;
    }

    /// <summary>
    /// Copies the optional limits only when they are set, so unset ones keep the defaults of
    /// WriteableMetricSettings. Without EditSettings the defaults are returned as they are.
    /// </summary>
    private WriteableMetricSettings GetWriteableMetricSettings(ViewProperty prop)
    {
        var settings = new WriteableMetricSettings();

        if (prop.EditSettings != null)
        {
            if (prop.EditSettings.MaxLength.HasValue)
            {
                settings.MaxLength = prop.EditSettings.MaxLength.Value;
            }
            if (prop.EditSettings.MinValue.HasValue)
            {
                settings.MinValue = prop.EditSettings.MinValue.Value;
            }
            if (prop.EditSettings.MaxValue.HasValue)
            {
                settings.MaxValue = prop.EditSettings.MaxValue.Value;
            }
            settings.AllowOperatorRole = prop.EditSettings.AllowOperatorEdit;
            settings.CheckWrittenValue = prop.EditSettings.CheckWrittenValue;
            settings.RereadWrittenValue = prop.EditSettings.RereadWrittenValue;
            settings.DecimalPlaces = prop.EditSettings.DecimalPlaces;
            settings.Increment = prop.EditSettings.Increment;
        }
        return settings;
    }

    /// <summary>
    ///  Convert a DeviceView definition into a page for display.
    /// </summary>
    protected virtual DevicePage CreateViewSection(DeviceView view)
    {
        ViewColumn column;
        int i, j;
        DeviceViewArea area;
        // The page starts with connections disabled and no metric groups. Columns, tables and
        // charts are added to it below.
        var panel = GetPageBuilder().CreatePage(view.Title, new ConnectionOptions { Enabled = false }, new IEnumerable<MetricDefinition2>[0]);
        // Enumerable.First throws when the device has no metrics, so the device must expose at
        // least one. The variable anchors fixed-value rows and is updated to the metric of each
        // resolved data or custom property.
        var firstMetric = GetDevice().AllMetrics.First();
        DeviceMetric metric;

        for (i = 0; i < view.Areas.Count; i++)
        {
            area = view.Areas[i];
            for (j = 0; j < area.Columns.Count; j++)
            {
                column = area.Columns[j];
                // A column is handled as a property list, a table or a graph, checked in that
                // order. Only the first one present is used.
                if (column.PropertyView != null)
                {
                    var items = new List<MetricDefinition2>();

                    foreach (var prop in column.PropertyView.Properties)
                    {
                        // One property may set DataId, CustomDataId and Value together. Each one
                        // that is set adds its own row.
                        if (prop.DataId != null)
                        {
                            string dataId;
                            Func<DeviceState, bool> predicate;
                            Func<DeviceState, string> formatter;

                            // An id that does not resolve to a metric adds no row and raises no
                            // error.
                            metric = ExtractSnmpMetricAndBuildFormatterPredicates(prop.DataId, out dataId, out predicate, out formatter);
                            if (metric != null)
                            {
                                // The definition is looked up with the id after modifier parsing.
                                // CreateMetricItem uses it for name-based range rules.
                                var entry = CreateMetricItem(metric, prop, GetDevice().LookupDefinition(dataId));

                                entry.SetPrimaryValueFactory(predicate);
                                entry.SetPrimaryValueFactory(formatter);
                                entry = ApplyPropertyTweaks(entry, metric, prop);
                                items.Add(entry);
                                firstMetric = metric;
                            }
                        }
                        if (prop.CustomDataId != null)
                        {
                            var customMetric = GetDevice().LookupMetric(prop.CustomDataId) as CustomMetric;

                            if (customMetric != null)
                            {
                                var entry = CreateMetricItem(customMetric, prop, null);

                                items.Add(entry);
                            }
                            firstMetric = customMetric;
                        }
                        if (prop.Value != null)
                        {
                            // TrimEnd removes all trailing colons before one is added, so "Mode::"
                            // becomes "Mode:" and null text becomes ":".
                            items.Add(new MetricDefinition2(prop.Value, (prop.Text ?? string.Empty).TrimEnd(':') + ":", firstMetric));
                        }
                    }
                    // Special metrics are added after the column's own rows, then the whole list
                    // is added as column j under the area title.
                    AddSpecialMetrics(items, view, area, column, j);
                    var cmd = new ConnectionOptions();
                    cmd.SetFilter(null);
                    var box = GetPageBuilder().AddColumn(panel, items, j, area.Title, cmd);

                    // Only the first column of the first area on the "System" view is attached to
                    // the panel.
                    if (view.Title == "System" && i == 0 && j == 0)
                    {
                        GetPageBuilder().AttachToPanel(panel, box);
                    }
                }
                else if (column.TableView != null)
                {
                    // Each table column whose DataId resolves becomes an item, and the column's
                    // Text is passed to SetUnit. Unresolved columns are dropped.
                    var propService = new List<MetricDefinition2>();

                    foreach (var prop in column.TableView.ColumnProperties)
                    {
                        var propMetric = GetDevice().LookupMetric(prop.DataId);

                        if (propMetric != null)
                        {
                            var item = new MetricDefinition2(propMetric);
                            item.SetUnit(prop.Text);
                            propService.Add(item);
                        }
                    }
                    // A table is added only if at least one column resolved. Its filter checks
                    // whether the device holds a value for the first column's metric.
                    if (propService.Count > 0)
                    {
                        var firstProp = propService.First().GetMetric();
                        var tableOptions = new ConnectionOptions();
                        tableOptions.SetFilter(HasMetricValue(firstProp));
                        var table = GetPageBuilder().AddListPanel(panel, -1, area.Title, tableOptions);
                        GetPageBuilder().AddListColumnItems(table, propService);
                    }
                }
                else if (column.GraphView != null && column.GraphView.Series != null && column.GraphView.Series.Count > 0)
                {
                    // A ColSpan below 1 is raised to 1, so a chart always spans at least one
                    // column.
                    var graphPanel1 = GetPageBuilder().AddChart(panel, (int)Math.Max(1, column.ColSpan), j, area.Title, ConnectionOptions.Default);
                    foreach (var series in column.GraphView.Series)
                    {
                        // Every series must have a title. One untitled series aborts the whole
                        // page build with this exception.
                        if (series.Title == null)
                        {
                            throw new InvalidOperationException("Graph Title + Area.Title is expected here.");
                        }
                        Func<DeviceState, bool> predicate;
                        Func<DeviceState, string> formatter;
                        string dataId;
                        metric = ExtractSnmpMetricAndBuildFormatterPredicates(series.DataId, out dataId, out predicate, out formatter);
                        if (metric != null)
                        {
                            var entry = new MetricDefinition2(metric, null, predicate, null);
                            entry.SetPrimaryValueFactory(predicate);
                            entry.SetPrimaryValueFactory(formatter);
                            entry = ApplySeriesTweaks(entry, metric, series);
                            // Each resolved series is plotted as a column chart in the chart area
                            // named by the series.
                            GetPageBuilder().AddSeriesItem(graphPanel1, entry, series.Title, series.AreaName, SeriesChartType.Column);
                        }
                    }
                }
            }
        }
        return panel;
    }


    /// <summary>
    /// Splits a complex selector into a base id, a modifier, a modifier type and a formatter name.
    /// The metric id is the modifier when it is non-empty, otherwise the base id, and an id that
    /// does not parse is used as given. "deviceType" and "remoteStation" select rows by sample
    /// count 1 and 2. A digit-and-dash type is compared with the secondary text. Any other type is
    /// first resolved to an index through the selector lookup. Only the formatter name
    /// "percentBranch3V1100" yields a formatter, and the result is null when no metric matches the
    /// id.
    /// </summary>
    private DeviceMetric ExtractSnmpMetricAndBuildFormatterPredicates(string dataId, out string newDataId, out Func<DeviceState, bool> predicate, out Func<DeviceState, string> formatter)
    {
        string baseDataId;
        string modifier;
        string modifierType;
        string formatterName;

        formatter = null;
        predicate = null;
        if (DataDefinition.TryParseAsComplexDataIdSelector(dataId, out baseDataId, out modifier, out modifierType, out formatterName))
        {
            newDataId = string.IsNullOrEmpty(modifier) ? baseDataId : modifier;
            if (modifierType != null)
            {
                switch (modifierType)
                {
                    case "deviceType":
                        predicate = state => state.GetSampleCount() == 1;
                        break;
                    case "remoteStation":
                        predicate = state => state.GetSampleCount() == 2;
                        break;
                    default:
                        if (dashedIndexPattern.IsMatch(modifierType))
                        {
                            predicate = state => state.GetSecondaryText() == modifierType;
                        }
                        else
                        {
                            predicate = state =>
                            {
                                string result;
                                return GenericDeviceExtensions.LookupIndexModifierBySelector(state.GetMetricSettings(), state.GetMetric(), modifierType, out result) && result == state.GetSecondaryText();
                            };
                        }
                        break;
                }
            }
            if (formatterName != null && formatterName == "percentBranch3V1100")
            {
                formatter = GetPercentBranch3V1100Value;
            }
        }
        else
        {
            newDataId = dataId;
        }
        return GetDevice().LookupMetric(newDataId);
    }

    /// <summary>
    /// Shows the row value as a percentage change against a basis value. The basis is read from the
    /// same metric at an index built from the row's secondary text, or a table string when that is
    /// null, plus ".1.3.1100". Example: value 110 with basis 100 gives 110 / 100 * 100 - 100 = 10.
    /// </summary>
    private string GetPercentBranch3V1100Value(DeviceState entry)
    {
        decimal val;

        // decimal.TryParse uses the current culture's number format. A non-numeric value gives the
        // not-available text.
        if (!decimal.TryParse(entry.GetPrimaryText(), out val))
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }
        var unformatted = entry.GetDevice().GetValue(entry.GetMetric(), (entry.GetSecondaryText() ?? StringTable.bpv(-2109370545)) + ".1.3.1100");
        if (unformatted == null)
        {
            return JALVATRA.RadioTools.Constants.Messages.NA;
        }
        decimal basis;
        // A missing, non-numeric or zero basis gives the not-available text, which also keeps the
        // division from running with a zero divisor.
        if (decimal.TryParse(unformatted, out basis) && basis != 0.0M)
        {
            var percentIncrease = val / basis * 100M - 100M;
            return string.Format(StringTable.bpv(-2109232866), basis, percentIncrease);
        }
        return JALVATRA.RadioTools.Constants.Messages.NA;
    }

    /// <summary>
    /// Picks the min and max for a graph row, -200 to 200 by default. An explicit range is used
    /// only when both ends are set, and a single bound is ignored. Otherwise the signal-level
    /// meaning gives -135 to 0. A "temperature" match in the property text or data name gives -40
    /// to 120. Failing that, an "RSL" match gives -135 to 0, so "Max RSL" maps to -135 to 0.
    /// </summary>
    private Tuple<double, double> GetLongRange(DeviceMetric metric, ViewProperty property, DataDefinition dataDef)
    {
        var min = -200.0;
        var max = 200.0;

        if (property.RangeMinValue.HasValue && property.RangeMaxValue.HasValue)
        {
            min = property.RangeMinValue.Value;
            max = property.RangeMaxValue.Value;
        }
        else
        {
            if (metric.GetMetricMetadata().ValueMeaning == MetricValueMeaning.RSSI)
            {
                min = -135d;
                max = 0d;
            }
            // Name rules are checked after the signal-level rule, so a temperature match overrides
            // it. A null property.Text is treated as empty text.
            if ((property.Text ?? string.Empty).IndexOf("temperature", StringComparison.OrdinalIgnoreCase) != -1 ||
                (dataDef != null && dataDef.Name.IndexOf("temperature", StringComparison.OrdinalIgnoreCase) != -1))
            {
                min = -40d;
                max = 120d;
            }
            else if ((property.Text ?? string.Empty).IndexOf("RSL", StringComparison.OrdinalIgnoreCase) != -1 ||
                (dataDef != null && dataDef.Name.IndexOf("RSL", StringComparison.OrdinalIgnoreCase) != -1))
            {
                min = -135d;
                max = 0d;
            }
        }
        return new Tuple<double, double>(min, max);
    }

    /// <summary>
    /// Matching is case-insensitive. "long" maps to Graph, and a blank or unrecognised type maps to
    /// None.
    /// </summary>
    private DisplayKind GetVisualCueType(string displayType)
    {
        if (String.IsNullOrWhiteSpace(displayType))
        {
            return DisplayKind.None;
        }
        switch (displayType.ToLowerInvariant())
        {
            case "standard":
                return DisplayKind.Standard;
            case "long":
                return DisplayKind.Graph;
            case "boolean":
                return DisplayKind.Boolean;
            default:
                return DisplayKind.None;
        }
    }

    /// <summary>
    /// Builds a table filter. For the info whose metric name equals this metric's name, it answers
    /// whether the device holds a value for this metric. For every other info it returns null.
    /// </summary>
    private Func<DeviceMetricInfo, bool?> HasMetricValue(DeviceMetric metric)
    {
        return (info) => {
            if (info.GetMetric().Name == metric.Name)
            {
                return GetDevice().MetricValues.HasMetricValue(metric);
            }
            return null;
        };
    }

}
