using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Filters a log file, by default the program's own log: the lines holding the filter text (any
/// case) are listed in file order; an empty filter lists every line.
/// </summary>
public sealed class FilterView : Form
{
    private readonly TextBox fileBox = new TextBox { Text = AppContext.BaseFolder + "RadioAdmin.log" };
    private readonly TextBox filterBox = new TextBox();
    private readonly Button filterButton = new Button { Text = "Filter" };
    private readonly ListBox resultList = new ListBox { HorizontalScrollbar = true };

    public FilterView()
    {
        Text = "Log filter";
        ClientSize = new System.Drawing.Size(640, 480);
        FieldLayout.AddField(this, "Log file", fileBox);
        FieldLayout.AddField(this, "Lines with", filterBox);
        FieldLayout.AddResult(this, filterButton, resultList);
        fileBox.Width = 460;
        AcceptButton = filterButton;
        filterButton.Click += FilterButton_Click;
    }

    private void FilterButton_Click(object sender, EventArgs e)
    {
        var lines = new List<string>();
        try
        {
            // The log stays open for writing while the program runs.
            using (var reader = new StreamReader(new FileStream(fileBox.Text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.IndexOf(filterBox.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        lines.Add(line);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        resultList.Items.Clear();
        resultList.Items.AddRange(lines.ToArray());
    }
}
