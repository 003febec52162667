using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;
using JALVATRA.RadioTools.Utilities;

/// <summary>
/// The GPS survey's polling: with each update of the GPS client (each fix) every radio is read,
/// the reading goes to the recordings that are on (CSV, EDX) and to the subscribers. Recordings
/// are written to the "recordings" folder beside the program, named by the start time.
/// </summary>
internal sealed class DeviceMonitor
{
    /// <summary>
    /// The meanings of the metrics read into the reading's fields, in field order; the first
    /// meaning the radio has wins. The fifth field is the radio's name.
    /// </summary>
    private static readonly MetricValueMeaning[][] FieldMeanings =
    {
        new[] { MetricValueMeaning.RSSI, MetricValueMeaning.DecimalDigits },
        new[] { MetricValueMeaning.SNR },
        new[] { MetricValueMeaning.RSRP },
        new[] { MetricValueMeaning.RSRQ },
        null,
        new[] { MetricValueMeaning.CellularServiceType },
        new[] { MetricValueMeaning.CellularBand },
        new[] { MetricValueMeaning.CellularChannel },
        new[] { MetricValueMeaning.CellularCarrier },
        new[] { MetricValueMeaning.CellularAPN },
        new[] { MetricValueMeaning.CellularModemState },
        new[] { MetricValueMeaning.Temperature },
        new[] { MetricValueMeaning.Uptime },
        new[] { MetricValueMeaning.ErrorString }
    };

    public static readonly string RecordingsPath = Path.Combine(SettingsManager.RootPath, "recordings");

    private readonly INMEADataClient client;
    private readonly List<Target> targets = new List<Target>();
    private readonly List<ReportWriterBase> recorders = new List<ReportWriterBase>();
    private readonly object sync = new object();
    private bool csvEnabled;
    private bool edxEnabled;
    private bool polling;
    private int busy;
    private EventHandler<ReadingUpdatedEventArgs> readingUpdated;

    public DeviceMonitor(INMEADataClient client)
    {
        this.client = client;
    }

    public INMEADataClient GetNmeaClient()
    {
        return client;
    }

    /// <summary>The CSV recording.</summary>
    public void SetFirstRecorderEnabled(bool enabled)
    {
        csvEnabled = enabled;
    }

    /// <summary>The EDX recording.</summary>
    public void SetSecondRecorderEnabled(bool enabled)
    {
        edxEnabled = enabled;
    }

    /// <summary>The PNSync recording, which the survey has no writer for: nothing is kept.</summary>
    public void SetThirdRecorderEnabled(bool enabled)
    {
    }

    /// <summary>
    /// A radio to read: an interface index (0 or more) or else an IP address picks the row of the
    /// radio's table metrics.
    /// </summary>
    public void AddDevice(DeviceEntry entry, GenericDevice device, DeviceController controller, string ipAddress, int interfaceIndex)
    {
        targets.Add(new Target(entry, device, controller, interfaceIndex >= 0 ? interfaceIndex.ToString(CultureInfo.InvariantCulture) : ipAddress));
    }

    public void SubscribeReadingUpdated(EventHandler<ReadingUpdatedEventArgs> handler)
    {
        readingUpdated += handler;
    }

