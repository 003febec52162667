using System.Windows.Forms;

/// <summary>
/// An editor that MetricConfigDialog shows for a metric: it is given the metric's definition and
/// current value, checks the entry and hands back the new value as text.
/// </summary>
internal class ValueEditorBase : UserControl
{
    public virtual void BindControl(MetricDefinition definition, string value)
    {
    }

    public virtual string GetControlValue()
    {
        return null;
    }

    public virtual bool ValidateControl(out string error)
    {
        error = null;
        return true;
    }
}
