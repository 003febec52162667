/*
 * Describes the GE Orbit as a dynamic SNMP device and extends the metric set the base class builds
 * with eight custom per-AP entries and six timestamp function metrics. CreateDeviceMetrics takes
 * the dictionary the base returns, writes each new entry through the indexer and returns that same
 * dictionary. Because the indexer is used rather than Add, a key equal to one the base already
 * produced replaces that entry instead of throwing. Each timestamp entry names one of the custom
 * metrics as its target page name, tying the two groups together.
 */
using System.Collections.Generic;

using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
  [DeviceSetup ("GE", "Orbit")]
  [BaseOid ("1.3.6.1.4.1.4130.10")]
  public class GEOrbitDynDevice : DynamicSnmpDevice
  {
    public GEOrbitDynDevice ()
    {
    }

    protected override IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics ()
    {
      // Starting from the base result keeps every metric the base derived; the code below only
      // adds to it or overwrites entries in it.
      var metrics = base.CreateDeviceMetrics ();

      // The metric variable is reused for every custom entry; each CustomMetric is a new key
      // object, so reassigning the variable leaves earlier entries untouched.
      var metric = new CustomMetric ("AP0PollTstamp");
      // All eight custom entries share this shape: CreateMetricInfo with a null second argument
      // and this device, the same value type and meaning, and only the name, label and target page
      // varying.
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Poll Timestamp",
          targetPage: UIPage.Page1);

      metric = new CustomMetric ("AP1PollTstamp");
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Poll Timestamp",
          targetPage: UIPage.Page1);

      metric = new CustomMetric ("AP0StatTstamp");
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Status Timestamp",
          targetPage: UIPage.Page1);

      metric = new CustomMetric ("AP1StatTstamp");
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Status Timestamp",
          targetPage: UIPage.Page1);

      metric = new CustomMetric ("AP0ConfTstamp");
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Config Timestamp",
          targetPage: UIPage.Page1);

      metric = new CustomMetric ("AP1ConfTstamp");
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Config Timestamp",
          targetPage: UIPage.Page1);

      metric = new CustomMetric ("AP0SourcePort");
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Source Port",
          targetPage: UIPage.Page1);

      // Unlike the other seven custom entries, this one targets Page2 instead of Page1.
      metric = new CustomMetric ("AP1SourcePort");
      metrics[metric] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric, null, this),
          MetricValueType.IpAddress,
          MetricValueMeaning.Unspecified,
          "Source Port",
          targetPage: UIPage.Page2);

      // A second variable holds FunctionMetric instances of the Timestamp kind; these entries are
      // typed DateTime with the PollTimestamp meaning.
      var metric2 = new FunctionMetric ("FmsPChangelTstamp", FunctionMetric.FunctionType.Timestamp);
      // In order, the six timestamp entries link to AP0PollTstamp, AP1PollTstamp, AP0StatTstamp,
      // AP1StatTstamp, AP0ConfTstamp and AP1ConfTstamp, on Page1, Page2, Page4, Page5, Page6 and
      // Page7.
      metrics[metric2] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric2, null, this),
          MetricValueType.DateTime,
          MetricValueMeaning.PollTimestamp,
          "Last Alarm Table Update",
          targetPage: UIPage.Page1,
          targetPageName: "AP0PollTstamp");

      metric2 = new FunctionMetric ("FmsPDLInTstamp", FunctionMetric.FunctionType.Timestamp);
      metrics[metric2] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric2, null, this),
          MetricValueType.DateTime,
          MetricValueMeaning.PollTimestamp,
          "Last Alarm Table Update",
          targetPage: UIPage.Page2,
          targetPageName: "AP1PollTstamp");

      metric2 = new FunctionMetric ("FmsPLosTstamp", FunctionMetric.FunctionType.Timestamp);
      metrics[metric2] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric2, null, this),
          MetricValueType.DateTime,
          MetricValueMeaning.PollTimestamp,
          "Last Alarm Table Update",
          targetPage: UIPage.Page4,
          targetPageName: "AP0StatTstamp");

      metric2 = new FunctionMetric ("FmsPLomChTstamp", FunctionMetric.FunctionType.Timestamp);
      metrics[metric2] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric2, null, this),
          MetricValueType.DateTime,
          MetricValueMeaning.PollTimestamp,
          "Last Alarm Table Update",
          targetPage: UIPage.Page5,
          targetPageName: "AP1StatTstamp");

      metric2 = new FunctionMetric ("FmsPLIMUsghTstamp", FunctionMetric.FunctionType.Timestamp);
      metrics[metric2] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric2, null, this),
          MetricValueType.DateTime,
          MetricValueMeaning.PollTimestamp,
          "Last Alarm Table Update",
          targetPage: UIPage.Page6,
          targetPageName: "AP0ConfTstamp");

      metric2 = new FunctionMetric ("FmsPLIMDsghTstamp", FunctionMetric.FunctionType.Timestamp);
      metrics[metric2] = new MetricMetadata (
          GenericDevice.CreateMetricInfo (metric2, null, this),
          MetricValueType.DateTime,
          MetricValueMeaning.PollTimestamp,
          "Last Alarm Table Update",
          targetPage: UIPage.Page7,
          targetPageName: "AP1ConfTstamp");

      // The caller receives the base's own dictionary instance with these fourteen entries written
      // into it.
      return metrics;
    }
  }
}
