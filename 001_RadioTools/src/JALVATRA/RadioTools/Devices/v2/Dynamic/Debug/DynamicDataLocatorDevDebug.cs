/*
 * Supplies the JSON locator's file text by reading each requested file from the directory given at
 * construction, combined with the file name.
 */
using JALVATRA.RadioTools.Devices.v2.Definitions;
using System;
using System.IO;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Debug
{
    public class DynamicDataLocatorDevDebug : JsonDynamicDataLocator
    {
        private readonly string dataDirectory;

        public DynamicDataLocatorDevDebug(string dataDirectory)
        {
            // Only a null, empty or whitespace path is rejected here; a directory that does not
            // exist fails later, when a file is read.
            if(string.IsNullOrWhiteSpace(dataDirectory))
            {
                throw new ArgumentException("This library is generic; it does not support static embedded connectivity to Squire data. Instead, provide a valid absolute path to the static JSON files. The path '" + dataDirectory + "' provided does not yield an operational resource.", "dataDirectory");
            }

            this.dataDirectory = dataDirectory;
        }

        protected override string GetTextContent(string filename)
        {
            return File.ReadAllText(Path.Combine(dataDirectory, filename));
        }
    }
}
