using System.IO;
using System.Linq;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls.UI;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The scan tab's forms (jobs C1-C5), each created directly.</summary>
    public class ScanTabTests
    {
        private static IDeviceStorage EmptyStorage()
        {
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            File.Delete(SettingsManager.GetSettingsFileName());
            DeviceStorageFactory.Default.CreateStorage();
            return DeviceStorageFactory.Default;
        }

        private static T F<T>(object form, string name) => FormDriver.Field<T>(form, name);

        private static void Select(object form, string list, string text)
        {
            var dropDown = F<RadDropDownList>(form, list);
            dropDown.SelectedIndex = dropDown.Items.IndexOf(text);
        }

        [Fact]
        public void ProfileAddsANarrowbandUnitThenTestsAndEditsIt()
        {
            var storage = EmptyStorage();
            using (var form = new ProfileView())
            {
                form.Show();
                Select(form, "cb_modelGroup", "199483046");
                Select(form, "cb_deviceName_Items", "199483120");
                Select(form, "cb_relationship", "XBee_DeviceSystem");
                F<RadTextBox>(form, "tb_name").Text = "North Hill";
                F<RadTextBox>(form, "tb_ipAddress").Text = "127.0.0";
                Assert.Equal(new[] { "Enter a valid unicast IPv4 address" }, FormDriver.Answer(() => form.SaveButton.PerformClick(), 1));
                Assert.Empty(storage.List());

                F<RadTextBox>(form, "tb_ipAddress").Text = "127.0.0.1";
                FormDriver.Answer(() => form.SaveButton.PerformClick(), 1);
            }
            var added = (NarrowbandDevice)storage.List().Single();
            Assert.Equal(new[] { "North Hill", "127.0.0.1", "0100" }, new[] { added.GetName(), added.GetIpAddress(), added.GetDeviceUnitID() });

            using (var form = new ProfileView())
            {
                form.Show();
                form.LoadDevice(added.Id);
                Assert.Equal("North Hill", F<RadTextBox>(form, "tb_name").Text);
                // The port reaches the device through a number format that is a hidden string, so the
                // narrowband controller refuses it (see the README).
                Assert.Equal(new[] { "Connection test failed: " + Strings.NarrowbandErrorNoValidIpPort }, FormDriver.Answer(() => F<RadButton>(form, "btn_testConnection").PerformClick(), 1));

                F<RadSpinEditor>(form, "tb_comPort").Value = 250;
                FormDriver.Answer(() => form.SaveButton.PerformClick(), 1);
            }
            var edited = (NarrowbandDevice)storage.List().Single();
            Assert.Equal(added.Id, edited.Id);
            Assert.Equal("0250", edited.GetDeviceUnitID());
        }
    }
}
