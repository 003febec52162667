/*
 * A class-level attribute, allowed at most once per class, that names a vendor and one or more
 * model names. The constructor rejects a null vendor, a null array and an empty array before the
 * properties can be read.
 */
using System;

namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DeviceSetupAttribute : Attribute
    {
        private readonly string vendorName;
        private readonly string[] modelNames;

        /// <summary>
        /// The modelNames array is kept exactly as passed. Its individual elements are not checked
        /// for null.
        /// </summary>
        public DeviceSetupAttribute(string vendorName, params string[] modelNames)
        {
            this.vendorName = vendorName ?? throw new ArgumentNullException(nameof(vendorName));
            this.modelNames = modelNames ?? throw new ArgumentNullException(nameof(modelNames));

            // Through params, a call with only a vendor name compiles with an empty array. This
            // check turns that call into an ArgumentException, so ModelName's read of element 0
            // cannot go out of range.
            if (modelNames.Length < 1)
            {
                throw new ArgumentException($"Model names collection should contain at least one element to enable matching by model name.", nameof(modelNames));
            }
        }

        public string VendorName
        {
            get { return vendorName; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller can overwrite its elements, including the
        /// one ModelName reads.
        /// </summary>
        public string[] ModelNames
        {
            get { return modelNames; }
        }

        /// <summary>
        ///     Primary model name, the first from ModelNames array.
        /// </summary>
        public string ModelName
        {
            get { return ModelNames[0]; }
        }
    }
}
