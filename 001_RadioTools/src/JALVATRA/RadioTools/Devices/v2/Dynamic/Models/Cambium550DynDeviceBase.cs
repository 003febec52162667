/*
 * Base class whose metric-created hook attaches a value mapper to a metric when the metric's data
 * id equals one of a fixed set of StringTable entries. The inherited hook runs first. The data id
 * is then looked up once and compared against each entry in turn. Subclasses either inherit this
 * mapping unchanged or call it before adding their own checks.
 */
using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    public class Cambium550DynDeviceBase : DynamicSnmpDevice
    {
        public Cambium550DynDeviceBase() : base() { }

        private protected override void OnMetricCreated(DeviceMetric metric, IMetricMapper mapper)
        {
            // Runs the inherited hook before any mapper below is added.
            base.OnMetricCreated(metric, mapper);
            // Looked up once and compared by string value against every entry. The checks are
            // separate ifs rather than an else chain, so every branch whose comparison succeeds
            // runs.
            var dataId = LookupDataId(metric);

            // Each branch pairs one table entry with one mapper type. A new mapper instance is
            // created for every metric, so no mapper object is shared between metrics.
            if (dataId == StringTable.ToOid(199452150))
            {
                mapper.Map(new PrimaryValueMapper());
            }
            if (dataId == StringTable.ToOid(199452113))
            {
                mapper.Map(new FrequencyValueMapper2());
            }
            if (dataId == StringTable.ToOid(199452099))
            {
                mapper.Map(new PulseMapper());
            }
            if (dataId == StringTable.ToOid(199451954))
            {
                mapper.Map(new ToggleValueMapper());
            }
            if (dataId == StringTable.ToOid(199451917))
            {
                mapper.Map(new TwoEntryPortMapper());
            }
            if (dataId == StringTable.ToOid(199452014))
            {
                mapper.Map(new ModeCodeMapper());
            }
            if (dataId == StringTable.ToOid(199451991))
            {
                mapper.Map(new ThreeEntryPortMapper());
            }
            if (dataId == StringTable.ToOid(199451835))
            {
                mapper.Map(new DistanceValueMapper());
            }
            if (dataId == StringTable.ToOid(199451797))
            {
                mapper.Map(new FiveEntryCodeMapper());
            }
            if (dataId == StringTable.ToOid(199451899))
            {
                mapper.Map(new BeepValueMapper());
            }
            if (dataId == StringTable.ToOid(199451858))
            {
                mapper.Map(new ErrorCountValueMapper());
            }
            if (dataId == StringTable.ToOid(199451699))
            {
                mapper.Map(new PercentFormatMapper());
            }
            if (dataId == StringTable.ToOid(199451677))
            {
                mapper.Map(new VoltageMapper());
            }
            if (dataId == StringTable.ToOid(199451658))
            {
                mapper.Map(new SquelchCodeMapper2());
            }
            if (dataId == StringTable.ToOid(199451749))
            {
                mapper.Map(new QuaternaryValueMapper());
            }
            if (dataId == StringTable.ToOid(199451716))
            {
                mapper.Map(new FourEntryLevelMapper());
            }
            if (dataId == StringTable.ToOid(199452586))
            {
                mapper.Map(new SyncCodeMapper());
            }
            if (dataId == StringTable.ToOid(199452557))
            {
                mapper.Map(new ThresholdMapper());
            }
        }
    }
}
