using JALVATRA.RadioTools.Devices.v2.Metadata;
using System;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
    /// <summary>Defines an interface to the settings used to manage writeable metrics.</summary>
    /// <remarks>
    /// Provides an interface to attributes maintained within writeable metric definitions.
    /// </remarks>
    public interface IWriteableMetricSettings
    {
        /// <summary>Type of the control used to modify the metric value.</summary>
        Type EditorControlClass { get; set; }

        /// <summary>Maximum acceptable length of a value to be written to the device.</summary>
        int MaxLength { get; set; }
        /// <summary>
        /// Each Specified flag has only a getter, so a caller can tell whether a limit was set
        /// rather than left at its default, such as zero for MaxLength.
        /// </summary>
        bool MaxLengthSpecified { get; }

        /// <summary>Maximum acceptable value to be written to the device.</summary>
        double MaxValue { get; set; }
        /// <summary>
        /// MaxValue is a double, so a zero limit and an unset limit look the same unless this flag
        /// is checked.
        /// </summary>
        bool MaxValueSpecified { get; }

        /// <summary>Minimum acceptable value to be written to the device.</summary>
        double MinValue { get; set; }
        /// <summary>
        /// Check this flag before applying MinValue as a lower bound, because an unset MinValue
        /// would otherwise clamp values at its default.
        /// </summary>
        bool MinValueSpecified { get; }

        /// <summary>Maximum number of acceptable decimal places in the converted textual value.</summary>
        int DecimalPlaces { get; set; }

        /// <summary>Incremental amount used to adjust values through UI controls such as spin buttons.</summary>
        double Increment { get; set; }

        /// <summary>Names of values that should be excluded from the list of acceptable values.</summary>
        string[] ExcludeEnumValueNames { get; set; }

        /// <summary>Flag indicating if operators are permitted to modify values for the metric.</summary>
        bool AllowOperatorRole { get; set; }

        /// <summary>Flag indicating if the metric's value must be checked after it is written to the device.</summary>
        bool CheckWrittenValue { get; set; }

        /// <summary>Flag indicating that the data value of the modified metric must be re-read after
        /// a write completes.</summary>
        /// <remarks>This flag is not affected by the DONOTREPLY, REREAD, and CHECKVALUE attributes.</remarks>
        bool RereadWrittenValue { get; set; }

        /// <summary>Flag indicating that the metric's SET_VALUE query uses broadcast addressing.</summary>
        /// <remarks>Broadcast addressing is generally used to improve performance when writing data to
        /// multiple devices at a time.  Broadcast addressing should only be applicable to the
        /// SET_VALUE command.  While not defined in this version of the core library, broadcast
        /// addressing will cause the host to return the broadcast address if this flag is set.</remarks>
        bool SupportsBroadcast { get; set; }
    }
}
