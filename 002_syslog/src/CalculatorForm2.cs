/*
 * A Windows Forms dialog that computes a Fresnel-zone radius, a clearance of 60% of it and an
 * earth-bulge height from a path length, an obstacle distance and a frequency. InitializeComponent
 * builds the spin boxes, labels and result boxes and wires the two buttons, so it must run before
 * the constructor touches any control. The calculate handler validates the inputs, scales them and
 * writes rounded results into the disabled result boxes. The reset handler restores the inputs and
 * empties those boxes. Control names and label text come from StringTable lookups, and two
 * descriptions and the logo come from the form's resources.
 */
using System;
using System.Windows.Forms;

public sealed class CalculatorForm2 : System.Windows.Forms.Form
{

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox clearanceBox;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private System.Windows.Forms.TextBox earthBulgeBox;
    private System.Windows.Forms.TextBox frequencyLabel;
    private System.Windows.Forms.TextBox obstacleDistanceUnitLabel;
    private System.Windows.Forms.TextBox obstacleDistanceBox;
    private System.Windows.Forms.TextBox fresnelRadiusLabel;
    private System.Windows.Forms.TextBox obstacleDistanceLabel;
    private System.Windows.Forms.TextBox pathLengthLabel;
    private System.Windows.Forms.TextBox frequencyUnitLabel;
    private System.Windows.Forms.TextBox descriptionBox1;
    private System.Windows.Forms.TextBox titleBox;
    private System.Windows.Forms.TextBox descriptionBox2;
    private System.Windows.Forms.TextBox descriptionBox3;
    private System.Windows.Forms.TextBox fresnelRadiusBox;
    private System.Windows.Forms.TextBox clearanceLabel;
    private System.Windows.Forms.TextBox earthBulgeLabel;
    private System.Windows.Forms.TextBox pathLengthUnitLabel;
    private System.Windows.Forms.Button calculateButton;
    private System.Windows.Forms.Button resetButton;
    private System.Windows.Forms.TextBox fresnelRadiusUnitLabel;
    private System.Windows.Forms.TextBox obstacleDistanceResultUnitLabel;
    private System.Windows.Forms.TextBox fresnelRadiusSuffixLabel;
    private System.Windows.Forms.TextBox clearanceUnitLabel;
    private System.Windows.Forms.TextBox earthBulgeUnitLabel;
    private System.Windows.Forms.Panel inputPanel;
    private System.Windows.Forms.Panel resultPanel;
    private System.Windows.Forms.TextBox subtitleBox;
    private System.Windows.Forms.TextBox descriptionBox4;
    private System.Windows.Forms.TextBox descriptionBox5;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private System.Windows.Forms.NumericUpDown pathLengthInput;
    private System.Windows.Forms.NumericUpDown obstacleDistanceInput;
    private System.Windows.Forms.NumericUpDown frequencyInput;

    public CalculatorForm2()
    {
        InitializeComponent();

        // Overrides the designer's starting value of 0.1, so the form opens with a path length of
        // 1.
        pathLengthInput.Value = 1;
    }

