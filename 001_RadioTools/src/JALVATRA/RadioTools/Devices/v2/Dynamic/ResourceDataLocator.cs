/*
 * Supplies text to the JSON data locator from resources embedded in the executing assembly. It
 * reads in full the one resource that ResourceNameFilter accepts for the requested file name.
 */
using System.IO;
using System.Linq;
using System.Reflection;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic
{
    public partial class ResourceDataLocator : JsonDynamicDataLocator
    {
        private readonly Assembly assembly;

        public ResourceDataLocator()
        {
            assembly = Assembly.GetExecutingAssembly();
        }

        protected override string GetTextContent(string filename)
        {
            var filter = new ResourceNameFilter();
            filter.fileName = filename;
            // Single throws InvalidOperationException when no name or several names match. For
            // example, "cfg.json" matches both "A.cfg.json" and "B.cfg.json" and so throws. The
            // "." prefix in the filter keeps "xcfg.json" from matching.
            string resourceName = assembly.GetManifestResourceNames().Single(filter.Matches);
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private sealed partial class ResourceNameFilter
        {
            public string fileName;

            /// <summary>
            /// A resource named by the file name alone or ending with "." and the file name.
            /// </summary>
            public bool Matches(string resourceName)
            {
                return resourceName == fileName || resourceName.EndsWith("." + fileName);
            }
        }
    }
}
