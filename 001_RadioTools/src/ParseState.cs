/// <summary>
/// States of NmeaParser's byte-by-byte sentence reader; SearchingForPacket is the start state.
/// </summary>
internal enum ParseState
{
    SearchingForPacket,
    ReadingHeader,
    ReadingParameters,
    ChecksumHighNibble,
    ChecksumLowNibble
}
