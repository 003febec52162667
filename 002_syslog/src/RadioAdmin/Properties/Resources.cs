namespace RadioAdmin.Properties
{
    /// <summary>The application's resource texts.</summary>
    internal static class Resources
    {
        public static string DRIVE_USERNAME => "DriveUserName";
        public static string DRIVE_PASSWORD => "Drive password";
    }
}
