/// <summary>
/// Which metrics a poll reads: all of the view's, the limited set of the settings, or those of a
/// custom page.
/// </summary>
public enum MetricValueKind
{
    Full = 0,
    LimitedPoll = 1,
    Custom = 2
}
