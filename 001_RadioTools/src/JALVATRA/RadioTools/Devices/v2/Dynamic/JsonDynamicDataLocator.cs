using JALVATRA.RadioTools.Devices.v2.Collections;
using JALVATRA.RadioTools.Devices.v2.Definitions;
using JALVATRA.RadioTools.Devices.v2.Views;
using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    public abstract class JsonDynamicDataLocator : DynamicDataLocator
    {
        private string deviceCollectionsFileName = StringTable.ToOid(199452092);
        private string deviceDataFileName = StringTable.ToOid(199452067);
        private string deviceViewsFileName = StringTable.ToOid(199452041);

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected JsonDynamicDataLocator() { }

        /// <summary>
        /// Return the text content for the specified file.
        /// </summary>
        /// <param name="filename">The name of the file containing the requested data.</param>
        /// <returns>The text content of the file.</returns>
        protected abstract string GetTextContent(string filename);

        /// <summary>
        /// Returns the filename of the command and operation definitions.
        /// </summary>
        protected string DeviceCollectionsFileName { get => deviceCollectionsFileName; set => deviceCollectionsFileName = value; }

        /// <summary>
        /// Returns the filename of the data definitions.
        /// </summary>
        protected string DeviceDataFileName { get => deviceDataFileName; set => deviceDataFileName = value; }

        /// <summary>
        /// Returns the filename of the device views.
        /// </summary>
        protected string DeviceViewsFileName { get => deviceViewsFileName; set => deviceViewsFileName = value; }

        /// <summary>
        /// A page is kept only when it lists the exact vendor name and at least one requested
        /// model, compared case-sensitively.
        /// </summary>
        private protected override List<UiPageState> LoadDataItems(string vendor, string[] models)
        {
            var vendor_p = vendor;
            var requestedModels = models.ToList();
            for (var i = 0; i < requestedModels.Count; i++)
            {
                //
                // This allows us the ability to specify a device as 'Vendor/Model' when resolving dynamic
                // device support. Not sure if/when this will ever be used, but support to remove the vendor
                // plub the delimiter.
                //
                if (requestedModels[i].StartsWith(vendor_p + "/", System.StringComparison.OrdinalIgnoreCase))
                {
                    requestedModels[i] = requestedModels[i].Replace(vendor_p + "/", string.Empty);
                }
            }

            return PageParser.DeserializeAll(GetTextContent(DeviceCollectionsFileName))
                                   .Where(hr => hr.Vendors.Any(u => u.Name == vendor_p))
                                   .Where(hr => hr.Devices.Any(u => requestedModels.Any(x => x == u.Model))).ToList();
        }

        /// <summary>
        /// Returns every definition in the file, whatever vendor or models are asked for.
        /// </summary>
        protected override List<DataDefinition> GetDeviceDataDefinitionsInternal(string vendor, string[] models)
        {
            return DefinitionLoader.LoadDefinitions(GetTextContent(DeviceDataFileName));
        }

        protected override List<DeviceViewDefinition> GetDeviceViewsInternal(string vendor, string[] models)
        {
            var vendor_p = vendor;
            var requestedModels = models.ToList();
            for (var i = 0; i < requestedModels.Count; i++)
            {
                //
                // This allows us the ability to specify a device as 'Vendor/Model' when resolving dynamic
                // device support. Not sure if/when this will ever be used, but support to remove the vendor
                // plub the delimiter.
                //
                if (requestedModels[i].StartsWith(vendor_p + "/", System.StringComparison.OrdinalIgnoreCase))
                {
                    requestedModels[i] = requestedModels[i].Replace(vendor_p + "/", string.Empty);
                }
            }

            // Views need an exact vendor match and at least one shared model.
            return DeviceViewJson.DeserializeViewList(GetTextContent(DeviceViewsFileName))
                                           .Where(op => op.Vendor == vendor_p)
                                           .Where(op => requestedModels.Any(m => op.Models.Any(u => u == m)))
                                           .ToList();
        }
    }
}
