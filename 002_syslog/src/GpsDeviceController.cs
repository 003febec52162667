/*
 * Plays back a recorded file of position samples as if it were a live NMEA source. The constructor
 * reads the samples from the path stored in the device's setup metric and turns each sample's time
 * into a millisecond offset from the first one. Connect starts a 200 ms timer. On each tick the
 * callback measures milliseconds since Connect, picks the sample for that position (wrapping past
 * the end), rebuilds the four NMEA data objects and raises DataUpdated. ReadCustomMetric answers
 * from the last published position, and "connected" simply means connectedTime is not
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;
using RadioAdmin.Properties;

sealed partial class GpsDeviceController : DeviceController<SetupDevice>, INMEADataClient
{
    public GpsDeviceController(SetupDevice device) : base(device)
    {
        var samples = ReadSentences(device[SetupDevice.MetricDefinitions.SetupMetric]).ToList();

        // Besides rejecting an empty file, this guarantees that GetKeyframeAt always has a last
        // entry to read.
        if (samples.Count == 0)
            throw new Exception(Strings.StubFileIsEmpty);

        samplesByOffset = new List<Tuple<int, NmeaSample>>();

        var initialKeyframeTime = samples[0].GetTime();

        // Example: samples at 12:00:00.000, 12:00:01.500 and 12:00:03.000 get offsets 0, 1500 and
        // 3000. GetKeyframeAt treats the last offset as the loop length and scans forward, so
        // offsets must ascend in file order and fit in an int.
        for (var i = 0; i < samples.Count; ++i)
            samplesByOffset.Add(
                new Tuple<int, NmeaSample>((int) (samples[i].GetTime() - initialKeyframeTime).TotalMilliseconds,
                    samples[i]));


        // Created stopped; Connect starts it and Disconnect stops it again.
        varyingResponseTimer = new Timer(this.varyingResponseCallback, null, Timeout.Infinite, Timeout.Infinite);


    }

    /// <summary>
    /// Millisecond position of the last published sample. Connect sets it to -1 so the first tick
    /// always publishes.
    /// </summary>
    private int lastPosition;
    private bool dataInitiated;

    private readonly List<Tuple<int, NmeaSample>> samplesByOffset;

    private DateTime connectedTime = DateTime.MinValue;
    private Timer varyingResponseTimer;

    public override void PrepareExecution()
    {
        if (!IsConnected())
            throw new Exception(Strings.NotConnected);

        base.PrepareExecution();
    }

    
    public override bool IsExecutionPrepared()
    {
        return IsConnected();
    }

    public override void CleanupExecution()
    {
    }

    /// <summary>
    /// Only checks that the recording file exists; the result does not depend on Connect.
    /// </summary>
    protected override bool InternalTestConnection(out string message)
    {
        if (!File.Exists(Device[SetupDevice.MetricDefinitions.SetupMetric]))
        {
            message = Strings.NotConnected;
            return false;

        }
        else
        {
            message = Strings.Connected;
            return true;
        }

    }

    protected override string ReadCustomMetric(DeviceMetric deviceMetric)
    {
        // Uses the last published position rather than the clock, so the values match the current
        // NMEA objects. At -1, nothing is skipped and the first sample is returned.
        var keyframe = GetKeyframeAt(lastPosition);
        if (deviceMetric == SetupDevice.MetricDefinitions.PrimaryMetrics.PrimaryCustom)
            return keyframe.GetMode();

        if (deviceMetric == SetupDevice.MetricDefinitions.SecondaryMetrics.SecondaryPowerCustom)
        {
            var val = keyframe.GetRxPower();
            if (!val.HasValue)
                return null;

            // Example: -67.456 becomes "-67.46", formatted by the calling thread's current
            // culture.
            return (val.GetValueOrDefault()).ToString("0.00");
        }

        return base.ReadCustomMetric(deviceMetric);
    }


    /// <summary>
    /// GPGGA data
    /// </summary>
    public GPGGAData GPGGAData { get; private set; }

    /// <summary>
    /// GPRMC
    /// </summary>
    public GPRMCData GPRMCData { get; private set; }

    /// <summary>
    /// GPGSV
    /// </summary>
    public GPGSVData GPGSVData { get; private set; }

    /// <summary>
    /// GPGSA
    /// </summary>
    public GPGSAData GPGSAData { get; private set; }

    /// <summary>
    /// Gets the last update date time.
    /// </summary>
    /// <value>The last update.</value>
    public DateTime LastDataTime { get; private set; }

    public string LastData
    {
        get { return Strings.NotImplemented; }
    }

    public event EventHandler DataUpdated;

    /// <summary>
    /// Calling this while running restarts playback from the first sample. The timer fires at once,
    /// then every 200 ms.
    /// </summary>
    public void Connect()
    {
        connectedTime = DateTime.Now;
        lastPosition = -1;
        dataInitiated = false;
        varyingResponseTimer.Change(0, 200);
    }

    public bool DataInitiated()
    {
        return dataInitiated;
    }

    public void Disconnect()
    {
        varyingResponseTimer.Change(Timeout.Infinite, Timeout.Infinite);
        connectedTime = DateTime.MinValue;
    }

    public bool IsConnected()
    {
        return connectedTime != DateTime.MinValue;
    }



    /// <summary>
    /// Example with a 3000 ms recording: offset 4200 wraps to 1200 and yields the 1500 sample. An
    /// offset of exactly 3000 is not wrapped and yields the last sample, and 6000 wraps to 0.
    /// </summary>
    NmeaSample GetKeyframeAt(int offset)
    {
        int total_dllist_timespan = samplesByOffset.Last().Item1;
        if (offset > total_dllist_timespan)
        {
            // A single-sample recording has span 0 and always replays its one sample.
            offset = total_dllist_timespan == 0 ? 0 : offset % total_dllist_timespan;
        }

        var keyFrame = samplesByOffset.SkipWhile(x => x.Item1 < offset).FirstOrDefault()?.Item2;
        if (keyFrame == null)
            throw new Exception("KeyFrame can not be null.");

        return keyFrame;
    }

    /// <summary>
    /// Runs on a thread-pool thread. Exceptions are logged here because an exception escaping a
    /// timer callback would end the process.
    /// </summary>
    void varyingResponseCallback(object state)
    {
        try
        {


            if (!IsExecutionPrepared())
                return;

            var currentTime = DateTime.Now;
            var position = TimeSinceConnected(currentTime);
            // A tick landing on the same millisecond as the previous one publishes nothing.
            if (position == lastPosition) return;
            else LastDataTime = currentTime;

            var keyFrame = GetKeyframeAt(position);

            // Missing values become zero. Magnitudes are kept positive, and a zero or negative
            // latitude is reported as S and longitude as W, so -33.9 gives 33.9 S.
            GPGGAData = new GPGGAData()
            {
                Hour = keyFrame.GetGpsTime()?.Hour ?? 0,
                Minute = keyFrame.GetGpsTime()?.Minute ?? 0,
                Second = keyFrame.GetGpsTime()?.Second ?? 0,
                Latitude = Math.Abs(keyFrame.GetLatitude() ?? 0),
                LatitudeHemisphere = (keyFrame.GetLatitude() ?? 0) > 0 ? Cardinal.N : Cardinal.S,
                Longitude = Math.Abs(keyFrame.GetLongitude() ?? 0),
                LongitudeHemisphere = (keyFrame.GetLongitude() ?? 0) > 0 ? Cardinal.E : Cardinal.W,
                Altitude = keyFrame.GetAltitude() ?? 0,
                HDOP = 0,
                NumberOfSatellitesInUse = 0,
                Count = 0,
                GPSQuality = GPSQuality.Invalid
            };

            // The year keeps two digits, so 2024 gives 24. A missing GPS time gives month 1 and
            // day 1, and 'V' is the NMEA void status.
            GPRMCData = new GPRMCData()
            {
                Year = (keyFrame.GetGpsTime()?.Year ?? 0) % 100,
                Month = keyFrame.GetGpsTime()?.Month ?? 1,
                Day = keyFrame.GetGpsTime()?.Day ?? 1,
                Hour = keyFrame.GetGpsTime()?.Hour ?? 0,
                Minute = keyFrame.GetGpsTime()?.Minute ?? 0,
                Second = keyFrame.GetGpsTime()?.Second ?? 0,
                Latitude = Math.Abs(keyFrame.GetLatitude() ?? 0),
                Longitude = Math.Abs(keyFrame.GetLongitude() ?? 0),
                LatitudeHemisphere = (keyFrame.GetLatitude() ?? 0) > 0 ? Cardinal.N : Cardinal.S,
                LongitudeHemisphere = (keyFrame.GetLongitude() ?? 0) > 0 ? Cardinal.E : Cardinal.W,
                GroundSpeed = keyFrame.GetSpeed() ?? 0,
                DataValid = 'V',
                Count = 0,
            };


            GPGSVData = new GPGSVData
            {

                Satellites = new Satellites(),
                SatellitesInView = 0,
                TotalNumberOfMessages = 0,
                Count = 0
            };

            // Mode 'M' with fix mode 1, which NMEA GSA uses for "no fix", and an empty satellite
            // list.
            GPGSAData = new GPGSAData
            {
                Mode = 'M',
                mFixMode = 1,
                SatsInSolution = new int[0],
                PDOP = 0,
                HDOP = 0,
                VDOP = 0,
                Count = 0
            };

            // The position and the flag are set only after all four objects are built. The event
            // is then raised on the timer thread.
            lastPosition = position;
            dataInitiated = true;

            DataUpdated?.Invoke(this, EventArgs.Empty);

        }
        catch (Exception e)
        {
            __logger.Error(e, Strings.ErrorLoading);
        }
    }
    int TimeSinceConnected(DateTime currentTime)
    {
        return (int)(currentTime - connectedTime).TotalMilliseconds;
    }

    public sealed partial class NmeaSample
    {
        /// <summary>
        /// time drives the replay offsets. timestamp, read through GetGpsTime, is the GPS clock
        /// copied into the NMEA objects.
        /// </summary>
        DateTime time;
        string mode;
        DateTime? timestamp;
        double? lat;
        double? lon;
        double? alt;
        double? speed;
        double? rxPower;

        public DateTime GetTime() { return time; }
        public void SetTime(DateTime value) { time = value; }
        public string GetMode() { return mode; }
        public void SetMode(string value) { mode = value; }
        public DateTime? GetGpsTime() { return timestamp; }
        public void SetGpsTime(DateTime? value) { timestamp = value; }
        public double? GetLatitude() { return lat; }
        public void SetLatitude(double? value) { lat = value; }
        public double? GetLongitude() { return lon; }
        public void SetLongitude(double? value) { lon = value; }
        public double? GetAltitude() { return alt; }
        public void SetAltitude(double? value) { alt = value; }
        public double? GetSpeed() { return speed; }
        public void SetSpeed(double? value) { speed = value; }
        public double? GetRxPower() { return rxPower; }

        /// <summary>
        /// The recording's received power column: its header is the name of SetupDevice's power
        /// metric.
        /// </summary>
        public void SetRxPower(double? value) { rxPower = value; }
    }


    /// <summary>
    /// Matches by substring and returns the first column that contains text. For example, header
    /// [Time, Rx Power dBm] with text Power gives 1.
    /// </summary>
    internal static int FindIndexOrThrow(List<string> header, string text)
    {
        int index = header.FindIndex(x => x.Contains(text));
        if (index == -1)
            throw new Exception(Strings.StubCSVheader + text + Strings.CSVheaderNotFound);

        return index;
    }
    
}
