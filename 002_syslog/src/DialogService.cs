using System.Windows.Forms;


/// <summary>
/// Static helpers that show a DetailsDialog modally and return the button the user chose.
/// </summary>
public static class DialogService
{

    /// <summary>
    /// Blocks until the dialog closes, and the dialog is always disposed, even when ShowDialog
    /// throws. A null title becomes an empty caption.
    /// </summary>
    public static DialogResult ShowInputDialog(string title, string header, string details, string value)
    {
        DetailsDialog dialog = new DetailsDialog();
        DialogResult result;
        try
        {
            dialog.Text = title ?? string.Empty;
            dialog.headerLabel.Text = header;
            dialog.detailsLabel.Text = details;
            dialog.valueLabel.Text = value;
            result = dialog.ShowDialog();
        }
        finally
        {
            if (dialog != null)
            {
                dialog.Dispose();
            }
        }
        return result;
    }

    public static DialogResult ShowInputDialog(string title, string details, string value)
    {
        return DialogService.ShowInputDialog(title, null, details, value);
    }

    public static DialogResult ShowInputDialog(string details, string value)
    {
        return DialogService.ShowInputDialog(null, null, details, value);
    }
}
