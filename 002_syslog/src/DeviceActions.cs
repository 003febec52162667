using System;

/// <summary>
/// What the user asked of a poll; GetData reads the radio through the program's own TCP server.
/// </summary>
[Flags]
public enum DeviceActions
{
    None = 0,
    GetData = 1
}
