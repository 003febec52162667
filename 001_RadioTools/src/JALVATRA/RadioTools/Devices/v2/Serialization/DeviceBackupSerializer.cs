/*
 * Wraps device data in a small envelope and converts it to and from indented JSON with
 * Newtonsoft.Json. The string overload fills in the envelope's creator, version and creation time
 * before serializing. Both directions share one settings object, so enums are written as names and
 * dates are handled as UTC in ISO 8601 form.
 */
using System;

namespace JALVATRA.RadioTools.Devices.v2.Serialization
{
    public static class DeviceBackupSerializer
    {
        /// <summary>
        /// Shared and read-only, and used by both Serialize and Deserialize, so dates are written
        /// and read under the same rules.
        /// </summary>
        private static readonly Newtonsoft.Json.JsonSerializerSettings SerializationSettings =
            new Newtonsoft.Json.JsonSerializerSettings()
            {
                Converters = new System.Collections.Generic.List<Newtonsoft.Json.JsonConverter>()
                    {
                        new Newtonsoft.Json.Converters.StringEnumConverter()
                    },
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat
            };

        public static string Serialize(string deviceData)
        {
            DataFormat data = new DataFormat();
            data.Creator = "JALVATRA Technologies";
            data.CreatorVersion = "1.0";
            // DateTime.Now is local time; with DateTimeZoneHandling.Utc the serializer converts it
            // to UTC when writing.
            data.CreatedDate = DateTime.Now;
            data.DeviceData = deviceData;

            return Serialize(data);
        }

        public static string Serialize(DataFormat data)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(
                data, Newtonsoft.Json.Formatting.Indented, DeviceBackupSerializer.SerializationSettings);
        }

        /// <summary>
        /// Returns whatever JSON.NET builds. Dates read back are UTC, not the local time stamped in
        /// Serialize.
        /// </summary>
        public static DataFormat Deserialize(string rawData)
        {
            DataFormat format = Newtonsoft.Json.JsonConvert.DeserializeObject<DataFormat>(rawData,
                DeviceBackupSerializer.SerializationSettings);

            return format;
        }


        #region classes
        /// <summary>
        /// Plain settable properties, so JSON.NET can fill them when reading.
        /// </summary>
        public class DataFormat
        {
            #region properties
            private string Creator_;
            public string Creator
            {
                get { return this.Creator_; }
                set { this.Creator_ = value; }
            }

            private string CreatorVersion_;
            public string CreatorVersion
            {
                get { return this.CreatorVersion_; }
                set { this.CreatorVersion_ = value; }
            }

            private DateTime CreatedDate_;
            public DateTime CreatedDate
            {
                get { return this.CreatedDate_; }
                set { this.CreatedDate_ = value; }
            }

            private string DeviceData_;
            public string DeviceData
            {
                get { return this.DeviceData_; }
                set { this.DeviceData_ = value; }
            }
            #endregion
        }
        #endregion
    }
}
