using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Devices.v2.Mappers
{
    /// <summary>
    /// Defines an object that provides the list of values used for
    /// enumeration metric.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Implementations of this interface are used to dynamically
    /// generate the 'acceptable values' or 'possible values'
    /// associated with an enumerated metric.
    /// </para>
    /// <para>
    /// The interface allows the implementation to be associated
    /// with a MAPPER attribute within the metadata file.
    ///
    /// Metadata = <DATA ... MAPPER=""><DATA>
    /// C# Code  = [MAPPER::...]
    /// </para>
    /// </remarks>
    ///
    public interface IEnumerationMapper
    {
        /// <summary>Returns a list of acceptable raw device data values for an enumerated metric.</summary>
        /// <param name="context">A DataMapping context describing the environment in which to perform
        /// the execution.</param>
        /// <returns>The list of raw device data values if known.</returns>
        IEnumerable<string> GetAcceptableDataValues(MappingContext context);

        /// <summary>Returns a list of possible values for an enumerated metric when converting
        /// raw device data into a textual format.</summary>
        /// <param name="context">A DataMapping context describing the environment in which to perform
        /// the execution.</param>
        /// <returns>The list of textual values that could result from a conversion of raw device
        /// data into a textual value.</returns>
        IEnumerable<string> GetPossibleFormattedValues(MappingContext context);
    }
}
