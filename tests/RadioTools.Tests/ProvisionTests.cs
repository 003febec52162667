using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>
    /// The monitor tab's provisioning (M14): ProvisionForm against the provisioning API stand-in
    /// (stubs/provision/api_server.py) and a radio console on a socat pty (stubs/provision/console.py).
    /// The JSON keys are the texts the string-table stand-in gives for the ids the code reads.
    /// </summary>
    public class ProvisionTests
    {
        private const string Key = "key-1";

        private static string S(int id) => StringTable.bpv(id);

        /// <summary>The key FieldExtractorBase looks a field up by: its name between two hidden strings.</summary>
        private static string FieldKey(string name) => StringTable.Get(-387470055) + name + StringTable.Get(-387469982);

        private static JObject DeviceType(string id, string title)
        {
            return new JObject { { S(-2109459961), title }, { S(-2109345497), title }, { S(-2109468920), "numcontrol" },
                { S(-2109468802), S(-2109215392) }, { S(-2109468842), "2.1" }, { S(-2109456870), id } };
        }

        /// <summary>Two device types; type 1's template sets the address field of NetworkSetupCommands.</summary>
        private static StandIn StartApi(string dir)
        {
            Directory.CreateDirectory(Path.Combine(dir, "templates"));
            File.WriteAllText(Path.Combine(dir, "devicetypes.json"), new JArray(DeviceType("2", "Radio B"), DeviceType("1", "Radio A")).ToString());
            // a predefined address with the range end under the empty key that FormatPacket reads
            var address = new JObject
            {
                { "IPAddress", new JObject { { "Task", new JObject { { "PredefinedValue", true } } }, { "Value", "10.1.1.5" }, { "", "10.1.1.200" } } },
                { "PrefixLength", new JArray("24") },
                { "Gateway", new JArray("10.1.1.1") }
            };
            var template = new JObject { { S(-2109461593), DeviceType("1", "Radio A") }, { S(-2109438139), new JObject { { FieldKey("IPAddress"), address } } } };
            File.WriteAllText(Path.Combine(dir, "templates", "1.json"), template.ToString());
            return new StandIn("python3", "stubs/provision/api_server.py --port 0 --key " + Key + " --dir \"" + dir + "\"", "listening on port");
        }

        private static StandIn StartConsole(string dir, string state)
        {
            File.WriteAllText(Path.Combine(dir, "state"), state);
            File.Delete(Path.Combine(dir, "tty"));
            return new StandIn("socat", "-d -d pty,raw,echo=0,link=" + dir + "/tty \"EXEC:python3 stubs/provision/console.py " + dir + "/state\"",
                "starting data transfer loop");
        }

        /// <summary>
        /// Opens the provision page, hands the form a client for the stand-in (its own client's URL
        /// is joined from hidden strings, which no HTTP stack opens: that load fails with a message)
        /// and fetches the device types.
        /// </summary>
        private static ProvisionForm Open(int port, string key = Key)
        {
            var form = new ProvisionForm();
            form.Show();
            var pages = FormDriver.Field<RadPageView>(form, "pageView");
            Assert.Single(FormDriver.Answer(() => pages.SelectedPage = FormDriver.Field<RadPageViewPage>(form, "provisionPage"), 1));
            FormDriver.Set(form, "apiClient", new ApiClient("http://127.0.0.1:" + port, key, null, null, AuthScheme.ApiToken));
            return form;
        }

        private static ProvisionForm OpenWithTemplate(int port)
        {
            var form = Open(port);
            FormDriver.Field<RadButton>(form, "refreshDeviceTypesButton").PerformClick();
            FormDriver.Field<RadDropDownList>(form, "deviceTypeDropDown").SelectedIndex = 0;
            FormDriver.Field<RadButton>(form, "loadTemplateButton").PerformClick();
            return form;
        }

        /// <summary>Points the form's serial settings at the console and clicks provision; returns the questions asked.</summary>
        private static System.Collections.Generic.List<string> Provision(ProvisionForm form, string port)
        {
            var settings = FormDriver.Field<JALVATRA.RadioTools.Common.DefaultSettings>(form, "settings").Provision;
            settings.SerialPort = port;
            settings.VerifyProvision = true;
            var button = FormDriver.Field<RadButton>(form, "provisionButton");
            return FormDriver.Answer(() =>
            {
                button.PerformClick();
                Assert.True(FormDriver.WaitFor(() => button.Enabled, 60000));
            });
        }

        [Fact]
        public void DeviceTypesAndTemplateAreFetched()
        {
            string dir = StandIn.TempDir();
            using (var api = StartApi(dir))
            using (var form = OpenWithTemplate(api.Port("listening on port")))
            {
                var types = FormDriver.Field<RadDropDownList>(form, "deviceTypeDropDown");
                Assert.Equal(new[] { "Radio A", "Radio B" }, types.Items.Select(i => i.Text));
                Assert.Equal("2.1", FormDriver.Field<RadLabel>(form, "firmwareValueLabel").Text);
                // NetworkSetupCommands shows the address lines it would send, the mask as a prefix line
                string template = FormDriver.Field<RadTextBox>(form, "templateTextBox").Text;
                Assert.Contains("IPAddress=10.1.1.5", template);
                Assert.Contains("PrefixLength=255.255.255.0", template);
                Assert.True(FormDriver.Field<RadButton>(form, "provisionButton").Visible);
            }
        }

        [Fact]
        public void WrongKeyAndUnreachableServerAreReported()
        {
            string dir = StandIn.TempDir();
            using (var api = StartApi(dir))
            {
                int port = api.Port("listening on port");
                using (var form = Open(port, "wrong"))
                {
                    var refresh = FormDriver.Field<RadButton>(form, "refreshDeviceTypesButton");
                    Assert.Contains("401", FormDriver.Answer(refresh.PerformClick, 1).Single());
                    Assert.Empty(FormDriver.Field<RadDropDownList>(form, "deviceTypeDropDown").Items);
                    FormDriver.Set(form, "apiClient", new ApiClient("http://127.0.0.1:" + StandIn.FreePort(), Key, null, null, AuthScheme.ApiToken));
                    Assert.Single(FormDriver.Answer(refresh.PerformClick, 1));
                    Assert.True(refresh.Enabled);
                }
            }
        }

        [Fact]
        public void DeviceIsConfiguredVerifiedExportedAndImportedBack()
        {
            string dir = StandIn.TempDir();
            string port = Path.Combine(dir, "tty");
            string exported = Path.Combine(dir, "export.json");
            using (var api = StartApi(dir))
            using (var form = OpenWithTemplate(api.Port("listening on port")))
            {
                using (StartConsole(dir, ""))
                {
                    // written and read back equal: no question
                    Assert.Empty(Provision(form, port));
                    Assert.Equal(new[] { "IPAddress=10.1.1.5", "SubnetMask=255.255.255.0", "Gateway=10.1.1.1" }, File.ReadAllLines(Path.Combine(dir, "state")));
                    FormDriver.Call(form, "WriteConfiguration", FormDriver.Field<object>(form, "currentProvider"), exported);
                }
                var data = JObject.Parse(File.ReadAllText(exported))[S(-2109461593)];
                Assert.Equal("numcontrol", (string)data[S(-2109468920)]);
                var fields = data[S(-2109456892)];
                Assert.Contains("\"24\"", (string)fields["IPAddress"][0]);
                Assert.Contains("Distance to gateway = 4", (string)fields["NetworkDistance"][0]);

                // The import reads a node and keys that the export, under hidden strings, names
                // otherwise: the saved configuration is moved to where the import looks for it.
                string backup = Path.Combine(dir, "import.json");
                File.WriteAllText(backup, new JObject { { S(-2109438139), new JObject { { FieldKey(""), fields[""][0] } } } }.ToString());
                FormDriver.Field<JALVATRA.RadioTools.Common.DefaultSettings>(form, "settings").Provision.VerifyProvision = false;
                using (StartConsole(dir, ""))
                {
                    Assert.True((bool)FormDriver.Call(form, "ImportConfiguration", backup, FormDriver.Field<object>(form, "currentProvider")));
                    Assert.Equal(new[] { "IPAddress=10.1.1.5", "SubnetMask=255.255.255.0", "Gateway=10.1.1.1" }, File.ReadAllLines(Path.Combine(dir, "state")));
                }
            }
        }

        [Fact]
        public void VerifyAsksWhenTheDeviceHoldsOtherValues()
        {
            string dir = StandIn.TempDir();
            using (var api = StartApi(dir))
            using (var form = OpenWithTemplate(api.Port("listening on port")))
            using (StartConsole(dir, "Hostname=radio1\n"))
            {
                // the console's configuration read back holds a line more than was written
                Assert.Single(Provision(form, Path.Combine(dir, "tty")));
            }
        }

        [Fact]
        public void ProvisioningWithoutTheDeviceIsReported()
        {
            string dir = StandIn.TempDir();
            using (var api = StartApi(dir))
            using (var form = OpenWithTemplate(api.Port("listening on port")))
            {
                Assert.Single(Provision(form, Path.Combine(dir, "no-such-tty")));
                Assert.True(FormDriver.Field<RadButton>(form, "provisionButton").Enabled);
            }
        }
    }
}
