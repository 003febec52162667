using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Lays out the monitor views written for the tab's buttons: one captioned field a row, top to
/// bottom, then a button and the control that shows the result, filling the rest of the view.
/// </summary>
internal static class FieldLayout
{
    private const int RowHeight = 27;

    /// <summary>Adds the field with its caption under the fields added before it.</summary>
    public static T AddField<T>(Control view, string caption, T field) where T : Control
    {
        int top = 12 + RowHeight * (view.Controls.Count / 2);
        view.Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
        field.Location = new Point(175, top);
        field.Width = 220;
        view.Controls.Add(field);
        return field;
    }

    /// <summary>Adds the button under the fields and the result control below it.</summary>
    public static void AddResult(Control view, Button button, Control result)
    {
        int top = 12 + RowHeight * (view.Controls.Count / 2);
        button.Location = new Point(175, top);
        button.Width = 120;
        result.Location = new Point(12, top + 35);
        result.Size = new Size(view.ClientSize.Width - 24, System.Math.Max(view.ClientSize.Height - top - 47, 100));
        result.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        view.Controls.Add(button);
        view.Controls.Add(result);
    }

    public static NumericUpDown Number(decimal minimum, decimal maximum, decimal value, int decimalPlaces = 0)
    {
        return new NumericUpDown { Minimum = minimum, Maximum = maximum, Value = value, DecimalPlaces = decimalPlaces };
    }

    /// <summary>A details list with the given columns.</summary>
    public static ListView List(params string[] columns)
    {
        var list = new ListView { View = View.Details, FullRowSelect = true };
        foreach (string column in columns)
        {
            list.Columns.Add(column, 160);
        }
        return list;
    }
}
