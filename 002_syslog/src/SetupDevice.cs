/*
 * Defines a device type and the metrics it exposes, declared as static fields with attributes. The
 * static constructor registers one instance with GenericDevice, and SetSetupValue writes a value
 * under SetupMetric. The attributes bind each metric to a delimited column from 0 to 2 and to a UI
 * page: SetupMetric goes to General, the primary group to Other and the secondary group to Radio.
 * Each group pairs a function metric at column 0 with a custom metric at column 1.
 */
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Metadata;

internal sealed class SetupDevice : GenericDevice
{
    static SetupDevice()
    {
        // Runs once, before the type is first used, so registration happens the first time
        // SetupDevice is touched.
        GenericDevice.RegisterDeviceClass(new SetupDevice());
    }

    public SetupDevice()
    {
    }

    public void SetSetupValue(string value)
    {
        SetValue(MetricDefinitions.SetupMetric, value, null);
    }

    public static class MetricDefinitions
    {
        [BindDelimitedColumn(2)]
        [MetricUISetup(UIPage.General)]
        public static readonly SetupMetric SetupMetric = new SetupMetric("CustomSetupMetric");

        [MetricUISetup(UIPage.Other)]
        public static class PrimaryMetrics
        {
            [MetricMeaning(MetricValueMeaning.Name)]
            [BindDelimitedColumn(0)]
            [MetricType(MetricValueType.TextValue)]
            public static readonly FunctionMetric PrimaryFunction = new FunctionMetric("CheckDownloadProgress", FunctionMetric.FunctionType.UIViewMember);
            [BindDelimitedColumn(1)]
            [MetricMeaning(MetricValueMeaning.ErrorString)]
            public static readonly CustomMetric PrimaryCustom = new CustomMetric("LatestError");
        }

        [MetricUISetup(UIPage.Radio)]
        public static class SecondaryMetrics
        {
            [BindDelimitedColumn(0)]
            [MetricType(MetricValueType.TextValue)]
            [MetricMeaning(MetricValueMeaning.Name)]
            public static readonly FunctionMetric SecondaryFunction = new FunctionMetric("CheckDownloadProgress", FunctionMetric.FunctionType.UIViewMember);

            [MetricMeaning(MetricValueMeaning.DecimalDigits)]
            [MetricUISetup(DisplayUnits = "dBm")]
            [BindDelimitedColumn(1)]
            public static readonly CustomMetric SecondaryPowerCustom = new CustomMetric(StringTable.bpv(-2109371403));
        }
    }
}
