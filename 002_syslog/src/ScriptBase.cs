using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

/// <summary>
/// A provider that sets its device up through a command line on the serial port: the run opens
/// the port and brings the device into its configuration mode; fields write "name=value" lines
/// and read them back by command. A script lists its device's screens (AddGroup) and commands with
/// their value converters (Add), and keeps named values (Add with a flag, StoreValue, Value).
/// </summary>
internal abstract class ScriptBase : FieldExtractorBase
{
    private sealed class Entry
    {
        public string Name;
        public string Caption;
        public string Command;
        public Func<string, string> Format;
        public Func<string, string> Parse;
    }

    private readonly List<Entry> entries = new List<Entry>();
    private readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>>();
    private string value = string.Empty;

    protected TerminalHost TerminalHost { get; private set; }

    /// <summary>Brings the device from its prompt into the mode where settings are written; false if it does not get there.</summary>
    protected abstract bool TryEnterTerminalMode();

    /// <summary>The device's console out of the box: 9600 baud, 8 data bits, no parity, one stop bit.</summary>
    public override ConnectionSettings DefaultSettings()
    {
        var settings = new ConnectionSettings();
        settings.SetBaudRate(9600);
        settings.SetDataBits(8);
        settings.SetParity(Parity.None);
        settings.SetStopBits(StopBits.One);
        return settings;
    }

    /// <summary>The caption of the script's first screen.</summary>
    public override string GetDisplayName()
    {
        return entries.Select(e => e.Caption).FirstOrDefault();
    }

    /// <summary>The captions of the script's screens and commands, one a line.</summary>
    public override string GetDescription()
    {
        return string.Join(Environment.NewLine, entries.Select(e => e.Caption));
    }

    /// <summary>Sends the input as a command; with the option set, returns the device's answer.</summary>
    public override string BuildOutput(string input, bool option)
    {
        if (!option)
        {
            TerminalHost.UnderlyingTerminal.SendCommand(input);
            return string.Empty;
        }
        return Query(input);
    }

    /// <summary>The diagnostic: reached once the run has opened the port and the device took its configuration mode.</summary>
    protected override bool Validate()
    {
        return TerminalHost != null;
    }

    protected override void OnStarting()
    {
        base.OnStarting();
        TerminalHost = new TerminalHost(CurrentSettings());
        if (!TryEnterTerminalMode())
        {
            throw new Exception("The device did not enter its configuration mode.");
        }
    }

    protected override void OnFinished()
    {
        try
        {
            TerminalHost?.Dispose();
        }
        finally
        {
            TerminalHost = null;
            base.OnFinished();
        }
    }

    private string Query(string command)
    {
        TerminalHost.UnderlyingTerminal.SendCommand(command);
        return TerminalHost.UnderlyingTerminal.Read().Trim();
    }

    private Entry Find(string name)
    {
        return entries.FirstOrDefault(e => e.Name == name && (e.Command != null || e.Format != null));
    }

    protected void AddGroup(string name, string caption)
    {
        entries.Add(new Entry { Name = name, Caption = caption });
    }

    protected void Add(string name, string caption, string command)
    {
        entries.Add(new Entry { Name = name, Caption = caption, Command = command });
    }

    protected void Add(string name, string caption, Func<string, string> format, Func<string, string> parse, string command)
    {
        entries.Add(new Entry { Name = name, Caption = caption, Command = command, Format = format, Parse = parse });
    }

    /// <summary>Keeps a named value; without replace it is added to the values kept under the name.</summary>
    protected void Add(string name, string text, bool replace)
    {
        List<string> list;
        if (!values.TryGetValue(name, out list) || replace)
        {
            values[name] = list = new List<string>();
        }
        list.Add(text);
    }

    /// <summary>Writes each line ("name=value") to the device.</summary>
    protected void Add(string lines)
    {
        foreach (string line in lines.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
        {
            Query(line);
        }
    }

    /// <summary>Reads a setting: sends the command listed under the name (or the name itself) and returns the answer.</summary>
    protected Func<string> ReadSetting(string name)
    {
        return () => Query(Find(name)?.Command ?? name);
    }

    /// <summary>Output the device printed by itself since the last command, or the text that marks no value.</summary>
    protected string ReadValue()
    {
        string output = TerminalHost.UnderlyingTerminal.IsDataAvailable() ? TerminalHost.UnderlyingTerminal.Read().Trim() : string.Empty;
        return output.Length > 0 ? output : StringTable.bpv(-2109446916);
    }

    protected void Value(string text)
    {
        value = text;
    }

    protected string Value()
    {
        return value;
    }

    protected void StoreValue(string text)
    {
        value = text;
    }

    /// <summary>Writes a whole configuration ("name=value" lines) back to the device.</summary>
    protected void StoreValues(string lines)
    {
        Add(lines);
    }

    protected Func<string, string> ParseFor(string name)
    {
        return text => Find(name)?.Parse?.Invoke(text) ?? text;
    }

    protected Func<string, string> FormatFor(string name)
    {
        return text => Find(name)?.Format?.Invoke(text) ?? text;
    }

    // The device shows these values as the template writes them.
    protected static string ParseResult(string text) { return text; }
    protected static string FormatResult(string text) { return text; }
    protected static string FormatSetting1(string text) { return text; }
    protected static string ParseSetting1(string text) { return text; }
    protected static string FormatSetting2(string text) { return text; }
    protected static string ParseSetting2(string text) { return text; }
    protected static string FormatSetting3(string text) { return text; }
    protected static string ParseSetting3(string text) { return text; }
    protected static string FormatSetting4(string text) { return text; }
    protected static string ParseSetting4(string text) { return text; }
    protected static string FormatSetting5(string text) { return text; }
    protected static string ParseSetting5(string text) { return text; }
}
