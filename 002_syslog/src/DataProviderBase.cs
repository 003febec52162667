using System;
using System.ComponentModel;
using JALVATRA.RadioTools;

/// <summary>
/// This is an interface, not a base class. Handlers are attached and detached through Add and
/// Remove method pairs instead of events.
/// </summary>
internal interface DataProviderBase
{
    void ApplyChange(ConnectionSettings settings);
    string GetDisplayName();
    string GetDescription();
    string FormatValue(string value, bool flag);
    ConfigResult FindSetting(string name);
    string GetTitle();
    bool Accepts(ConfigSource source);
    void AddActionRequestHandler(EventHandler<ActionRequestEventArgs> handler);
    void RemoveActionRequestHandler(EventHandler<ActionRequestEventArgs> handler);
    void AddProgressChangedHandler(EventHandler<ProgressChangedEventArgs> handler);
    void RemoveProgressChangedHandler(EventHandler<ProgressChangedEventArgs> handler);
}
