using System;

/// <summary>
/// The monitor tab's WLAN scanner: the WlanScanPanel of the GPS survey settings, scanning the first
/// wireless interface while the view is open.
/// </summary>
public sealed class ScannerView : WlanScanPanel
{
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        StartScanning();
    }
}