    public void StartPolling()
    {
        string name = Path.Combine(RecordingsPath, DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture));
        if (csvEnabled || edxEnabled)
        {
            Directory.CreateDirectory(RecordingsPath);
        }
        if (csvEnabled)
        {
            Open(new SentenceSender(), name + ".csv");
        }
        if (edxEnabled)
        {
            Open(new EdxWriter(), name + ".edx");
        }
        polling = true;
        client.DataUpdated += OnFix;
    }

    /// <summary>
    /// Stops at once: a reading under way is not waited for and no longer recorded.
    /// </summary>
    public void StopPolling()
    {
        client.DataUpdated -= OnFix;
        lock (sync)
        {
            polling = false;
            recorders.ForEach(r => r.Close());
            recorders.Clear();
        }
        client.Disconnect();
    }

    private void Open(ReportWriterBase recorder, string path)
    {
        recorder.ProcessSentence(path);
        recorders.Add(recorder);
    }

    private void OnFix(object sender, EventArgs e)
    {
        // A fix that comes while the radios of the last one are still being read is skipped.
        if (Interlocked.Exchange(ref busy, 1) == 1)
        {
            return;
        }
        try
        {
            GPGGAData gga = client.GPGGAData;
            GPRMCData rmc = client.GPRMCData;
            foreach (var target in targets)
            {
                var reading = Read(target);
                lock (sync)
                {
                    if (!polling)
                    {
                        return;
                    }
                    recorders.ForEach(r => r.UpdateFix(gga, rmc, reading));
                }
                readingUpdated?.Invoke(this, new ReadingUpdatedEventArgs(target.Entry, reading));
            }
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Error(ex, "GPS survey reading failed");
        }
        finally
        {
            Interlocked.Exchange(ref busy, 0);
        }
    }

    /// <summary>
    /// Reads the radio's fields; with the entry's address settings on, only when that address
    /// answers a ping. Fields that cannot be read stay empty.
    /// </summary>
    private ReadingRecord Read(Target target)
    {
        var values = new string[FieldMeanings.Length];
        values[4] = target.Entry.GetDisplayName();
        var address = target.Entry.GetAddressSettings();
        if (address != null && address.IsUsed() && !Network.Ping(address.GetIpAddress(), address.GetTimeout(), address.GetRetryCount()))
        {
            return new ReadingRecord(values);
        }
        try
        {
            if (!target.Controller.IsExecutionPrepared())
            {
                target.Controller.PrepareExecution();
            }
            var fields = new Dictionary<DeviceMetric, List<int>>();
            for (int i = 0; i < FieldMeanings.Length; i++)
            {
                var metric = FieldMeanings[i]?.Select(m => target.Device.GetSpecialMetric(m).FirstOrDefault()).FirstOrDefault(m => m != null);
                if (metric != null)
                {
                    if (!fields.ContainsKey(metric))
                    {
                        fields[metric] = new List<int>();
                    }
                    fields[metric].Add(i);
                }
            }
            var requests = fields.Keys.Select(m => new ReadMetricRequest(m, SnmpDevice.GetParentMetric(m) != null ? target.Row : null));
            foreach (var result in target.Controller.ReadMetricValues(requests).ToList().Where(r => r.Success))
            {
                fields[result.Metric].ForEach(i => values[i] = result.Value);
            }
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Warn(ex, "Reading {0} failed", target.Entry.GetDisplayName());
        }
        return new ReadingRecord(values);
    }

    private sealed class Target
    {
        public Target(DeviceEntry entry, GenericDevice device, DeviceController controller, string row)
        {
            Entry = entry;
            Device = device;
            Controller = controller;
            Row = row;
        }

        public DeviceEntry Entry { get; }
        public GenericDevice Device { get; }
        public DeviceController Controller { get; }
        public string Row { get; }
    }

    /// <summary>
    /// EDX recording: the signal level at each position, one "latitude longitude level" line a
    /// reading (tab separated, degrees and dBm).
    /// </summary>
    private sealed class EdxWriter : ReportWriterBase
    {
        public override void UpdateFix(GPGGAData gga, GPRMCData rmc, ReadingRecord reading)
        {
            AppendLine(string.Format(CultureInfo.InvariantCulture, "{0:F6}\t{1:F6}\t{2}",
                GeoUtils.AdjustLatitudeSign(gga.Latitude, gga.LatitudeHemisphere),
                GeoUtils.AdjustLongitudeSign(gga.Longitude, gga.LongitudeHemisphere), reading.GetSignalLevel()));
        }
    }

    public sealed class ReadingUpdatedEventArgs : EventArgs
    {
        public ReadingUpdatedEventArgs(DeviceEntry entry, ReadingRecord reading)
        {
            Entry = entry;
            Reading = reading;
        }

        public DeviceEntry Entry { get; }
        public ReadingRecord Reading { get; }
    }

    /// <summary>
    /// One reading of a radio: signal level (the map's value), SNR, RSRP, RSRQ, the radio's name,
    /// service type, band, channel, carrier, APN, modem state, temperature, uptime and the last
    /// error; null where the radio gave none.
    /// </summary>
    public sealed class ReadingRecord
    {
        private readonly string[] values;

        public ReadingRecord(string[] values)
        {
            this.values = values;
        }

        public string GetSignalLevel() { return values[0]; }
        public string GetSnr() { return values[1]; }
        public string GetRsrp() { return values[2]; }
        public string GetRsrq() { return values[3]; }
        public string GetRadioName() { return values[4]; }
        public string GetServiceType() { return values[5]; }
        public string GetBand() { return values[6]; }
        public string GetChannel() { return values[7]; }
        public string GetCarrier() { return values[8]; }
        public string GetApn() { return values[9]; }
        public string GetModemState() { return values[10]; }
        public string GetTemperature() { return values[11]; }
        public string GetUptime() { return values[12]; }
        public string GetLastError() { return values[13]; }
    }
}
