/*
 * A Windows Forms calculator turns four drop-down choices and a stream count into one size figure,
 * scaled into one of three units. InitializeComponent builds the controls and fills the lists from
 * StringTable.bpv. The Calculate button's handler does all the work. It refuses to run until every
 * list has a selected item. It then reads a number from the first two characters of one list's
 * selection and may swap it for a fixed table value. It adjusts that number by the remaining
 * choices, multiplies it out and writes the rounded result into the read-only result box.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

public sealed class DataSizeCalculatorForm : Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ComboBox cbChannel;
    /// <summary>
    /// Each item in this list is matched by substring in calculate_Click to pick a row of the
    /// base-value table, and its first two characters must parse as a number.
    /// </summary>
    private System.Windows.Forms.ComboBox cbAutcho;
    private System.Windows.Forms.ComboBox cbAudio;
    private System.Windows.Forms.ComboBox cbSample;
    private System.Windows.Forms.Button calculate;
    private System.Windows.Forms.TextBox txtResult;
    /// <summary>
    /// The labelN fields are borderless, read-only TextBoxes on a white background that show fixed
    /// text; nothing reads them after InitializeComponent.
    /// </summary>
    private System.Windows.Forms.TextBox label6;
    private System.Windows.Forms.TextBox label1;
    private System.Windows.Forms.TextBox label2;
    private System.Windows.Forms.TextBox label3;
    private System.Windows.Forms.TextBox label4;
    private System.Windows.Forms.TextBox label5;
    private System.Windows.Forms.TextBox label7;
    private System.Windows.Forms.TextBox label8;
    private System.Windows.Forms.TextBox label9;
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// Limited to 1..50 with a default of 1, so the stream multiplier in calculate_Click is never
    /// zero.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDown1;

    public DataSizeCalculatorForm()
    {
        //
        // The InitializeComponent() call is required for Windows Forms designer support.
        //
        InitializeComponent();
    }

    private void calculate_Click(object sender, EventArgs e)
    {
        // The checks test SelectedItem, not Text, so the placeholder Text that InitializeComponent
        // gives each list does not pass. Every missing choice shows the same message and returns
        // before any parsing.
        if (cbAutcho.SelectedItem == null)
        {
            MessageBox.Show(StringTable.bpv(-2109345905));
            return;
        }
        if (cbChannel.SelectedItem == null)
        {
            MessageBox.Show(StringTable.bpv(-2109345905));
            return;
        }
        if (cbAudio.SelectedItem == null)
        {
            MessageBox.Show(StringTable.bpv(-2109345905));
            return;
        }
        if (cbSample.SelectedItem == null)
        {
            MessageBox.Show(StringTable.bpv(-2109345905));
            return;
        }

        double Bandrate;
        string Channel;
        double CalulatedBandrate;
        string Inverse = cbAutcho.SelectedItem.ToString();

        Channel = cbAudio.SelectedItem.ToString();
        Bandrate = Convert.ToDouble(cbAutcho.SelectedItem.ToString().Substring(0, 2));


        // The branches use Contains, so the first matching string wins. If the second list's
        // selection matches none of its three strings, the parsed two-character value is kept
        // unchanged.
        if (Inverse.Contains(StringTable.bpv(-2109345815)))
        {
            if (Channel.Contains(StringTable.bpv(-2109345847)))
            {
                Bandrate = 75;
            }
            else
                if (Channel.Contains(StringTable.bpv(-2109346249)))
                {
                    Bandrate = 130;
                }
                else if (Channel.Contains(StringTable.bpv(-2109346270)))
                {
                    Bandrate = 195;
                }
        }
        else if (Inverse.Contains(StringTable.bpv(-2109346257)))
        {
            if (Channel.Contains(StringTable.bpv(-2109345847)))
            {
                Bandrate = 110;
            }
            else
                if (Channel.Contains(StringTable.bpv(-2109346249)))
                {
                    Bandrate = 192;
                }
                else if (Channel.Contains(StringTable.bpv(-2109346270)))
                {
                    Bandrate = 288;
                }
        }
        else if (Inverse.Contains(StringTable.bpv(-2109346290)))
        {
            if (Channel.Contains(StringTable.bpv(-2109345847)))
            {
                Bandrate = 182;
            }
            else
                if (Channel.Contains(StringTable.bpv(-2109346249)))
                {
                    Bandrate = 315;
                }
                else if (Channel.Contains(StringTable.bpv(-2109346270)))
                {
                    Bandrate = 472;
                }
        }
        else if (Inverse.Contains(StringTable.bpv(-2109346195)))
        {
            if (Channel.Contains(StringTable.bpv(-2109345847)))
            {
                Bandrate = 280;
            }
            else
                if (Channel.Contains(StringTable.bpv(-2109346249)))
                {
                    Bandrate = 492;
                }
                else if (Channel.Contains(StringTable.bpv(-2109346270)))
                {
                    Bandrate = 737;
                }
        }
        else if (Inverse.Contains(StringTable.bpv(-2109346228)))
        {
            if (Channel.Contains(StringTable.bpv(-2109345847)))
            {
                Bandrate = 572;
            }
            else
                if (Channel.Contains(StringTable.bpv(-2109346249)))
                {
                    Bandrate = 1004;
                }
                else if (Channel.Contains(StringTable.bpv(-2109346270)))
                {
                    Bandrate = 1506;
                }
        }
        // An item containing neither string leaves the value undivided.
        if (cbChannel.SelectedItem.ToString().Contains(StringTable.bpv(-2109346158)))
        {
            // For example, a table value of 75 becomes 75 / 14 ≈ 5.357.
            Bandrate = Bandrate / 14;
        }
        else if (cbChannel.SelectedItem.ToString().Contains(StringTable.bpv(-2109346146)))
        {
            Bandrate = Bandrate / 9;

        }
        int streams = Convert.ToInt32(numericUpDown1.Value);
        // Substring(0, 2) throws ArgumentOutOfRangeException for an item shorter than two
        // characters.
        double sampl = Convert.ToDouble(cbSample.SelectedItem.ToString().Substring(0, 2).ToString());

        // With 5.357, a sample value of 10 and one stream: 5.357 × 12 × 1.3 × 10 × 1 ≈ 835.71.
        // This stays below 1024 and keeps the first unit string.
        CalulatedBandrate = Bandrate * 12 * 1.3 * sampl * streams;

        String Rating = StringTable.bpv(-2109346167);
        // The value is divided by 1024 at most twice. For example, 1506 (undivided) × 12 × 1.3 ×
        // 10 × 50 = 11,746,800 becomes 11471.48 after the first division and about 11.20 after the
        // second, with the third unit string.
        if (CalulatedBandrate > 1023)
        {
            CalulatedBandrate = (CalulatedBandrate / 1024);
            Rating = StringTable.bpv(-2109346058);
        }
        if (CalulatedBandrate > 1023)
        {
            CalulatedBandrate = (CalulatedBandrate / 1024);
            Rating = StringTable.bpv(-2109346077);
        }

        
        
        // Math.Round uses banker's rounding by default, and the unit string is appended with no
        // separator, so 11.2026 shows as "11.2" followed by the unit.
        txtResult.Text = Math.Round(CalulatedBandrate, 2) + Rating;
    }

    #region WindowsFormsDesigner Code

    /// <summary>
    /// Disposes resources used by the form.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSizeCalculatorForm));
        this.cbChannel = new System.Windows.Forms.ComboBox();
        this.cbAutcho = new System.Windows.Forms.ComboBox();
        this.cbAudio = new System.Windows.Forms.ComboBox();
        this.cbSample = new System.Windows.Forms.ComboBox();
        this.calculate = new System.Windows.Forms.Button();
        this.txtResult = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.TextBox();
        this.label8 = new System.Windows.Forms.TextBox();
        this.label9 = new System.Windows.Forms.TextBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
        this.SuspendLayout();
        // 
        // cbChannel
        // 
        this.cbChannel.FormattingEnabled = true;
        this.cbChannel.Items.AddRange(new object[] {
        StringTable.bpv(-2109346158),
        StringTable.bpv(-2109346146),
        StringTable.bpv(-2109346072)});
        this.cbChannel.Location = new System.Drawing.Point(251, 133);
        this.cbChannel.Name = StringTable.bpv(-2109346092);
        this.cbChannel.Size = new System.Drawing.Size(163, 21);
        this.cbChannel.TabIndex = 0;
        this.cbChannel.Text = StringTable.bpv(-2109346103);
        // 
        // cbAutcho
        // 
        this.cbAutcho.FormattingEnabled = true;
        this.cbAutcho.Items.AddRange(new object[] {
        StringTable.bpv(-2109345815),
        StringTable.bpv(-2109346257),
        StringTable.bpv(-2109346290),
        StringTable.bpv(-2109346195),
        StringTable.bpv(-2109346228)});
        this.cbAutcho.Location = new System.Drawing.Point(251, 171);
        this.cbAutcho.Name = StringTable.bpv(-2109346500);
        this.cbAutcho.Size = new System.Drawing.Size(163, 21);
        this.cbAutcho.TabIndex = 1;
        this.cbAutcho.Text = StringTable.bpv(-2109346103);
        // 
        // cbAudio
        // 
        this.cbAudio.FormattingEnabled = true;
        this.cbAudio.Items.AddRange(new object[] {
        StringTable.bpv(-2109345847),
        StringTable.bpv(-2109346249),
        StringTable.bpv(-2109346270)});
        this.cbAudio.Location = new System.Drawing.Point(251, 209);
        this.cbAudio.Name = StringTable.bpv(-2109346541);
        this.cbAudio.Size = new System.Drawing.Size(163, 21);
        this.cbAudio.TabIndex = 2;
        this.cbAudio.Text = StringTable.bpv(-2109346103);
        // 
        // cbSample
        // 
        this.cbSample.FormattingEnabled = true;
        this.cbSample.Items.AddRange(new object[] {
        StringTable.bpv(-2109346558),
        StringTable.bpv(-2109346546),
        StringTable.bpv(-2109346438),
        StringTable.bpv(-2109346458),
        StringTable.bpv(-2109346478),
        StringTable.bpv(-2109346466),
        StringTable.bpv(-2109346486),
        StringTable.bpv(-2109346378),
        StringTable.bpv(-2109346398),
        StringTable.bpv(-2109346386),
        StringTable.bpv(-2109346407),
        StringTable.bpv(-2109346428),
        StringTable.bpv(-2109346313),
        StringTable.bpv(-2109346334),
        StringTable.bpv(-2109346323),
        StringTable.bpv(-2109346344),
        StringTable.bpv(-2109346357),
        StringTable.bpv(-2109346762),
        StringTable.bpv(-2109346783),
        StringTable.bpv(-2109346772),
        StringTable.bpv(-2109346785),
        StringTable.bpv(-2109346806),
        StringTable.bpv(-2109346699),
        StringTable.bpv(-2109346720),
        StringTable.bpv(-2109346733),
        StringTable.bpv(-2109346722),
        StringTable.bpv(-2109346743),
        StringTable.bpv(-2109346636),
        StringTable.bpv(-2109346649),
        StringTable.bpv(-2109346670)});
        this.cbSample.Location = new System.Drawing.Point(251, 245);
        this.cbSample.Name = StringTable.bpv(-2109346659);
        this.cbSample.Size = new System.Drawing.Size(163, 21);
        this.cbSample.TabIndex = 3;
        this.cbSample.Text = StringTable.bpv(-2109346103);
        // 
        // calculate
        // 
        this.calculate.Location = new System.Drawing.Point(78, 322);
        this.calculate.Name = StringTable.bpv(-2109346677);
        this.calculate.Size = new System.Drawing.Size(147, 23);
        this.calculate.TabIndex = 5;
        this.calculate.Text = StringTable.bpv(-2109346565);
        this.calculate.UseVisualStyleBackColor = true;
        this.calculate.Click += new System.EventHandler(this.calculate_Click);
        // 
        // txtResult
        // 
        this.txtResult.Enabled = false;
        this.txtResult.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtResult.Location = new System.Drawing.Point(357, 325);
        this.txtResult.Name = StringTable.bpv(-2109347024);
        this.txtResult.ReadOnly = true;
        this.txtResult.Size = new System.Drawing.Size(100, 20);
        this.txtResult.TabIndex = 6;
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.White;
        this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label1.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label1.Location = new System.Drawing.Point(117, 136);
        this.label1.Name = StringTable.bpv(-2109347037);
        this.label1.ReadOnly = true;
        this.label1.Size = new System.Drawing.Size(108, 13);
        this.label1.TabIndex = 7;
        this.label1.Text = StringTable.bpv(-2109347028);
        // 
        // label2
        // 
        this.label2.BackColor = System.Drawing.Color.White;
        this.label2.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label2.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label2.Location = new System.Drawing.Point(117, 174);
        this.label2.Name = StringTable.bpv(-2109347067);
        this.label2.ReadOnly = true;
        this.label2.Size = new System.Drawing.Size(108, 13);
        this.label2.TabIndex = 8;
        this.label2.Text = StringTable.bpv(-2109346954);
        // 
        // label3
        // 
        this.label3.BackColor = System.Drawing.Color.White;
        this.label3.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label3.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label3.Location = new System.Drawing.Point(117, 212);
        this.label3.Name = StringTable.bpv(-2109346989);
        this.label3.ReadOnly = true;
        this.label3.Size = new System.Drawing.Size(108, 13);
        this.label3.TabIndex = 9;
        this.label3.Text = StringTable.bpv(-2109346980);
        // 
        // label4
        // 
        this.label4.BackColor = System.Drawing.Color.White;
        this.label4.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label4.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label4.Location = new System.Drawing.Point(117, 248);
        this.label4.Multiline = true;
        this.label4.Name = StringTable.bpv(-2109346891);
        this.label4.ReadOnly = true;
        this.label4.Size = new System.Drawing.Size(128, 33);
        this.label4.TabIndex = 10;
        this.label4.Text = StringTable.bpv(-2109346906);
        // 
        // label5
        // 
        this.label5.BackColor = System.Drawing.Color.White;
        this.label5.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label5.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label5.Location = new System.Drawing.Point(117, 287);
        this.label5.Name = StringTable.bpv(-2109346937);
        this.label5.ReadOnly = true;
        this.label5.Size = new System.Drawing.Size(108, 13);
        this.label5.TabIndex = 11;
        this.label5.Text = StringTable.bpv(-2109346832);
        // 
        // label6
        // 
        this.label6.BackColor = System.Drawing.Color.White;
        this.label6.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label6.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label6.Location = new System.Drawing.Point(243, 328);
        this.label6.Name = StringTable.bpv(-2109346835);
        this.label6.ReadOnly = true;
        this.label6.Size = new System.Drawing.Size(108, 13);
        this.label6.TabIndex = 12;
        this.label6.Text = StringTable.bpv(-2109346850);
        // 
        // label7
        // 
        this.label7.BackColor = System.Drawing.Color.White;
        this.label7.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label7.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label7.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
        this.label7.Location = new System.Drawing.Point(143, 12);
        this.label7.Multiline = true;
        this.label7.Name = StringTable.bpv(-2109347276);
        this.label7.ReadOnly = true;
        this.label7.Size = new System.Drawing.Size(258, 44);
        this.label7.TabIndex = 13;
        this.label7.Text = StringTable.bpv(-2109347291);
        this.label7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // label8
        // 
        this.label8.BackColor = System.Drawing.Color.White;
        this.label8.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label8.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label8.Location = new System.Drawing.Point(117, 62);
        this.label8.Multiline = true;
        this.label8.Name = StringTable.bpv(-2109347232);
        this.label8.ReadOnly = true;
        this.label8.Size = new System.Drawing.Size(300, 43);
        this.label8.TabIndex = 14;
        this.label8.Text = StringTable.bpv(-2109347247);
        // 
        // label9
        // 
        this.label9.BackColor = System.Drawing.Color.White;
        this.label9.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.label9.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.label9.Location = new System.Drawing.Point(114, 111);
        this.label9.Multiline = true;
        this.label9.Name = StringTable.bpv(-2109347120);
        this.label9.ReadOnly = true;
        this.label9.Size = new System.Drawing.Size(258, 16);
        this.label9.TabIndex = 15;
        this.label9.Text = StringTable.bpv(-2109347135);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.bpv(-2109347539))));
        this.pictureBox1.Location = new System.Drawing.Point(22, 12);
        this.pictureBox1.Name = StringTable.bpv(-2109347579);
        this.pictureBox1.Size = new System.Drawing.Size(64, 64);
        this.pictureBox1.TabIndex = 16;
        this.pictureBox1.TabStop = false;
        // 
        // numericUpDown1
        // 
        this.numericUpDown1.Location = new System.Drawing.Point(251, 285);
        this.numericUpDown1.Maximum = new decimal(new int[] {
        50,
        0,
        0,
        0});
        this.numericUpDown1.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDown1.Name = StringTable.bpv(-2109347461);
        this.numericUpDown1.Size = new System.Drawing.Size(44, 20);
        this.numericUpDown1.TabIndex = 17;
        this.numericUpDown1.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // DataSizeCalculatorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(572, 389);
        this.Controls.Add(this.numericUpDown1);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txtResult);
        this.Controls.Add(this.calculate);
        this.Controls.Add(this.cbSample);
        this.Controls.Add(this.cbAudio);
        this.Controls.Add(this.cbAutcho);
        this.Controls.Add(this.cbChannel);
        this.Name = StringTable.bpv(-2109347477);
        this.Text = StringTable.bpv(-2109347477);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
