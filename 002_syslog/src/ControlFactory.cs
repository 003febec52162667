/// <summary>
/// Turns a control name and a parameter string into an editor that derives from DataProviderBase.
/// Create lowercases the name and passes the parameters to one of three helpers, and each helper
/// lowercases them and picks a concrete editor. An unknown name or parameter returns null, so
/// callers must check the result, and a null string throws on ToLower.
/// </summary>
internal static class ControlFactory
{
    public static DataProviderBase Create(string controlName, string controlParams, bool pt10Latch)
    {
        switch (controlName.ToLower())
        {
            case "numcontrol":
                return GetNumericControl(controlParams, pt10Latch);
            case "stringselection":
                return GetStringSelectionControl(controlParams);
            case "freetext":
                return GetFreeTextControl(controlParams);
        }
        return null;
    }

    private static DataProviderBase GetNumericControl(string controlParams, bool pt10Latch)
    {
        string parameter = controlParams.ToLower();
        switch (parameter)
        {
            case "timeselection":
                return new DefaultEditor();
            case "unsigned":
                // Only this case reads pt10Latch: true gives ExtendedEditor, and false gives
                // RadioConfigurator.
                return pt10Latch ? (DataProviderBase) new ExtendedEditor() : new RadioConfigurator();
        }
        // This comparison sits after the switch because a table lookup is not a constant and
        // cannot be a case label.
        if (parameter == StringTable.bpv(-2109215392))
            return new NetworkSetupCommands();
        return null;
    }

    private static DataProviderBase GetStringSelectionControl(string controlParams)
    {
        switch (controlParams.ToLower())
        {
            case "plweethernetmode":
                return new NumericEditor();
        }
        return null;
    }

    private static DataProviderBase GetFreeTextControl(string controlParams)
    {
        switch (controlParams.ToLower())
        {
            case "ip4":
                return new ItemEditor();
        }
        return null;
    }
}
