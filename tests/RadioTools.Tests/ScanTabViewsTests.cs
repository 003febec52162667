using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The two views the scan tab's FreeWave and GE Reason buttons open (C5), against snmpd.</summary>
    [Collection("snmpd")]
    public class ScanTabViewsTests
    {
        /// <summary>
        /// One agent is shared by the whole collection, so values written here, such as
        /// sysLocation, stay for later tests in it.
        /// </summary>
        private readonly Snmpd snmpd;

        public ScanTabViewsTests(Snmpd snmpd)
        {
            this.snmpd = snmpd;
        }

        private static T F<T>(object view, string name) => FormDriver.Field<T>(view, name);

        private void Read(DiagnosticsView view, string address)
        {
            F<TextBox>(view, "addressBox").Text = address;
            F<NumericUpDown>(view, "portInput").Value = snmpd.Port;
            F<TextBox>(view, "communityBox").Text = "private";
            F<Button>(view, "readButton").PerformClick();
        }

        private static string Value(DiagnosticsView view, string name)
        {
            return F<ListView>(view, "valueList").Items.Cast<ListViewItem>().Single(i => i.Text == name).SubItems[1].Text;
        }

        [Fact]
        public void DiagnosticsReadAFreeWaveRadioAndSettingsWriteAReasonValue()
        {
            // The expected sysName is read from the agent directly, not from the view.
            string sysName = BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.5.0"));
            using (var view = new DiagnosticsView())
            {
                view.Show();
                // An address ending in a dot raises one message.
                Assert.Equal(new[] { "\"10.0.0.\" is not a valid IP address." }, FormDriver.Answer(() => Read(view, "10.0.0."), 1));
                Read(view, Snmpd.Host);
                Assert.Equal(sysName, Value(view, "sysName"));
            }
            using (var view = new SettingsView2())
            {
                view.Show();
                Read(view, Snmpd.Host);
                F<ListView>(view, "valueList").Items.Cast<ListViewItem>().Single(i => i.Text == "sysLocation").Selected = true;
                F<TextBox>(view, "valueBox").Text = "Cabinet 12";
                F<Button>(view, "writeButton").PerformClick();
                Assert.Equal("Cabinet 12", Value(view, "sysLocation"));
            }
            // Reading the agent directly shows that the write reached it and did not only change
            // the list.
            Assert.Equal("Cabinet 12", BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.6.0")));
        }
    }
}