    /// <summary>
    /// The obstacle distance is checked before the path length, so when both are out of range only
    /// the obstacle message is shown; it is also shown for an obstacle beyond the end of the path.
    /// Any failed check leaves the result boxes unchanged.
    /// </summary>
    private void CalculateButton_Click(object sender, System.EventArgs e)
    {

        double pathLength, obstacleDistance, frequency;

        decimal value = obstacleDistanceInput.Value;

        double obstacleCheck = Convert.ToDouble(value.ToString());

        if (obstacleCheck < 0.1 || obstacleCheck > 100)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.bpv(-2109343434));
            return;
        }

        value = pathLengthInput.Value;

        pathLength = Convert.ToDouble(value.ToString());

        if (pathLength < 0.1 || pathLength > 100)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.bpv(-2109343483));
            return;
        }

        if (obstacleCheck > pathLength)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.bpv(-2109343434));
            return;
        }

        obstacleDistance = 0.0;

        if (obstacleDistanceInput.Value != 0)
        {
            value = obstacleDistanceInput.Value;
            obstacleDistance = Convert.ToDouble(value.ToString());

        }
        else
        {
            obstacleDistance = Math.Round(pathLength / 2, 2);
            obstacleDistanceInput.Value = Convert.ToInt32(obstacleDistance.ToString());
        }

        value = frequencyInput.Value;
        frequency = Convert.ToDouble(value.ToString());

        frequency = frequency / 1000;

        // Scaling happens only after every check, so the 0.1 to 100 limits and the comparison
        // above apply to the values as entered; the earth-bulge line below also uses this scaled
        // length.
        pathLength = pathLength * 1.609;
        obstacleDistance = obstacleDistance * 1.609;

        // With a path of 10, an obstacle at 5 and a frequency of 900, the scaled values are 16.09,
        // 8.045 and 0.9, and 17.3 × √(8.045 × 8.045 / (0.9 × 16.09)) = 36.57. That rounds to 37,
        // and 37 × 3.28 = 121.36, shown as 121.
        fresnelRadiusBox.Text = Math.Round(3.28 * Math.Round(17.3 * Math.Sqrt(obstacleDistance * (pathLength - obstacleDistance) / (frequency * pathLength)), 0), 0).ToString();

        // Shows the distance as entered, not the scaled one used in the formulas.
        obstacleDistanceBox.Text = obstacleDistanceInput.Value.ToString();
        // The clearance is 60% of the radius. With the same inputs, 0.6 × 36.57 = 21.94, which
        // rounds to 22, and 22 × 3.28 = 72.16, shown as 72.
        clearanceBox.Text = Math.Round(3.28 * Math.Round(0.6 * 17.3 * Math.Sqrt(obstacleDistance * (pathLength - obstacleDistance) / (frequency * pathLength)), 0), 0).ToString();

        // With the same inputs, 16.09² = 258.89, and 258.89 / 51024 × 1000 × 3.28 = 16.64.
        earthBulgeBox.Text = Math.Round(Math.Pow(pathLength, 2.0) / 51024 * 1000 * 3.28, 2).ToString();

    }

    private void ResetButton_Click(object sender, System.EventArgs e)
    {

        // Sets the frequency to 900 rather than the designer's starting 100, and clears every
        // result box.
        pathLengthInput.Value = 1;
        obstacleDistanceInput.Value = Convert.ToDecimal(0.1);
        fresnelRadiusBox.Text = null;
        obstacleDistanceBox.Text = null;
        frequencyInput.Value = Convert.ToDecimal(900);
        clearanceBox.Text = null;
        earthBulgeBox.Text = null;

    }

    /// <summary>
    /// Layout is suspended and the spin boxes and picture box are held in BeginInit until every
    /// property is set, and then they are all resumed together. A minimum of new decimal(1, 0, 0,
    /// 65536) means 0.1, because the value 1 has one digit of scale.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculatorForm2));
        clearanceBox = new System.Windows.Forms.TextBox();
        earthBulgeBox = new System.Windows.Forms.TextBox();
        frequencyLabel = new System.Windows.Forms.TextBox();
        obstacleDistanceUnitLabel = new System.Windows.Forms.TextBox();
        obstacleDistanceBox = new System.Windows.Forms.TextBox();
        fresnelRadiusLabel = new System.Windows.Forms.TextBox();
        obstacleDistanceLabel = new System.Windows.Forms.TextBox();
        pathLengthLabel = new System.Windows.Forms.TextBox();
        frequencyUnitLabel = new System.Windows.Forms.TextBox();
        descriptionBox1 = new System.Windows.Forms.TextBox();
        titleBox = new System.Windows.Forms.TextBox();
        descriptionBox2 = new System.Windows.Forms.TextBox();
        descriptionBox3 = new System.Windows.Forms.TextBox();
        fresnelRadiusBox = new System.Windows.Forms.TextBox();
        clearanceLabel = new System.Windows.Forms.TextBox();
        earthBulgeLabel = new System.Windows.Forms.TextBox();
        pathLengthUnitLabel = new System.Windows.Forms.TextBox();
        calculateButton = new System.Windows.Forms.Button();
        resetButton = new System.Windows.Forms.Button();
        fresnelRadiusUnitLabel = new System.Windows.Forms.TextBox();
        obstacleDistanceResultUnitLabel = new System.Windows.Forms.TextBox();
        fresnelRadiusSuffixLabel = new System.Windows.Forms.TextBox();
        clearanceUnitLabel = new System.Windows.Forms.TextBox();
        earthBulgeUnitLabel = new System.Windows.Forms.TextBox();
        inputPanel = new System.Windows.Forms.Panel();
        resultPanel = new System.Windows.Forms.Panel();
        subtitleBox = new System.Windows.Forms.TextBox();
        descriptionBox4 = new System.Windows.Forms.TextBox();
        descriptionBox5 = new System.Windows.Forms.TextBox();
        logoPictureBox = new System.Windows.Forms.PictureBox();
        pathLengthInput = new System.Windows.Forms.NumericUpDown();
        obstacleDistanceInput = new System.Windows.Forms.NumericUpDown();
        frequencyInput = new System.Windows.Forms.NumericUpDown();
        inputPanel.SuspendLayout();
        resultPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pathLengthInput).BeginInit();
        ((System.ComponentModel.ISupportInitialize)obstacleDistanceInput).BeginInit();
        ((System.ComponentModel.ISupportInitialize)frequencyInput).BeginInit();
        SuspendLayout();
        // 
        // clearanceBox
        // 
        clearanceBox.Enabled = false;
        clearanceBox.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        clearanceBox.Location = new System.Drawing.Point(6, 71);
        clearanceBox.Name = StringTable.bpv(-2109343402);
        clearanceBox.Size = new System.Drawing.Size(100, 20);
        clearanceBox.TabIndex = 65;
        // 
        // earthBulgeBox
        // 
        earthBulgeBox.Enabled = false;
        earthBulgeBox.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        earthBulgeBox.Location = new System.Drawing.Point(161, 71);
        earthBulgeBox.Name = StringTable.bpv(-2109343419);
        earthBulgeBox.Size = new System.Drawing.Size(100, 20);
        earthBulgeBox.TabIndex = 64;
        // 
        // frequencyLabel
        // 
        frequencyLabel.BackColor = System.Drawing.Color.White;
        frequencyLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        frequencyLabel.Cursor = System.Windows.Forms.Cursors.Default;
        frequencyLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        frequencyLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        frequencyLabel.Location = new System.Drawing.Point(7, 55);
        frequencyLabel.Name = StringTable.bpv(-2109342828);
        frequencyLabel.ReadOnly = true;
        frequencyLabel.Size = new System.Drawing.Size(118, 13);
        frequencyLabel.TabIndex = 59;
        frequencyLabel.TabStop = false;
        frequencyLabel.Text = StringTable.bpv(-2109342860);
        // 
        // obstacleDistanceUnitLabel
        // 
        obstacleDistanceUnitLabel.BackColor = System.Drawing.Color.White;
        obstacleDistanceUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        obstacleDistanceUnitLabel.Cursor = System.Windows.Forms.Cursors.Default;
        obstacleDistanceUnitLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        obstacleDistanceUnitLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        obstacleDistanceUnitLabel.Location = new System.Drawing.Point(236, 28);
        obstacleDistanceUnitLabel.Name = StringTable.bpv(-2109347120);
        obstacleDistanceUnitLabel.ReadOnly = true;
        obstacleDistanceUnitLabel.Size = new System.Drawing.Size(39, 13);
        obstacleDistanceUnitLabel.TabIndex = 57;
        obstacleDistanceUnitLabel.TabStop = false;
        obstacleDistanceUnitLabel.Text = StringTable.bpv(-2109342808);
        // 
        // obstacleDistanceBox
        // 
        obstacleDistanceBox.Enabled = false;
        obstacleDistanceBox.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        obstacleDistanceBox.Location = new System.Drawing.Point(161, 23);
        obstacleDistanceBox.Name = StringTable.bpv(-2109343301);
        obstacleDistanceBox.Size = new System.Drawing.Size(100, 20);
        obstacleDistanceBox.TabIndex = 56;
        // 
        // fresnelRadiusLabel
        // 
        fresnelRadiusLabel.BackColor = System.Drawing.Color.White;
        fresnelRadiusLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        fresnelRadiusLabel.Cursor = System.Windows.Forms.Cursors.Default;
        fresnelRadiusLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        fresnelRadiusLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        fresnelRadiusLabel.Location = new System.Drawing.Point(37, 7);
        fresnelRadiusLabel.Name = StringTable.bpv(-2109347276);
        fresnelRadiusLabel.ReadOnly = true;
        fresnelRadiusLabel.Size = new System.Drawing.Size(171, 13);
        fresnelRadiusLabel.TabIndex = 54;
        fresnelRadiusLabel.TabStop = false;
        fresnelRadiusLabel.Text = StringTable.bpv(-2109343315);
        fresnelRadiusLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // obstacleDistanceLabel
        // 
        obstacleDistanceLabel.BackColor = System.Drawing.Color.White;
        obstacleDistanceLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        obstacleDistanceLabel.Cursor = System.Windows.Forms.Cursors.Default;
        obstacleDistanceLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        obstacleDistanceLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        obstacleDistanceLabel.Location = new System.Drawing.Point(160, 7);
        obstacleDistanceLabel.Name = StringTable.bpv(-2109346891);
        obstacleDistanceLabel.ReadOnly = true;
        obstacleDistanceLabel.Size = new System.Drawing.Size(115, 13);
        obstacleDistanceLabel.TabIndex = 53;
        obstacleDistanceLabel.TabStop = false;
        obstacleDistanceLabel.Text = StringTable.bpv(-2109343345);
        // 
        // pathLengthLabel
        // 
        pathLengthLabel.BackColor = System.Drawing.Color.White;
        pathLengthLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        pathLengthLabel.Cursor = System.Windows.Forms.Cursors.Default;
        pathLengthLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        pathLengthLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        pathLengthLabel.Location = new System.Drawing.Point(7, 7);
        pathLengthLabel.Name = StringTable.bpv(-2109346937);
        pathLengthLabel.ReadOnly = true;
        pathLengthLabel.Size = new System.Drawing.Size(118, 13);
        pathLengthLabel.TabIndex = 51;
        pathLengthLabel.TabStop = false;
        pathLengthLabel.Text = StringTable.bpv(-2109343257);
        // 
        // frequencyUnitLabel
        // 
        frequencyUnitLabel.BackColor = System.Drawing.Color.White;
        frequencyUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        frequencyUnitLabel.Cursor = System.Windows.Forms.Cursors.Default;
        frequencyUnitLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        frequencyUnitLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        frequencyUnitLabel.Location = new System.Drawing.Point(9, 93);
        frequencyUnitLabel.Name = StringTable.bpv(-2109346835);
        frequencyUnitLabel.ReadOnly = true;
        frequencyUnitLabel.Size = new System.Drawing.Size(24, 13);
        frequencyUnitLabel.TabIndex = 50;
        frequencyUnitLabel.TabStop = false;
        frequencyUnitLabel.Text = StringTable.bpv(-2109342814);
        // 
        // descriptionBox1
        // 
        descriptionBox1.BackColor = System.Drawing.Color.White;
        descriptionBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        descriptionBox1.Cursor = System.Windows.Forms.Cursors.Default;
        descriptionBox1.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        descriptionBox1.ForeColor = System.Drawing.SystemColors.InfoText;
        descriptionBox1.Location = new System.Drawing.Point(120, 61);
        descriptionBox1.Multiline = true;
        descriptionBox1.Name = StringTable.bpv(-2109347037);
        descriptionBox1.ReadOnly = true;
        descriptionBox1.Size = new System.Drawing.Size(610, 31);
        descriptionBox1.TabIndex = 49;
        descriptionBox1.TabStop = false;
        descriptionBox1.Text = StringTable.bpv(-2109343274);
        // 
        // titleBox
        // 
        titleBox.BackColor = System.Drawing.Color.White;
        titleBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        titleBox.Cursor = System.Windows.Forms.Cursors.Default;
        titleBox.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        titleBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(37)), ((System.Byte)(44)));
        titleBox.Location = new System.Drawing.Point(202, 11);
        titleBox.Multiline = true;
        titleBox.Name = StringTable.bpv(-2109343598);
        titleBox.ReadOnly = true;
        titleBox.Size = new System.Drawing.Size(485, 44);
        titleBox.TabIndex = 48;
        titleBox.TabStop = false;
        titleBox.Text = StringTable.bpv(-2109343586);
        titleBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // descriptionBox2
        // 
        descriptionBox2.BackColor = System.Drawing.Color.White;
        descriptionBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
        descriptionBox2.Cursor = System.Windows.Forms.Cursors.Default;
        descriptionBox2.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        descriptionBox2.ForeColor = System.Drawing.SystemColors.InfoText;
        descriptionBox2.Location = new System.Drawing.Point(120, 98);
        descriptionBox2.Multiline = true;
        descriptionBox2.Name = StringTable.bpv(-2109343514);
        descriptionBox2.ReadOnly = true;
        descriptionBox2.Size = new System.Drawing.Size(610, 44);
        descriptionBox2.TabIndex = 74;
        descriptionBox2.TabStop = false;
        // 
        // descriptionBox3
        // 
        descriptionBox3.BackColor = System.Drawing.Color.White;
        descriptionBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
        descriptionBox3.Cursor = System.Windows.Forms.Cursors.Default;
        descriptionBox3.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        descriptionBox3.ForeColor = System.Drawing.SystemColors.InfoText;
        descriptionBox3.Location = new System.Drawing.Point(120, 143);
        descriptionBox3.Multiline = true;
        descriptionBox3.Name = StringTable.bpv(-2109343530);
        descriptionBox3.ReadOnly = true;
        descriptionBox3.Size = new System.Drawing.Size(610, 44);
        descriptionBox3.TabIndex = 75;
        descriptionBox3.TabStop = false;
        // 
        // fresnelRadiusBox
        // 
        fresnelRadiusBox.Enabled = false;
        fresnelRadiusBox.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        fresnelRadiusBox.Location = new System.Drawing.Point(6, 23);
        fresnelRadiusBox.Name = StringTable.bpv(-2109343546);
        fresnelRadiusBox.Size = new System.Drawing.Size(100, 20);
        fresnelRadiusBox.TabIndex = 76;
        // 
        // clearanceLabel
        // 
        clearanceLabel.BackColor = System.Drawing.Color.White;
        clearanceLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        clearanceLabel.Cursor = System.Windows.Forms.Cursors.Default;
        clearanceLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        clearanceLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        clearanceLabel.Location = new System.Drawing.Point(6, 52);
        clearanceLabel.Name = StringTable.bpv(-2109343210);
        clearanceLabel.ReadOnly = true;
        clearanceLabel.Size = new System.Drawing.Size(171, 13);
        clearanceLabel.TabIndex = 78;
        clearanceLabel.TabStop = false;
        clearanceLabel.Text = StringTable.bpv(-2109343941);
        // 
        // earthBulgeLabel
        // 
        earthBulgeLabel.BackColor = System.Drawing.Color.White;
        earthBulgeLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        earthBulgeLabel.Cursor = System.Windows.Forms.Cursors.Default;
        earthBulgeLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        earthBulgeLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        earthBulgeLabel.Location = new System.Drawing.Point(161, 52);
        earthBulgeLabel.Name = StringTable.bpv(-2109343226);
        earthBulgeLabel.ReadOnly = true;
        earthBulgeLabel.Size = new System.Drawing.Size(144, 13);
        earthBulgeLabel.TabIndex = 79;
        earthBulgeLabel.TabStop = false;
        earthBulgeLabel.Text = StringTable.bpv(-2109343978);
        // 
        // pathLengthUnitLabel
        // 
        pathLengthUnitLabel.BackColor = System.Drawing.Color.White;
        pathLengthUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        pathLengthUnitLabel.Cursor = System.Windows.Forms.Cursors.Default;
        pathLengthUnitLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        pathLengthUnitLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        pathLengthUnitLabel.Location = new System.Drawing.Point(86, 28);
        pathLengthUnitLabel.Name = StringTable.bpv(-2109343881);
        pathLengthUnitLabel.ReadOnly = true;
        pathLengthUnitLabel.Size = new System.Drawing.Size(39, 13);
        pathLengthUnitLabel.TabIndex = 80;
        pathLengthUnitLabel.TabStop = false;
        pathLengthUnitLabel.Text = StringTable.bpv(-2109342808);
        // 
        // calculateButton
        // 
        calculateButton.Location = new System.Drawing.Point(113, 68);
        calculateButton.Name = StringTable.bpv(-2109342905);
        calculateButton.Size = new System.Drawing.Size(75, 23);
        calculateButton.TabIndex = 81;
        calculateButton.Text = StringTable.bpv(-2109342905);
        calculateButton.UseVisualStyleBackColor = true;
        calculateButton.Click += new System.EventHandler(CalculateButton_Click);
        // 
        // resetButton
        // 
        resetButton.Location = new System.Drawing.Point(194, 68);
        resetButton.Name = StringTable.bpv(-2109343897);
        resetButton.Size = new System.Drawing.Size(75, 23);
        resetButton.TabIndex = 82;
        resetButton.Text = StringTable.bpv(-2109342723);
        resetButton.UseVisualStyleBackColor = true;
        resetButton.Click += new System.EventHandler(ResetButton_Click);
        // 
        // fresnelRadiusUnitLabel
        // 
        fresnelRadiusUnitLabel.BackColor = System.Drawing.Color.White;
        fresnelRadiusUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        fresnelRadiusUnitLabel.Cursor = System.Windows.Forms.Cursors.Default;
        fresnelRadiusUnitLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        fresnelRadiusUnitLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        fresnelRadiusUnitLabel.Location = new System.Drawing.Point(114, 26);
        fresnelRadiusUnitLabel.Name = StringTable.bpv(-2109347067);
        fresnelRadiusUnitLabel.ReadOnly = true;
        fresnelRadiusUnitLabel.Size = new System.Drawing.Size(24, 13);
        fresnelRadiusUnitLabel.TabIndex = 84;
        fresnelRadiusUnitLabel.TabStop = false;
        fresnelRadiusUnitLabel.Text = StringTable.bpv(-2109343917);
        // 
        // obstacleDistanceResultUnitLabel
        // 
        obstacleDistanceResultUnitLabel.BackColor = System.Drawing.Color.White;
        obstacleDistanceResultUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        obstacleDistanceResultUnitLabel.Cursor = System.Windows.Forms.Cursors.Default;
        obstacleDistanceResultUnitLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        obstacleDistanceResultUnitLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        obstacleDistanceResultUnitLabel.Location = new System.Drawing.Point(267, 26);
        obstacleDistanceResultUnitLabel.Name = StringTable.bpv(-2109346989);
        obstacleDistanceResultUnitLabel.ReadOnly = true;
        obstacleDistanceResultUnitLabel.Size = new System.Drawing.Size(39, 13);
        obstacleDistanceResultUnitLabel.TabIndex = 85;
        obstacleDistanceResultUnitLabel.TabStop = false;
        obstacleDistanceResultUnitLabel.Text = StringTable.bpv(-2109342808);
        // 
        // fresnelRadiusSuffixLabel
        // 
        fresnelRadiusSuffixLabel.BackColor = System.Drawing.Color.White;
        fresnelRadiusSuffixLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        fresnelRadiusSuffixLabel.Cursor = System.Windows.Forms.Cursors.Default;
        fresnelRadiusSuffixLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        fresnelRadiusSuffixLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        fresnelRadiusSuffixLabel.Location = new System.Drawing.Point(133, 26);
        fresnelRadiusSuffixLabel.Name = StringTable.bpv(-2109342743);
        fresnelRadiusSuffixLabel.ReadOnly = true;
        fresnelRadiusSuffixLabel.Size = new System.Drawing.Size(20, 13);
        fresnelRadiusSuffixLabel.TabIndex = 86;
        fresnelRadiusSuffixLabel.TabStop = false;
        fresnelRadiusSuffixLabel.Text = StringTable.bpv(-2109343910);
        // 
        // clearanceUnitLabel
        // 
        clearanceUnitLabel.BackColor = System.Drawing.Color.White;
        clearanceUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        clearanceUnitLabel.Cursor = System.Windows.Forms.Cursors.Default;
        clearanceUnitLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        clearanceUnitLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        clearanceUnitLabel.Location = new System.Drawing.Point(112, 74);
        clearanceUnitLabel.Name = StringTable.bpv(-2109343182);
        clearanceUnitLabel.ReadOnly = true;
        clearanceUnitLabel.Size = new System.Drawing.Size(39, 13);
        clearanceUnitLabel.TabIndex = 87;
        clearanceUnitLabel.TabStop = false;
        clearanceUnitLabel.Text = StringTable.bpv(-2109343917);
        // 
        // earthBulgeUnitLabel
        // 
        earthBulgeUnitLabel.BackColor = System.Drawing.Color.White;
        earthBulgeUnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        earthBulgeUnitLabel.Cursor = System.Windows.Forms.Cursors.Default;
        earthBulgeUnitLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        earthBulgeUnitLabel.ForeColor = System.Drawing.SystemColors.InfoText;
        earthBulgeUnitLabel.Location = new System.Drawing.Point(267, 74);
        earthBulgeUnitLabel.Name = StringTable.bpv(-2109343935);
        earthBulgeUnitLabel.ReadOnly = true;
        earthBulgeUnitLabel.Size = new System.Drawing.Size(39, 13);
        earthBulgeUnitLabel.TabIndex = 88;
        earthBulgeUnitLabel.TabStop = false;
        earthBulgeUnitLabel.Text = StringTable.bpv(-2109343917);
        // 
        // inputPanel
        // 
        inputPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        inputPanel.Controls.Add(frequencyInput);
        inputPanel.Controls.Add(obstacleDistanceInput);
        inputPanel.Controls.Add(pathLengthInput);
        inputPanel.Controls.Add(obstacleDistanceLabel);
        inputPanel.Controls.Add(resetButton);
        inputPanel.Controls.Add(calculateButton);
        inputPanel.Controls.Add(pathLengthLabel);
        inputPanel.Controls.Add(frequencyUnitLabel);
        inputPanel.Controls.Add(pathLengthUnitLabel);
        inputPanel.Controls.Add(obstacleDistanceUnitLabel);
        inputPanel.Controls.Add(frequencyLabel);
        inputPanel.Location = new System.Drawing.Point(111, 181);
        inputPanel.Name = StringTable.bpv(-2109343121);
        inputPanel.Size = new System.Drawing.Size(305, 118);
        inputPanel.TabIndex = 89;
        // 
        // resultPanel
        // 
        resultPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        resultPanel.Controls.Add(fresnelRadiusSuffixLabel);
        resultPanel.Controls.Add(earthBulgeUnitLabel);
        resultPanel.Controls.Add(clearanceUnitLabel);
        resultPanel.Controls.Add(obstacleDistanceResultUnitLabel);
        resultPanel.Controls.Add(fresnelRadiusUnitLabel);
        resultPanel.Controls.Add(fresnelRadiusLabel);
        resultPanel.Controls.Add(earthBulgeLabel);
        resultPanel.Controls.Add(clearanceLabel);
        resultPanel.Controls.Add(fresnelRadiusBox);
        resultPanel.Controls.Add(clearanceBox);
        resultPanel.Controls.Add(earthBulgeBox);
        resultPanel.Controls.Add(obstacleDistanceBox);
        resultPanel.Location = new System.Drawing.Point(424, 181);
        resultPanel.Name = StringTable.bpv(-2109343088);
        resultPanel.Size = new System.Drawing.Size(306, 118);
        resultPanel.TabIndex = 90;
        // 
        // subtitleBox
        // 
        subtitleBox.BackColor = System.Drawing.Color.White;
        subtitleBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        subtitleBox.Cursor = System.Windows.Forms.Cursors.Default;
        subtitleBox.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        subtitleBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(37)), ((System.Byte)(44)));
        subtitleBox.Location = new System.Drawing.Point(182, 32);
        subtitleBox.Multiline = true;
        subtitleBox.Name = StringTable.bpv(-2109347232);
        subtitleBox.ReadOnly = true;
        subtitleBox.Size = new System.Drawing.Size(505, 23);
        subtitleBox.TabIndex = 91;
        subtitleBox.TabStop = false;
        subtitleBox.Text = StringTable.bpv(-2109343823);
        subtitleBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // descriptionBox4
        // 
        descriptionBox4.BackColor = System.Drawing.Color.White;
        descriptionBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
        descriptionBox4.Cursor = System.Windows.Forms.Cursors.Default;
        descriptionBox4.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        descriptionBox4.ForeColor = System.Drawing.SystemColors.InfoText;
        descriptionBox4.Location = new System.Drawing.Point(120, 93);
        descriptionBox4.Multiline = true;
        descriptionBox4.Name = StringTable.bpv(-2109342977);
        descriptionBox4.ReadOnly = true;
        descriptionBox4.Size = new System.Drawing.Size(610, 44);
        descriptionBox4.TabIndex = 92;
        descriptionBox4.TabStop = false;
        descriptionBox4.Text = resources.GetString(StringTable.bpv(-2109342993));
        // 
        // descriptionBox5
        // 
        descriptionBox5.BackColor = System.Drawing.Color.White;
        descriptionBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
        descriptionBox5.Cursor = System.Windows.Forms.Cursors.Default;
        descriptionBox5.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
        descriptionBox5.ForeColor = System.Drawing.SystemColors.InfoText;
        descriptionBox5.Location = new System.Drawing.Point(120, 138);
        descriptionBox5.Multiline = true;
        descriptionBox5.Name = StringTable.bpv(-2109343758);
        descriptionBox5.ReadOnly = true;
        descriptionBox5.Size = new System.Drawing.Size(610, 44);
        descriptionBox5.TabIndex = 93;
        descriptionBox5.TabStop = false;
        descriptionBox5.Text = resources.GetString(StringTable.bpv(-2109343774));
        // 
        // logoPictureBox
        // 
        logoPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.bpv(-2109347539));
        logoPictureBox.Location = new System.Drawing.Point(21, 11);
        logoPictureBox.Name = StringTable.bpv(-2109347579);
        logoPictureBox.Size = new System.Drawing.Size(64, 64);
        logoPictureBox.TabIndex = 94;
        logoPictureBox.TabStop = false;
        // 
        // pathLengthInput
        // 
        pathLengthInput.DecimalPlaces = 1;
        pathLengthInput.Location = new System.Drawing.Point(9, 24);
        pathLengthInput.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
        pathLengthInput.Name = StringTable.bpv(-2109343787);
        pathLengthInput.Size = new System.Drawing.Size(60, 20);
        pathLengthInput.TabIndex = 83;
        pathLengthInput.Value = new decimal(new int[] { 1, 0, 0, 65536 });
        // 
        // obstacleDistanceInput
        // 
        obstacleDistanceInput.DecimalPlaces = 1;
        obstacleDistanceInput.Location = new System.Drawing.Point(160, 26);
        obstacleDistanceInput.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
        obstacleDistanceInput.Name = StringTable.bpv(-2109343797);
        obstacleDistanceInput.Size = new System.Drawing.Size(60, 20);
        obstacleDistanceInput.TabIndex = 84;
        obstacleDistanceInput.Value = new decimal(new int[] { 1, 0, 0, 65536 });
        // 
        // frequencyInput
        // 
        frequencyInput.DecimalPlaces = 5;
        frequencyInput.Location = new System.Drawing.Point(7, 72);
        frequencyInput.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
        frequencyInput.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
        frequencyInput.Name = StringTable.bpv(-2109344204);
        frequencyInput.Size = new System.Drawing.Size(97, 20);
        frequencyInput.TabIndex = 95;
        frequencyInput.Value = new decimal(new int[] { 100, 0, 0, 0 });
        // 
        // CalculatorForm2
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(852, 323);
        Controls.Add(logoPictureBox);
        Controls.Add(descriptionBox4);
        Controls.Add(descriptionBox5);
        Controls.Add(subtitleBox);
        Controls.Add(descriptionBox2);
        Controls.Add(descriptionBox1);
        Controls.Add(titleBox);
        Controls.Add(inputPanel);
        Controls.Add(resultPanel);
        Controls.Add(descriptionBox3);
        Name = StringTable.bpv(-2109344214);
        Text = StringTable.bpv(-2109344214);
        inputPanel.ResumeLayout(false);
        inputPanel.PerformLayout();
        resultPanel.ResumeLayout(false);
        resultPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)pathLengthInput).EndInit();
        ((System.ComponentModel.ISupportInitialize)obstacleDistanceInput).EndInit();
        ((System.ComponentModel.ISupportInitialize)frequencyInput).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }

}
