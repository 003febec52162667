/*
 * Checks NmeaParser on GGA, GSA, GSV and RMC sentences, and the file client that replays NMEA
 * files as published fixes. Sentence names, field separators and hemisphere letters come from the
 * string table, so Dispatch and Sentence build input from its texts. Sentence adds the $ prefix
 * and the XOR checksum the NMEA format requires. The replay tests write sentence files, directly
 * or through the track script. They collect what each DataUpdated event exposes and assert on it
 * after the client is disconnected.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;
using Xunit;

namespace RadioTools.Tests
{
    public class NmeaTests
    {
        // The parser reads its sentence names, field separator and hemisphere letters from the
        // string table, so the sentences are written with the texts the stand-in table returns.
        private static readonly string Separator = StringTable.ToOid(199478386);

        /// <summary>
        /// Hands the parser a sentence name and its fields joined with the table's separator,
        /// without $, checksum or line end.
        /// </summary>
        private static void Dispatch(NmeaParser parser, int header, params string[] fields)
        {
            parser.DispatchSentence(StringTable.ToOid(header), Encoding.ASCII.GetBytes(string.Join(Separator, fields)));
        }

        [Fact]
        public void SentencesFillGgaGsaGsvAndRmc()
        {
            var parser = new NmeaParser();
            // Coordinates are in NMEA ddmm.mmm form: 4807.038 gives 48 + 7.038/60 = 48.1173, and
            // 01131.000 gives 11 + 31/60 = 11.51667.
            Dispatch(parser, 199334817, "123519", "4807.038", StringTable.ToOid(199477300), "01131.000", StringTable.ToOid(199478342), "1", "08", "0.9", "545.4");
            // GSA fields: mode A and fix 3, then twelve satellite slots (04, 05, empty, 09 and
            // eight empty ones), then PDOP 2.5, HDOP 1.3 and VDOP 2.1.
            Dispatch(parser, 199334805, "A", "3", "04", "05", "", "09", "", "", "", "", "", "", "", "", "2.5", "1.3", "2.1");
            // GSV fields: message 1 of 2 with 8 satellites in view, then satellite 04 (elevation
            // 40, azimuth 83, SNR 46) and satellite 07 (elevation 23, azimuth 310, SNR 38).
            Dispatch(parser, 199334793, "2", "1", "08", "04", "40", "083", "46", "07", "23", "310", "38");
            // RMC longitude 12311.12 W gives 123 + 11.12/60 = 123.18533.
            Dispatch(parser, 199334909, "225446", "A", "4916.45", "N", "12311.12", "W", "000.5", "054.7", "191194");

            Assert.Equal(new[] { 12, 35, 19 }, new[] { parser.Gga.Hour, parser.Gga.Minute, parser.Gga.Second });
            Assert.Equal(48.1173, parser.Gga.Latitude, 5);
            Assert.Equal(Cardinal.South, parser.Gga.LatitudeHemisphere);
            Assert.Equal(11.51667, parser.Gga.Longitude, 5);
            Assert.Equal(Cardinal.East, parser.Gga.LongitudeHemisphere);
            Assert.Equal(GPSQuality.GPS_SPSMode, parser.Gga.GPSQuality);
            Assert.Equal(8, parser.Gga.NumberOfSatellitesInUse);
            Assert.Equal(545.4, parser.Gga.Altitude);

            Assert.Equal('A', parser.Gsa.Mode);
            // The empty third slot is read as 0.
            Assert.Equal(new[] { 4, 5, 0, 9 }, parser.Gsa.SatsInSolution.Take(4));
            Assert.Equal(2.5, parser.Gsa.PDOP);
            Assert.Equal(2.1, parser.Gsa.VDOP);

            Assert.Equal(2u, parser.Gsv.TotalNumberOfMessages);
            Assert.Equal(8, parser.Gsv.SatellitesInView);
            Assert.Equal(new[] { 4, 7 }, parser.Gsv.Satellites.Values.Select(s => s.Id));
            // Used matches the GSA list above: 04 is in it and 07 is not.
            Assert.True(parser.Gsv.Satellites[4].Used);
            Assert.False(parser.Gsv.Satellites[7].Used);
            Assert.Equal(310, parser.Gsv.Satellites[7].Azimuth);

            Assert.Equal(new[] { 19, 11, 94 }, new[] { parser.Rmc.Day, parser.Rmc.Month, parser.Rmc.Year });
            Assert.Equal('A', parser.Rmc.DataValid);
            Assert.Equal(Cardinal.North, parser.Rmc.LatitudeHemisphere);
            Assert.Equal(Cardinal.West, parser.Rmc.LongitudeHemisphere);
            Assert.Equal(123.18533, parser.Rmc.Longitude, 5);
            // One count per accepted sentence, four here.
            Assert.Equal(4, parser.SentenceCount());
        }

        /// <summary>
        /// XOR of every character between $ and *; for example, 'A' (0x41) then 'B' (0x42) give
        /// 0x03.
        /// </summary>
        private static byte Checksum(string content)
        {
            byte checksum = 0;
            foreach (char c in content) checksum ^= (byte)c;
            return checksum;
        }

        /// <summary>
        /// The checksum is written as two upper-case hex digits after *.
        /// </summary>
        private static string Sentence(int header, params string[] fields)
        {
            string content = StringTable.ToOid(header) + "," + string.Join(Separator, fields);
            return "$" + content + "*" + Checksum(content).ToString("X2");
        }

        [Fact]
        public void SentencesWithoutAFixAreDroppedAndNeverPublished()
        {
            // The RMC a receiver sends before it has a fix leaves its position fields empty.
            var parser = new NmeaParser();
            // A V status with empty position fields must add nothing to Rmc's Count.
            Dispatch(parser, 199334909, "100004", "V", "", "", "", "", "", "", "010524");
            Assert.Equal(0, parser.Rmc.Count);

            // Sentences without a fix at 10:00:04, then a fix at 10:00:00, replayed over and over.
            string dir = StandIn.TempDir(), nmea = Path.Combine(dir, "nofix.nmea"), east = StringTable.ToOid(199478342);
            File.WriteAllLines(nmea, new[]
            {
                Sentence(199334817, "100004", "", "", "", "", "0", "00", "", ""),
                Sentence(199334909, "100004", "V", "", "", "", "", "", "", "010524"),
                Sentence(199334817, "100000", "4806.000", "N", "01130.000", east, "1", "08", "0.9", "545.4"),
                Sentence(199334909, "100000", "A", "4806.000", "N", "01130.000", east, "000.5", "054.7", "010524")
            });
            // Each DataUpdated records the GGA second the client publishes over the 4.5 s of
            // replay.
            var client = new FakeNMEAFileDataClient(nmea, 1);
            var seconds = new ConcurrentQueue<int>();
            client.DataUpdated += (s, e) => seconds.Enqueue(client.GPGGAData.Second);
            client.Connect();
            Thread.Sleep(4500);
            client.Disconnect();
            Directory.Delete(dir, true);
            Assert.NotEmpty(seconds);
            // Only second 0, the fix, may appear; a 4 would mean a no-fix sentence was published.
            Assert.All(seconds, second => Assert.Equal(0, second));
        }

        [Fact]
        public void SentenceWithBadChecksumIsRefused()
        {
            // A standard GGA body; the $, the *checksum and CRLF are added below.
            const string body = "GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,";
            byte checksum = Checksum(body);

            var parser = new NmeaParser();
            // Bytes before $ are skipped, so the leading noise does not stop the sentence being
            // counted.
            parser.FeedBytes(Encoding.ASCII.GetBytes("noise$" + body + "*" + checksum.ToString("X2") + "\r\n"));
            Assert.Equal(1, parser.SentenceCount());
            // Flipping the checksum's lowest bit makes it disagree with the body, so the count
            // stays 1.
            parser.FeedBytes(Encoding.ASCII.GetBytes("$" + body + "*" + ((byte)(checksum ^ 1)).ToString("X2") + "\r\n"));
            Assert.Equal(1, parser.SentenceCount());
        }

        [Fact]
        public void EachPublishedFixHasTheTimeAndSpeedOfItsOwnPosition()
        {
            // A drive speeding up, a point every 4 s, as the GPS stand-in sends it (GGA, GSA, GSV, RMC a point).
            string dir = StandIn.TempDir(), track = Path.Combine(dir, "track.csv"), nmea = Path.Combine(dir, "drive.nmea");
            // Latitude grows by 0.0001·i·(i+1), giving 48.1, 48.1002, 48.1006, 48.1012 with each
            // step longer, while time advances 4 s; for example, i = 3 is 48.1012 at 10:00:12.
            var points = Enumerable.Range(0, 7).Select(i => new { Latitude = 48.1 + 0.0001 * i * (i + 1), Time = new TimeSpan(10, 0, i * 4) }).ToList();
            File.WriteAllLines(track, points.Select(p => string.Format(CultureInfo.InvariantCulture, "{0:F6},11.5,2024-05-01T{1}", p.Latitude, p.Time)));
            // Writes all the sentences into the NMEA file at once and waits, so the file is
            // complete before it is read.
            Process.Start(new ProcessStartInfo("python3", $"stubs/gps/nmea_track.py {track} --interval 0 --out {nmea}") { WorkingDirectory = StandIn.Root, UseShellExecute = false }).WaitForExit();
            // Each point's speed: the speed field of its RMC sentence.
            var speeds = File.ReadLines(nmea).Where(l => l.StartsWith("$" + StringTable.ToOid(199334909))).Select(l => double.Parse(l.Split(new[] { Separator }, StringSplitOptions.None)[6], CultureInfo.InvariantCulture)).ToList();

            // The survey's replay of the sentences through the serial client's reading, at the shortest refresh interval.
            var client = new FakeNMEAFileDataClient(nmea, 1);
            // Each DataUpdated stores the GGA and RMC the client exposed at that moment, for
            // checking after Disconnect.
            var fixes = new ConcurrentQueue<Tuple<GPGGAData, GPRMCData>>();
            client.DataUpdated += (s, e) => fixes.Enqueue(Tuple.Create(client.GPGGAData, client.GPRMCData));
            client.Connect();
            // The wait's result is kept and asserted after cleanup, so the client is stopped and
            // the folder deleted even when too few fixes came.
            bool published = FormDriver.WaitFor(() => fixes.Count >= 3, 10000);
            client.Disconnect();
            Directory.Delete(dir, true);
            Assert.True(published);
            Assert.All(fixes, f =>
            {
                // Each fix is matched to its track point by GGA latitude; the 1e-5 tolerance is
                // far below the smallest gap of 0.0002.
                int i = points.FindIndex(p => Math.Abs(p.Latitude - f.Item1.Latitude) < 1e-5);
                // The RMC time and speed must belong to the same point as the GGA latitude, not to
                // a neighbouring one.
                Assert.Equal(points[i].Time, new TimeSpan(f.Item2.Hour, f.Item2.Minute, f.Item2.Second));
                Assert.Equal(speeds[i], f.Item2.GroundSpeed);
            });
        }
    }
}
