/*
 * Turns a JSON command description into device operations and runs them over SNMP and SSH.
 * ImportJson and ProcessFields both fill parameter defaults with ApplyParameterDefaults.
 * CollectItems then walks the JSON into DeviceItem objects through CreateItem, which picks either
 * a shell-command item or an SNMP-set item. In export mode items carry no action and ImportJson
 * renders them as text lines; otherwise ProcessFields invokes each item's action in order,
 * reporting progress and logging the outcome per item. The SNMP device, SSH client and shell
 * wrapper are created lazily on first use, shared by all actions, and released by CloseConnections
 * when the task finishes.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Utilities;
using Lextm.SharpSnmpLib;
using Newtonsoft.Json.Linq;
using Renci.SshNet;

#endregion Imports

internal abstract partial class DeviceTaskBase : FieldExtractorBase
{
    /// <summary>
    /// Matches a brace-wrapped name whose text does not begin with "mib-", capturing the text
    /// inside: "{vlan}" matches with "vlan", while "{mib-ifIndex}" is not matched and stays in the
    /// command.
    /// </summary>
    private Regex placeholderRegex = new Regex(@"\{((?!mib-)[^\}]*)\}");

    /// <summary>
    /// Built on first use by GetSnmpDevice; CloseConnections only drops the reference.
    /// </summary>
    private JALVATRA.RadioTools.Devices.BaseSnmp snmpDevice;

    /// <summary>
    /// Cleared by ConnectSsh after each failed attempt and by CloseConnections, so the next
    /// GetSshClient call reconnects.
    /// </summary>
    private SshClient sshClient;

    private SshShellWrapper shellWrapper;

    /// <summary>
    /// Each getter creates its connection on first call and reuses it until CloseConnections nulls
    /// the field; the shell wrapper pulls in the SSH client, so asking for the shell also opens
    /// SSH, and the SSH retry window starts at the moment of that call.
    /// </summary>
    protected JALVATRA.RadioTools.Devices.BaseSnmp GetSnmpDevice() { return snmpDevice ?? (snmpDevice = CreateSnmpDevice()); }
    protected SshClient GetSshClient() { return sshClient ?? (sshClient = ConnectSsh(DateTime.Now)); }
    protected SshShellWrapper GetShellWrapper() { return shellWrapper ?? (shellWrapper = CreateShellWrapper()); }

    public override ConfigResult ImportJson(string json)
    {
        // SelectToken with errorWhenNoMatch set throws if data.commands is absent; the clone lets
        // defaults be written into the command tree without touching the parsed document.
        JObject commands = (JObject)JObject.Parse(json).SelectToken("data.commands", true).DeepClone();
        ConfigSource source = new ConfigSource();
        // Export mode: required parameters get fill-in text instead of a prompt, and items are
        // built without actions.
        ApplyParameterDefaults(commands, source, true);
        List<DeviceItem> items = CollectItems(commands, source, true).ToList();

        System.Text.StringBuilder script = new System.Text.StringBuilder();
        // Emits one line per item that has both a display name and an address; items lacking
        // either produce no line, so an empty command set yields empty text.
        foreach (DeviceItem item in items)
        {
            if (item.GetDisplayName() != null && item.GetAddress() != null)
            {
                script.AppendLine($"if {item.GetDisplayName()} == '{item.GetAddress()}' then return false end");
            }
        }
        ConfigResult result = new ConfigResult();
        result.SetText(script.ToString());
        return result;
    }

    protected override void OnStarting() { base.OnStarting(); }

    public override ConnectionMode Kind() { return ConnectionMode.TCP; }

    /// <summary>The device's system name, read over SNMP.</summary>
    public override string GetDisplayName()
    {
        return GetSnmpDevice().Get(JALVATRA.RadioTools.Devices.v2.Impl.OidStrings.SystemName).ToString();
    }

    /// <summary>The device's system description, read over SNMP.</summary>
    public override string GetDescription()
    {
        return GetSnmpDevice().Get(JALVATRA.RadioTools.Devices.v2.Impl.OidStrings.SystemDescription).ToString();
    }

    /// <summary>Runs the input as a command on the device's shell, or else alone over SSH, and returns its output.</summary>
    public override string BuildOutput(string input, bool option)
    {
        return option ? RunShellCommand(input) : RunSshCommand(input);
    }

    /// <summary>The diagnostic: the device answers over SNMP and lets an SSH session in.</summary>
    protected override bool Validate()
    {
        // The SNMP read matters only for its side effect: a failed query throws out of Validate
        // before SSH is tried.
        GetDescription();
        return GetSshClient().IsConnected;
    }

    protected override void OnFinished()
    {
        base.OnFinished();
        // Runs after base cleanup so all three connections are released and rebuilt on the next
        // use.
        CloseConnections();
    }

    protected override bool ProcessFields(JObject json, ConfigSource source)
    {
        // Live mode: required parameters raise the NoticeForRequiredVariable action request
        // instead of getting fill-in text.
        ApplyParameterDefaults(json, source, false);
        List<DeviceItem> items = CollectItems(json, source, false).ToList();
        // Hook that sees the full list before anything runs; the base does nothing.
        OnItemsCollected(items);
        if (Log.IsTraceEnabled)
        {
            Log.Trace("Discovered commands:");
            for (int index = 0; index < items.Count; index++)
            {
                Log.Trace("  [{0}] [NAME] {1}", index, items[index].GetName());
                Log.Trace("  [{0}] [COMMAND] {1}", index, items[index].GetValue());
            }
            Log.Trace("End ");
        }

        // The index advances inside the body, so logging and progress use 1-based positions.
        for (int index = 0; index < items.Count;)
        {
            // Cancellation is checked only between items; an item already running is not
            // interrupted.
            if (IsCancelRequested) throw new OperationCanceledException(StringTable.bpv(-2109438932));
            DeviceItem item = items[index++];
            Log.Trace("Executing command [{0}], command index [{1}] of [{2}]", item.GetName(), index, items.Count);
            // Each item takes two progress steps of 100 / (count*2) with integer division: for 3
            // items the step is 16, so item 1 reports 16 then 32 and item 3 reports 80 then 96.
            ReportProgress(100 / (items.Count * 2) * (index * 2 - 1), null);
            // Colons are trimmed from both ends of the name, so "Speed:" logs as "[Speed]".
            string prefix = $"[{item.GetName().Trim(':')}]";
            Log.Info(prefix + " Executing...");
            Thread.Sleep(50);
            source.RaiseCommandStarting();
            bool succeeded = false;
            // A failing action is logged at trace level and marked in the info line but does not
            // stop the remaining items; the method returns true either way.
            try
            {
                item.GetAction().Invoke();
                succeeded = true;
            }
            catch (Exception ex)
            {
                Log.Trace(ex, ex.Message);
            }
            Log.Info(prefix + " Execution", succeeded ? StringTable.bpv(-2109438837) : StringTable.bpv(-2109438824));
            ReportProgress(100 / (items.Count * 2) * (index * 2), null);
        }
        Log.Trace("Finished executing all commands...");
        return true;
    }

    protected virtual void OnItemsCollected(List<DeviceItem> items)
    {
    }

    protected virtual JALVATRA.RadioTools.Devices.BaseSnmp
        CreateSnmpDevice()
    {
        // Authentication is fixed to MD5 with no privacy; the read-timeout setting is in seconds
        // while the device takes milliseconds, so 5 becomes 5000.
        return new JALVATRA.RadioTools.Devices.BaseSnmp(new SnmpConnectionProperties(CurrentSettings().GetHost(), CurrentSettings().GetPort(),
                CurrentSettings().GetAuthPassword(), CurrentSettings().GetPrivacyPassword(), CurrentSettings().GetVersion(), AuthenticationDigests.MD5, PrivacyProtocols.None, null))
        { Timeout = CurrentSettings().GetReadTimeout() * 1000 };
    }

    private static string
        ReadParameterValue(string key, ref ParameterSource parameters)
    {
        // Returns null when the key is absent; for an array only the first element is used, so
        // ["4","8"] gives "4", and an empty array throws on the index.
        if (!JTokenExtensions.HasToken(parameters.Json, key))
        {
            return null;
        }
        JToken token = parameters.Json.SelectToken(key);
        JArray array = token as JArray;
        if (array == null)
        {
            return token.ToString();
        }

        return array[0].ToString();
    }

    protected virtual SshClient
        ConnectSsh(DateTime started)
    {
        Exception lastError = null;
        // The retry-count setting acts as a time budget in seconds measured from started; attempts
        // repeat until that much time has passed, and a budget of zero or less makes no attempt
        // and throws the generic timeout error.
        while ((DateTime.Now - started).TotalSeconds < CurrentSettings().GetRetryCount())
        {
            ThrowIfCancelled(true);
            if (lastError != null)
            {
                Log.Debug("Retrying to connect the SSH");
            }
            try
            {
                // The community setting is logged as the username and passed to the connection
                // builder together with the username setting.
                Log.Trace($"Connecting to [{CurrentSettings().GetHost()}] using [ssh] and port [{SshConnectionBuilder.SshPort}], Username [{CurrentSettings().GetCommunity()}]");
                SshClient client = new SshClient(SshConnectionBuilder.Build(CurrentSettings().GetHost(), SshConnectionBuilder.SshPort, CurrentSettings().GetCommunity(), CurrentSettings().GetUserName()));
                // Per-attempt timeout in seconds, separate from the overall retry budget.
                client.ConnectionInfo.Timeout = System.TimeSpan.FromSeconds(CurrentSettings().GetTimeout());
                client.Connect();
                return client;
            }
            catch (Exception ex)
            {
                Log.Trace("@@@ __n4f290faeb2ee56a22d4f2782 exception ---> " + ex.Message);
                sshClient = null;
                // Only SSH timeout and connection errors are retried; any other failure, such as
                // an authentication error, propagates at once.
                if (ex is Renci.SshNet.Common.SshOperationTimeoutException ||
                    ex is Renci.SshNet.Common.SshConnectionException)
                {
                    lastError = ex;
                }
                else
                {
                    throw;
                }
            }
        }

        // When time runs out the last retryable error is rethrown, so the caller sees the real
        // cause.
        throw lastError ?? new Exception("Cannot create SSH client due to timeout");
    }

    protected virtual SshShellWrapper
        CreateShellWrapper()
    {
        // Opens SSH through the lazy getter if needed; the wrapper gets a five-second timeout and
        // a fixed table string.
        var wrapper = new SshShellWrapper(GetSshClient(), TimeSpan.FromMilliseconds(5000),
            StringTable.bpv(-2109392173));
        // Discards whatever the shell printed before the first command so it does not appear in
        // that command's output.
        wrapper.ClearBuffer();
        return wrapper;
    }

    protected virtual void CloseConnections()
    {
        // Each field is cleared before disposal, so a later getter builds a fresh connection even
        // if disposal throws; the shell is closed before the client it runs on.
        snmpDevice = null;
        if (shellWrapper != null)
        {
            SshShellWrapper wrapper = shellWrapper;
            shellWrapper = null;
            wrapper.Dispose();
        }
        if (sshClient != null)
        {
            SshClient client = sshClient;
            sshClient = null;
            if (client.IsConnected)
            {
                // A connected client is disconnected on a worker task and waited on for at most
                // ten seconds, so a hanging disconnect blocks shutdown no longer than that; a
                // client that is not connected is disposed directly.
                Task.Factory.StartNew(() => client.Disconnect()).Wait(10000);
            }
            else
            {
                client.Dispose();
            }
        }
    }

    /// <summary>
    /// Wraps the JSON so ReadParameterValue can take it by reference.
    /// </summary>
    private struct ParameterSource
    {
        public JObject Json;
    }

    /// <summary>
    /// Only "port-count" and "config" are examined: a value of "4" copies the matching
    /// "multiply-by:" entry's value, a value of "8" marks the key as required, and other values
    /// change nothing. A missing value falls back to fixed table text.
    /// </summary>
    protected virtual void ApplyParameterDefaults(JObject json, ConfigSource source, bool forExport)
    {
        Dictionary<string, string> required = new Dictionary<string, string>();
        Dictionary<string, string> multiplied;
        ParameterSource parameters;
        parameters.Json = json;
        multiplied = new Dictionary<string, string>();
        if (JTokenExtensions.HasToken(parameters.Json, "port-count"))
        {
            var portCount = ReadParameterValue("port-count", ref parameters) ?? StringTable.bpv(-2109438447);
            if (portCount == "4" && JTokenExtensions.HasToken(parameters.Json, "multiply-by:port-count"))
            {
                multiplied.Add("port-count", ReadParameterValue("multiply-by:port-count", ref parameters));
            }

            if (portCount == "8")
            {
                required.Add("port-count", string.Empty);
            }
        }
        if (JTokenExtensions.HasToken(parameters.Json, "config"))
        {
            var config = ReadParameterValue("config", ref parameters) ?? StringTable.bpv(-2109438447);
            if (config == "4" && JTokenExtensions.HasToken(parameters.Json, "multiply-by:config"))
            {
                multiplied.Add("config", ReadParameterValue("multiply-by:config", ref parameters));
            }

            if (config == "8")
            {
                required.Add("config", string.Empty);
            }
        }

        // In export mode each required key gets visible fill-in text; otherwise the keys are
        // handed to RaiseActionRequested as a dictionary.
        if (required.Count > 0)
        {
            if (forExport)
                foreach (string key in required.Keys.ToList())
                {
                    required[key] = "{--PLEASE SPECIFY A VALUE HERE--}";
                }
            else RaiseActionRequested(this, "NoticeForRequiredVariable", required);
        }
        // Writes each collected value into the key's "value" property; in live mode a required key
        // is written with the dictionary's value at this point, which starts empty.
        foreach (KeyValuePair<string, string> pair in multiplied.Concat(required))
        {
            string value = pair.Value;
            parameters.Json.SelectToken(pair.Key)["value"] = value;
        }
    }

    private sealed partial class ItemCollectionContext
    {
        public ConfigSource Parameters;

        /// <summary>Reports the item's value under its name with the run's values.</summary>
        public void AddItemSetting(DeviceItem item)
        {
            // Settings are keyed by item name, so a later item with the same name overwrites the
            // earlier value.
            Parameters.GetSettings()[item.GetName()] = item.GetValue();
        }
    }

    protected virtual IEnumerable<DeviceItem>
        CollectItems(JObject json, ConfigSource source, bool forExport)
    {
        ItemCollectionContext context = new ItemCollectionContext();
        context.Parameters = source;
        List<DeviceItem> items = new List<DeviceItem>();
        JObject node;
        // The properties are copied to a list first; only object-valued top-level properties are
        // visited, and plain numbers or strings are skipped.
        foreach (KeyValuePair<string, JToken> pair in ((IEnumerable<KeyValuePair<string, JToken>>)json).ToList())
        {
            if ((node = pair.Value as JObject) != null)
            {
                CollectItem(items, pair.Key, node, json, context.Parameters, forExport);
            }
        }
        // After all items exist, each one's value is recorded in the source settings.
        items.ForEach(context.AddItemSetting);
        return items;
    }

    protected virtual void
        CollectItem(
            List<DeviceItem> items,
            string key,
            JObject node,
            JObject root,
            ConfigSource source,
            bool forExport)
    {
        DeviceItem item;
        // A node with a command becomes one item; otherwise its direct children with a command do,
        // and anything nested deeper is ignored. A null result from CreateItem adds nothing.
        if (JTokenExtensions.HasToken(node, "command"))
        {
            if ((item = this.CreateItem(key, node, root, forExport)) != null)
            {
                items.Add(item);
            }
        }
        else
        {
            JObject child;
            DeviceItem childItem;
            foreach (KeyValuePair<string, JToken> pair in ((IEnumerable<KeyValuePair<string, JToken>>)node).ToList())
            {
                if ((child = pair.Value as JObject) != null && JTokenExtensions.HasToken(pair.Value, "command"))
                {
                    if ((childItem = this.CreateItem(pair.Key, child, root, forExport)) != null)
                    {
                        items.Add(childItem);
                    }
                }
            }
        }
    }

    protected virtual string NormalizeName(string name)
    {
        // Example: "Rate_Limit==10" becomes "Rate_Limit::10" after the = step, "Rate Limit::10"
        // after the underscore step and "Rate Limit-10" after the :: step; each parenthesis turns
        // into "-".
        return name.Replace("(", "-").Replace(")", "-").Replace("=", ":").Replace('_', ' ').Replace("::", "-").Trim();
    }

    private DeviceItem CreateItem(
        string name,
        JObject node,
        JObject root,
        bool forExport)
    {
        // The address is read before the command check but is required only for SNMP items;
        // command items accept a null address.
        string address = AddressReader.ExtractAddress(node,
            false, true);
        string command = node[StringTable.bpv(-2109439197)].ToString().Trim();
        // An empty command yields no item rather than an error.
        if (string.IsNullOrEmpty(command))
        {
            return null;
        }
        // Commands with the table prefix become shell-command items once the table pattern is
        // removed; all others are treated as SNMP sets and need an address.
        if (command.StartsWith(StringTable.bpv(-2109386772)))
        {
            command = Regex.Replace(command, StringTable.bpv(-2109439187), string.Empty);
            return this.CreateCommandItem(name, command, address, node, root, forExport);
        }
        if (address == null)
        {
            return null;
        }
        return this.CreateSnmpItem(name, command, address, node, root, forExport);
    }

    private DeviceItem CreateCommandItem(
        string name,
        string command,
        string address,
        JObject node,
        JObject root,
        bool forExport)
    {
        // Collects every resolved value, starting with the node's own address under the item name;
        // the joined result serves as both the item's value and its address.
        Dictionary<string, string> values = new Dictionary<string, string>();
        if (address != null)
        {
            values.Add(name, address);
        }
        string value;
        Match match = null;
        // Each pass resolves one placeholder and replaces all its occurrences, so a repeated
        // {vlan} needs one lookup; the loop ends when no non-mib placeholder remains.
        while ((match = this.placeholderRegex.Match(command)).Success)
        {
            string placeholder = match.Groups[StringTable.bpv(-2109391390)].Value.Trim();
            JToken token;
            // Lookup order: the node's own properties, then the object containing the node, then
            // the document root; keys match by prefix, so {port} can pick up "port-count", and the
            // first match in a scope wins.
            if ((token = ((IEnumerable<KeyValuePair<string, JToken>>)node).FirstOrDefault(pair =>
                pair.Key.StartsWith(placeholder)).Value) == null &&
                (token = (node.Parent?.Parent as
                    IEnumerable<KeyValuePair<string, JToken>>)?.FirstOrDefault(pair =>
                    pair.Key.StartsWith(placeholder)).Value) == null)
            {
                token = ((IEnumerable<KeyValuePair<string, JToken>>)root)?.FirstOrDefault(pair =>
                    pair.Key.StartsWith(placeholder)).Value;
            }
            value = AddressReader.ExtractAddress(token, false,
                true);
            // If any placeholder cannot be resolved to a value, the whole item is dropped.
            if (value == null)
            {
                return null;
            }
            values[placeholder] = value;
            command = command.Replace("{" + placeholder + "}", value);
        }

        string joined = string.Join(", ", values.Values);
        // With split on, the final command is broken at semicolons and each piece is sent to the
        // shell in turn when the action runs.
        return new DeviceItem(name, joined, forExport ? null : this.CreateCommandAction(command, true),
            this.NormalizeName(name), joined);
    }

    private DeviceItem CreateSnmpItem(
        string name,
        string oid,
        string address,
        JObject node,
        JObject root,
        bool forExport)
    {
        // The SNMP value starts as the node's address and keeps it unless the type expression
        // transforms it; export mode skips the expression, leaving the type Unknown and no action.
        string value = address;
        Match match;
        SnmpValueType valueType = SnmpValueType.Unknown;
        string typeName;
        SnmpConversionOptions options = SnmpConversionOptions.None;
        typeName = null;
        if (!forExport && JTokenExtensions.HasToken(node, StringTable.bpv(-2109439201)))
        {
            string expression = node[StringTable.bpv(-2109439117)].ToString().Trim();
            match = Regex.Match(expression, StringTable.bpv(-2109439133));
            if (!match.Success)
            {
                // A type expression in the wrong format stops collection with an exception rather
                // than skipping the item.
                throw new Exception(
                    "invalid format! should be: TYPE ie.gauge,integer,string,ipaddress<+/-><NUMBER>[*/-><NUMBER>][-hex or -hex2ip]::<OID>");
            }

            typeName = match.Groups[StringTable.bpv(-2109439049)].Value;
            valueType = SnmpHelper.TextToSnmpValueType(typeName);
            if (valueType == SnmpValueType.Integer32 && Regex.IsMatch(expression, StringTable.bpv(-2109439044)))
            {
                // For Integer32 with the table marker, a pattern built around the current value
                // extracts the value actually used.
                string pattern = StringTable.bpv(-2109439058) + value + StringTable.bpv(-2109439083);
                Match transform = Regex.Match(expression, pattern);
                if (!transform.Success)
                {
                    throw new Exception(StringTable.bpv(-2109438991));
                }

                value = transform.Groups[StringTable.bpv(-2109438995)].Value;
            }
            if (valueType == SnmpValueType.Integer32 || valueType == SnmpValueType.Gauge32)
            {
                // Integer32 and Gauge32 may carry a factor, and both factor and value must parse
                // as int or collection throws. One operation multiplies, the other divides with
                // integer division: value 25 with factor 4 gives 100 or 6; any other operation
                // leaves the value unchanged.
                if ((match = Regex.Match(expression,
                    StringTable.bpv(-2109439011))).Success)
                {
                    if (!int.TryParse(match.Groups[StringTable.bpv(-2109439463)].Value, out int factor))
                    {
                        throw new Exception(
                            "Cannot parse REQ from the value [" + match.Groups[StringTable.bpv(-2109439463)].Value + StringTable.bpv(-2109353488));
                    }
                    if (!int.TryParse(value, out int number))
                    {
                        throw new Exception("Cannot parse VAR from the value [" + value + StringTable.bpv(-2109353488));
                    }
                    string operation = match.Groups[StringTable.bpv(-2109439418)].Value.ToUpperInvariant();
                    if (operation == StringTable.bpv(-2109439411))
                    {
                        value = (number * factor).ToString();
                    }
                    else if (operation == StringTable.bpv(-2109439298))
                    {
                        value = (number / factor).ToString();
                    }
                }
            }

            // For "ipaddr2hex" the value is converted to hexadecimal text and flagged so the SNMP
            // data is built as hex.
            if (typeName == "ipaddr2hex")
            {
                value = Hex.ConvertIpAddressToHex(value);
                options |= SnmpConversionOptions.HexadecimalValue;
            }
        }
        return new DeviceItem(name, value, forExport ? null : CreateSnmpSetAction(oid, value, valueType, options, typeName),
            this.NormalizeName(name), address);
    }

    protected virtual Action
        CreateSnmpSetAction(
            string oid,
            string value,
            SnmpValueType valueType,
            SnmpConversionOptions options,
            string typeName)
    {
        // The SNMP data is built once, when the action is created, so conversion happens during
        // collection; the device itself is fetched only when the action runs.
        ISnmpData data = SnmpHelper.CreateSnmpData(value, valueType, options);
        return
            () =>
                GetSnmpDevice().Set(oid, data);
    }

    protected virtual Action
        CreateCommandAction(string command, bool split)
    {
        // Split keeps empty pieces, so "a;b;" sends "a", "b" and then an empty command.
        string[] commands = split ? command.Split(';') : new[] { command };
        return
            () =>
            {
                foreach (string single in commands)
                {
                    this.RunShellCommand(single);
                }
            };
    }

    protected virtual bool
        HasErrorText(string text)
    {
        // Empty or whitespace output counts as no error; otherwise any of five fixed marker
        // strings flags one.
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }
        return Strings.ContainsAny(text, new string[] { StringTable.bpv(-2109439249), StringTable.bpv(-2109439267), StringTable.bpv(-2109367099), StringTable.bpv(-2109459499), StringTable.bpv(-2109459520) });
    }

    protected string RunSshCommand(string command)
    {
        Log.Trace("Executing linux command : [{0}]", command);
        // Each call runs as a separate SSH exec command with a fixed suffix appended, timed by the
        // read-timeout setting in seconds, unlike RunShellCommand, which goes through the shared
        // interactive shell.
        SshCommand sshCommand = GetSshClient().CreateCommand(command + StringTable.bpv(-2109349959));
        sshCommand.CommandTimeout = System.TimeSpan.FromSeconds(CurrentSettings()
            .GetReadTimeout());
        string output = sshCommand.Execute();
        Log.Trace("EXECUTION OUTPUT: [{0}] ", output);
        return output;
    }

    protected string RunShellCommand(string command)
    {
        Log.Trace("Executing mikrotik command : [{0}]", command);
        // All shell commands share the one wrapper, so they run in order in the same shell session
        // opened on first use.
        string output = GetShellWrapper()
            .RunCommand(command, true, null);
        Log.Trace("EXECUTION OUTPUT: [{0}]", output);
        return output;
    }
}
