using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JALVATRA.RadioTools.Devices.Storage
{
    /// <summary>
    /// Writes the storage files as indented JSON and reads them back. A setup file that holds a
    /// bare list of device definitions, as CreateStorage writes it, reads as that list.
    /// </summary>
    internal static class DeviceStorageJsonSerializer
    {
        public static string Serialize(object data)
        {
            return JsonConvert.SerializeObject(data, Formatting.Indented);
        }

        /// <summary>
        /// Text that is not JSON throws a JsonReaderException.
        /// </summary>
        public static DeviceStorageData Deserialize(string rawData)
        {
            JToken token = JToken.Parse(rawData);
            if (token is JArray)
            {
                return new DeviceStorageData { Devices = token.ToObject<List<DeviceDefinition>>() };
            }

            return token.ToObject<DeviceStorageData>();
        }

        public static DevicesData DeserializeDeviceData(string rawData)
        {
            return JsonConvert.DeserializeObject<DevicesData>(rawData);
        }
    }
}
