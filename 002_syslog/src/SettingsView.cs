/*
 * Modal settings dialog for an address, a port, a mode, a rate, and option and flag check boxes,
 * all held in a panel that starts disabled and follows the enable check box. Mode and rate are
 * chosen and read by the number a StringTable regex finds in each list entry's text, not by index.
 * OK checks that the address is an IP; if not, it shows the message and keeps the dialog open,
 * otherwise it sets DialogResult.OK. Cancel returns DialogResult.Cancel through the button's own
 * property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JALVATRA.RadioTools.Utilities;

public sealed partial class SettingsView : Form
{
    private IContainer components;
    private Panel settingsPanel;
    private Button cancelButton;
    private Button okButton;
    private Label portLabel;
    private Label addressLabel;
    private Label modeLabel;
    internal CheckBox enableCheckBox;
    internal NumericUpDown portInput;
    internal TextBox addressBox;
    internal CheckBox extraOptionBox;
    internal CheckBox secondOptionBox;
    private Label flagsLabel;
    private Label rateLabel;
    internal CheckBox leftFlagBox;
    internal CheckBox rightFlagBox;
    private ComboBox modeCombo;
    private ComboBox rateCombo;
    internal CheckBox warningBox;

    public SettingsView()
    {
        InitializeComponent();
        // Selects the mode entry whose number is 5; if no entry has that number, the selection
        // stays as it is.
        SetMode(5);
        rateCombo.Text = StringTable.bpv(-2109379936);
    }

    public void SetMode(int mode)
    {
        // Because of FirstOrDefault, the first entry with that number wins if several share it.
        string item = modeCombo.Items.Cast<string>().FirstOrDefault(text => IsDisplayValue(text, mode));
        if (item != null)
        {
            modeCombo.SelectedItem = item;
        }
    }

    public int GetMode()
    {
        // Needs a selected entry that contains a number, because an empty match makes int.Parse
        // throw FormatException.
        return int.Parse(Regex.Match(modeCombo.Text, StringTable.bpv(-2109384425)).Value);
    }

    public void SetRate(int rate)
    {
        string item = rateCombo.Items.Cast<string>().FirstOrDefault(text => IsRateValue(text, rate));
        if (item != null)
        {
            rateCombo.SelectedItem = item;
        }
    }

    public int GetRate()
    {
        return int.Parse(Regex.Match(rateCombo.Text, StringTable.bpv(-2109384425)).Value);
    }

    /// <summary>
    /// True when the number in an entry's text, found as GetMode and GetRate find it, is the value.
    /// </summary>
    private static bool IsDisplayValue(string text, int value)
    {
        int number;
        return int.TryParse(Regex.Match(text, StringTable.bpv(-2109384425)).Value, out number) && number == value;
    }

    private static bool IsRateValue(string text, int rate)
    {
        return IsDisplayValue(text, rate);
    }

    private void enableCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        settingsPanel.Enabled = enableCheckBox.Checked;
    }

    private string ValidateInput()
    {
        if (!DataValidation.IsValidIP(addressBox.Text))
        {
            return StringTable.bpv(-2109367066);
        }
        return null;
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        string error = ValidateInput();
        if (!string.IsNullOrWhiteSpace(error))
        {
            MessageBox.Show(error, StringTable.bpv(-2109367099), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        DialogResult = DialogResult.OK;
    }

    private void flagBox_CheckedChanged(object sender, EventArgs e)
    {
        // XOR: the warning shows when exactly one flag is checked and stays hidden when both or
        // neither are.
        warningBox.Visible = rightFlagBox.Checked ^ leftFlagBox.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.enableCheckBox = new CheckBox();
        this.settingsPanel = new Panel();
        this.warningBox = new CheckBox();
        this.leftFlagBox = new CheckBox();
        this.rightFlagBox = new CheckBox();
        this.rateLabel = new Label();
        this.flagsLabel = new Label();
        this.modeCombo = new ComboBox();
        this.modeLabel = new Label();
        this.extraOptionBox = new CheckBox();
        this.secondOptionBox = new CheckBox();
        this.rateCombo = new ComboBox();
        this.portInput = new NumericUpDown();
        this.addressBox = new TextBox();
        this.portLabel = new Label();
        this.addressLabel = new Label();
        this.cancelButton = new Button();
        this.okButton = new Button();
        this.settingsPanel.SuspendLayout();
        ((ISupportInitialize)(this.portInput)).BeginInit();
        this.SuspendLayout();
        // 
        // enableCheckBox
        // 
        this.enableCheckBox.AutoSize = true;
        this.enableCheckBox.Font = new Font(StringTable.bpv(-2109346597), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        this.enableCheckBox.Location = new Point(12, 12);
        this.enableCheckBox.Name = StringTable.bpv(-2109384420);
        this.enableCheckBox.Size = new Size(192, 17);
        this.enableCheckBox.TabIndex = 0;
        this.enableCheckBox.Text = StringTable.bpv(-2109384336);
        this.enableCheckBox.UseVisualStyleBackColor = true;
        this.enableCheckBox.CheckedChanged += new EventHandler(this.enableCheckBox_CheckedChanged);
        // 
        // settingsPanel
        // 
        this.settingsPanel.Controls.Add(this.warningBox);
        this.settingsPanel.Controls.Add(this.leftFlagBox);
        this.settingsPanel.Controls.Add(this.rightFlagBox);
        this.settingsPanel.Controls.Add(this.rateLabel);
        this.settingsPanel.Controls.Add(this.flagsLabel);
        this.settingsPanel.Controls.Add(this.modeCombo);
        this.settingsPanel.Controls.Add(this.modeLabel);
        this.settingsPanel.Controls.Add(this.extraOptionBox);
        this.settingsPanel.Controls.Add(this.secondOptionBox);
        this.settingsPanel.Controls.Add(this.rateCombo);
        this.settingsPanel.Controls.Add(this.portInput);
        this.settingsPanel.Controls.Add(this.addressBox);
        this.settingsPanel.Controls.Add(this.portLabel);
        this.settingsPanel.Controls.Add(this.addressLabel);
        this.settingsPanel.Enabled = false;
        this.settingsPanel.Location = new Point(22, 45);
        this.settingsPanel.Name = StringTable.bpv(-2109367766);
        this.settingsPanel.Size = new Size(387, 155);
        this.settingsPanel.TabIndex = 1;
        // 
        // warningBox
        // 
        this.warningBox.CheckAlign = ContentAlignment.MiddleRight;
        this.warningBox.Location = new Point(12, 119);
        this.warningBox.Name = StringTable.bpv(-2109384363);
        this.warningBox.Size = new Size(346, 32);
        this.warningBox.TabIndex = 28;
        this.warningBox.Text = StringTable.bpv(-2109384272);
        this.warningBox.UseVisualStyleBackColor = true;
        this.warningBox.Visible = false;
        // 
        // leftFlagBox
        // 
        this.leftFlagBox.CheckAlign = ContentAlignment.MiddleRight;
        this.leftFlagBox.Location = new Point(323, 92);
        this.leftFlagBox.Name = StringTable.bpv(-2109384646);
        this.leftFlagBox.Size = new Size(35, 17);
        this.leftFlagBox.TabIndex = 27;
        this.leftFlagBox.Text = StringTable.bpv(-2109384659);
        this.leftFlagBox.UseVisualStyleBackColor = true;
        this.leftFlagBox.CheckedChanged += new EventHandler(this.flagBox_CheckedChanged);
        // 
        // rightFlagBox
        // 
        this.rightFlagBox.CheckAlign = ContentAlignment.MiddleRight;
        this.rightFlagBox.Location = new Point(278, 92);
        this.rightFlagBox.Name = StringTable.bpv(-2109384684);
        this.rightFlagBox.Size = new Size(36, 17);
        this.rightFlagBox.TabIndex = 26;
        this.rightFlagBox.Text = StringTable.bpv(-2109384689);
        this.rightFlagBox.UseVisualStyleBackColor = true;
        this.rightFlagBox.CheckedChanged += new EventHandler(this.flagBox_CheckedChanged);
        // 
        // rateLabel
        // 
        this.rateLabel.AutoSize = true;
        this.rateLabel.Location = new Point(55, 62);
        this.rateLabel.Name = StringTable.bpv(-2109349662);
        this.rateLabel.Size = new Size(41, 13);
        this.rateLabel.TabIndex = 25;
        this.rateLabel.Text = StringTable.bpv(-2109384586);
        // 
        // flagsLabel
        // 
        this.flagsLabel.AutoSize = true;
        this.flagsLabel.Location = new Point(54, 93);
        this.flagsLabel.Name = StringTable.bpv(-2109349401);
        this.flagsLabel.Size = new Size(225, 13);
        this.flagsLabel.TabIndex = 23;
        this.flagsLabel.Text = StringTable.bpv(-2109384607);
        // 
        // modeCombo
        // 
        this.modeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.modeCombo.FormattingEnabled = true;
        this.modeCombo.Items.AddRange(new object[] {
            StringTable.bpv(-2109384522),
            StringTable.bpv(-2109349036),
            StringTable.bpv(-2109368933),
            StringTable.bpv(-2109379936),
            StringTable.bpv(-2109348978),
            StringTable.bpv(-2109348986),
            StringTable.bpv(-2109348962),
            StringTable.bpv(-2109348970),
            StringTable.bpv(-2109380223),
            StringTable.bpv(-2109367229),
            StringTable.bpv(-2109367119),
            StringTable.bpv(-2109379815),
            StringTable.bpv(-2109376098),
            StringTable.bpv(-2109376123),
            StringTable.bpv(-2109376116),
            StringTable.bpv(-2109376005),
            StringTable.bpv(-2109376030),
            StringTable.bpv(-2109376023),
            StringTable.bpv(-2109384536)});
        this.modeCombo.Location = new Point(283, 58);
        this.modeCombo.Name = StringTable.bpv(-2109384576);
        this.modeCombo.Size = new Size(102, 21);
        this.modeCombo.TabIndex = 22;
        // 
        // modeLabel
        // 
        this.modeLabel.AutoSize = true;
        this.modeLabel.Location = new Point(237, 61);
        this.modeLabel.Name = StringTable.bpv(-2109349804);
        this.modeLabel.Size = new Size(42, 13);
        this.modeLabel.TabIndex = 21;
        this.modeLabel.Text = StringTable.bpv(-2109384457);
        // 
        // extraOptionBox
        // 
        this.extraOptionBox.AutoSize = true;
        this.extraOptionBox.CheckAlign = ContentAlignment.MiddleRight;
        this.extraOptionBox.Location = new Point(202, 32);
        this.extraOptionBox.Name = StringTable.bpv(-2109384480);
        this.extraOptionBox.Size = new Size(95, 17);
        this.extraOptionBox.TabIndex = 20;
        this.extraOptionBox.Text = StringTable.bpv(-2109384496);
        this.extraOptionBox.UseVisualStyleBackColor = true;
        // 
        // secondOptionBox
        // 
        this.secondOptionBox.AutoSize = true;
        this.secondOptionBox.CheckAlign = ContentAlignment.MiddleRight;
        this.secondOptionBox.Location = new Point(214, 6);
        this.secondOptionBox.Name = StringTable.bpv(-2109384503);
        this.secondOptionBox.Size = new Size(83, 17);
        this.secondOptionBox.TabIndex = 19;
        this.secondOptionBox.Text = StringTable.bpv(-2109384903);
        this.secondOptionBox.UseVisualStyleBackColor = true;
        // 
        // rateCombo
        // 
        this.rateCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.rateCombo.FormattingEnabled = true;
        this.rateCombo.Items.AddRange(new object[] {
            StringTable.bpv(-2109384916),
            StringTable.bpv(-2109349036),
            StringTable.bpv(-2109368933),
            StringTable.bpv(-2109379936),
            StringTable.bpv(-2109348978),
            StringTable.bpv(-2109384958)});
        this.rateCombo.Location = new Point(96, 58);
        this.rateCombo.Name = StringTable.bpv(-2109384848);
        this.rateCombo.Size = new Size(102, 21);
        this.rateCombo.TabIndex = 18;
        // 
        // portInput
        // 
        this.portInput.Location = new Point(96, 31);
        this.portInput.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        this.portInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.portInput.Name = StringTable.bpv(-2109383864);
        this.portInput.Size = new Size(102, 20);
        this.portInput.TabIndex = 15;
        this.portInput.Value = new decimal(new int[] { 10002, 0, 0, 0 });
        // 
        // addressBox
        // 
        this.addressBox.Location = new Point(96, 4);
        this.addressBox.Name = StringTable.bpv(-2109383750);
        this.addressBox.Size = new Size(102, 20);
        this.addressBox.TabIndex = 0;
        this.addressBox.Text = StringTable.bpv(-2109383761);
        // 
        // portLabel
        // 
        this.portLabel.AutoSize = true;
        this.portLabel.Location = new Point(41, 34);
        this.portLabel.Name = StringTable.bpv(-2109349729);
        this.portLabel.Size = new Size(55, 13);
        this.portLabel.TabIndex = 16;
        this.portLabel.Text = StringTable.bpv(-2109384854);
        // 
        // addressLabel
        // 
        this.addressLabel.AutoSize = true;
        this.addressLabel.Location = new Point(9, 7);
        this.addressLabel.Name = StringTable.bpv(-2109349513);
        this.addressLabel.Size = new Size(87, 13);
        this.addressLabel.TabIndex = 1;
        this.addressLabel.Text = StringTable.bpv(-2109384871);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(334, 206);
        this.cancelButton.Name = StringTable.bpv(-2109367750);
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = StringTable.bpv(-2109342184);
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okButton.Location = new Point(253, 206);
        this.okButton.Name = StringTable.bpv(-2109359592);
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 3;
        this.okButton.Text = StringTable.bpv(-2109341747);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.okButton_Click);
        // 
        // SettingsView
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(421, 240);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.settingsPanel);
        this.Controls.Add(this.enableCheckBox);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.bpv(-2109384782);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.bpv(-2109384786);
        this.settingsPanel.ResumeLayout(false);
        this.settingsPanel.PerformLayout();
        ((ISupportInitialize)(this.portInput)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
