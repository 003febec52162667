/*
 * Shows a form with four text boxes and, when OK is pressed with every box filled, copies their
 * text into four static fields and closes. Cancel closes without touching those fields. Because
 * the fields are static, callers read the submitted values after the form closes, and the last
 * successful submission stays visible to the whole process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed class ConfigurationForm : RadForm
{
	/// <summary>
	/// Stays null until the first successful OK and keeps its last value across later instances of
	/// the form.
	/// </summary>
	public static string DialogValueOne;

	public static string DialogValueTwo;

	public static string DialogValueThree;

	public static string DialogValueFour;

	public ConfigurationForm()
	{
		this.InitializeComponent();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		// Only an exactly empty Text blocks the save, so a box holding just spaces counts as
		// filled; when any box is empty, the message is shown and the form stays open.
		bool anyValueMissing = this.firstValueTextBox.Text.ToString() == string.Empty || this.secondValueTextBox.Text.ToString() == string.Empty || this.thirdValueTextBox.Text.ToString() == string.Empty || this.fourthValueTextBox.Text.ToString() == string.Empty;
		if (anyValueMissing)
		{
			MessageBox.Show(StringTable.bpv(-2109341863));
		}
		else
		{
			// All four fields are written in one step, so after OK they always come from the same
			// submission.
			DialogValueOne = this.firstValueTextBox.Text.ToString();
			DialogValueTwo = this.secondValueTextBox.Text.ToString();
			DialogValueThree = this.thirdValueTextBox.Text.ToString();
			DialogValueFour = this.fourthValueTextBox.Text.ToString();
			base.Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		bool disposeComponents = disposing && this.components != null;
		if (disposeComponents)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigurationForm));
		this.titleLabel = new Label();
		this.descriptionLabel = new Label();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.firstValueTextBox = new TextBox();
		this.thirdValueTextBox = new TextBox();
		this.fourthValueTextBox = new TextBox();
		this.secondValueTextBox = new TextBox();
		this.firstValueLabel = new Label();
		this.secondValueLabel = new Label();
		this.thirdValueLabel = new Label();
		this.fourthValueLabel = new Label();
		((ISupportInitialize)this).BeginInit();
		this.SuspendLayout();
		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new Font(StringTable.bpv(-2109349626), 11f, FontStyle.Bold);
		this.titleLabel.Location = new Point(12, 9);
		this.titleLabel.Name = StringTable.bpv(-2109349690);
		this.titleLabel.Size = new Size(199, 20);
		this.titleLabel.TabIndex = 84;
		this.titleLabel.Text = StringTable.bpv(-2109341903);
		this.descriptionLabel.AutoSize = true;
		this.descriptionLabel.Location = new Point(27, 44);
		this.descriptionLabel.Name = StringTable.bpv(-2109349401);
		this.descriptionLabel.Size = new Size(259, 26);
		this.descriptionLabel.TabIndex = 85;
		this.descriptionLabel.Text = StringTable.bpv(-2109341783);
		this.okButton.Image = (Image)resources.GetObject(StringTable.bpv(-2109349837));
		this.okButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.okButton.Location = new Point(30, 210);
		this.okButton.Name = StringTable.bpv(-2109349854);
		this.okButton.Size = new Size(100, 25);
		this.okButton.TabIndex = 87;
		this.okButton.Text = StringTable.bpv(-2109341747);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += this.OkButton_Click;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Image = (Image)resources.GetObject(StringTable.bpv(-2109342156));
		this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.cancelButton.Location = new Point(186, 210);
		this.cancelButton.Name = StringTable.bpv(-2109342161);
		this.cancelButton.Size = new Size(100, 25);
		this.cancelButton.TabIndex = 88;
		this.cancelButton.Text = StringTable.bpv(-2109342184);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += this.CancelButton_Click;
		this.firstValueTextBox.Location = new Point(170, 88);
		this.firstValueTextBox.Name = StringTable.bpv(-2109342197);
		this.firstValueTextBox.Size = new Size(126, 20);
		this.firstValueTextBox.TabIndex = 89;
		this.thirdValueTextBox.Location = new Point(170, 148);
		this.thirdValueTextBox.Name = StringTable.bpv(-2109342091);
		this.thirdValueTextBox.Size = new Size(126, 20);
		this.thirdValueTextBox.TabIndex = 90;
		this.fourthValueTextBox.Location = new Point(170, 179);
		this.fourthValueTextBox.Name = StringTable.bpv(-2109342107);
		this.fourthValueTextBox.Size = new Size(126, 20);
		this.fourthValueTextBox.TabIndex = 91;
		this.secondValueTextBox.Location = new Point(170, 118);
		this.secondValueTextBox.Name = StringTable.bpv(-2109342121);
		this.secondValueTextBox.Size = new Size(126, 20);
		this.secondValueTextBox.TabIndex = 92;
		this.firstValueLabel.AutoSize = true;
		this.firstValueLabel.Location = new Point(13, 91);
		this.firstValueLabel.Name = StringTable.bpv(-2109349513);
		this.firstValueLabel.Size = new Size(147, 13);
		this.firstValueLabel.TabIndex = 93;
		this.firstValueLabel.Text = StringTable.bpv(-2109342143);
		this.secondValueLabel.AutoSize = true;
		this.secondValueLabel.Location = new Point(13, 121);
		this.secondValueLabel.Name = StringTable.bpv(-2109349804);
		this.secondValueLabel.Size = new Size(123, 13);
		this.secondValueLabel.TabIndex = 94;
		this.secondValueLabel.Text = StringTable.bpv(-2109342042);
		this.thirdValueLabel.AutoSize = true;
		this.thirdValueLabel.Location = new Point(13, 151);
		this.thirdValueLabel.Name = StringTable.bpv(-2109349662);
		this.thirdValueLabel.Size = new Size(142, 13);
		this.thirdValueLabel.TabIndex = 95;
		this.thirdValueLabel.Text = StringTable.bpv(-2109342073);
		this.fourthValueLabel.AutoSize = true;
		this.fourthValueLabel.Location = new Point(13, 182);
		this.fourthValueLabel.Name = StringTable.bpv(-2109349729);
		this.fourthValueLabel.Size = new Size(123, 13);
		this.fourthValueLabel.TabIndex = 96;
		this.fourthValueLabel.Text = StringTable.bpv(-2109341980);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		base.ClientSize = new Size(339, 269);
		base.Controls.Add(this.fourthValueLabel);
		base.Controls.Add(this.thirdValueLabel);
		base.Controls.Add(this.secondValueLabel);
		base.Controls.Add(this.firstValueLabel);
		base.Controls.Add(this.secondValueTextBox);
		base.Controls.Add(this.fourthValueTextBox);
		base.Controls.Add(this.thirdValueTextBox);
		base.Controls.Add(this.firstValueTextBox);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.titleLabel);
		base.Name = StringTable.bpv(-2109342011);
		base.RootElement.ApplyShapeToControl = true;
		this.Text = StringTable.bpv(-2109342011);
		((ISupportInitialize)this).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	private IContainer components;

	private Label titleLabel;

	private Label descriptionLabel;

	private Button okButton;

	private Button cancelButton;

	private TextBox firstValueTextBox;

	private TextBox thirdValueTextBox;

	private TextBox fourthValueTextBox;

	private TextBox secondValueTextBox;

	private Label firstValueLabel;

	private Label secondValueLabel;

	private Label thirdValueLabel;

	private Label fourthValueLabel;
}
