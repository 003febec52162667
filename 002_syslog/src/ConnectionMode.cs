using System;

/// <summary>How a provider reaches its device; the bits combine, so a terminal is also a serial link.</summary>
[Flags]
internal enum ConnectionMode
{
    none = 0,
    Serial = 1,
    /// <summary>The provider reads and writes over the serial port named in the settings.</summary>
    Serial_Read = Serial | 2,
    TCP = 4,
    /// <summary>The device's file system may be formatted by a diagnostic.</summary>
    Format_Optional = 8,
    FreeWave = 16,
    /// <summary>A command-line session on the serial port.</summary>
    Terminal = Serial_Read | 32
}
