namespace JALVATRA.RadioTools.Devices.v2.Mappers
{
    /// <summary>Converts a value from a textual representation to its data format and back.</summary>
    /// <remarks>
    /// <para>
    /// Implementations of this interface expect to be located as part of
    /// the metadata for metric definitions using the Mapper attribute.
    /// Metadata = <DATA ... MAPPER=""><DATA>
    /// C# Code  = [MAPPER::...]
    /// </para>
    /// <para>
    /// Mapper implementations resolve values according to
    /// a specific Analyzer and Metric definition and require
    /// all lookup information to come from a MappingContext.
    /// </para>
    /// <para>
    /// Implementations of this interface must provide implementations
    /// that do not depend on external resources such as database or
    /// runtime configuration objects.
    /// </para>
    /// </remarks>
    public interface IValueMapper
    {
        /// <summary>Performs conversion from raw data value to textual formatted value.</summary>
        /// <param name="data">The raw data value.</param>
        /// <param name="context">A MappingContext providing information needed to translate the raw data.</param>
        /// <returns>A text representation for value.</returns>
        string FormatValue(string data, MappingContext context);

        /// <summary>Performs conversion from textual formatted value to raw data value.</summary>
        /// <param name="value">The textual value.</param>
        /// <param name="context">A MappingContext providing information needed to translate the text into a data value.</param>
        /// <returns>A data representation for value.</returns>
        string ConvertToData(string value, MappingContext context);
    }
}
