/*
 * Recorder contract taking raw NMEA sentences and GGA/RMC fix updates.
 */
using JALVATRA.RadioTools.Navigation.NMEA;

internal interface IRecorder
{
    void ProcessSentence(string sentence);
    void UpdateFix(GPGGAData gga, GPRMCData rmc, DeviceMonitor.ReadingRecord record);
}
