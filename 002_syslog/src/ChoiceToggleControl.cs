using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Editor for a metric with named values (a switch or an enumeration): a list of the names its
/// definition carries as tags, the current value selected.
/// </summary>
internal class ChoiceToggleControl : ValueEditorBase
{
    private readonly RadDropDownList choices = new RadDropDownList { Left = 3, Top = 3, Width = 300, DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList };

    public ChoiceToggleControl()
    {
        Controls.Add(choices);
        Size = new System.Drawing.Size(307, 30);
    }

    public override void BindControl(MetricDefinition definition, string value)
    {
        BindItems(definition, value);
    }

    public virtual void BindItems(MetricDefinition definition, string value)
    {
        choices.Items.Clear();
        foreach (var tag in definition?.Tags() ?? Enumerable.Empty<System.Collections.Generic.KeyValuePair<string, string>>())
        {
            choices.Items.Add(new RadListDataItem(tag.Key, tag.Value));
        }
        choices.SelectedItem = choices.Items.FirstOrDefault(i => i.Text == value);
    }

    public override string GetControlValue()
    {
        return choices.SelectedItem?.Text;
    }
}
