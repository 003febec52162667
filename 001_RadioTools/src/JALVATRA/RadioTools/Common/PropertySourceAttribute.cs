using System;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Marks a settings property that is stored in the settings file under SourceName
    /// (DefaultSettings reads and writes only properties that carry it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PropertySourceAttribute : Attribute
    {
        public PropertySourceAttribute(string sourceName)
        {
            SourceName = sourceName;
        }

        public string SourceName { get; private set; }
    }

    /// <summary>
    /// Marks a DefaultSettings property that holds a group of settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PropertyGroupAttribute : Attribute
    {
    }
}
