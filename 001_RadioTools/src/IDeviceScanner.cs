/*
 * Scans at an address with string arguments and returns a list of UiPageState results.
 */
using System.Collections.Generic;

internal interface IDeviceScanner
{
    List<UiPageState> Scan(string address, string[] arguments);
}
