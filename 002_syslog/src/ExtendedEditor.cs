using System;
using JALVATRA.RadioTools.Common;

/// <summary>
/// The mock-up of RadioConfigurator that the provision form builds while a debugger is attached:
/// the template's commands and values are logged instead of sent.
/// </summary>
internal sealed class ExtendedEditor : RadioConfigurator
{
    protected override Action CreateCommandAction(string command, bool split)
    {
        return () => Log.Info("Mock-up command: {0}", command);
    }

    protected override Action CreateSnmpSetAction(string oid, string value, SnmpValueType valueType, SnmpConversionOptions options, string typeName)
    {
        return () => Log.Info("Mock-up set: {0} = {1}", oid, value);
    }
}
