using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Mappers.Serial;
using Xunit;
using Messages = JALVATRA.RadioTools.Constants.Messages;

namespace RadioTools.Tests
{
    public class ValueMapperTests
    {
        [Fact]
        public void TableMapperTranslatesCodesBothWaysAndUnknownCodesToNA()
        {
            // The codes and texts of ActivationMapper come from the string table.
            IValueMapper mapper = new ActivationMapper();

            // Codes and texts are looked up through StringTable at run time, one pair in each
            // direction.
            Assert.Equal(StringTable.ToOid(199352767), mapper.FormatValue(StringTable.ToOid(199489698), null));
            Assert.Equal(StringTable.ToOid(199465134), mapper.ConvertToData(StringTable.ToOid(199353928), null));
            Assert.Equal(Messages.NA, mapper.FormatValue("no such code", null));
            // An unknown text gives null, while an unknown code gives Messages.NA.
            Assert.Null(mapper.ConvertToData("no such text", null));
        }

        [Fact]
        public void ScaledMapperShowsHertzAsMegahertzAndWritesHertz()
        {
            IValueMapper mapper = new DecimalScaleMapper();

            // 450125000 Hz ÷ 1,000,000 = 450.125 MHz, and writing multiplies back.
            Assert.Equal("450.125", mapper.FormatValue("450125000", null));
            Assert.Equal("450125000", mapper.ConvertToData("450.125", null));
            Assert.Equal(Messages.NA, mapper.FormatValue("n/a", null));
        }

        [Fact]
        public void IpConfigMapperNamesTheDhcpSettingOfTheSerialReply()
        {
            IValueMapper mapper = new IpConfigDHCPMapper();

            // The reply is CRLF-separated key=value lines, and only the DHCP line decides the
            // result.
            Assert.Equal("DHCP", mapper.FormatValue("IPAddress=10.0.0.5\r\nDHCP=Yes", null));
            Assert.Equal("Static", mapper.FormatValue("IPAddress=10.0.0.5\r\nDHCP=No", null));
        }
    }
}
