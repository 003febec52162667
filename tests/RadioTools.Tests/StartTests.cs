using System;
using System.IO;
using JALVATRA.RadioTools.Utilities;
using NLog;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The start: licence check, logging to the status bar and the logger line targets.</summary>
    public class StartTests
    {
        [Fact]
        public void AnyLicenceKeyIsRefused()
        {
            // The key file as LicenseActivationForm writes it.
            string file = Path.GetTempFileName();
            var ini = new IniConfigFile();
            ini["Security"]["CustomerKey"] = "RA-0000-1111-2222";
            ini.Save(file);

            string key = LicenseHelper.ReadLicenseKeyFile(file);
            string type, message;
            bool valid = LicenseHelper.IsValidLicense(key, new[] { "full" }, Network.GetAllMACAddresses(), out type, out message);
            File.Delete(file);

            Assert.Equal("RA-0000-1111-2222", key);
            Assert.False(valid);
            Assert.Null(type);
            Assert.Contains("cannot be verified", message);
            Assert.False(LicenseGuard.IsLicenseExempt());
        }

        [Fact]
        public void LoggedMessagesReachTheStatusQueueAndTheLinesOfTheirLogger()
        {
            AppContext.InitializeLogger(false);
            var queue = AppContext.GetMessageQueue();
            string shown = null;
            queue.MessageTextUpdated += (s, e) => shown = queue.MessageText;
            var lines = AppContext.GetTarget("StartTests.Bridge");

            LogManager.GetLogger("StartTests.Bridge").Info("port opened");
            LogManager.GetLogger("StartTests.Other").Debug("below the status level");
            LogManager.GetLogger("StartTests.Other").Warn("not the bridge");

            Assert.Equal("not the bridge", shown);
            Assert.Single(lines);
            Assert.EndsWith(" port opened", lines[0]);
        }
    }
}
