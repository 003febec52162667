/*
 * Mapping contract where each Map call takes a value mapper or a meaning and returns an
 * IMetricMapper, so calls can be chained.
 */
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;

internal interface IMetricMapper
{
    IMetricMapper Map(IValueMapper mapper);
    IMetricMapper Map(MetricValueMeaning meaning);
}
