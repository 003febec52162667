/*
 * Runs a backup-parameters dialog whose inputs follow their checkboxes: the options panel can be
 * used only while enableCheckBox is ticked, and each text box only while its paired checkbox is
 * ticked.
 */
using System;
using System.Windows.Forms;

public sealed partial class ChannelSettingsForm : Form
{
    private System.ComponentModel.IContainer components;
    private Label lblTitle;
    private Label lblDescription;
    private Label lblNote;
    private Panel panelOptions;
    private Button btnCancel;
    private Button btnOk;
    internal TextBox secondTextBox;
    internal TextBox firstTextBox;
    internal CheckBox secondCheckBox;
    internal CheckBox firstCheckBox;
    internal CheckBox enableCheckBox;
    private Label label3;
    private Label label4;
    internal NumericUpDown intervalNumeric;

    public ChannelSettingsForm()
    {
        InitializeComponent();
    }

    private void requestedBackup_CheckedChanged(object sender, EventArgs e)
    {
        panelOptions.Enabled = enableCheckBox.Checked;
    }

    /// <summary>
    /// Applies the same enable rules once at load. CheckedChanged does not fire for the designer's
    /// unticked defaults, so without this step the panel and both text boxes would start enabled.
    /// </summary>
    private void ChannelSettingsForm_Load(object sender, EventArgs e)
    {
        panelOptions.Enabled = enableCheckBox.Checked;
        firstTextBox.Enabled = firstCheckBox.Checked;
        secondTextBox.Enabled = secondCheckBox.Checked;
    }

    private void firstCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        firstTextBox.Enabled = firstCheckBox.Checked;
    }

    private void secondCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        secondTextBox.Enabled = secondCheckBox.Checked;
    }
}
