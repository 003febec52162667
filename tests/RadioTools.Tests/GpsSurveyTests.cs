/*
 * Drives the survey form end to end against outside helper processes: a pseudo-terminal fed with
 * NMEA sentences, an SNMP agent, a tile server, and NMEA files written by the track script. Each
 * test builds its own MainForm5. It reaches the form's private controls through FormDriver's
 * Field, Call, Answer and WaitFor helpers, and asserts on labels, lists, recordings and the map's
 * bitmap. The "snmpd" collection fixture supplies the agent's port. Track prepares a 20-point
 * route file, and StoredRadio prepares a radio saved to device storage that the tests put in the
 * device list. Settings, device data, recordings and the tile cache live in machine-wide folders,
 * so Dispose removes them and resets the tile URL after each test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using Telerik.WinControls.UI;
using Xunit;
using static RadioTools.Tests.FormDriver;

namespace RadioTools.Tests
{
    /// <summary>
    /// The GPS drive survey (MainForm5): NMEA from a socat pty fed by stubs/gps/nmea_track.py and
    /// from a replayed NMEA file, a FreeWave radio on snmpd read with each fix, the CSV recording,
    /// settings/RArover.cfg, and a recorded track on the map with tiles from stubs/tiles.
    /// </summary>
    [Collection("snmpd")]
    public sealed class GpsSurveyTests : IDisposable
    {
        /// <summary>
        /// The agent shared by the whole "snmpd" collection; StoredRadio points the radio at its
        /// port on Snmpd.Host.
        /// </summary>
        private readonly Snmpd snmpd;
        /// <summary>
        /// Per-test scratch folder for the track, NMEA and CSV files; Dispose deletes it with
        /// everything in it.
        /// </summary>
        private readonly string dir = StandIn.TempDir();
        /// <summary>
        /// The folder under the common application data path where the map keeps its tiles;
        /// deleting it in Dispose leaves no tiles over for the next test.
        /// </summary>
        private readonly string tileCache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringTable.bpv(-2109394506));

        public GpsSurveyTests(Snmpd snmpd)
        {
            this.snmpd = snmpd;
        }

        public void Dispose()
        {
            // The tile URL sits on the process-wide default settings, so the one the map test
            // points at its local server would otherwise stay set for later forms.
            DefaultSettings.Instance.UI.MapTileUrl = null;
            // The map's tile workers of a closed form may still make the tile cache's folders.
            WaitFor(() => false, 500);
            // Only folders that exist are deleted, because a test that saved no settings or made
            // no recording leaves some of these paths absent; the true argument removes their
            // contents too.
            foreach (string folder in new[] { dir, tileCache, SettingsManager.SettingsPath, SettingsManager.DeviceDataPath, DeviceMonitor.RecordingsPath }.Where(Directory.Exists))
                Directory.Delete(folder, true);
        }

        /// <summary>A drive to the north-east, a point every 5 s.</summary>
        private string Track()
        {
            string path = Path.Combine(dir, "track.csv");
            // Each step adds 0.0001 to latitude and 0.0002 to longitude, and i*5 seconds is split
            // into minute and second by integer division and remainder, so i = 13 writes
            // 48.101300, 11.502600 at 10:01:05. The invariant culture keeps the decimal point a
            // dot, which the comma-separated row needs.
            File.WriteAllLines(path, Enumerable.Range(0, 20).Select(i => string.Format(CultureInfo.InvariantCulture,
                "{0:F6},{1:F6},2024-05-01T10:{2:00}:{3:00}", 48.1 + i * 0.0001, 11.5 + i * 0.0002, i * 5 / 60, i * 5 % 60)));
            return path;
        }

        /// <summary>A FreeWave radio on snmpd in the device storage, as the stored-radio dialog gives it.</summary>
        private DeviceEntry StoredRadio()
        {
            // The radio gets a name and SNMP v2 properties aimed at the shared agent, with
            // "private" as both community strings.
            var radio = new FreeWaveSerialDevice();
            radio.SetValue(GenericDevice.Metrics.Name, "Unit 7");
            radio.SetConnectionProperties(new SnmpConnectionProperties(Snmpd.Host, snmpd.Port, "private", "private", SnmpVersion.Ver2));
            // Both storage folders are created before Save, since Dispose may have deleted them
            // after an earlier test.
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            Directory.CreateDirectory(SettingsManager.DeviceDataPath);
            DeviceStorageFactory.Default.Save(new DeviceSaveRequest { Device = radio });
            // The returned entry carries no connection, only the saved radio's Id and model and
            // its names.
            var entry = new DeviceEntry();
            entry.SetDisplayName("Unit 7");
            entry.SetDeviceId(radio.Id);
            entry.SetDeviceModel(radio.GetModel());
            entry.SetDeviceName("Unit 7");
            return entry;
        }

        private static void Select(RadDropDownList list, string text)
        {
            // Adds the text when the list lacks it, so a port the form never enumerated, such as
            // the pty link or "simulated", can still be chosen; the index is looked up again after
            // the add.
            if (list.Items.IndexOf(text) < 0)
                list.Items.Add(text);
            list.SelectedIndex = list.Items.IndexOf(text);
        }

        /// <summary>Waits until the position has shown a latitude of the track and then moved on, and the satellites are in.</summary>
        private static void AssertLiveGps(MainForm5 form)
        {
            var latitude = Field<RadLabel>(form, "latitudeLabel");
            // The label's current text is the failure message, so a failed wait shows what was
            // displayed.
            Assert.True(WaitFor(() => latitude.Text.StartsWith("48.1"), 15000), latitude.Text);
            string first = latitude.Text;
            // A second, different latitude still starting with 48.1 shows the position follows the
            // track rather than holding one fix.
            Assert.True(WaitFor(() => latitude.Text != first && latitude.Text.StartsWith("48.1"), 15000));
            Assert.True(WaitFor(() => Field<RadListView>(form, "satellitesListView").Items.Count == 8));
            Assert.Equal(StringTable.bpv(-2109213602), Field<RadLabel>(form, "fixModeLabel").Text);
            // The GPS date label must begin with the track's day in month/day/year order.
            Assert.StartsWith("05/01/2024", Field<RadLabel>(form, "gpsDateTimeLabel").Text);
        }

        [Fact]
        public void GpsOnASerialPortMovesThePositionAndRecordsTheRadioWithEachFix()
        {
            // A port name Mono lists (/dev/ttyUSB*), as a GPS receiver plugged in would have.
            string port = "/dev/ttyUSBsurvey" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var entry = StoredRadio();
            try
            {
                // socat makes a pty, links it at the port name and runs the track script on it,
                // sending the 20 points every 0.3 s and repeating with --loop. StandIn waits for
                // the "starting data transfer loop" line, which -d -d makes socat log.
                using (new StandIn("socat", $"-d -d pty,link={port},raw,echo=0 EXEC:\"python3 stubs/gps/nmea_track.py {Track()} --interval 0.3 --loop\"", "starting data transfer loop"))
                {
                    // The tab makes a new form each time it opens: the settings saved in one are loaded in the next.
                    using (var setup = new MainForm5())
                    {
                        // The first form only stores choices: it lists the stored radio, picks the
                        // pty port, turns on CSV writing and saves.
                        setup.Show();
                        Field<RadListControl>(setup, "devicesListControl").Items.Add(new RadListDataItem(entry.GetDisplayName(), entry));
                        Select(Field<RadDropDownList>(setup, "gpsPortDropDown"), port);
                        Field<RadCheckBox>(setup, "writeCsvCheckBox").Checked = true;
                        // Run through Answer because the save raises a message box that has to be
                        // dealt with for the click to finish.
                        Answer(() => Field<RadButton>(setup, "saveSettingsButton").PerformClick(), 1);
                    }
                    using (var form = new MainForm5())
                    {
                        form.Show();
                        // Loading into a fresh form must bring back both the port and the radio,
                        // so the saved settings are what carry them.
                        Field<RadButton>(form, "loadSettingsButton").PerformClick();
                        Assert.Equal(port, Field<RadDropDownList>(form, "gpsPortDropDown").Text);
                        Assert.Equal(entry.GetDeviceId(), ((DeviceEntry)Field<RadListControl>(form, "devicesListControl").Items.Single().Value).GetDeviceId());

                        Field<RadButton>(form, "startButton").PerformClick();
                        AssertLiveGps(form);
                        // The summary panel holds exactly one SummaryView for the one listed
                        // radio, and its first row must show -72 read from the agent.
                        var summary = Field<RadPanel>(form, "deviceSummaryPanel").Controls.OfType<SummaryView>().Single();
                        Assert.True(WaitFor(() => summary.Row1ValueLabel.Text == "-72"));
                        // The radio is read again with the next fix.
                        var latitude = Field<RadLabel>(form, "latitudeLabel");
                        string polled = latitude.Text;
                        Assert.True(WaitFor(() => latitude.Text != polled));
                        Field<RadButton>(form, "stopButton").PerformClick();
                    }
                }
                // One row a fix: time, radio, GPS time, latitude, longitude, altitude (m, ft), speed, signal level, ...
                var rows = File.ReadAllLines(Directory.GetFiles(DeviceMonitor.RecordingsPath, "*.csv").Single()).Skip(1).Select(l => l.Split(',')).ToList();
                // The header line is skipped, and at least two fix rows are needed to compare
                // them.
                Assert.True(rows.Count >= 2);
                // The latitude and longitude, joined, must differ on every row, so no fix was
                // written twice.
                Assert.Equal(rows.Count, rows.Select(r => r[3] + r[4]).Distinct().Count());
                // Every row names the radio, starts its latitude with 48.1 and longitude with
                // 11.5, and carries -72 as the signal level in column 8.
                Assert.All(rows, r => Assert.Equal(new[] { "Unit 7", "48.1", "11.5", "-72" }, new[] { r[1], r[3].Substring(0, 4), r[4].Substring(0, 4), r[8] }));
            }
            finally
            {
                // The link name carries six random hex digits so runs do not collide; it is
                // removed here even when an assertion failed.
                File.Delete(port);
            }
        }

        [Fact]
        public void SimulatedGpsReplaysAnNmeaFile()
        {
            // With --interval 0 the script writes every sentence into the file at once. The
            // working directory is the test root so the relative stubs path resolves, and
            // WaitForExit makes the file complete before the form replays it.
            string nmea = Path.Combine(dir, "drive.nmea");
            Process.Start(new ProcessStartInfo("python3", $"stubs/gps/nmea_track.py {Track()} --interval 0 --out {nmea}") { WorkingDirectory = StandIn.Root, UseShellExecute = false }).WaitForExit();
            using (var form = new MainForm5())
            {
                form.Show();
                // The simulation controls are shown under a debugger only.
                Field<CheckBox>(form, "simulateCheckBox").Checked = true;
                Field<TextBox>(form, "simulationFileTextBox").Text = nmea;
                Select(Field<RadDropDownList>(form, "gpsPortDropDown"), "simulated");
                // StoredRadio also saves the radio to device storage, aimed at the shared agent.
                Field<RadListControl>(form, "devicesListControl").Items.Add(new RadListDataItem("Unit 7", StoredRadio()));
                Field<RadButton>(form, "startButton").PerformClick();
                AssertLiveGps(form);
                Field<RadButton>(form, "stopButton").PerformClick();
            }
        }

        [Fact]
        public void RecordedTrackIsDrawnOnTheMapTiles()
        {
            // The recording's columns are named with the string-table stand-in's texts: time, mode,
            // GPS time, longitude, latitude, altitude, speed, received power.
            string recording = Path.Combine(dir, "drive.csv");
            // The header's column names are the table texts for the listed keys. Data rows follow
            // at 2 s steps with mode A, an empty GPS time, longitude before latitude, altitude 520
            // and speed 3.5; for example, i = 3 gives 10:00:06,A,,11.500300,48.100300,520,3.5,-63.
            File.WriteAllLines(recording, new[] { string.Join(",", new[] { -2109217885, -2109415541, -2109217901, -2109450449, -2109450472, -2109217891, -2109217802, -2109371403 }.Select(StringTable.Get)) }
                .Concat(Enumerable.Range(0, 10).Select(i => string.Format(CultureInfo.InvariantCulture, "2024-05-01T10:00:{0:00},A,,{1:F6},{2:F6},520,3.5,{3}", i * 2, 11.5 + i * 0.0001, 48.1 + i * 0.0001, -60 - i))));
            // The tile server binds port 0 so a free port is chosen, and the port is taken from
            // its LISTENING output line.
            using (var tiles = new StandIn("python3", "stubs/tiles/tile_server.py --port 0", "LISTENING"))
            using (var form = new MainForm5())
            {
                // Set before the form is shown, so the map uses the local server from its first
                // request.
                DefaultSettings.Instance.UI.MapTileUrl = "http://127.0.0.1:" + tiles.Port("LISTENING") + "/{layer}/{z}/{x}/{y}.png";
                form.Show();
                // Loading from the replay page must switch the view to the map page, which the
                // assertion after the click checks.
                Field<RadPageView>(form, "pageView").SelectedPage = Field<RadPageViewPage>(form, "replayPage");
                Field<RadTextBox>(form, "nmeaFileTextBox").Text = recording;
                Field<RadButton>(form, "loadTrackButton").PerformClick();

                // The map's private _localBitmap is sampled below at 25 points: x runs from 1/6 to
                // 5/6 of the width by i % 5, and y from 1/7 to 6/7 of the height by i / 5, so i =
                // 7 samples (W·3/6, H·2/7). More than 15 points must lie within 11 of RGB 214,
                // 222, 232.
                var map = Field<TileMapControl>(form, "tileMap");
                Assert.Same(Field<RadPageViewPage>(form, "mapPage"), Field<RadPageView>(form, "pageView").SelectedPage);
                // The centre matches the first recorded point, latitude 48.1 and longitude 11.5,
                // even though the file lists longitude first.
                Assert.Equal(new Coordinate(48.1, 11.5).ToString(), map.Center().ToString());
                // All ten rows end up in the single track held in the form's private tracks
                // dictionary.
                Assert.Equal(10, Field<IDictionary>(form, "tracks").Values.Cast<IList>().Single().Count);
                // The Hybrid layer's tiles are grey-blue; the tile shown while one loads is white.
                Assert.True(WaitFor(() => Enumerable.Range(1, 25).Select(i => Field<Bitmap>(map, "_localBitmap").GetPixel(map.Width * (i % 5 + 1) / 6, map.Height * (i / 5 + 1) / 7))
                    .Count(c => Math.Abs(c.R - 214) < 12 && Math.Abs(c.G - 222) < 12 && Math.Abs(c.B - 232) < 12) > 15, 15000));

                // The replay's controller tests its recording as connected, and as not connected once it is gone.
                var setup = new SetupDevice();
                // The setup value is the path of the recording the controller replays.
                setup.SetSetupValue(recording);
                var replay = new GpsDeviceController(setup);
                replay.Connect();
                string message;
                // While the file exists, the test reports success with the Connected resource
                // text.
                Assert.True(replay.TestConnection(out message));
                Assert.Equal(RadioAdmin.Properties.Strings.Connected, message);
                // Its RMC record keeps the recorded longitude's eastern hemisphere.
                Assert.True(WaitFor(replay.DataInitiated));
                Assert.Equal(JALVATRA.RadioTools.Navigation.Cardinal.East, replay.GPRMCData.LongitudeHemisphere);
                // A recording of one row replays that row on every tick.
                string single = Path.Combine(dir, "single.csv");
                // Only the header and the first data row.
                File.WriteAllLines(single, File.ReadLines(recording).Take(2).ToList());
                var one = new SetupDevice();
                one.SetSetupValue(single);
                var oneReplay = new GpsDeviceController(one);
                int ticks = 0;
                // Counts DataUpdated events; more than two means the single row kept being
                // replayed.
                oneReplay.DataUpdated += (s, e) => ticks++;
                oneReplay.Connect();
                Assert.True(WaitFor(() => ticks > 2));
                oneReplay.Disconnect();
                // Deleting the file while replay is still connected must make its next
                // TestConnection fail with the NotConnected text.
                File.Delete(recording);
                Assert.False(replay.TestConnection(out message));
                Assert.Equal(RadioAdmin.Properties.Strings.NotConnected, message);
                replay.Disconnect();
            }
        }

        [Fact]
        public void ARadioAtAnAddressAlreadyListedIsRefused()
        {
            using (var form = new MainForm5())
            {
                form.Show();
                var listed = new DeviceEntry();
                listed.SetConnection(new SnmpConnectionProperties("127.0.0.1", 161, "public", "private", SnmpVersion.Ver2));
                var devices = Field<RadListControl>(form, "devicesListControl");
                devices.Items.Add(new RadListDataItem("listed", listed));

                // The connection settings: SNMP at the listed address (refused), then at another one.
                var addresses = new Queue<string>(new[] { "127.0.0.1", "127.0.0.2" });
                // Texts of every message box the timer closes.
                var messages = new List<string>();
                // A Windows Forms timer ticks on the UI thread, so it keeps running while the
                // add-device call below blocks inside its modal dialogs.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // A message box is recognised by its private msgbox_text field; its text is
                    // kept and the box closed before anything else happens in this tick.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null);
                    if (box != null)
                    {
                        messages.Add(Field<string>(box, "msgbox_text"));
                        box.Close();
                        return;
                    }
                    var dialog = Application.OpenForms.OfType<DeviceSettingsForm>().SingleOrDefault();
                    // Nothing to do while no settings dialog is open, while a click is still
                    // pending (Tag set), or once both addresses are used.
                    if (dialog == null || dialog.Tag != null || addresses.Count == 0)
                        return;
                    var methods = Field<RadDropDownList>(dialog, "_connectionMethodList");
                    // Choosing SNMP makes the configuration panel hold the SNMP editor, whose
                    // address box then gets the next queued address.
                    methods.SelectedIndex = methods.Items.IndexOf(DataConstants.ConnectionMethodSnmp);
                    var editor = Field<Panel>(dialog, "_configurationPanel").Controls.OfType<SnmpConnectionControl>().Single();
                    Field<TextBox>(editor, "addressBox").Text = addresses.Dequeue();
                    // Clicked after this tick, so that the message it may open is answered by the next ones.
                    dialog.Tag = dialog;
                    dialog.BeginInvoke(new Action(() =>
                    {
                        Field<RadButton>(dialog, "_okButton").PerformClick();
                        dialog.Tag = null;
                    }));
                };
                timer.Start();
                // Call invokes the form's private handler directly and returns once the dialog has
                // closed with the accepted address.
                Call(form, "OnAddDeviceMenuItemClick", form, EventArgs.Empty);
                timer.Dispose();

                // Exactly one message: the refusal, formatted with the listed address.
                Assert.Equal(new[] { string.Format(StringTable.bpv(-2109224216), "127.0.0.1") }, messages);
                // The refused attempt adds nothing. The accepted one is listed with port 161,
                // which the dialog supplied since only the address was typed.
                Assert.Equal(new[] { "listed", "SNMP: 127.0.0.2:161" }, devices.Items.Select(i => i.Text));
                Assert.Equal("127.0.0.2", ((SnmpConnectionProperties)((DeviceEntry)devices.Items[1].Value).GetConnection()).IpAddress);
            }
        }

        [Fact]
        public void APortThatDoesNotExistLeavesTheSurveyStopped()
        {
            using (var form = new MainForm5())
            {
                form.Show();
                // A path inside the empty scratch folder, so no such port can be opened.
                Select(Field<RadDropDownList>(form, "gpsPortDropDown"), Path.Combine(dir, "ttyNONE"));
                var entry = new DeviceEntry();
                entry.SetDisplayName("Unit 7");
                Field<RadListControl>(form, "devicesListControl").Items.Add(new RadListDataItem("Unit 7", entry));

                // Starting must raise exactly one message and leave the form stopped: Start
                // enabled, Stop disabled, and the setup page usable again.
                var messages = Answer(() => Field<RadButton>(form, "startButton").PerformClick(), 1);
                Assert.Single(messages);
                Assert.True(Field<RadButton>(form, "startButton").Enabled);
                Assert.False(Field<RadButton>(form, "stopButton").Enabled);
                Assert.True(Field<RadPageViewPage>(form, "setupPage").Enabled);
            }
        }
    }
}
