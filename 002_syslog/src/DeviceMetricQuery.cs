/*
 * Holds the static lookup tables behind device metric reports, and the logic that turns a saved
 * report definition into one ready to run. LoadSupportedModels must run first, because it fills
 * the vendor-to-model table and the alias map that CreateDeviceByModel falls back on. BuildProfile
 * uses those tables in one of two ways: it either confirms the task's own model, or lets the user
 * pick a model through MetricFilterDialog and rewrites threshold targets from display names into
 * metric ids of the chosen device. BuildSpecialFilterMetrics picks row filters by the device's
 * runtime type. TryValidateMetricValue, GetValueTypeHint and GetComparisonFunction parse and
 * compare threshold values as text, according to their MetricValueType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using ComparisonOperator = Threshold.ComparisonOperator;

internal sealed partial class DeviceMetricQuery
{
    /// <summary>
    /// Maps a vendor name to its models, with keys compared case-insensitively. The table starts
    /// empty and LoadSupportedModels replaces it wholesale, after which the comparer of the
    /// returned dictionary applies instead of this one.
    /// </summary>
    private static Dictionary<string, List<SupportedModel>> SupportedModelsByVendor = new Dictionary<string, List<SupportedModel>>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Lists the operators a threshold may use for each value type. Every type allows Empty,
    /// NotEmpty, Equals and NotEquals. String adds the three text-match operators, and Numeric,
    /// DateTime, TimeSpan and Version add the four ordering operators.
    /// </summary>
    private static Dictionary<MetricValueType, List<ComparisonOperator>> OperatorsByValueType = new Dictionary<MetricValueType, List<ComparisonOperator>>()
    {
        { MetricValueType.String, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals,
                            ComparisonOperator.Contains,
                            ComparisonOperator.StartsWith,
                            ComparisonOperator.EndsWith, } },
        { MetricValueType.Numeric, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals,
                            ComparisonOperator.Greater, 
                            ComparisonOperator.GreaterOrEquals,
                            ComparisonOperator.Less,
                            ComparisonOperator.LessOrEquals, } },
        { MetricValueType.Boolean, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals,} },
        { MetricValueType.DateTime, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals,
                            ComparisonOperator.Greater, 
                            ComparisonOperator.GreaterOrEquals,
                            ComparisonOperator.Less,
                            ComparisonOperator.LessOrEquals, } },
        { MetricValueType.TimeSpan, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals,
                            ComparisonOperator.Greater, 
                            ComparisonOperator.GreaterOrEquals,
                            ComparisonOperator.Less,
                            ComparisonOperator.LessOrEquals, } },
        { MetricValueType.Enumeration, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals, } },
        { MetricValueType.Object, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals, } },
        { MetricValueType.MACAddress, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals, } },
        { MetricValueType.Version, new List<ComparisonOperator> 
                        { 
                            ComparisonOperator.Empty, 
                            ComparisonOperator.NotEmpty, 
                            ComparisonOperator.Equals,
                            ComparisonOperator.NotEquals,
                            ComparisonOperator.Greater, 
                            ComparisonOperator.GreaterOrEquals,
                            ComparisonOperator.Less,
                            ComparisonOperator.LessOrEquals, } }
    };
    /// <summary>
    /// Gives the value type assumed for a meaning when no concrete device is known yet.
    /// BuildProfile reads it on the generic path to pick the editor type for each existing
    /// threshold, and a meaning missing here would throw KeyNotFoundException there.
    /// </summary>
    private static Dictionary<MetricValueMeaning, MetricValueType> ValueTypeByMeaning = new Dictionary<MetricValueMeaning, MetricValueType>
    {
        {MetricValueMeaning.SystemIPAddress, MetricValueType.Numeric},
        {MetricValueMeaning.AccessEnabled, MetricValueType.Numeric},
        {MetricValueMeaning.Uptime, MetricValueType.TimeSpan},
        {MetricValueMeaning.SequenceNumber, MetricValueType.String},
        {MetricValueMeaning.NetworkIsolationEnabled, MetricValueType.String},
        {MetricValueMeaning.Unspecified, MetricValueType.String},
    };
    /// <summary>
    /// Gives the display text for each meaning. On the generic path, thresholds store this text as
    /// TargetMetric, and BuildProfile finds the meaning again by matching the value. Each text must
    /// therefore be unique and exactly equal to what was saved, or First throws.
    /// </summary>
    private static Dictionary<MetricValueMeaning, string> DisplayNameByMeaning = new Dictionary<MetricValueMeaning, string>
    {
        {MetricValueMeaning.Uptime, "大文字Uptimeをとおbbb"},
        {MetricValueMeaning.SystemIPAddress, "IPアドレス"},
        {MetricValueMeaning.SequenceNumber, "シーケンス"},
        {MetricValueMeaning.AccessEnabled, "AccessEnabled"},
        {MetricValueMeaning.NetworkIsolationEnabled, "NetworkIsolationEnabled"},
        {MetricValueMeaning.Unspecified, "未指定"},
    };
    /// <summary>
    /// Holds named row filters over rows of metric-to-text maps. NarrowBand drops every row in
    /// which any NarrowbandFrequency metric is null, empty or exactly "0". For example, a row with
    /// frequency "0" is removed, while "0.0" is kept, because the test is a plain string match.
    /// </summary>
    private static Dictionary<string, Func<IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable<IDictionary<DeviceMetric, string>>>> SpecialFilterHandlers = new Dictionary<string, Func<IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable<IDictionary<DeviceMetric, string>>>>
    {
        {"NarrowBand", x => x.Where(y => !y.Any(z => z.Key.GetDeviceMetricType() == DeviceMetricType.NarrowbandFrequency && (string.IsNullOrEmpty(z.Value) || z.Value.Equals("0"))))}
    };
    /// <summary>
    /// Lists the special filter names each device class permits, keyed by exact runtime type.
    /// BuildSpecialFilterMetrics looks up device.GetType(), so a subclass of a listed type finds no
    /// entry and gets no filters.
    /// </summary>
    private static Dictionary<Type, List<string>> FiltersByDeviceType = new Dictionary<Type, List<string>>
    {
        {typeof(NarrowbandDevice), new List<string>{"NarrowBand"}}
    };
    /// <summary>
    /// Maps a model id to the id to try when creating a device from the first id yields null. It
    /// stays null until LoadSupportedModels runs, and several entries map an id to itself.
    /// </summary>
    public static Dictionary<string, string> AliasMap;

    /// <summary>
    /// These accessors return the live static tables rather than copies, so a change made through
    /// any of them is seen by every later caller.
    /// </summary>
    public static IDictionary<string, List<SupportedModel>> GetSupportedModels()
    {
        return SupportedModelsByVendor;
    }
    public static IDictionary<MetricValueType, List<ComparisonOperator>> GetOperatorsByValueType()
    {
        return OperatorsByValueType;
    }
    public static IDictionary<MetricValueMeaning, MetricValueType> GetValueTypeByMeaning()
    {
        return ValueTypeByMeaning;
    }
    public static IDictionary<MetricValueMeaning, string> GetDisplayNameByMeaning()
    {
        return DisplayNameByMeaning;
    }
    /// <summary>
    /// Handlers are looked up here by name from BuildSpecialFilterMetrics, so a name allowed in
    /// FiltersByDeviceType must also have an entry in this table.
    /// </summary>
    public static IDictionary<string, Func<IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable<IDictionary<DeviceMetric, string>>>> GetSpecialFilterHandlers()
    {
        return SpecialFilterHandlers;
    }
    public static IDictionary<Type, List<string>> GetFiltersByDeviceType()
    {
        return FiltersByDeviceType;
    }
    /// <summary>
    /// Replaces the vendor table from the given settings and rebuilds AliasMap from scratch.
    /// Calling it again starts a new map rather than adding to the old one. Dictionary.Add throws
    /// on a duplicate key, so each alias may appear only once in this list.
    /// </summary>
    public static void LoadSupportedModels(DefaultSettings settings)
    {
        SupportedModelsByVendor = SupportedModel.GetSupportedModels(settings);
        AliasMap = new Dictionary<string, string>();
        AliasMap.Add("ModelAlias01", "ModelAlias01");
        AliasMap.Add("ModelAlias02", "ModelAlias02");
        // Where the target differs from the alias, CreateDeviceByModel retries with the target id
        // once the alias id fails to produce a device.
        AliasMap.Add("ModelAlias03", "ModelAlias03Target");
        AliasMap.Add("ModelAlias04", "ModelAlias04");
        AliasMap.Add("ModelAlias05", "ModelAlias05");
        AliasMap.Add("ModelAlias06", "ModelAlias06Target");
        AliasMap.Add("ModelAlias07", "ModelAlias07");
        AliasMap.Add("ModelAlias08", "ModelAlias08");
        AliasMap.Add("ModelAlias09", "ModelAlias09");
        AliasMap.Add("ModelAlias10", "ModelAlias10Target");
        AliasMap.Add("ModelAlias11", "ModelAlias11");
        AliasMap.Add("ModelAlias12", "ModelAlias12");
        AliasMap.Add("ModelAlias13", "ModelAlias13");
        AliasMap.Add("ModelAlias14", "ModelAlias14");
        AliasMap.Add("ModelAlias15", "ModelAlias15Target");
        AliasMap.Add("ModelAlias16", "ModelAlias16Target");
        AliasMap.Add("ModelAlias17", "ModelAlias17Target");
        AliasMap.Add("ModelAlias18", "ModelAlias18Target");
        AliasMap.Add("ModelAlias19", "ModelAlias19Target");
        AliasMap.Add("ModelAlias20", "ModelAlias20Target");
        AliasMap.Add("ModelAlias21", "ModelAlias21Target");
        AliasMap.Add("ModelAlias22", "ModelAlias22Target");
        AliasMap.Add("ModelAlias23", "ModelAlias23Target");
        AliasMap.Add("ModelAlias24", "ModelAlias24Target");
        AliasMap.Add("ModelAlias25", "ModelAlias25Target");
    }
    /// <summary>
    /// Collects the handlers for the task's special filters that the device's type allows, then
    /// builds metric rows with them. It returns null for a null device. A name the task lists but
    /// the type does not allow is skipped without notice, while a name the type allows but
    /// SpecialFilterHandlers lacks throws. For example, a NarrowbandDevice with SpecialFilters
    /// {"NarrowBand", "Other"} gets only the NarrowBand handler.
    /// </summary>
    public static IEnumerable<List<string>> BuildSpecialFilterMetrics(ReportDefinition task, GenericDevice device)
    {
        if (device == null)
        {
            return null;
        }
        // Starts empty, so a device type with no entry in FiltersByDeviceType still reaches
        // CreateMetricRows, just with an empty list.
        var specialFilters = new List<Func<IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable<IDictionary<DeviceMetric, string>>>>();
        if (GetFiltersByDeviceType().ContainsKey(device.GetType()))
        {
            List<string> supportedSpecialFilter = GetFiltersByDeviceType()[device.GetType()];
            // task.SpecialFilters must not be null here. A name repeated in it adds the same
            // handler more than once.
            foreach (string filterName in task.SpecialFilters)
            {
                if (supportedSpecialFilter.Any(x => x == filterName))
                {
                    if (GetSpecialFilterHandlers().ContainsKey(filterName))
                    {
                        specialFilters.Add(GetSpecialFilterHandlers()[filterName]);
                    }
                    else
                    {
                        throw new Exception(string.Format("Special Filter {0} is not found in Filter mapper", filterName));
                    }
                }
            }
        }
        return CreateMetricRows(device, specialFilters, task.Thresholds, task.SelectedMetrics);
    }
    /// <summary>
    /// Creates a device for the model id. If that yields null, it retries once with the AliasMap
    /// target for the id. Any exception is logged and shown in an error box, and the method returns
    /// null whenever neither attempt produced a device. Callers treat that null as a reason to
    /// abort.
    /// </summary>
    public static GenericDevice CreateDeviceByModel(string modelId)
    {
        GenericDevice device = null;

        try
        {
            // The second argument is false here but true when BuildProfile probes candidate
            // models; its meaning is defined by GenericDevice.Create.
            device = GenericDevice.Create(modelId, false);
            if (device == null)
            {
                // TryGetValue leaves alternateModelId null when the id has no alias, which skips
                // the retry.
                string alternateModelId; AliasMap.TryGetValue(modelId, out alternateModelId);
                if (alternateModelId != null)
                {
                    device = GenericDevice.Create(alternateModelId, false);
                }
            }
        }
        catch (Exception ex)
        {
            // The error is both logged, with the message as a structured property, and shown in a
            // modal box that blocks until dismissed. The method then returns the device it holds,
            // which is null.
            LogHelper.Logger.Error(ex, "Failed to load device model. Message: {Message}", ex.Message);
            MessageBox.Show("Failed to load device model. Message: " + ex.Message, "Load device model failed", MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
        }
        return device;
    }
    /// <summary>
    /// Produces a new ReportDefinition ready to run plus the device it targets, or null if the user
    /// cancels the dialog or a device cannot be created. A task without vendor or model is generic:
    /// the user picks a concrete model, and thresholds are rebound from display names to that
    /// model's metric ids. Otherwise the task's own model is used, and the dialog appears only to
    /// edit thresholds that have a target. Thresholds are cloned first, and all edits go to the
    /// clones.
    /// </summary>
    public static ReportDefinition BuildProfile(ReportDefinition task, out GenericDevice currentInstance)
    {
        ReportDefinition selectedTask = new ReportDefinition();
        // Either field being blank makes the task generic, even if the other field is set.
        bool isGenericDevice = string.IsNullOrEmpty(task.Vendor) || string.IsNullOrEmpty(task.Model);
        List<Threshold> thresholds = task.Thresholds.Select(x => Threshold.Clone(x)).ToList();
        var snmpMetricsmap = new Dictionary<string, string>();
        MetricFilterDialog metricsFilter = null;
        currentInstance = null;
        if (!isGenericDevice)
        {

            // The device is created early for two reasons: a missing model aborts before any
            // dialog opens, and metric types can be read for the threshold editors below.
            currentInstance = CreateDeviceByModel(task.Model);
            if (currentInstance == null)
            {
                return null;
            }
        }
        // The dialog always opens for a generic task, even with no targeted thresholds, because
        // the user must still pick a model. For a concrete task it is skipped when no threshold
        // has a target.
        if (isGenericDevice || thresholds.Any(x => !string.IsNullOrEmpty(x.TargetMetric)))
        {
            metricsFilter = new MetricFilterDialog();

            if (isGenericDevice)
            {
                foreach (KeyValuePair<string, List<SupportedModel>> modelList in GetSupportedModels())
                {
                    string vendor = modelList.Key;
                    foreach (var supportedModel in modelList.Value)
                    {
                        // Prefixes the vendor unless the display name already starts with it,
                        // ignoring case. For example, "VendorA M1" under vendor "VendorA" stays as
                        // it is, while "M1" becomes "VendorA/M1". Two models ending up with the
                        // same text would make Add throw.
                        string display = supportedModel.DisplayName.StartsWith(vendor, StringComparison.OrdinalIgnoreCase) ? supportedModel.DisplayName
                                                                                                                   : vendor + "/" + supportedModel.DisplayName;
                        snmpMetricsmap.Add(display, supportedModel.ModelId);
                    }
                }
                // Turns the threshold targets, which here are display names, back into meanings.
                // First throws if a target text is not a value in DisplayNameByMeaning.
                var supportedMeanings = thresholds.Select(x => x.TargetMetric).Distinct()
                    .Select(x => GetDisplayNameByMeaning().First(y => y.Value == x))
                    .Select(x => x.Key).ToList();
                // Keeps only models whose probe instance yields at least one metric for every
                // required meaning; with no required meanings, All is true and every model stays.
                // The index advances only when an entry is kept, because removing an entry lets
                // the next one take the same enumeration index. For example, with entries A, B, C
                // and B rejected, count stays at 1 and C is checked next.
                int count = 0;
                while (count < snmpMetricsmap.Count)
                {
                    var instance = GenericDevice.Create(snmpMetricsmap.ElementAt(count).Value, true);
                    if (!supportedMeanings.All(x => instance.GetSpecialMetric(x).Any()))
                    {
                        // There is a supported metric that is not supported by the selectedmodel and version so 
                        // remove the selected configuration from the dropdown
                        snmpMetricsmap.Remove(snmpMetricsmap.ElementAt(count).Key);
                    }
                    else
                    {
                        count++;
                    }
                }
                // Only the surviving display names are offered. Their model ids stay in
                // snmpMetricsmap so the choice can be looked up after the dialog closes.
                metricsFilter.ShowItems(snmpMetricsmap.Keys);
            }

            // add the existing thresholds to the filters
            Dictionary<int, Threshold> addedFilters = new Dictionary<int, Threshold>();
            foreach (var threshold in thresholds.Where(x => !string.IsNullOrEmpty(x.TargetMetric)))
            {
                MetricValueType valueType;
                if (!isGenericDevice)
                {
                    // A concrete task stores a metric id as its target, so the type comes from the
                    // device's metadata for that metric.
                    valueType = currentInstance.FindMetricById(threshold.TargetMetric).GetMetricMetadata().ValueType;
                }
                else
                {
                    // A generic task stores a display name as its target, so the type comes from
                    // the two meaning tables instead.
                    var kvp = GetDisplayNameByMeaning().First(x => x.Value == threshold.TargetMetric);
                    valueType = GetValueTypeByMeaning()[kvp.Key];
                }

                int id = metricsFilter.AddFilter(
                    threshold.TargetMetric,
                    valueType,
                    threshold.Operator,
                    threshold.Value,
                    null);
                addedFilters.Add(id, threshold);
            }
            // show the metric filter dialog
            if (metricsFilter.ShowDialog() != DialogResult.OK)
            {
                // Any result other than OK, such as closing the window, abandons the whole
                // profile: the clones are discarded and the caller gets null.
                return null;
            }
            foreach (var addedFilter in addedFilters)
            {
                // Only the operator and value are copied back; the target metric set before the
                // dialog stays unchanged.
                addedFilter.Value.Operator = metricsFilter.GetOperator(addedFilter.Key);
                addedFilter.Value.Value = metricsFilter.GetValueText(addedFilter.Key);
            }
        }
        // metricsFilter is always set on this path, because a generic task always opens the dialog
        // above. The selected display text maps to a model id, and the vendor table is then
        // scanned for the first vendor listing that id, which gives the vendor and model for the
        // new task.
        if (isGenericDevice)
        {
            {
                string selectedVendorModelSpecialKey = metricsFilter.GetSelectedItem();
                var selectedVendorModel = snmpMetricsmap[selectedVendorModelSpecialKey];
                string actualVendor = null;
                string actualModel = null;
                foreach (var modelList in GetSupportedModels())
                {
                    foreach (var supportedModel in modelList.Value)
                    {
                        if (supportedModel.ModelId == selectedVendorModel)
                        {
                            actualVendor = modelList.Key;
                            actualModel = supportedModel.ModelId;
                            // This break leaves only the inner loop; the check below ends the
                            // outer loop once a match has been found.
                            break;
                        }
                    }
                    if (actualModel != null && actualVendor != null)
                    {
                        break;
                    }
                }
                selectedTask.Vendor = actualVendor;
                selectedTask.Model = actualModel;
                // A fresh device is created through the alias-aware path rather than reusing a
                // probe instance from the filtering loop.
                currentInstance = CreateDeviceByModel(selectedTask.Model);
                if (currentInstance == null)
                {
                    return null;
                }
            }
            // Every threshold is rewritten, so each target must be one of the display names. Each
            // is replaced with the id of the first metric the chosen device reports for that
            // meaning. For example, the uptime display text becomes that device's uptime metric
            // id.
            foreach (var threshold in thresholds)
            {
                var kvp = GetDisplayNameByMeaning().First(x => x.Value == threshold.TargetMetric);
                var metric = currentInstance.GetSpecialMetric(kvp.Key).FirstOrDefault();
                if (metric == null)
                {
                    // This case throws instead of returning null, so unlike a cancel it reaches
                    // the caller as an exception.
                    throw new Exception(string.Format("Target Metric {0} not supported", threshold.TargetMetric));
                }
                threshold.TargetMetric = metric.GetMetricMetadata().MetricId;
            }
        }
        else
        {
            selectedTask.Vendor = task.Vendor;
            selectedTask.Model = task.Model;
            currentInstance = CreateDeviceByModel(selectedTask.Model);
            if (currentInstance == null)
            {
                return null;
            }
        }
        if (isGenericDevice)
        {
            // A generic task selects every metric of the chosen device whose meaning is set, by
            // safe name and without duplicates. The input task's own selection is ignored.
            selectedTask.SelectedMetrics = currentInstance.GetAllDeviceMetrics(true).Where(x => x.GetMetricMeaning() != MetricValueMeaning.Unspecified).Select(x => x.GetSafeMetricName()).Distinct().ToList();
        }
        else
        {
            // use previously selected configuration
            selectedTask.SelectedMetrics = task.SelectedMetrics.Distinct().ToList();
        }
        // Name and special filters come straight from the input task, while vendor and model come
        // from the resolved device above.
        selectedTask.Name = task.Name;
        selectedTask.Thresholds = thresholds;
        selectedTask.SpecialFilters = task.SpecialFilters;
        return selectedTask;
    }
    /// <summary>
    /// Checks that threshold text parses for the given type, returning false with a message for the
    /// first check that fails. Types without a check here, such as String or Boolean, always pass.
    /// Numeric parsing uses invariant culture with Float style, so "1.5e3" and "-2" pass while
    /// "1,5" fails.
    /// </summary>
    public static bool TryValidateMetricValue(MetricValueType metricValueType, string value, out string errorMessage)
    {
        errorMessage = null;
        decimal result;
        if (metricValueType == MetricValueType.Numeric)
        {
            if (!decimal.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result))
            {
                // A failed parse is folded into the decimal.MinValue marker, which the next test
                // rejects.
                result = decimal.MinValue;
            }
            if (result == decimal.MinValue)
            {
                errorMessage = "Value must be a decimal number";
                return false;
            }
        }
        // Any text that ParseUptime turns into TimeSpan.Zero counts as a failure, the same rule
        // the TimeSpan comparisons use.
        if (metricValueType == MetricValueType.TimeSpan && Converters.ParseUptime(value) == TimeSpan.Zero)
        {
            errorMessage = "Value must in format of hour:minutes:seconds";
            return false;
        }
        DateTime dateTime;
        // Parsed with invariant culture and no styles, matching how the DateTime comparison later
        // parses both sides.
        if (metricValueType == MetricValueType.DateTime && !DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime))
        {
            errorMessage = "Value must be in valid date format";
            return false;
        }
        // A null from ParseVersion marks a failure, matching the Version comparison.
        if (metricValueType == MetricValueType.Version && Converters.ParseVersion(value) == null)
        {
            errorMessage = "Value must be in valid version format (x.x.x.x)";
            return false;
        }
        return true;
    }
    /// <summary>
    /// Returns a short format hint for the value editor. Types without a case, such as String,
    /// Object or MACAddress, get an empty string, and Boolean and Enumeration share one hint.
    /// </summary>
    public static string GetValueTypeHint(MetricValueType valueType)
    {
        switch (valueType)
        {
            case MetricValueType.Boolean:
            case MetricValueType.Enumeration:
                return "[yes]/no/true/false";

            case MetricValueType.Numeric:
                return "Value must be a decimal number";

            case MetricValueType.DateTime:
                return "yyyy-MM-dd HH:mm:ss, timezone is UTC";

            case MetricValueType.TimeSpan:
                return "Format: 'hh:mm:ss'";

            case MetricValueType.Version:
                return "X.X.X.X (e.g. 1.2.0.1)";

            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// Picks a predicate over two texts for a value type and operator. The result is null when the
    /// type has no case or the operator is not listed under it. The predicate itself returns null,
    /// which is distinct from false, when either side cannot be parsed for the type.
    /// </summary>
    private static Func<string, string, bool?> GetComparisonFunction(MetricValueType valueType, ComparisonOperator comparisonOperator)
    {
        switch (valueType)
        {
            case MetricValueType.String:
            case MetricValueType.Enumeration:
            case MetricValueType.Object:
            case MetricValueType.MACAddress:
                // String-like types compare ordinally, ignoring case. Empty and NotEmpty look only
                // at the metric value and ignore the expected text.
                switch (comparisonOperator)
                {
                    case ComparisonOperator.Empty:
                        return ComparisonFunctions.IsEmptyText;
                    case ComparisonOperator.NotEmpty:
                        return (x, y) => !string.IsNullOrEmpty(x);
                    case ComparisonOperator.Equals:
                        return ComparisonFunctions.IsEqualIgnoreCase;
                    case ComparisonOperator.NotEquals:
                        return (x, y) => !ComparisonFunctions.IsEqualIgnoreCase(x, y);
                    case ComparisonOperator.Contains:
                        return ComparisonFunctions.ContainsIgnoreCase;
                    case ComparisonOperator.StartsWith:
                        return ComparisonFunctions.StartsWithIgnoreCase;
                    case ComparisonOperator.EndsWith:
                        return ComparisonFunctions.EndsWithIgnoreCase;
                }
                break;
            case MetricValueType.Numeric:
                // Numeric operators parse both sides to decimal through the decimal overload of
                // CompareDateTimes. Text that ParseDecimalOrDefault maps to decimal.MinValue gives
                // null instead of a result.
                switch (comparisonOperator)
                {
                    case ComparisonOperator.Empty:
                        return ComparisonFunctions.IsEmptyText;
                    case ComparisonOperator.NotEmpty:
                        return (x, y) => !string.IsNullOrEmpty(x);
                    case ComparisonOperator.Equals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (decimal a, decimal b) => a == b);
                    case ComparisonOperator.NotEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (decimal a, decimal b) => a != b);
                    case ComparisonOperator.Less:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (decimal a, decimal b) => a < b);
                    case ComparisonOperator.LessOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (decimal a, decimal b) => a <= b);
                    case ComparisonOperator.Greater:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (decimal a, decimal b) => a > b);
                    case ComparisonOperator.GreaterOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (decimal a, decimal b) => a >= b);
                }
                break;
            case MetricValueType.DateTime:
                // Both sides parse with invariant culture; a failure on either side gives null.
                switch (comparisonOperator)
                {
                    case ComparisonOperator.Empty:
                        return ComparisonFunctions.IsEmptyText;
                    case ComparisonOperator.NotEmpty:
                        return (x, y) => !string.IsNullOrEmpty(x);
                    case ComparisonOperator.Equals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (DateTime a, DateTime b) => a == b);
                    case ComparisonOperator.NotEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (DateTime a, DateTime b) => a != b);
                    case ComparisonOperator.Less:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (DateTime a, DateTime b) => a < b);
                    case ComparisonOperator.LessOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (DateTime a, DateTime b) => a <= b);
                    case ComparisonOperator.Greater:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (DateTime a, DateTime b) => a > b);
                    case ComparisonOperator.GreaterOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (DateTime a, DateTime b) => a >= b);
                }
                break;
            case MetricValueType.TimeSpan:
                // Uses ParseUptime, so a side that parses to TimeSpan.Zero gives null rather than
                // a comparison result.
                switch (comparisonOperator)
                {
                    case ComparisonOperator.Empty:
                        return ComparisonFunctions.IsEmptyText;
                    case ComparisonOperator.NotEmpty:
                        return (x, y) => !string.IsNullOrEmpty(x);
                    case ComparisonOperator.Equals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (TimeSpan a, TimeSpan b) => a == b);
                    case ComparisonOperator.NotEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (TimeSpan a, TimeSpan b) => a != b);
                    case ComparisonOperator.Less:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (TimeSpan a, TimeSpan b) => a < b);
                    case ComparisonOperator.LessOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (TimeSpan a, TimeSpan b) => a <= b);
                    case ComparisonOperator.Greater:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (TimeSpan a, TimeSpan b) => a > b);
                    case ComparisonOperator.GreaterOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (TimeSpan a, TimeSpan b) => a >= b);
                }
                break;
            case MetricValueType.Version:
                switch (comparisonOperator)
                {
                    case ComparisonOperator.Empty:
                        return ComparisonFunctions.IsEmptyText;
                    case ComparisonOperator.NotEmpty:
                        return (x, y) => !string.IsNullOrEmpty(x);
                    case ComparisonOperator.Equals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (Version a, Version b) => a == b);
                    case ComparisonOperator.NotEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (Version a, Version b) => a != b);
                    case ComparisonOperator.Less:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (Version a, Version b) => a < b);
                    case ComparisonOperator.LessOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (Version a, Version b) => a <= b);
                    case ComparisonOperator.Greater:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (Version a, Version b) => a > b);
                    case ComparisonOperator.GreaterOrEquals:
                        return (x, y) => ComparisonFunctions.CompareDateTimes(x, y, (Version a, Version b) => a >= b);
                }
                break;
        }
        return null;
    }

    /// <summary>
    /// Holds static predicates over raw text. Each CompareDateTimes overload is chosen by the
    /// parameter types of the lambda passed in, and it parses both sides to that type before
    /// comparing.
    /// </summary>
    private sealed class ComparisonFunctions
    {
        /// <summary>
        /// The expected text is unused; only whether the value is empty counts.
        /// </summary>
        public static bool? IsEmptyText(string value, string expected)
        {
            return string.IsNullOrEmpty(value);
        }
        /// <summary>
        /// The comparison is ordinal and case-insensitive, so "ABC" equals "abc" but no
        /// culture-specific folding is applied.
        /// </summary>
        public static bool? IsEqualIgnoreCase(string value, string expected)
        {
            return value.Equals(expected, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// An empty expected text is found at index 0, so it counts as contained in any value.
        /// </summary>
        public static bool? ContainsIgnoreCase(string value, string expected)
        {
            return value.IndexOf(expected, StringComparison.OrdinalIgnoreCase) != -1;
        }
        public static bool? StartsWithIgnoreCase(string value, string expected)
        {
            return value.StartsWith(expected, StringComparison.OrdinalIgnoreCase);
        }
        public static bool? EndsWithIgnoreCase(string value, string expected)
        {
            return value.EndsWith(expected, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// decimal.MinValue is the default passed to ParseDecimalOrDefault and doubles as the
        /// failure marker. Either side failing to parse returns null before the comparison runs.
        /// </summary>
        public static bool? CompareDateTimes(string value, string expected, Func<decimal, decimal, bool?> comparison)
        {
            decimal left = Converters.ParseDecimalOrDefault(value, decimal.MinValue, false);
            if (left == decimal.MinValue)
            {
                return null;
            }
            decimal right = Converters.ParseDecimalOrDefault(expected, decimal.MinValue, false);
            if (right == decimal.MinValue)
            {
                return null;
            }
            return comparison(left, right);
        }
        /// <summary>
        /// Treats each side as true when it equals, ignoring case, one of three fixed texts, and
        /// reports whether both sides agree. For example, two texts outside that set are both false
        /// and so match.
        /// </summary>
        public static bool? BooleanValuesMatch(string value, string expected)
        {
            bool left = value.Equals("TrueText1", StringComparison.OrdinalIgnoreCase) | value.Equals("TrueText2", StringComparison.OrdinalIgnoreCase) | value.Equals("TrueText3", StringComparison.OrdinalIgnoreCase);
            bool right = expected.Equals("TrueText1", StringComparison.OrdinalIgnoreCase) | expected.Equals("TrueText2", StringComparison.OrdinalIgnoreCase) | expected.Equals("TrueText3", StringComparison.OrdinalIgnoreCase);
            return left == right;
        }
        /// <summary>
        /// Both sides use invariant culture and no styles, the same as TryValidateMetricValue, so
        /// an expected value that passed validation also parses here.
        /// </summary>
        public static bool? CompareDateTimes(string value, string expected, Func<DateTime, DateTime, bool?> comparison)
        {
            DateTime left;
            if (!DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out left))
            {
                return null;
            }
            DateTime right;
            if (!DateTime.TryParse(expected, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out right))
            {
                return null;
            }
            return comparison(left, right);
        }
        /// <summary>
        /// TimeSpan.Zero from ParseUptime marks a failure on either side and gives null.
        /// </summary>
        public static bool? CompareDateTimes(string value, string expected, Func<TimeSpan, TimeSpan, bool?> comparison)
        {
            TimeSpan left = Converters.ParseUptime(value);
            if (left == TimeSpan.Zero)
            {
                return null;
            }
            TimeSpan right = Converters.ParseUptime(expected);
            if (right == TimeSpan.Zero)
            {
                return null;
            }
            return comparison(left, right);
        }
        /// <summary>
        /// A null from ParseVersion on either side gives null instead of a comparison.
        /// </summary>
        public static bool? CompareDateTimes(string value, string expected, Func<Version, Version, bool?> comparison)
        {
            Version left = Converters.ParseVersion(value);
            if (left == null)
            {
                return null;
            }
            Version right = Converters.ParseVersion(expected);
            if (right == null)
            {
                return null;
            }
            return comparison(left, right);
        }
    }
}
