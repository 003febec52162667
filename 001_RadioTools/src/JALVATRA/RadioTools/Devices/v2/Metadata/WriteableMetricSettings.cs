using System;

namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
    /// <summary>
    /// Settings of a writeable metric given in code or a view definition rather than by an
    /// attribute; limits left unset stay unspecified.
    /// </summary>
    public sealed class WriteableMetricSettings : IWriteableMetricSettings
    {
        /// <summary>
        /// Null means the limit is unspecified. Reading MaxLength, MaxValue or MinValue while it is
        /// unset throws InvalidOperationException, so callers check the matching Specified flag
        /// first.
        /// </summary>
        private double? minValue;
        private double? maxValue;
        private int? maxLength;

        public WriteableMetricSettings()
        {
            // Increment defaults to 1 only here; the copy constructor takes the other settings'
            // increment instead.
            Increment = 1;
        }

        /// <summary>
        /// A copy of other settings, with the same limits specified.
        /// </summary>
        public WriteableMetricSettings(IWriteableMetricSettings other)
        {
            EditorControlClass = other.EditorControlClass;
            // Limits are copied only when specified, because reading an unset one throws. An unset
            // limit stays unset in the copy.
            if (other.MaxLengthSpecified)
                MaxLength = other.MaxLength;
            if (other.MaxValueSpecified)
                MaxValue = other.MaxValue;
            if (other.MinValueSpecified)
                MinValue = other.MinValue;
            DecimalPlaces = other.DecimalPlaces;
            Increment = other.Increment;
            // The array reference is shared with the source, so changing its elements changes both
            // settings.
            ExcludeEnumValueNames = other.ExcludeEnumValueNames;
            AllowOperatorRole = other.AllowOperatorRole;
            CheckWrittenValue = other.CheckWrittenValue;
            RereadWrittenValue = other.RereadWrittenValue;
            SupportsBroadcast = other.SupportsBroadcast;
        }

        public Type EditorControlClass { get; set; }

        public int MaxLength { get => maxLength.Value; set => maxLength = value; }

        public bool MaxLengthSpecified => maxLength.HasValue;

        public double MaxValue { get => maxValue.Value; set => maxValue = value; }

        public bool MaxValueSpecified => maxValue.HasValue;

        public double MinValue { get => minValue.Value; set => minValue = value; }

        public bool MinValueSpecified => minValue.HasValue;

        public int DecimalPlaces { get; set; }

        public double Increment { get; set; }

        public string[] ExcludeEnumValueNames { get; set; }

        public bool AllowOperatorRole { get; set; }

        public bool CheckWrittenValue { get; set; }

        public bool RereadWrittenValue { get; set; }

        public bool SupportsBroadcast { get; set; }
    }
}
