/*
 * Binds a JSON rule: a "cond" string and an "snmpOperations" list of RuleDefinition items, each
 * null when its key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// SnmpOperationRule
/// </summary>
internal sealed class SnmpOperationRule
{
    [JsonProperty("cond")]
    public string Condition { get; set; }

    [JsonProperty("snmpOperations")]
    public List<RuleDefinition> SnmpOperations { get; set; }
}
