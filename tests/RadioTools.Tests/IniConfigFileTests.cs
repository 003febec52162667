using System.IO;
using JALVATRA.RadioTools.Utilities;
using Xunit;

namespace RadioTools.Tests
{
    public class IniConfigFileTests
    {
        [Fact]
        public void WrittenValuesReadBackFromTheFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                var file = new IniConfigFile();
                // Only the first '=' splits key from value, so the value keeps its own '=' signs.
                file["Security"]["CustomerKey"] = "key=with=equals";
                file.SetValue(IniConfigFile.NiceRadioToolsLabel, "SNMPTimeout", "1500");
                // The second SetValue replaces the first, which reads back as 2500.
                file.SetValue(IniConfigFile.NiceRadioToolsLabel, "SNMPTimeout", "2500");
                file.Save(path);
                // A comment line, then the same section in other case, whose key is merged into
                // [Security].
                File.AppendAllText(path, "; comment\n[security]\nOther = 1\n");

                var read = new IniConfigFile();
                read.Load(path);

                // Section and key lookups ignore case.
                Assert.Equal("key=with=equals", read.GetValue("security", "customerkey"));
                Assert.Equal("1", read["Security"]["Other"]);
                Assert.Equal("2500", read.GetValue(IniConfigFile.NiceRadioToolsLabel, "SNMPTimeout"));
                // A missing key gives null, not an empty string.
                Assert.Null(read.GetValue(IniConfigFile.NiceRadioToolsLabel, "Missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
