namespace RadioAdmin.Properties
{
    /// <summary>
    /// The application's resource texts: the provisioning drive login names, the narrowband radio
    /// view's captions and its reset action's name, the mark of omitted text.
    /// </summary>
    internal static class Resources
    {
        public static string DRIVE_USERNAME => "DriveUserName";
        public static string DRIVE_PASSWORD => "Drive password";
        public static string ResetDevice => "Reset Device";
        public static string CFG_NB_DeviceSummary => "Summary";
        public static string CFG_NB_Configuration => "Configuration";
        public static string CFG_NB_Performance => "Performance";
        public static string CFG_NB_ZoneData => "Zone Data";
        public static string CFG_NB_MACRoutes => "MAC Routes";
        public static string CFG_NB_ClearStatistics => "Clear";
        public static string GuiResource_TextOmit => "...";
    }
}
