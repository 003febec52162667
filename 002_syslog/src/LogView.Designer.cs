using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The range entry the monitor tab opens: the ranges typed in the box are read by GetRanges when
/// OK is pressed and listed; a bad part refuses the whole entry with GetRanges' message.
/// RangeInputForm.ParseSensorRanges is the same reading under another name.
/// </summary>
public sealed partial class LogView
{
    private RadLabel rangesLabel;
    private RadTextBox rangesTextBox;
    private RadButton okButton;
    private ListBox rangesListBox;

    public LogView()
    {
        InitializeComponent();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        List<Tuple<int, int>> ranges;
        try
        {
            ranges = GetRanges().ToList();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return;
        }
        rangesListBox.Items.Clear();
        foreach (Tuple<int, int> range in ranges)
        {
            rangesListBox.Items.Add(range.Item1 + " - " + range.Item2);
        }
    }

    private void InitializeComponent()
    {
        this.rangesLabel = new RadLabel();
        this.rangesTextBox = new RadTextBox();
        this.okButton = new RadButton();
        this.rangesListBox = new ListBox();
        this.SuspendLayout();
        this.rangesLabel.Location = new System.Drawing.Point(12, 15);
        this.rangesLabel.Name = "rangesLabel";
        this.rangesLabel.Size = new System.Drawing.Size(60, 18);
        this.rangesLabel.Text = "Ranges";
        this.rangesTextBox.Location = new System.Drawing.Point(80, 12);
        this.rangesTextBox.Name = "rangesTextBox";
        this.rangesTextBox.Size = new System.Drawing.Size(300, 20);
        this.okButton.Location = new System.Drawing.Point(390, 10);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 24);
        this.okButton.Text = "OK";
        this.okButton.Click += new EventHandler(this.okButton_Click);
        this.rangesListBox.Location = new System.Drawing.Point(80, 45);
        this.rangesListBox.Name = "rangesListBox";
        this.rangesListBox.Size = new System.Drawing.Size(300, 200);
        this.AcceptButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(480, 260);
        this.Controls.Add(this.rangesLabel);
        this.Controls.Add(this.rangesTextBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.rangesListBox);
        this.Name = "LogView";
        this.Text = "LogView";
        this.ResumeLayout(false);
    }
}
