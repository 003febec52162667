using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public partial class ChannelSettingsForm : Form
{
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
        this.secondTextBox = new TextBox();
        this.firstTextBox = new TextBox();
        this.secondCheckBox = new CheckBox();
        this.lblDescription = new Label();
        this.lblNote = new Label();
        this.firstCheckBox = new CheckBox();
        this.lblTitle = new Label();
        this.enableCheckBox = new CheckBox();
        this.panelOptions = new Panel();
        this.label3 = new Label();
        this.label4 = new Label();
        this.intervalNumeric = new NumericUpDown();
        this.btnCancel = new Button();
        this.btnOk = new Button();
        this.panelOptions.SuspendLayout();
        ((ISupportInitialize)this.intervalNumeric).BeginInit();
        this.SuspendLayout();

        this.secondTextBox.Location = new Point(103, 59);
        this.secondTextBox.MaxLength = 17;
        this.secondTextBox.Name = "txtBackupName";
        this.secondTextBox.Size = new Size(147, 20);
        this.secondTextBox.TabIndex = 42;
        this.secondTextBox.Text = "auto-created";

        this.firstTextBox.Location = new Point(103, 36);
        this.firstTextBox.MaxLength = 17;
        this.firstTextBox.Name = "txtDescripton";
        this.firstTextBox.Size = new Size(147, 20);
        this.firstTextBox.TabIndex = 41;
        this.firstTextBox.Text = "auto created";

        this.secondCheckBox.AutoSize = true;
        this.secondCheckBox.Location = new Point(4, 62);
        this.secondCheckBox.Name = "cbTiming";
        this.secondCheckBox.Size = new Size(93, 17);
        this.secondCheckBox.TabIndex = 40;
        this.secondCheckBox.Text = "Name";
        this.secondCheckBox.UseVisualStyleBackColor = true;
        this.secondCheckBox.CheckedChanged += new System.EventHandler(this.secondCheckBox_CheckedChanged);

        this.lblDescription.AutoSize = true;
        this.lblDescription.Location = new Point(1, 12);
        this.lblDescription.Name = "label2";
        this.lblDescription.Size = new Size(192, 13);
        this.lblDescription.TabIndex = 39;
        this.lblDescription.Text = "Additional options:";

        this.lblNote.AutoSize = true;
        this.lblNote.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Italic, GraphicsUnit.Point, 0);
        this.lblNote.Location = new Point(12, 29);
        this.lblNote.Name = "label1";
        this.lblNote.Size = new Size(465, 12);
        this.lblNote.TabIndex = 38;
        this.lblNote.Text = "Note: this window will not open until the required file is created - be patient!";

        this.firstCheckBox.AutoSize = true;
        this.firstCheckBox.Location = new Point(4, 39);
        this.firstCheckBox.Name = "cbProperties";
        this.firstCheckBox.Size = new Size(93, 17);
        this.firstCheckBox.TabIndex = 37;
        this.firstCheckBox.Text = "Date";
        this.firstCheckBox.UseVisualStyleBackColor = true;
        this.firstCheckBox.CheckedChanged += new System.EventHandler(this.firstCheckBox_CheckedChanged);

        this.lblTitle.AutoSize = true;
        this.lblTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblTitle.Location = new Point(12, 9);
        this.lblTitle.Name = "label5";
        this.lblTitle.Size = new Size(107, 16);
        this.lblTitle.TabIndex = 36;
        this.lblTitle.Text = "Enter Backup:";

        this.enableCheckBox.AutoSize = true;
        this.enableCheckBox.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.enableCheckBox.Location = new Point(28, 54);
        this.enableCheckBox.Name = "cbModes";
        this.enableCheckBox.Size = new Size(161, 17);
        this.enableCheckBox.TabIndex = 43;
        this.enableCheckBox.Text = "Additional options (for the curious)";
        this.enableCheckBox.UseVisualStyleBackColor = true;
        this.enableCheckBox.CheckedChanged += new System.EventHandler(this.requestedBackup_CheckedChanged);

        this.panelOptions.Controls.Add(this.label3);
        this.panelOptions.Controls.Add(this.label4);
        this.panelOptions.Controls.Add(this.intervalNumeric);
        this.panelOptions.Controls.Add(this.lblDescription);
        this.panelOptions.Controls.Add(this.firstCheckBox);
        this.panelOptions.Controls.Add(this.secondTextBox);
        this.panelOptions.Controls.Add(this.secondCheckBox);
        this.panelOptions.Controls.Add(this.firstTextBox);
        this.panelOptions.Location = new Point(24, 76);
        this.panelOptions.Name = "panelOptions";
        this.panelOptions.Size = new Size(314, 110);
        this.panelOptions.TabIndex = 44;

        this.label3.AutoSize = true;
        this.label3.Location = new Point(254, 87);
        this.label3.Name = "label3";
        this.label3.Size = new Size(47, 13);
        this.label3.TabIndex = 45;
        this.label3.Text = "backup(s)";

        this.label4.AutoSize = true;
        this.label4.Location = new Point(2, 87);
        this.label4.Name = "label4";
        this.label4.Size = new Size(200, 13);
        this.label4.TabIndex = 44;
        this.label4.Text = "Number of backups to keep on device:";

        this.intervalNumeric.Location = new Point(207, 84);
        this.intervalNumeric.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.intervalNumeric.Name = "backupsNum";
        this.intervalNumeric.Size = new Size(43, 20);
        this.intervalNumeric.TabIndex = 43;
        this.intervalNumeric.Value = new decimal(new int[] {1, 0, 0, 0});

        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point(406, 192);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 45;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;

        this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOk.DialogResult = DialogResult.OK;
        this.btnOk.Location = new Point(325, 192);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 46;
        this.btnOk.Text = "Ok";
        this.btnOk.UseVisualStyleBackColor = true;

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new Size(493, 227);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.panelOptions);
        this.Controls.Add(this.enableCheckBox);
        this.Controls.Add(this.lblNote);
        this.Controls.Add(this.lblTitle);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CeragonCreateBackupForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Enter Backup File Parameters";
        this.Load += new System.EventHandler(this.ChannelSettingsForm_Load);
        this.panelOptions.ResumeLayout(false);
        this.panelOptions.PerformLayout();
        ((ISupportInitialize)this.intervalNumeric).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
