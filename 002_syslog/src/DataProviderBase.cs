/*
 * Defines the contract for a pluggable data provider: it takes and reports connection settings,
 * describes itself, converts or imports text, runs or cancels its work, and lets callers attach
 * and detach handlers for action requests and progress.
 */
using System;
using System.ComponentModel;
using JALVATRA.RadioTools;

internal interface DataProviderBase
{
    void ApplySettings(ConnectionSettings settings);
    ConnectionSettings DefaultSettings();
    ConnectionMode Kind();
    string GetDisplayName();
    string GetDescription();
    string BuildOutput(string input, bool option);
    ConfigResult ImportJson(string text);
    string RunToString();
    bool Execute(ConfigSource source);
    bool Run();
    void Cancel();
    void AddActionRequested(EventHandler<ActionRequestEventArgs> handler);
    void RemoveActionRequestHandler(EventHandler<ActionRequestEventArgs> handler);
    void AddProgressChangedHandler(EventHandler<ProgressChangedEventArgs> handler);
    void RemoveProgressChangedHandler(EventHandler<ProgressChangedEventArgs> handler);
}
