using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// A rule of a collection: an optional display condition and one SNMP operation (its type, a
/// target name, and the data definition entries it reads).
/// </summary>
internal sealed class RuleDefinition
{
    public JObject Condition { get; set; }
    public RuleOperation Operation { get; set; }

    internal sealed class RuleOperation
    {
        public string Type { get; set; }
        public string Target { get; set; }
        public List<DataDefinitionEntry> DataDefinitions { get; set; }
    }
}
