using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Two separate converters, power to decibels and decibels to power, each with its own convert and
/// clear button.
/// </summary>
public sealed class DecibelConverterForm : Form
{
	private IContainer components;
	private TextBox titleTextBox;
	private TextBox descriptionTextBox;
	private TextBox toDecibelInputCaptionTextBox;
	private TextBox toDecibelResultCaptionTextBox;
	private TextBox toDecibelResultTextBox;
	private Button toDecibelConvertButton;
	private TextBox toDecibelInputUnitTextBox;
	private TextBox toDecibelResultUnitTextBox;
	private TextBox toPowerInputUnitTextBox;
	private TextBox toPowerResultUnitTextBox;
	private Button toPowerConvertButton;
	private TextBox toPowerResultTextBox;
	private TextBox toPowerResultCaptionTextBox;
	private TextBox toPowerInputCaptionTextBox;
	private Button toDecibelClearButton;
	private Button toPowerClearButton;
	private TextBox subtitleTextBox;
	private PictureBox logoPictureBox;
	private NumericUpDown toDecibelInputUpDown;
	/// <summary>
	/// Its Maximum stays at the control's default of 100, which is also the upper bound the convert
	/// check accepts.
	/// </summary>
	private NumericUpDown toPowerInputUpDown;
	public DecibelConverterForm()
	{
		InitializeComponent();
	}
	private void ToDecibelConvertButton_Click(object sender, EventArgs e)
	{
		// The decimal value is turned into a double by way of its string form. The accepted range
		// 0 to 20000 matches the spinner's Maximum.
		double power = Convert.ToDouble(toDecibelInputUpDown.Value.ToString());
		if (power < 0.0 || power > 20000.0)
		{
			MessageBox.Show(StringTable.bpv(-2109358342));
			return;
		}
		// An input of 0 passes the range check, and Log10 then gives negative infinity, which is
		// what the result box shows.
		double logPower = Math.Log10(power);
		// dB = 10·log10(P), rounded to two places. For example, 100 gives 20 and 2 gives 3.01.
		toDecibelResultTextBox.Text = Math.Round(10.0 * logPower, 2).ToString();
	}
	private void ToPowerConvertButton_Click(object sender, EventArgs e)
	{
		double decibels = Convert.ToDouble(toPowerInputUpDown.Value.ToString());
		// The accepted range is -110 to 100 dB, while the spinner itself allows -100 to 100.
		if (decibels < -110.0 || decibels > 100.0)
		{
			MessageBox.Show(StringTable.bpv(-2109358392));
			return;
		}
		// P = 10^(dB/10), rounded to two places. For example, 30 dB gives 1000 and -3 dB gives
		// 0.5.
		toPowerResultTextBox.Text = Math.Round(Math.Pow(10.0, decibels / 10.0), 2).ToString();
	}
	private void ToDecibelClearButton_Click(object sender, EventArgs e)
	{
		// Resetting the input does not recompute anything; the result box is cleared separately.
		toDecibelInputUpDown.Value = 0;
		// A null Text leaves the box empty.
		toDecibelResultTextBox.Text = null;
	}
	private void ToPowerClearButton_Click(object sender, EventArgs e)
	{
		toPowerInputUpDown.Value = 0;
		toPowerResultTextBox.Text = null;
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
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DecibelConverterForm));
		titleTextBox = new TextBox();
		descriptionTextBox = new TextBox();
		toDecibelInputCaptionTextBox = new TextBox();
		toDecibelResultCaptionTextBox = new TextBox();
		toDecibelResultTextBox = new TextBox();
		toDecibelConvertButton = new Button();
		toDecibelInputUnitTextBox = new TextBox();
		toDecibelResultUnitTextBox = new TextBox();
		toPowerInputUnitTextBox = new TextBox();
		toPowerResultUnitTextBox = new TextBox();
		toPowerConvertButton = new Button();
		toPowerResultTextBox = new TextBox();
		toPowerResultCaptionTextBox = new TextBox();
		toPowerInputCaptionTextBox = new TextBox();
		toDecibelClearButton = new Button();
		toPowerClearButton = new Button();
		subtitleTextBox = new TextBox();
		logoPictureBox = new PictureBox();
		toDecibelInputUpDown = new NumericUpDown();
		toPowerInputUpDown = new NumericUpDown();
		((ISupportInitialize)logoPictureBox).BeginInit();
		((ISupportInitialize)toDecibelInputUpDown).BeginInit();
		((ISupportInitialize)toPowerInputUpDown).BeginInit();
		base.SuspendLayout();
		titleTextBox.BackColor = Color.White;
		titleTextBox.BorderStyle = BorderStyle.None;
		titleTextBox.Cursor = Cursors.Default;
		titleTextBox.Font = new Font(StringTable.bpv(-2109346597), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
		titleTextBox.ForeColor = Color.FromArgb(201, 37, 44);
		titleTextBox.Location = new Point(210, 12);
		titleTextBox.Multiline = true;
		titleTextBox.Name = StringTable.bpv(-2109343598);
		titleTextBox.ReadOnly = true;
		titleTextBox.Size = new Size(346, 31);
		titleTextBox.TabIndex = 0;
		titleTextBox.TabStop = false;
		titleTextBox.Text = StringTable.bpv(-2109358824);
		descriptionTextBox.BackColor = Color.White;
		descriptionTextBox.BorderStyle = BorderStyle.None;
		descriptionTextBox.Cursor = Cursors.Default;
		descriptionTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
		descriptionTextBox.ForeColor = SystemColors.InfoText;
		descriptionTextBox.Location = new Point(129, 62);
		descriptionTextBox.Multiline = true;
		descriptionTextBox.Name = StringTable.bpv(-2109347037);
		descriptionTextBox.ReadOnly = true;
		descriptionTextBox.Size = new Size(440, 31);
		descriptionTextBox.TabIndex = 1;
		descriptionTextBox.TabStop = false;
		descriptionTextBox.Text = StringTable.bpv(-2109358747);
		toDecibelInputCaptionTextBox.BackColor = Color.White;
		toDecibelInputCaptionTextBox.BorderStyle = BorderStyle.None;
		toDecibelInputCaptionTextBox.Cursor = Cursors.Default;
		toDecibelInputCaptionTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		toDecibelInputCaptionTextBox.ForeColor = SystemColors.InfoText;
		toDecibelInputCaptionTextBox.Location = new Point(149, 99);
		toDecibelInputCaptionTextBox.Name = StringTable.bpv(-2109347067);
		toDecibelInputCaptionTextBox.ReadOnly = true;
		toDecibelInputCaptionTextBox.Size = new Size(97, 13);
		toDecibelInputCaptionTextBox.TabIndex = 2;
		toDecibelInputCaptionTextBox.TabStop = false;
		toDecibelInputCaptionTextBox.Text = StringTable.bpv(-2109359068);
		toDecibelResultCaptionTextBox.BackColor = Color.White;
		toDecibelResultCaptionTextBox.BorderStyle = BorderStyle.None;
		toDecibelResultCaptionTextBox.Cursor = Cursors.Default;
		toDecibelResultCaptionTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		toDecibelResultCaptionTextBox.ForeColor = SystemColors.InfoText;
		toDecibelResultCaptionTextBox.Location = new Point(361, 99);
		toDecibelResultCaptionTextBox.Name = StringTable.bpv(-2109346989);
		toDecibelResultCaptionTextBox.ReadOnly = true;
		toDecibelResultCaptionTextBox.Size = new Size(97, 13);
		toDecibelResultCaptionTextBox.TabIndex = 3;
		toDecibelResultCaptionTextBox.TabStop = false;
		toDecibelResultCaptionTextBox.Text = StringTable.bpv(-2109342793);
		toDecibelResultTextBox.Enabled = false;
		toDecibelResultTextBox.Font = new Font(StringTable.bpv(-2109346597), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		toDecibelResultTextBox.Location = new Point(361, 118);
		toDecibelResultTextBox.Name = StringTable.bpv(-2109359073);
		toDecibelResultTextBox.Size = new Size(100, 20);
		toDecibelResultTextBox.TabIndex = 5;
		toDecibelConvertButton.Location = new Point(268, 116);
		toDecibelConvertButton.Name = StringTable.bpv(-2109359095);
		toDecibelConvertButton.Size = new Size(75, 23);
		toDecibelConvertButton.TabIndex = 6;
		toDecibelConvertButton.Text = StringTable.bpv(-2109342905);
		toDecibelConvertButton.UseVisualStyleBackColor = true;
		toDecibelConvertButton.Click += ToDecibelConvertButton_Click;
		toDecibelInputUnitTextBox.BackColor = Color.White;
		toDecibelInputUnitTextBox.BorderStyle = BorderStyle.None;
		toDecibelInputUnitTextBox.Cursor = Cursors.Default;
		toDecibelInputUnitTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
		toDecibelInputUnitTextBox.ForeColor = SystemColors.InfoText;
		toDecibelInputUnitTextBox.Location = new Point(225, 121);
		toDecibelInputUnitTextBox.Name = StringTable.bpv(-2109346835);
		toDecibelInputUnitTextBox.ReadOnly = true;
		toDecibelInputUnitTextBox.Size = new Size(24, 13);
		toDecibelInputUnitTextBox.TabIndex = 7;
		toDecibelInputUnitTextBox.TabStop = false;
		toDecibelInputUnitTextBox.Text = StringTable.bpv(-2109365782);
		toDecibelResultUnitTextBox.BackColor = Color.White;
		toDecibelResultUnitTextBox.BorderStyle = BorderStyle.None;
		toDecibelResultUnitTextBox.Cursor = Cursors.Default;
		toDecibelResultUnitTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
		toDecibelResultUnitTextBox.ForeColor = SystemColors.InfoText;
		toDecibelResultUnitTextBox.Location = new Point(467, 121);
		toDecibelResultUnitTextBox.Name = StringTable.bpv(-2109347276);
		toDecibelResultUnitTextBox.ReadOnly = true;
		toDecibelResultUnitTextBox.Size = new Size(24, 13);
		toDecibelResultUnitTextBox.TabIndex = 8;
		toDecibelResultUnitTextBox.TabStop = false;
		toDecibelResultUnitTextBox.Text = StringTable.bpv(-2109365807);
		toPowerInputUnitTextBox.BackColor = Color.White;
		toPowerInputUnitTextBox.BorderStyle = BorderStyle.None;
		toPowerInputUnitTextBox.Cursor = Cursors.Default;
		toPowerInputUnitTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
		toPowerInputUnitTextBox.ForeColor = SystemColors.InfoText;
		toPowerInputUnitTextBox.Location = new Point(225, 187);
		toPowerInputUnitTextBox.Name = StringTable.bpv(-2109347232);
		toPowerInputUnitTextBox.ReadOnly = true;
		toPowerInputUnitTextBox.Size = new Size(24, 13);
		toPowerInputUnitTextBox.TabIndex = 15;
		toPowerInputUnitTextBox.TabStop = false;
		toPowerInputUnitTextBox.Text = StringTable.bpv(-2109365807);
		toPowerResultUnitTextBox.BackColor = Color.White;
		toPowerResultUnitTextBox.BorderStyle = BorderStyle.None;
		toPowerResultUnitTextBox.Cursor = Cursors.Default;
		toPowerResultUnitTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
		toPowerResultUnitTextBox.ForeColor = SystemColors.InfoText;
		toPowerResultUnitTextBox.Location = new Point(467, 187);
		toPowerResultUnitTextBox.Name = StringTable.bpv(-2109347120);
		toPowerResultUnitTextBox.ReadOnly = true;
		toPowerResultUnitTextBox.Size = new Size(24, 13);
		toPowerResultUnitTextBox.TabIndex = 14;
		toPowerResultUnitTextBox.TabStop = false;
		toPowerResultUnitTextBox.Text = StringTable.bpv(-2109365782);
		toPowerConvertButton.Location = new Point(268, 182);
		toPowerConvertButton.Name = StringTable.bpv(-2109358984);
		toPowerConvertButton.Size = new Size(75, 23);
		toPowerConvertButton.TabIndex = 13;
		toPowerConvertButton.Text = StringTable.bpv(-2109342905);
		toPowerConvertButton.UseVisualStyleBackColor = true;
		toPowerConvertButton.Click += ToPowerConvertButton_Click;
		toPowerResultTextBox.Enabled = false;
		toPowerResultTextBox.Font = new Font(StringTable.bpv(-2109346597), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		toPowerResultTextBox.Location = new Point(361, 184);
		toPowerResultTextBox.Name = StringTable.bpv(-2109358993);
		toPowerResultTextBox.Size = new Size(100, 20);
		toPowerResultTextBox.TabIndex = 12;
		toPowerResultCaptionTextBox.BackColor = Color.White;
		toPowerResultCaptionTextBox.BorderStyle = BorderStyle.None;
		toPowerResultCaptionTextBox.Cursor = Cursors.Default;
		toPowerResultCaptionTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		toPowerResultCaptionTextBox.ForeColor = SystemColors.InfoText;
		toPowerResultCaptionTextBox.Location = new Point(361, 165);
		toPowerResultCaptionTextBox.Name = StringTable.bpv(-2109343182);
		toPowerResultCaptionTextBox.ReadOnly = true;
		toPowerResultCaptionTextBox.Size = new Size(97, 13);
		toPowerResultCaptionTextBox.TabIndex = 10;
		toPowerResultCaptionTextBox.TabStop = false;
		toPowerResultCaptionTextBox.Text = StringTable.bpv(-2109342793);
		toPowerInputCaptionTextBox.BackColor = Color.White;
		toPowerInputCaptionTextBox.BorderStyle = BorderStyle.None;
		toPowerInputCaptionTextBox.Cursor = Cursors.Default;
		toPowerInputCaptionTextBox.Font = new Font(StringTable.bpv(-2109346597), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		toPowerInputCaptionTextBox.ForeColor = SystemColors.InfoText;
		toPowerInputCaptionTextBox.Location = new Point(149, 165);
		toPowerInputCaptionTextBox.Name = StringTable.bpv(-2109343210);
		toPowerInputCaptionTextBox.ReadOnly = true;
		toPowerInputCaptionTextBox.Size = new Size(97, 13);
		toPowerInputCaptionTextBox.TabIndex = 9;
		toPowerInputCaptionTextBox.TabStop = false;
		toPowerInputCaptionTextBox.Text = StringTable.bpv(-2109359015);
		toDecibelClearButton.Location = new Point(514, 116);
		toDecibelClearButton.Name = StringTable.bpv(-2109365818);
		toDecibelClearButton.Size = new Size(75, 23);
		toDecibelClearButton.TabIndex = 16;
		toDecibelClearButton.Text = StringTable.bpv(-2109342723);
		toDecibelClearButton.UseVisualStyleBackColor = true;
		toDecibelClearButton.Click += ToDecibelClearButton_Click;
		toPowerClearButton.Location = new Point(514, 182);
		toPowerClearButton.Name = StringTable.bpv(-2109359025);
		toPowerClearButton.Size = new Size(75, 23);
		toPowerClearButton.TabIndex = 17;
		toPowerClearButton.Text = StringTable.bpv(-2109342723);
		toPowerClearButton.UseVisualStyleBackColor = true;
		toPowerClearButton.Click += ToPowerClearButton_Click;
		subtitleTextBox.BackColor = Color.White;
		subtitleTextBox.BorderStyle = BorderStyle.None;
		subtitleTextBox.Cursor = Cursors.Default;
		subtitleTextBox.Font = new Font(StringTable.bpv(-2109346597), 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
		subtitleTextBox.ForeColor = Color.FromArgb(201, 37, 44);
		subtitleTextBox.Location = new Point(268, 34);
		subtitleTextBox.Multiline = true;
		subtitleTextBox.Name = StringTable.bpv(-2109346891);
		subtitleTextBox.ReadOnly = true;
		subtitleTextBox.Size = new Size(236, 22);
		subtitleTextBox.TabIndex = 19;
		subtitleTextBox.TabStop = false;
		subtitleTextBox.Text = StringTable.bpv(-2109358918);
		logoPictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.bpv(-2109347539));
		logoPictureBox.Location = new Point(33, 12);
		logoPictureBox.Name = StringTable.bpv(-2109347579);
		logoPictureBox.Size = new Size(64, 64);
		logoPictureBox.TabIndex = 20;
		logoPictureBox.TabStop = false;
		toDecibelInputUpDown.Location = new Point(152, 119);
		toDecibelInputUpDown.Maximum = 20000;
		toDecibelInputUpDown.Name = StringTable.bpv(-2109358975);
		toDecibelInputUpDown.Size = new Size(60, 20);
		toDecibelInputUpDown.TabIndex = 30;
		toPowerInputUpDown.Location = new Point(152, 185);
		toPowerInputUpDown.Minimum = -100;
		toPowerInputUpDown.Name = StringTable.bpv(-2109358853);
		toPowerInputUpDown.Size = new Size(60, 20);
		toPowerInputUpDown.TabIndex = 31;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		base.ClientSize = new Size(686, 236);
		base.Controls.Add(toPowerInputUpDown);
		base.Controls.Add(toDecibelInputUpDown);
		base.Controls.Add(logoPictureBox);
		base.Controls.Add(subtitleTextBox);
		base.Controls.Add(toPowerClearButton);
		base.Controls.Add(toDecibelClearButton);
		base.Controls.Add(toPowerInputUnitTextBox);
		base.Controls.Add(toPowerResultUnitTextBox);
		base.Controls.Add(toPowerConvertButton);
		base.Controls.Add(toPowerResultTextBox);
		base.Controls.Add(toPowerResultCaptionTextBox);
		base.Controls.Add(toPowerInputCaptionTextBox);
		base.Controls.Add(toDecibelResultUnitTextBox);
		base.Controls.Add(toDecibelInputUnitTextBox);
		base.Controls.Add(toDecibelConvertButton);
		base.Controls.Add(toDecibelResultTextBox);
		base.Controls.Add(toDecibelResultCaptionTextBox);
		base.Controls.Add(toDecibelInputCaptionTextBox);
		base.Controls.Add(descriptionTextBox);
		base.Controls.Add(titleTextBox);
		MinimumSize = new Size(500, 275);
		base.Name = StringTable.bpv(-2109358872);
		Text = StringTable.bpv(-2109358872);
		((ISupportInitialize)logoPictureBox).EndInit();
		((ISupportInitialize)toDecibelInputUpDown).EndInit();
		((ISupportInitialize)toPowerInputUpDown).EndInit();
		base.ResumeLayout(false);
		PerformLayout();
	}
}
