/*
 * Lists the values a metric may take: a MultiLanguageEnumerationValueMapper supplies its formatted
 * values through a mapping context built for the given device, and any other mapper falls back to
 * the metadata's EnumerationValues as stored.
 */
using System.Collections.Generic;

using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Mappers.Impl;

namespace JALVATRA.RadioTools.Devices.v2
{
    public static class DeviceHelper
    {
        /// <summary>
        ///  Get all possible values for the current metadata passed.
        /// </summary>
        /// <param name="metadata"></param>
        /// <returns></returns>
        public static IEnumerable<string> GetPossibleValues(this MetricMetadata metadata, GenericDevice device)
        {
            if (metadata.ValueMapper is MultiLanguageEnumerationValueMapper)
            {
                return (metadata.ValueMapper as MultiLanguageEnumerationValueMapper).GetPossibleFormattedValues(new Mappers.MappingContext(device));
            }
            else
            {
                return metadata.EnumerationValues;
            }
        }
    }
}
