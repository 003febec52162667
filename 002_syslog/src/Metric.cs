/// <summary>
/// Joins the parts of a chart series' name: the canvas, then the chart area.
/// </summary>
internal static class Metric
{
    public const string KeyInternalDelim = "::";
}
