/// <summary>
/// The first value of ConnectionBuffer, which the native call fills with the TCP retransmission
/// algorithm (MIB_TCP_RTO_OTHER 1, CONSTANT 2, RSRE 3, VANJ 4): one name for each.
/// </summary>
public enum RadioBeatStatusType
{
    NotStarted = 1,
    Starting = 2,
    Online = 3,
    Restart = 4
}
