/// <summary>
/// One condition of a report: the metric (its id, or a meaning's display name in a generic
/// report), the comparison and the value compared with.
/// </summary>
internal sealed class Threshold
{
    public enum ComparisonOperator
    {
        Empty,
        NotEmpty,
        Equals,
        NotEquals,
        Greater,
        GreaterOrEquals,
        Less,
        LessOrEquals,
        Contains,
        StartsWith,
        EndsWith
    }

    public string TargetMetric { get; set; }

    public ComparisonOperator Operator { get; set; }

    public string Value { get; set; }

    public static Threshold Clone(Threshold threshold)
    {
        return new Threshold { TargetMetric = threshold.TargetMetric, Operator = threshold.Operator, Value = threshold.Value };
    }
}
