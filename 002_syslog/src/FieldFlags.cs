using System;

/// <summary>Options of one provider run.</summary>
[Flags]
internal enum FieldFlags
{
    None = 0,
    /// <summary>Each field written is read back from the device and compared.</summary>
    Verify = 1,
    /// <summary>The provision form's name for the same flag: the run waits for each read-back.</summary>
    Synchronous = Verify
}
