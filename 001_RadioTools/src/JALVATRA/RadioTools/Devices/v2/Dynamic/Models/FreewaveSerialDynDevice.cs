/*
 * Device type declared with no tag attribute. It reads an interface number from a delimited setup
 * column, adds an SNR performance metric to the base metric set, and maps one data id to a
 * BooleanLabelMapper. GetInterfaceNumber reads the setup value only when the device is remote and
 * otherwise returns -1.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [DeviceSetup("FreeWave", "FreewaveSerial", "Serial")]
    public class FreeWaveSerialDynDevice : DynamicSnmpDevice
    {
        public static class Metrics
        {
            /// <summary>
            /// Bound to column 19 of a delimited source and shown on the Setup page.
            /// GetInterfaceNumber parses it as an int.
            /// </summary>
            [MetricUISetup(UIPage.Setup)]
            [BindDelimitedColumn(19)]
            public static readonly SetupMetric InterfaceNumber = new SetupMetric("InterfaceNumber");

        }

        public FreeWaveSerialDynDevice() : base() { }

        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            base.OnMetricCreated(metric, mapper);
            var dataId = LookupDataId(metric);
            if (dataId == StringTable.ToOid(199452470))
            {
                mapper.Map(new BooleanLabelMapper());
            }
        }

        override protected IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics()
        {
            var baseMetrics = base.CreateDeviceMetrics();
            var snr = new CustomMetric("SNR");
            // Added after the base set is built. The indexer replaces any entry the dictionary
            // treats as an equal key instead of throwing.
            baseMetrics[snr] = new MetricMetadata(snr, null, MetricValueType.Numeric, MetricValueMeaning.SNR, "SNR", "Current SNR in dB", UIPage.Performance);
            return baseMetrics;
        }


        public int GetInterfaceNumber()
        {
            int number = -1;
            // A non-remote device, a blank value or text that int.TryParse rejects all give -1;
            // for example "abc" gives -1 and "3" gives 3. The reset to -1 is needed because a
            // failed TryParse leaves number at 0.
            if (IsRemote())
            {
                var numberString = this[Metrics.InterfaceNumber];
                if (string.IsNullOrWhiteSpace(numberString) || !int.TryParse(numberString, out number))
                {
                    number = -1;
                }
            }
            return number;
        }
    }

}
