namespace RadioAdmin.Properties
{
    /// <summary>The application's resource texts.</summary>
    internal static class Resources
    {
        public static string DRIVE_USERNAME => "User name";
        public static string DRIVE_PASSWORD => "Password";
    }
}
