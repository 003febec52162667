/*
 * Describes how one device metric is presented: the metric, a caption, units, a visibility
 * predicate and three string factories computed from a DeviceState, plus renderer flags and a
 * display kind. The constructors fill in the metric, the units and the primary pair. The Use*
 * methods install the secondary and tertiary factories together, and a later call replaces both.
 */
using System;
using System.Globalization;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using RadioAdmin.Properties;

public sealed class MetricDefinition2
{
    private DeviceMetric deviceMetric;
    private string caption;
    private string units;
    private Func<DeviceState, bool> canResolveValueMetric;
    private Func<DeviceState, string> evaluateValueMetric;
    private Func<DeviceState, string> evaluateLimitMetric;
    private Func<DeviceState, string> evaluateTheoreticalMetric;
    private MetricFlags metricPresenter;
    private DisplayKind displayKind;

    /// <summary>
    /// Both calls use the name SetPrimaryValueFactory, and the compiler picks the overload by
    /// delegate type. The first sets the visibility predicate returned by GetVisibilityRule; the
    /// second sets the primary value factory.
    /// </summary>
    public MetricDefinition2(DeviceMetric deviceMetric, string units, Func<DeviceState, bool> canResolveValueMetric, Func<DeviceState, string> evaluateValueMetric)
    {
        this.SetMetric(deviceMetric);
        this.SetUnit(units);
        this.SetPrimaryValueFactory(canResolveValueMetric);
        this.SetPrimaryValueFactory(evaluateValueMetric);
        this.SetKind(default(DisplayKind));
    }

    /// <summary>
    /// Chains with a null value factory; the single-argument form below also passes null units and
    /// a null predicate.
    /// </summary>
    public MetricDefinition2(DeviceMetric deviceMetric, string units, Func<DeviceState, bool> canResolveValueMetric) : this(deviceMetric, units, canResolveValueMetric, null)
    {
    }
    
    public MetricDefinition2(DeviceMetric deviceMetric) : this(deviceMetric, null, null)
    {   
    }

    /// <summary>
    /// Only this constructor sets a caption. It leaves all factories null and the kind at its
    /// default.
    /// </summary>
    public MetricDefinition2(string caption, string units, DeviceMetric deviceMetric)
    {
        this.SetLabel(caption);
        this.SetUnit(units);
        this.SetMetric(deviceMetric);
    }

    public DeviceMetric GetMetric() { return deviceMetric; }

    /// <summary>
    /// The metric's name (a data id for JSON-defined models), by which entries are picked and
    /// columns are sorted.
    /// </summary>
    public string Name => deviceMetric?.Name;

    public string MetricString => Name;

    private void SetMetric(DeviceMetric value) { deviceMetric = value; }

    public string GetLabel() { return caption; }

    private void SetLabel(string value) { caption = value; }

    public string GetUnit() { return units; }

    public void SetUnit(string value) { units = value; }

    public Func<DeviceState, bool> GetVisibilityRule() { return canResolveValueMetric; }

    public void SetPrimaryValueFactory(Func<DeviceState, bool> value) { canResolveValueMetric = value; }

    public Func<DeviceState, string> GetPrimaryValueFactory() { return evaluateValueMetric; }

    public void SetPrimaryValueFactory(Func<DeviceState, string> value) { evaluateValueMetric = value; }

    public Func<DeviceState, string> GetSecondaryValueFactory() { return evaluateTheoreticalMetric; }

    public void SetSecondaryValueFactory(Func<DeviceState, string> value) { evaluateTheoreticalMetric = value; }

    public Func<DeviceState, string> GetTertiaryValueFactory() { return evaluateLimitMetric; }

    public void SetTertiaryValueFactory(Func<DeviceState, string> value) { evaluateLimitMetric = value; }

    public MetricFlags GetRenderer() { return metricPresenter; }

    public void SetRenderer(MetricFlags value) { metricPresenter = value; }

    public DisplayKind GetKind() { return displayKind; }

    public void SetKind(DisplayKind value) { displayKind = value; }

    /// <summary>
    /// metric is a state key and refMetric a format string. Example: key Rssi, format "{0} dBm" and
    /// state value -60 give secondary "-60 dBm" and tertiary " dBm". A missing value gives an empty
    /// secondary.
    /// </summary>
    public void UseTextValues(string metric, string refMetric)
    {
        this.SetSecondaryValueFactory(x => (x[metric] == null ? string.Empty : string.Format(refMetric, x[metric].ToString())));
        this.SetTertiaryValueFactory(x => string.Format(refMetric, string.Empty));
    }

    public void UseNumericValues(double metric, double refMetric)
    {
        // Formats both numbers invariantly with NumericValueFormat and passes the results to
        // UseTextValues as the key and the format.
        this.UseTextValues(metric.ToString(Strings.NumericValueFormat, CultureInfo.InvariantCulture), refMetric.ToString(Strings.NumericValueFormat, CultureInfo.InvariantCulture));
    }

    public void UseMetricPair(DeviceMetric metric, DeviceMetric refMetric)
    {
        this.UseMetricPairValues(metric, null, refMetric, null);
    }

    /// <summary>
    /// The secondary value is empty when either metric is missing. Otherwise it is the reference
    /// value, formatted when refMetricFormat is given, e.g. "{0} dBm" with -72 gives "-72 dBm". The
    /// delegates capture the arguments and read the state fresh on each call.
    /// </summary>
    public void UseMetricPairValues(DeviceMetric metric, string metricFormat, DeviceMetric refMetric, string refMetricFormat)
    {
        this.SetSecondaryValueFactory(delegate(DeviceState x)
        {
            var value = x[metric];
            if (value == null)
                return string.Empty;

            var refValue = x[refMetric];
            if (refValue == null)
                return string.Empty;

            return refMetricFormat != null ? string.Format(refMetricFormat, refValue) : refValue.ToString();


        });
        this.SetTertiaryValueFactory(delegate (DeviceState x)
        {
            // With a null format a missing metric gives an empty tertiary value.
            return metricFormat != null ? string.Format(metricFormat, x[metric]) : (x[metric] == null ? string.Empty : x[metric].ToString());
        });
    }
}
