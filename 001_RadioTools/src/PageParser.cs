/*
 * Turns a JSON text of page definitions into UiPageState objects. DeserializeAll deserializes the
 * text with Newtonsoft.Json, and ToPageState copies each page's fields and turns every rule into
 * an SnmpOperation inside one SnmpOperationBatch per page, with each data definition becoming an
 * SnmpOperationOID. The Parse helpers map free text to enums and fall back to Get, Unset or
 * Unspecified when nothing matches. The only shared state is one compiled regex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Collections;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
internal static class PageParser {
    /// <summary>
    /// ParseEnumValues reads two named groups from each match, one of them parsed as an integer.
    /// </summary>
    private static readonly Regex EnumValuePattern = new Regex(StringTable.ToOid(199472724), RegexOptions.Compiled);
    /// <summary>
    /// Pages keep the order they have in the JSON, and blank input throws before any parsing.
    /// </summary>
    public static List<UiPageState> DeserializeAll(string a)
    {
        List<PageDefinition> l = DeserializePages(a);
        List<UiPageState> ps = new List<UiPageState>();
        foreach (PageDefinition channel in l)
        {
            ps.Add(ToPageState(channel));
        }
        return ps;
    }

    private static UiPageState ToPageState(PageDefinition a)
    {
        var r = new UiPageState();
        r.SetText(a.Text);
        r.SetLabel(a.Label);
        r.SetPage(ParsePage(a.Page));
        r.SetPrefix(a.Prefix);
        // Missing vendor or device lists become empty lists rather than null.
        r.Vendors = a.Vendors ?? new List<PageVendor>();
        r.Devices = a.Devices ?? new List<PageDevice>();
        // The index is set only for integer text: "3" gives 3, while null, "" or "x" leave
        // UiPageState's own default.
        int cid = 0;
        if (int.TryParse(a.Index, out cid))
        {
            r.SetIndex(cid);
        }
        // The rule loop appends through r.Handler().GetOperations(), so the batch and its empty
        // list must be set first.
        var handler = new SnmpOperationBatch();
        handler.SetOperations(new List<SnmpOperation>());
        r.SetHandler(handler);

        foreach (RuleDefinition snmp in a.Rules.Items)
        {
            var p = new SnmpOperation();
            p.SetOperationType(ParseOperationType(snmp.Operation.Type));
            p.SetTargetName(snmp.Operation.Target);
            p.SetPayload(snmp.Condition);
            // Each data definition becomes one SnmpOperationOID, in the same order.
            p.SetOids(new List<SnmpOperationOID>(snmp.Operation.DataDefinitions.Select(ToOperationOid)));
            r.Handler().GetOperations().Add(p);
        }
        return r;
    }

    private static SnmpOperationOID ToOperationOid(DataDefinitionEntry q)
    {
        // A blank Name is replaced by DataDefinitionId, a StringTable separator and DataId joined
        // together, e.g. ids "4" and "7" give "4", the separator, then "7".
        var id = new SnmpOperationOID
        {
            DataDefinitionId = q.DataDefinitionId,
            DataId = q.DataId,
            DisplayName = q.Comment,
            Name = string.IsNullOrWhiteSpace(q.Name) ? (q.DataDefinitionId + StringTable.ToOid(199471542) + q.DataId) : q.Name,
            Type = q.Type,
            Description = q.Description,
            AccessType = ParseAccessType(q.AccessType),
            Value = q.Value,
            ValueMeaning = ParseValueMeaning(q.ValueMeaning)
        };

        // Otherwise EnumValues keeps SnmpOperationOID's own initial value.
        if (!string.IsNullOrWhiteSpace(q.EnumValues))
        {
            id.EnumValues = ParseEnumValues(q.EnumValues); 
        }

        return id;
    }

    /// <summary>
    /// Pieces that do not match EnumValuePattern are skipped, so empty or unmatched text yields an
    /// empty dictionary.
    /// </summary>
    private static Dictionary<int, string> ParseEnumValues(string u)
    {
        var enumValues = new Dictionary<int, string>();
        string[] parts = u.Split(new[] { StringTable.ToOid(199478386) }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string part in parts)
        {
            Match match = EnumValuePattern.Match(part);
            if (match.Success)
            {
                // Assigning through the indexer means a repeated number keeps its last text
                // instead of throwing. int.Parse throws FormatException or OverflowException if
                // the captured text is not a valid Int32.
                enumValues[int.Parse(match.Groups[StringTable.ToOid(199475360)].Value)] = match.Groups[StringTable.ToOid(199471529)].Value;
            }
        }
        return enumValues;
    }

    /// <summary>
    /// Checks run in order with ordinal, case-sensitive Contains, so text holding both substrings
    /// becomes Table and anything else becomes Get.
    /// </summary>
    private static SnmpOperationType ParseOperationType(string a)
    {
        if (a.Contains(StringTable.ToOid(199471517)))
        {
            return SnmpOperationType.Table;
        }

        if (a.Contains(StringTable.ToOid(199471505)))
        {
            return SnmpOperationType.GetNext;
        }

        return SnmpOperationType.Get;
    }

    private static List<PageDefinition> DeserializePages(string a)
    {
        if (string.IsNullOrWhiteSpace(a))
        {
            throw new Exception(StringTable.ToOid(199471498));
        }

        // Text that does not already start with the opening token is wrapped with it and a closing
        // token before being deserialized as a list.
        // A text that already is a JSON array is not wrapped again.
        if (!a.Trim().StartsWith(StringTable.ToOid(199471576)) && !a.TrimStart().StartsWith("["))
        {
            a = StringTable.ToOid(199471576) + a + StringTable.ToOid(199484769);
        }

        // Malformed JSON makes JsonConvert throw here.
        var l = JsonConvert.DeserializeObject<List<PageDefinition>>(a);
        return l;
    }

    /// <summary>
    /// Only null or empty gives Page0. Two aliases each select Configuration and Performance, and
    /// any other text gives Unset.
    /// </summary>
    private static UIPage ParsePage(string a)
    {
        if (string.IsNullOrEmpty(a))
        {
            return UIPage.Page0;
        }

        string page = a.ToUpperInvariant();
        if (page == StringTable.ToOid(199471568))
        {
            return UIPage.Summary;
        }
        if (page == StringTable.ToOid(199471558) || page == StringTable.ToOid(199471413))
        {
            return UIPage.Configuration;
        }
        if (page == StringTable.ToOid(199471393) || page == StringTable.ToOid(199471386))
        {
            return UIPage.Performance; 
        }
        return UIPage.Unset;
    }

    /// <summary>
    /// Blank and unrecognised text both yield Unspecified. Other text is lower-cased with the
    /// invariant culture and compared exactly with eight StringTable names.
    /// </summary>
    private static MetricValueMeaning ParseValueMeaning(string a)
    {
        if (string.IsNullOrWhiteSpace(a))
        {
            return MetricValueMeaning.Unspecified;
        }

        string meaning = a.ToLowerInvariant();
        if (meaning == StringTable.ToOid(199471364))
        {
            return MetricValueMeaning.DeviceModel;
        }
        if (meaning == StringTable.ToOid(199471478))
        {
            return MetricValueMeaning.DeviceFunction;
        }
        if (meaning == StringTable.ToOid(199471453))
        {
            return MetricValueMeaning.FirmwareVersion;
        }
        if (meaning == StringTable.ToOid(199471435))
        {
            return MetricValueMeaning.RSSI;
        }
        if (meaning == StringTable.ToOid(199471292))
        {
            return MetricValueMeaning.SerialNumber;
        }
        if (meaning == StringTable.ToOid(199471273))
        {
            return MetricValueMeaning.SNR;
        }
        if (meaning == StringTable.ToOid(199471267))
        {
            return MetricValueMeaning.Temperature;
        }
        if (meaning == StringTable.ToOid(199471245))
        {
            return MetricValueMeaning.Uptime;
        }
        return MetricValueMeaning.Unspecified;
    }

    private static SnmpAccessType ParseAccessType(string a)
    {
        if (string.IsNullOrWhiteSpace(a))
        {
            return SnmpAccessType.Unspecified;
        }

        // Every occurrence of one StringTable substring is removed before comparing, so spellings
        // that differ only by it map to the same one of the five access types.
        string access = a.ToLowerInvariant().Replace(StringTable.ToOid(199477118), string.Empty);
        if (access == StringTable.ToOid(199471232))
        {
            return SnmpAccessType.NotAccessible;
        }
        if (access == StringTable.ToOid(199471340))
        {
            return SnmpAccessType.AccessibleForNotify;
        }
        if (access == StringTable.ToOid(199471319))
        {
            return SnmpAccessType.ReadOnly;
        }
        if (access == StringTable.ToOid(199471300))
        {
            return SnmpAccessType.ReadWrite;
        }
        if (access == StringTable.ToOid(199471156))
        {
            return SnmpAccessType.ReadCreate;
        }
        return SnmpAccessType.Unspecified;
    }
}
