namespace RadioAdmin.Properties
{
    /// <summary>
    /// The application's message texts (the library's JALVATRA.RadioTools.Utilities.Strings holds
    /// string helpers, not texts).
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Stays as text rather than a resource lookup, so the title is the same in every culture.
        /// </summary>
        public static string ErrorTitle => "Error";
        public static string MigrationErrorTitle => "Device storage migration failed";
        public static string MessageTitleInformation => "Information";
        public static string Connected => "Connected";
        public static string NotConnected => "Not connected";
        public static string NotImplemented => "Not implemented";
        /// <summary>
        /// Custom number format with at least one integer digit and at most two decimals: 3.14159
        /// gives "3.14", 2.5 gives "2.5", 0.004 gives "0".
        /// </summary>
        public static string NumericValueFormat => "0.##";
        public static string StubFileIsEmpty => "The recording holds no samples.";
        public static string ErrorLoading => "Error while loading a sample.";
        /// <summary>
        /// The column name goes between this text and CSVheaderNotFound.
        /// </summary>
        public static string StubCSVheader => "The column '";
        public static string CSVheaderNotFound => "' is not in the CSV header.";
        public static string ConfigFilesFilterString => "Configuration files (*.cfg)|*.cfg|All files (*.*)|*.*";
        /// <summary>
        /// The leading backslash means this is appended to a directory path as text; Path.Combine
        /// would treat it as rooted and drop the directory.
        /// </summary>
        public static string TemporaryFilesDirectory => @"\ConfigurationBackups";
        public static string DefaultConfigFileNameSuffix => ".cfg";
        public static string SelectFileToUploadTitle => "Select the configuration file to upload";
        public static string ConfigPreparedForDownload => "The radio was asked to send its configuration to the TFTP server.";
        public static string ConfigPreparedForUpload => "The radio was asked to load the configuration from the TFTP server.";
        public static string TFTPAddressNotConfiguredInApp => "No TFTP server address is set in the settings.";
        public static string SendingConfigDownloadRequestFailedTitle => "The configuration request failed";
        public static string SierraLs300VariableInfo => "Sierra Wireless LS300";
    }
}
