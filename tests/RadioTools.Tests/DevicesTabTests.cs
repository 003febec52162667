using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Impl;
using Lextm.SharpSnmpLib;
using Telerik.WinControls.UI;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>
    /// The devices tab (D1-D5) behind the licence: the device manager created directly, over a
    /// fixed-model and a JSON-defined FreeWave radio stored in the device storage and served by
    /// snmpd.
    /// </summary>
    [Collection("snmpd")]
    public class DevicesTabTests
    {
        private const string SysLocation = "1.3.6.1.2.1.1.6.0";
        private readonly Snmpd snmpd;

        public DevicesTabTests(Snmpd snmpd)
        {
            this.snmpd = snmpd;
        }

        /// <summary>
        /// The settings and data directories are created first so Save can write on a fresh
        /// machine. Each saved device is listed so finally can remove it by id.
        /// </summary>
        private static T Stored<T>(T device, string name, string type, int port, List<GenericDevice> stored) where T : SnmpDevice
        {
            device.SetConnectionProperties(new SnmpConnectionProperties(Snmpd.Host, port, "private", "private", SnmpVersion.Ver2));
            device.SetValue(GenericDevice.Metrics.Name, name);
            device.SetValue(GenericDevice.Metrics.ConnectionType, type);
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            Directory.CreateDirectory(SettingsManager.DeviceDataPath);
            DeviceStorageFactory.Default.Save(device);
            stored.Add(device);
            return device;
        }

        private static void Remove(List<GenericDevice> stored)
        {
            DeviceStorageFactory.Default.Remove(stored.Select(d => d.Id));
        }

        /// <summary>
        /// Runs the action; each modal window it opens goes to answer, which closes it. A window
        /// answer fails on is closed, and the failure raised after the action.
        /// </summary>
        private static void Answer(Action action, Action<Form> answer)
        {
            // Only the first failure is kept. Throwing inside Tick would escape the modal loop, so
            // it is rethrown after the action returns.
            Exception failure = null;
            // A WinForms timer ticks on the UI thread only while a message loop runs, as it does
            // inside ShowDialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToArray snapshots the open forms because closing one changes
                // Application.OpenForms during the loop. A non-null Tag marks a form already
                // answered, so a form still closing is not answered twice.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Tag == null).ToArray())
                {
                    form.Tag = timer;
                    try
                    {
                        answer(form);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? new Exception(form.Text, ex);
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
        }

        private static MetricControl Row(Control page, string title)
        {
            // Titles include the trailing colon and must be unique on the page.
            return All(page).OfType<MetricControl>().Single(c => c.Title.Text == title);
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Depth-first, each control before its children.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private string Location()
        {
            return BaseSnmp.ResultToString(snmpd.V2c("private").Get(SysLocation));
        }

        [Fact]
        public void ManagerListsDevicesByKindAndOpensTheView()
        {
            var stored = new List<GenericDevice>();
            AppContext.GetSettings().Cambium.Enabled = true;
            Stored((DynamicSnmpDevice)GenericDevice.Create("Cambium670"), "JSON radio", "Cambium PTP", snmpd.Port, stored);
            try
            {
                using (var host = new Form())
                {
                    var manager = Manager(host);
                    var hierarchy = manager.GetHierarchy();
                    hierarchy.SelectedKind = RadioKind.Cambium;
                    // The method is reached by name, so a rename only shows up when this test
                    // runs.
                    var tree = (RadTreeView)FormDriver.Call(hierarchy, "GetTreeViewByKind", RadioKind.Cambium);
                    Assert.Equal(new[] { "JSON radio" }, tree.Nodes.Cast<RadTreeNode>().Select(n => n.Text));

                    tree.SelectedNode = tree.Nodes.Cast<RadTreeNode>().Single();
                    FormDriver.Call(manager, "OpenSelectedDevice");
                    var page = (DevicePage)manager.GetController().GetDisplayControls().Single();
                    // The model scales its CINR reading (125 in snmpd) by 0.1.
                    Assert.Equal("12.5", Row(page, "S17713_11_CP_CINR_dB:").ValueBox.Text);
                    Assert.Equal(BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.5.0")), Row(page, "sysName:").ValueBox.Text);
                }
            }
            finally
            {
                Remove(stored);
            }
        }

        /// <summary>
        /// Sierra-LS300 and RADWIN load from storage as the fixed classes that share their names with
        /// the JSON-defined ones the views take; Orbit's view takes the class stored for its name.
        /// </summary>
        [Fact]
        public void StoredModelsOfSharedNamesOpenTheirViewsOnADoubleClick()
        {
            var stored = new List<GenericDevice>();
            var kinds = new Dictionary<string, RadioKind> { { "Sierra-LS300", RadioKind.SierraWireless }, { "RADWIN", RadioKind.Radwin }, { "Orbit", RadioKind.LanExtended } };
            AppContext.GetSettings().SierraWireless.Enabled = AppContext.GetSettings().Radwin.Enabled = AppContext.GetSettings().LanExtended.Enabled = true;
            foreach (var model in kinds.Keys)
                Stored((SnmpDevice)GenericDevice.Create(model), model + " radio", RadioKindItem.KnownItems.Single(k => k.Kind == kinds[model]).RadioTypes.First(), snmpd.Port, stored);
            try
            {
                using (var host = new Form())
                {
                    var manager = Manager(host);
                    foreach (var kind in kinds.Values)
                    {
                        manager.GetHierarchy().SelectedKind = kind;
                        var tree = (RadTreeView)FormDriver.Call(manager.GetHierarchy(), "GetTreeViewByKind", kind);
                        tree.SelectedNode = tree.Nodes.Cast<RadTreeNode>().Single();
                        FormDriver.Call(manager, "OpenSelectedDevice");
                        var page = manager.GetController().GetDisplayControls().OfType<DevicePage>().First();
                        // The location is compared with the agent's live value because other tests
                        // in the collection change it.
                        Assert.Equal(Location(), Row(page, "sysLocation:").ValueBox.Text);
                    }
                }
            }
            finally
            {
                Remove(stored);
            }
        }
        private static RadioManagerForm Manager(Form host)
        {
            var manager = new RadioManagerForm { Dock = DockStyle.Fill };
            host.Controls.Add(manager);
            host.Show();
            return manager;
        }

        private static void Tool(RadioManagerForm manager, string text)
        {
            // The toolbar item is found by its text, which must match exactly once.
            FormDriver.Field<ToolStrip>(manager, "toolBar").Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        [Fact]
        public void EditedValueIsBackedUpToAFileThatRestoreWritesBack()
        {
            var stored = new List<GenericDevice>();
            var device = Stored((DynamicSnmpDevice)GenericDevice.Create("Kinetics-Pointlink"), "Backed up", "Cambium PTP", snmpd.Port, stored);
            string backup = null;
            try
            {
                using (var host = new Form())
                {
                    var manager = Manager(host);
                    manager.OpenDevice(device);
                    var location = Row((DevicePage)manager.GetController().GetDisplayControls().Single(), "sysLocation:");
                    Answer(() => location.HelpIconButton.PerformClick(), dialog =>
                    {
                        All(dialog).OfType<LengthLimitedTextBox>().Single().Controls.OfType<RadTextBox>().Single().Text = "Hut 3";
                        All(dialog).OfType<RadButton>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                    });
                    Assert.Equal("Hut 3", Location());
                    Assert.Equal("Hut 3", location.ValueBox.Text);
                    Tool(manager, "Backup");
                    // After Backup the status holds the full path of the new file; after Restore
                    // it holds only the file name.
                    backup = manager.GetStatus();
                    Assert.Equal(Path.Combine(Environment.CurrentDirectory, "ConfigurationBackups"), Path.GetDirectoryName(backup));
                    Assert.Contains("Hut 3", File.ReadAllText(backup));

                    // The agent is changed behind the manager, so only the restore can bring back
                    // "Hut 3".
                    snmpd.V2c("private").Set(SysLocation, new OctetString("Moved"));
                    Answer(() => Tool(manager, "Restore"), picker =>
                    {
                        var list = FormDriver.Field<RadListControl>(picker, "RadListControlSelect");
                        list.SelectedIndex = ((List<string>)list.DataSource).IndexOf(Path.GetFileName(backup));
                        FormDriver.Field<RadButton>(picker, "RadButtonOK").PerformClick();
                    });
                    Assert.Equal("Hut 3", Location());
                    Assert.Equal(Path.GetFileName(backup), manager.GetStatus());
                }
            }
            finally
            {
                Remove(stored);
                // backup stays null if the test failed before Backup ran.
                if (backup != null)
                    File.Delete(backup);
            }
        }

        [Fact]
        public void UnreachableDeviceShowsTheViewsErrorState()
        {
            var stored = new List<GenericDevice>();
            var device = Stored((DynamicSnmpDevice)GenericDevice.Create("Cambium670"), "Silent", "Cambium PTP", Snmpd.FreeUdpPort(), stored);
            var timeout = DefaultSettings.Instance.SNMP.Timeout;
            // A short timeout lets the unreachable device fail quickly. DefaultSettings.Instance
            // is shared, so the old value is restored in finally.
            DefaultSettings.Instance.SNMP.Timeout = 300;
            try
            {
                using (var host = new Form())
                {
                    var manager = Manager(host);
                    manager.OpenDevice(device);
                    var page = (DevicePage)manager.GetController().GetDisplayControls().Single();
                    Assert.False(string.IsNullOrEmpty(page.GetErrorText()));
                    Assert.Equal("ERROR", Row(page, "sysName:").ValueBox.Text);
                    Assert.Equal(JALVATRA.RadioTools.Constants.Messages.TestConnectionFailed, manager.GetStatus());
                }
            }
            finally
            {
                DefaultSettings.Instance.SNMP.Timeout = timeout;
                Remove(stored);
            }
        }

        [Fact]
        public void ReportKeepsTheDevicesPastItsThreshold()
        {
            const string level = "1.3.6.1.4.1.29956.637.1.1.6";
            var stored = new List<GenericDevice>();
            foreach (var radio in new[] { Tuple.Create("Weak", "40"), Tuple.Create("Good", "75"), Tuple.Create("Best", "90") })
            {
                var device = new FreeWaveSerialDevice();
                // All three devices point at the same agent, so the differing levels can only come
                // from the value saved with each device.
                device.SetValue(device.FindMetricById(level), radio.Item2);
                Stored(device, radio.Item1, "FreeWave FGR915", snmpd.Port, stored);
            }
            var report = new ReportDefinition { Name = "Strong", Vendor = "FreeWave", Model = "FreewaveSerial" };
            report.SelectedMetrics.Add(level);
            report.Thresholds.Add(new Threshold { TargetMetric = level, Operator = Threshold.ComparisonOperator.Greater, Value = "50" });
            var shown = new List<string>();
            try
            {
                using (var host = new Form())
                {
                    var manager = Manager(host);
                    Answer(() => manager.RunReport(report), dialog =>
                    {
                        // The filter dialog comes first and is only confirmed. The result dialog
                        // follows and is read, then closed here.
                        if (dialog is MetricFilterDialog)
                        {
                            FormDriver.Field<RadButton>(dialog, "okButton").PerformClick();
                            return;
                        }
                        shown.Add(FormDriver.Field<RadLabel>(dialog, "detailsLabel").Text);
                        shown.Add(FormDriver.Field<RadLabel>(dialog, "valueLabel").Text);
                        dialog.Close();
                    });
                }
            }
            finally
            {
                Remove(stored);
            }
            // With threshold "greater than 50", 40 drops out while 75 and 90 stay. Names and
            // values are each joined by newlines in storage order.
            Assert.Equal(new[] { "Good" + Environment.NewLine + "Best", "75" + Environment.NewLine + "90" }, shown);
        }
        [Fact]
        public void EditDialogAsksAgainUntilTheAddressIsValid()
        {
            var definition = new MetricDefinition();
            definition.SetValueType(MetricValueType.IpAddress);
            var dialog = new MetricConfigDialog(definition);
            // 300 is above 255, so the first entry is refused; the second is accepted.
            var entries = new Queue<string>(new[] { "300.000.000.001", "127.000.000.007" });
            var messages = 0;
            var result = DialogResult.None;
            Form editor = null;
            Answer(() => result = dialog.ShowEditor("127.0.0.1"), form =>
            {
                if (form is EditorDialog)
                {
                    editor = form;
                    All(form).OfType<RadMaskedEditBox>().Single().Text = entries.Dequeue();
                    All(form).OfType<RadButton>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                    return;
                }
                // The editor shows again after the message.
                messages++;
                // Clearing Tag lets the timer answer the editor again when it reappears.
                editor.Tag = null;
                form.Close();
            });
            Assert.Equal(DialogResult.OK, result);
            // The title keeps the zero-padded form as typed.
            Assert.Equal("127.000.000.007", dialog.GetTitle());
            Assert.Equal(1, messages);
        }

        [Fact]
        public void SerialSettingsAreWrittenBackInTheFormTheyWereRead()
        {
            var definition = new MetricDefinition();
            definition.SetValueType(MetricValueType.SerialConfiguration);
            var dialog = new MetricConfigDialog(definition);
            var result = DialogResult.None;
            // "9600,8e2" must come back unchanged after the editor is confirmed.
            Answer(() => result = dialog.ShowEditor("9600,8e2"), form => All(form).OfType<RadButton>().Single(b => b.DialogResult == DialogResult.OK).PerformClick());
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("9600,8e2", dialog.GetTitle());
        }

        [Fact]
        public void ConfigurationUploadNeedsATftpServer()
        {
            var device = (DynamicSnmpDevice)GenericDevice.Create("Mercury");
            device.SetConnectionProperties(new SnmpConnectionProperties(Snmpd.Host, snmpd.Port, "private", "private", SnmpVersion.Ver2));
            var view = ControllerRegistry.Create(device);
            var server = AppContext.GetSettings().TFTP.IPAddress;
            // An empty TFTP address makes the action stop at the configuration message. The old
            // address is restored in finally.
            AppContext.GetSettings().TFTP.IPAddress = string.Empty;
            try
            {
                var shown = FormDriver.Answer(() => view.ExecuteDeviceAction(ActionItem.Keys.NameKeyD, null), 1);
                Assert.Equal(new[] { RadioAdmin.Properties.Strings.TFTPAddressNotConfiguredInApp }, shown);
            }
            finally
            {
                AppContext.GetSettings().TFTP.IPAddress = server;
            }
        }
    }
}
