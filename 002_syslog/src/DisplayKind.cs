/// <summary>
/// The value widget of a MetricControl. The view definitions' names (Standard, Graph, Boolean) are
/// the same widgets as the control's own (TextBox, ProgressBar, BinaryControl); None falls back to
/// the text box.
/// </summary>
public enum DisplayKind
{
    None = 0,
    TextBox = 1,
    Standard = TextBox,
    ProgressBar = 2,
    Graph = ProgressBar,
    BinaryControl = 3,
    Boolean = BinaryControl
}
