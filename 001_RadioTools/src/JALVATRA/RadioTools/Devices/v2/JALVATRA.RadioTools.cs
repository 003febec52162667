using System;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2
{
    /// <summary>
    /// Indicates how a device metric value should be interpreted.
    /// </summary>
    /// <remarks>
    /// The value type identifies how data should be interpreted.  It can affect the
    /// queries used to read a device, whether or not the metric appears in the interface,
    /// some interface and validation settings, and how a data value is converted
    /// into a textual value that is displayed to a user.
    /// </remarks>
    public enum MetricValueType
    {
        /// <summary>
        /// Values are not contiguous, 5 to 9, 14 and 16 to 19 are unused, so code that persists or
        /// compares these numbers must keep each member's explicit value.
        /// </summary>
        String = 0,
        Numeric = 1,
        Boolean = 2,
        DateTime = 3,
        TimeSpan = 4,
        Enumeration = 10,
        IpAddress = 11,
        MACAddress = 12,
        Version = 13,
        SerialConfiguration = 15,
        Object = 20,
        TextValue = String
    }

    public enum UIPage
    {
        Unset = -1,
        Setup = 0,
        Summary = 1,
        Configuration = 2,
        Performance = 3,
        /// <summary>
        /// Page0 through Page9 occupy 10 to 19, so a page index n maps to 10 + n, for example Page3
        /// is 13.
        /// </summary>
        Page0 = 10,
        Page1 = 11,
        Page2 = 12,
        Page3 = 13,
        Page4 = 14,
        Page5 = 15,
        Page6 = 16,
        Page7 = 17,
        Page8 = 18,
        Page9 = 19,
        General = 20,
        Other = 21,
        Radio = 22
    }

}
