using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Objects.Narrowband;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
   // "199476848": the narrowband model id that SupportedModel offers and PulseNetFileProcessor
   // creates, named as the string-table stand-in returns it.
   [DeviceSetup( "GE", "DLink", "199476848" )]
   public partial class NarrowbandDevice : GenericDevice, IEndpoint
   {
      private NarrowbandConnectionProperties m_connectionProperties = null;

      /// <summary>
      /// The register 1279 data that opens the unit's SNMP tables, and the warning when that fails.
      /// </summary>
      public const string OPEN_SNMP_CODE = "";
      public const string SNMP_NOT_ENABLED = "The narrowband unit did not open its SNMP tables.";

      /// <summary>
      /// The fields of a MAC forwarding table record, in register order.
      /// </summary>
      public static readonly string[] MacForwardingTableMetricName = { "Timestamp", "Source", "Destination" };

      public NarrowbandDevice() : base()
      {
         // Default to IP connection type
         SetValue( GenericDevice.Metrics.ConnectionType, Constants.NarrowbandIPConnectionType );
      }

      /// <summary>
      /// Expand CompositeDeviceMetrics (like MAC Routes)
      /// </summary>
      protected override IDictionary<DeviceMetric, MetricMetadata> InternalGetDeviceMetricsMetadata()
      {
         // The base dictionary already holds every declared metric, including the composite
         // entries; the contained metrics are appended to it.
         var metadataDictionary = base.InternalGetDeviceMetricsMetadata();

         // Take a snapshot of the keys with ToList, because adding to the dictionary while
         // enumerating its live Keys collection would throw.
         var compositeMetrics = metadataDictionary.Keys.OfType<CompositeDeviceMetric>().ToList();

         foreach (var compositeMetric in compositeMetrics)
         {
            // The false argument is passed as it stands to GetMetricFieldsOf; the fields come from
            // the composite's CompositionClassType, not from this device's Metrics class.
            var containedMetrics = GenericDevice.GetMetricFieldsOf( compositeMetric.CompositionClassType, false );

            foreach (var metricInfo in containedMetrics)
            {
               var containedMetric = (DeviceMetric)metricInfo.GetValue( this );
               // Metadata for a contained metric is built from its own field and attributes, the
               // same way as for a top-level metric.
               var containedMetricMetadata = GenericDevice.ExtractMetricMetadata( containedMetric, metricInfo, this );
               // Dictionary.Add throws on a duplicate key, so a contained metric must not also be
               // declared elsewhere, and two composites must not share one.
               metadataDictionary.Add( containedMetric, containedMetricMetadata );
            }
         }

         return metadataDictionary;
      }

      public NarrowbandConnectionProperties ConnectionProperties
      {
         get
         {
            // The validated properties are cached. A failed check throws and leaves the cache
            // null, so every later read validates again until the values are fixed.
            if (m_connectionProperties == null)
            {
               var ipAddress = GetIpAddress();
               // The IP is checked before the port and unit ID, so the first invalid value is the
               // only one reported.
               if (!DataValidation.IsValidIP( ipAddress ))
               {
                  throw new Exception( string.Format( Strings.NarrowbandErrorNoValidIP, ipAddress ) );
               }

               int ipPort;
               var portAsString = GetIpPort();
               // TryParse accepts any Int32 text, so a negative or out-of-range port such as
               // "70000" passes here.
               if (!int.TryParse( portAsString, out ipPort ))
               {
                  throw new Exception( string.Format( Strings.NarrowbandErrorNoValidIpPort, portAsString ) );
               }

               int unitID;
               var unitIdAsString = GetDeviceUnitID();
               if (!int.TryParse( unitIdAsString, out unitID ))
               {
                  throw new Exception( string.Format( Strings.NarrowbandErrorNoUnitID, unitIdAsString ) );
               }

               m_connectionProperties = new NarrowbandConnectionProperties( ipAddress, ipPort, unitID );
            }

            return m_connectionProperties;
         }
      }

      public void SetConnectionProperties(string ipAddress, int ipPort, int unitID)
      {
         // Clear the cache first so the next read of ConnectionProperties validates and rebuilds
         // from the new values rather than returning the old ones.
         m_connectionProperties = null;

         SetValue( Metrics.DeviceIpAddress, ipAddress );
         // Port and unit ID are stored as text and parsed back with int.TryParse when the cache is
         // rebuilt.
         SetValue( Metrics.DeviceIpPort, ipPort.ToString() );
         SetValue( Metrics.DeviceUnitID, unitID.ToString() );
      }

      /// <summary>
      /// Returns true if the model is specified (not null, not empty, not white space)
      /// </summary>
      /// <remarks>
      /// Use for preconnect validation of connection properties
      /// </remarks>
      public bool IsModelSpecified()
      {
         return !string.IsNullOrWhiteSpace( this[Metrics.Summary.DeviceModel] );
      }

      /// <summary>
      /// Returns true if the model indicates a TransNET model.
      /// </summary>
      public bool IsTransNETModel()
      {
         // Case-insensitive substring match anywhere in the model text. A null model counts as
         // empty and gives false.
         return (this[Metrics.Summary.DeviceModel] ?? string.Empty).IndexOf( "55" + "16-" + "002" + "1",
            StringComparison.OrdinalIgnoreCase ) != -1;
      }

      public bool Is9810Model()
      {
         return (this[Metrics.Summary.DeviceModel] ?? string.Empty).IndexOf( "55" + "16-" + "002" + "2",
            StringComparison.OrdinalIgnoreCase ) != -1;
      }

      public bool IsSDModel()
      {
         var model = this[Metrics.Summary.DeviceModel] ?? string.Empty;
         // StartsWith here is case-sensitive and matches only at the start, unlike the IndexOf
         // checks above.
         return model.StartsWith( "88" + "20-" ) || model.StartsWith( "88" + "21-" );
      }

      public bool IsX7X0Model()
      {
         // Unanchored match anywhere in the model text. The class [114] lists 1 twice, so it
         // accepts the digit 1 or 4 in that position.
         return Regex.IsMatch( this[Metrics.Summary.DeviceModel] ?? string.Empty, "7[114]20-" );
      }

      public bool IsX8X0Model()
      {
         return Regex.IsMatch( this[Metrics.Summary.DeviceModel] ?? string.Empty, "8[114]20-" );
      }

      /// <summary>
      /// Returns a boolean indicating if the device is known to support external power control.
      /// </summary>
      public bool IsPowerContactSupported()
      {
         // True if either family check matches. An unknown or empty model gives false.
         return IsTransNETModel() || IsSDModel();
      }

      public static bool IsNoResult(string value)
      {
         // Null, empty and whitespace-only replies all count as no result.
         return string.IsNullOrWhiteSpace( value );
      }

      public string GetIpAddress()
      {
         return this[Metrics.DeviceIpAddress];
      }

      public string GetIpPort()
      {
         return this[Metrics.DeviceIpPort];
      }

      public string GetDeviceUnitID()
      {
         return this[Metrics.DeviceUnitID];
      }
   }
}
