/*
 * Turns each position fix into one comma-separated report line, joining GGA and RMC values with
 * readings from a device record, and writes it through the base writer. Logging starts on and
 * encoding starts off; subclasses switch them through the protected methods. When encoding is on,
 * every character is shifted by a counter that cycles per line, and the result is Base64-encoded.
 */
using System;

using JALVATRA.RadioTools.Navigation;

internal class SentenceSender : ReportWriterBase
{
    private Boolean _logEnabled;
    private Boolean _encrypt;
    private Int32 _order;
    private const String MESSAGE_SEPARATOR = ",";

    public SentenceSender() : base()
    {
        LogEnabled(true);
        Encrypt(false);
    }

    protected Boolean LogEnabled()
    {
        return _logEnabled;
    }

    protected void LogEnabled(Boolean value)
    {
        _logEnabled = value;
    }

    protected Boolean Encrypt()
    {
        return _encrypt;
    }

    protected void Encrypt(Boolean value)
    {
        _encrypt = value;
    }

    public override void ProcessSentence(string res)
    {
        base.ProcessSentence(res);
        if (LogEnabled())
            AppendLine("Posição do equipamento Recebida.");
    }

    public override void UpdateFix(JALVATRA.RadioTools.Navigation.NMEA.GPGGAData gga, JALVATRA.RadioTools.Navigation.NMEA.GPRMCData rmc, DeviceMonitor.ReadingRecord record)
    {
        // Array order fixes the column order. The date column is empty when RMC has no year, and
        // altitude appears twice, in meters and in rounded feet.
        var data = new[]
		{
			DateTime.Now.ToString(),
			record.GetRadioName(),
			(rmc.Year != 0 ? GeoUtils.GetDateTime(rmc).ToString() : String.Empty),
			GeoUtils.AdjustLatitudeSign(gga.Latitude, gga.LatitudeHemisphere).ToString(),
			GeoUtils.AdjustLongitudeSign(gga.Longitude, gga.LongitudeHemisphere).ToString(),
			gga.Altitude.ToString(),
			(Math.Round(JALVATRA.RadioTools.Utilities.Converters.MetersToFeets(gga.Altitude))).ToString(),
			rmc.GroundSpeed.ToString(),
            record.GetSignalLevel(),
            record.GetSnr(),
            record.GetRsrp(),
            record.GetRsrq(),
            record.GetServiceType(),
            record.GetBand(),
            record.GetChannel(),
            record.GetCarrier(),
            record.GetApn(),
            record.GetModemState(),
            record.GetTemperature(),
            record.GetUptime(),
            record.GetLastError()
        };

        var message = String.Join(MESSAGE_SEPARATOR, System.Linq.Enumerable.Select(data, value => value));
        String res = null;
        if (Encrypt())
        {
            var res2 = String.Empty;
            _order++;
            // The counter runs 1, 2, 3, 4, 5, 1: after 5 it becomes 6 and is reset to 1.
            if (_order == 6)
                _order = 1;
            for (Int32 idx = 0; idx < message.Length; idx++)
            {
                // With _order 2, 'A' (65) becomes 'C' (67). The shifted text is then UTF-8 encoded
                // before the Base64 step.
                var ch = (Char)(message[idx] + _order);
                res2 += ch.ToString();
            }
            res = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(res2));
        }
        else
            res = message;
        AppendLine(res);
    }
}
