using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Views;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    public abstract class DynamicDataLocator : IDynamicDataLocator, IDeviceScanner
    {
        /// <summary>
        /// Returns the singleton instance of the data locator.
        /// </summary>
        public static readonly DynamicDataLocator Instance = new ResourceDataLocator();

        /// <summary>
        /// Returns the collection of command OIDs for all specified device model names from a specific vendors.
        /// </summary>
        /// <param name="vendor">The vendor of which the wanted device models belongs.</param>
        /// <param name="models">The models to gather command OIDs for.</param>
        /// <returns>Returns a list containing all requested device model command OIDs.</returns>
        private protected abstract List<UiPageState> LoadDataItems(string vendor, string[] models);
        /// <summary>
        /// Returns the device data definitions for the specified vendor and device models.
        /// </summary>
        /// <param name="vendor">The vendor of which the wanted device models belongs.</param>
        /// <param name="models">The models to gather command OIDs for.</param>
        /// <returns>A list of device data definitions.</returns>
        protected abstract List<DataDefinition> GetDeviceDataDefinitionsInternal(string vendor, string[] models);
        /// <summary>
        /// Returns the device view definitions for the specified vendor and device models.
        /// </summary>
        /// <param name="vendor">The vendor of which the wanted device models belongs.</param>
        /// <param name="models">The models to gather command OIDs for.</param>
        /// <returns>A list of device view definitions.</returns>
        protected abstract List<DeviceViewDefinition> GetDeviceViewsInternal(string vendor, string[] models);

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected DynamicDataLocator() { }

        /// <summary>
        /// Both arguments are checked here so the abstract loader can assume a vendor and at least
        /// one model.
        /// </summary>
        List<UiPageState> IDeviceScanner.Scan(string vendor, string[] models)
        {
            if (string.IsNullOrWhiteSpace(vendor))
                throw new ArgumentNullException("The vendor parameter is required.");
            if (models == null || models.Length == 0)
                throw new ArgumentNullException(StringTable.ToOid(199449460));

            return LoadDataItems(vendor, models);
        }

        /// <summary>
        /// Same checks as Scan; implementations may ignore the arguments.
        /// </summary>
        public List<DataDefinition> GetDeviceDataDefinitions(string vendor, string[] models)
        {
            if (string.IsNullOrWhiteSpace(vendor))
                throw new ArgumentNullException(StringTable.ToOid(199449449));
            if (models == null || models.Length == 0)
                throw new ArgumentNullException(StringTable.ToOid(199449442));

            return GetDeviceDataDefinitionsInternal(vendor, models);
        }

        /// <summary>
        /// Same vendor and model checks before delegating.
        /// </summary>
        public List<DeviceViewDefinition> GetDeviceViews(string vendor, string[] models)
        {
            if (string.IsNullOrWhiteSpace(vendor))
                throw new ArgumentNullException(StringTable.ToOid(199449431));
            if (models == null || models.Length == 0)
                throw new ArgumentNullException(StringTable.ToOid(199449416));

            return GetDeviceViewsInternal(vendor, models);
        }
    }
}
