using JALVATRA.RadioTools.Devices.v2.Definitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Serialization
{
    /// <summary>
    /// Defines the behavior of an object that can convert a device's string-based
    /// data type into a generic data map.
    /// </summary>
    public interface IDeviceDataSerializer
    {
        /// <summary>
        /// Converts a string-formatted collection of device data into a data map that
        /// is keyed by the device's metrics, where each value is a map of additional
        /// information about the data.
        /// </summary>
        /// <remarks>
        /// The host will parse a device's output into a data map.  This method will
        /// covert that safe data map into one based on the device's metrics.  Related
        /// information about the data value, particularly for complex types like
        /// TimeSpan and SerialConfiguration, will be in a sub dictionary where the
        /// key has the few names: "Days", "Hours", "Minutes", and "Seconds".
        /// Serializer implementations must consider that these names are not a constraint.
        /// </remarks>
        /// <param name="rawData">Device data parsed out of the input safe data string.</param>
        /// <returns>A data map keyed by each DeviceMetric defined for the device.</returns>
        Dictionary<DeviceMetric, Dictionary<string, string>> Deserialize(string rawData);

        /// <summary>
        /// Serializes a collection of device data (keyed by device metric) into a
        /// string representation compatible.
        /// </summary>
        /// <param name="deviceData">Collection of data keyed by device metric.</param>
        /// <returns>String containing serialized data suitable for forwarding to the host for further processing.</returns>
        string Serialize(Dictionary<DeviceMetric, string> deviceData);

        /// <summary>
        /// Serializes a device metric and associated collection of element data (also keyed
        /// by metric) into a string representation.
        /// </summary>
        /// <remarks>
        /// This overload is used to support metrics types that define complex types, like
        /// TimeSpan that contains optional Days, Hours, Minutes, and Seconds key/value
        /// entries, or SerialConfiguration values that define BaudRate, DataBits, StopBits,
        /// and Parity.
        /// </remarks>
        /// <param name="deviceData">Collection of data keyed by device metric.  The value of this
        /// dictionary is another dictionary that maps data about the device metric using its name.
        /// For example [BOOTUPTIME, [[DAYS,2],[HOURS,4],[MINUTES,31],[SECONDS,20]]]</param>
        /// <returns>String containing serialized data suitable for forwarding to the host for further processing.</returns>
        string Serialize(Dictionary<DeviceMetric, Dictionary<String, String>> deviceData);

        /// <summary>
        /// Passes the raw device produce returned from a query to the serializer to see
        /// if the data contains sufficient information to looks up a location specific
        /// device model.
        /// </summary>
        /// <param name="rawData">The raw safe data returned from the device.</param>
        /// <returns>The model name or "Unknown" if the device's response lacks sufficient
        /// information to determine which definition to use for processing data.
        /// </returns>
        String DetectDeviceModel(string rawData);
    }
}
