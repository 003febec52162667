/*
 * Edits a 32-bit unsigned mask as a grid of check boxes. BindControl parses the incoming decimal
 * string, keeps it as the baseline and ticks the matching boxes; GetControlValue rebuilds the
 * number from the ticked boxes. Each box maps to a bit by parsing its Text as an integer bit
 * index. SetBits and GetBits both scan every RadCheckBox child and skip any box whose text is not
 * numeric. The link labels overwrite the ticks with all bits set, no bits set, or the stored
 * baseline.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

/// <summary>
/// BitMask的设置参数控件
/// </summary>
internal sealed class BitFlagEditor: ValueEditorBase
{
    /// <summary>
    /// Baseline mask from the last successful BindControl. The restore label puts it back, and it
    /// stays unchanged when a new value fails to parse.
    /// </summary>
    private uint originalMask = 0;

    public BitFlagEditor()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 为控件赋与新的值，无论原先的值是什么，这个函数都应该被调用以重新设定控件的值，而不仅仅是设置为控件的默认值
    /// </summary>
    public override void BindControl(MetricDefinition metric, string value)
    {
        // A null or non-numeric value leaves originalMask as it was, so the boxes fall back to the
        // previous baseline, which is 0 before any successful bind.
        if (uint.TryParse(value, out var result))
        {
            originalMask = result;
        }

        SetBits(originalMask);
    }

    public override string GetControlValue()
    {
        // Returns decimal text: for example, boxes with indices 0 and 2 ticked give "5".
        return GetBits().ToString();
    }

    /// <summary>
    /// 根据BitMask的值设置对应的选项
    /// </summary>
    private void SetBits(uint bitMask)
    {
        foreach (var cb in Controls.Cast<Control>().Where(a=>a is RadCheckBox).Cast<RadCheckBox>())
        {
            if (int.TryParse(cb.Text, out var bitIndex))
            {
                // Example: mask 5 with bitIndex 2 gives (5 >> 2) & 1 = 1, so that box is ticked.
                var isChecked = ((bitMask >> bitIndex) & 1) != 0;
                cb.Checked = isChecked;
            }
        }
    }

    /// <summary>
    /// 根据每个选项的值返回对应的bitmask
    /// </summary>
    private uint GetBits()
    {
        uint ret = 0;
        foreach (var cb in Controls.Cast<Control>().Where(a=>a is RadCheckBox).Cast<RadCheckBox>())
        {
            if (cb.Checked && int.TryParse(cb.Text, out var bitIndex))
            {
                // For index 31 the int shift gives int.MinValue, which the cast turns into
                // 0x80000000 in the default unchecked context.
                ret |= (uint) (1 << bitIndex);
            }
        }

        return ret;
    }

    private void SelectAllLabelClick(object sender, EventArgs e)
    {
        // Ticks every box whose text is numeric, whatever its index.
        SetBits(0xFFFFFFFF);
    }

    private void SelectNoneLabelClick(object sender, EventArgs e)
    {
        SetBits(0);
    }

    private void RestoreLabelClick(object sender, EventArgs e)
    {
        SetBits(originalMask);
    }

    protected override void Dispose(bool disposing)
    {
        // components is not assigned in this class, so this branch runs only if it is set
        // elsewhere.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        restoreLabel = new RadLabel();
        selectNoneLabel = new RadLabel();
        selectLabel = new RadLabel();
        selectAllLabel = new RadLabel();
        bitCheckBox32 = new RadCheckBox();
        bitCheckBox31 = new RadCheckBox();
        bitCheckBox30 = new RadCheckBox();
        bitCheckBox29 = new RadCheckBox();
        bitCheckBox28 = new RadCheckBox();
        bitCheckBox27 = new RadCheckBox();
        bitCheckBox26 = new RadCheckBox();
        bitCheckBox25 = new RadCheckBox();
        bitCheckBox24 = new RadCheckBox();
        bitCheckBox23 = new RadCheckBox();
        bitCheckBox22 = new RadCheckBox();
        bitCheckBox21 = new RadCheckBox();
        bitCheckBox20 = new RadCheckBox();
        bitCheckBox19 = new RadCheckBox();
        bitCheckBox18 = new RadCheckBox();
        bitCheckBox17 = new RadCheckBox();
        bitCheckBox16 = new RadCheckBox();
        bitCheckBox15 = new RadCheckBox();
        bitCheckBox14 = new RadCheckBox();
        bitCheckBox13 = new RadCheckBox();
        bitCheckBox12 = new RadCheckBox();
        bitCheckBox11 = new RadCheckBox();
        bitCheckBox10 = new RadCheckBox();
        bitCheckBox9 = new RadCheckBox();
        bitCheckBox8 = new RadCheckBox();
        bitCheckBox7 = new RadCheckBox();
        bitCheckBox6 = new RadCheckBox();
        bitCheckBox5 = new RadCheckBox();
        bitCheckBox4 = new RadCheckBox();
        bitCheckBox3 = new RadCheckBox();
        bitCheckBox2 = new RadCheckBox();
        bitCheckBox1 = new RadCheckBox();
        descriptionLabel = new RadLabel();
        ((ISupportInitialize)restoreLabel).BeginInit();
        ((ISupportInitialize)selectNoneLabel).BeginInit();
        ((ISupportInitialize)selectLabel).BeginInit();
        ((ISupportInitialize)selectAllLabel).BeginInit();
        ((ISupportInitialize)bitCheckBox32).BeginInit();
        ((ISupportInitialize)bitCheckBox31).BeginInit();
        ((ISupportInitialize)bitCheckBox30).BeginInit();
        ((ISupportInitialize)bitCheckBox29).BeginInit();
        ((ISupportInitialize)bitCheckBox28).BeginInit();
        ((ISupportInitialize)bitCheckBox27).BeginInit();
        ((ISupportInitialize)bitCheckBox26).BeginInit();
        ((ISupportInitialize)bitCheckBox25).BeginInit();
        ((ISupportInitialize)bitCheckBox24).BeginInit();
        ((ISupportInitialize)bitCheckBox23).BeginInit();
        ((ISupportInitialize)bitCheckBox22).BeginInit();
        ((ISupportInitialize)bitCheckBox21).BeginInit();
        ((ISupportInitialize)bitCheckBox20).BeginInit();
        ((ISupportInitialize)bitCheckBox19).BeginInit();
        ((ISupportInitialize)bitCheckBox18).BeginInit();
        ((ISupportInitialize)bitCheckBox17).BeginInit();
        ((ISupportInitialize)bitCheckBox16).BeginInit();
        ((ISupportInitialize)bitCheckBox15).BeginInit();
        ((ISupportInitialize)bitCheckBox14).BeginInit();
        ((ISupportInitialize)bitCheckBox13).BeginInit();
        ((ISupportInitialize)bitCheckBox12).BeginInit();
        ((ISupportInitialize)bitCheckBox11).BeginInit();
        ((ISupportInitialize)bitCheckBox10).BeginInit();
        ((ISupportInitialize)bitCheckBox9).BeginInit();
        ((ISupportInitialize)bitCheckBox8).BeginInit();
        ((ISupportInitialize)bitCheckBox7).BeginInit();
        ((ISupportInitialize)bitCheckBox6).BeginInit();
        ((ISupportInitialize)bitCheckBox5).BeginInit();
        ((ISupportInitialize)bitCheckBox4).BeginInit();
        ((ISupportInitialize)bitCheckBox3).BeginInit();
        ((ISupportInitialize)bitCheckBox2).BeginInit();
        ((ISupportInitialize)bitCheckBox1).BeginInit();
        ((ISupportInitialize)descriptionLabel).BeginInit();
        SuspendLayout();
        // 
        // restoreLabel
        // 
        restoreLabel.Cursor = Cursors.Hand;
        restoreLabel.Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Underline);
        restoreLabel.ForeColor = Color.Blue;
        restoreLabel.Location = new Point(112, 184);
        restoreLabel.Name = StringTable.bpv(-2109379368);
        restoreLabel.Size = new Size(44, 18);
        restoreLabel.TabIndex = 36;
        restoreLabel.Text = StringTable.bpv(-2109371746);
        restoreLabel.Click += RestoreLabelClick;
        ((RadLabelElement)restoreLabel.GetChildAt(0)).Text = StringTable.bpv(-2109371746);
        ((RadLabelElement)restoreLabel.GetChildAt(0)).ForeColor = Color.Blue;
        ((RadLabelElement)restoreLabel.GetChildAt(0)).Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Underline);
        // 
        // selectNoneLabel
        // 
        selectNoneLabel.Cursor = Cursors.Hand;
        selectNoneLabel.Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Underline);
        selectNoneLabel.ForeColor = Color.Blue;
        selectNoneLabel.Location = new Point(72, 184);
        selectNoneLabel.Name = StringTable.bpv(-2109378963);
        selectNoneLabel.Size = new Size(34, 18);
        selectNoneLabel.TabIndex = 35;
        selectNoneLabel.Text = StringTable.bpv(-2109353531);
        selectNoneLabel.Click += SelectNoneLabelClick;
        ((RadLabelElement)selectNoneLabel.GetChildAt(0)).Text = StringTable.bpv(-2109353531);
        ((RadLabelElement)selectNoneLabel.GetChildAt(0)).ForeColor = Color.Blue;
        ((RadLabelElement)selectNoneLabel.GetChildAt(0)).Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Underline);
        // 
        // selectLabel
        // 
        selectLabel.Location = new Point(3, 184);
        selectLabel.Name = StringTable.bpv(-2109370995);
        selectLabel.Size = new Size(38, 18);
        selectLabel.TabIndex = 34;
        selectLabel.Text = StringTable.bpv(-2109379065);
        // 
        // selectAllLabel
        // 
        selectAllLabel.Cursor = Cursors.Hand;
        selectAllLabel.Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Underline);
        selectAllLabel.ForeColor = Color.Blue;
        selectAllLabel.Location = new Point(47, 184);
        selectAllLabel.Name = StringTable.bpv(-2109378959);
        selectAllLabel.Size = new Size(19, 18);
        selectAllLabel.TabIndex = 33;
        selectAllLabel.Text = StringTable.bpv(-2109378969);
        selectAllLabel.Click += SelectAllLabelClick;
        ((RadLabelElement)selectAllLabel.GetChildAt(0)).Text = StringTable.bpv(-2109378969);
        ((RadLabelElement)selectAllLabel.GetChildAt(0)).ForeColor = Color.Blue;
        ((RadLabelElement)selectAllLabel.GetChildAt(0)).Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Underline);
        // 
        // bitCheckBox32
        // 
        bitCheckBox32.AutoSize = false;
        bitCheckBox32.Location = new Point(409, 150);
        bitCheckBox32.Name = StringTable.bpv(-2109379382);
        bitCheckBox32.Size = new Size(42, 18);
        bitCheckBox32.TabIndex = 32;
        bitCheckBox32.Text = StringTable.bpv(-2109379778);
        bitCheckBox32.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox31
        // 
        bitCheckBox31.AutoSize = false;
        bitCheckBox31.Location = new Point(351, 150);
        bitCheckBox31.Name = StringTable.bpv(-2109379803);
        bitCheckBox31.Size = new Size(42, 18);
        bitCheckBox31.TabIndex = 31;
        bitCheckBox31.Text = StringTable.bpv(-2109379815);
        bitCheckBox31.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox30
        // 
        bitCheckBox30.AutoSize = false;
        bitCheckBox30.Location = new Point(409, 80);
        bitCheckBox30.Name = StringTable.bpv(-2109379840);
        bitCheckBox30.Size = new Size(42, 18);
        bitCheckBox30.TabIndex = 30;
        bitCheckBox30.Text = StringTable.bpv(-2109367222);
        bitCheckBox30.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox29
        // 
        bitCheckBox29.AutoSize = false;
        bitCheckBox29.Location = new Point(351, 80);
        bitCheckBox29.Name = StringTable.bpv(-2109379724);
        bitCheckBox29.Size = new Size(42, 18);
        bitCheckBox29.TabIndex = 29;
        bitCheckBox29.Text = StringTable.bpv(-2109379736);
        bitCheckBox29.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox28
        // 
        bitCheckBox28.AutoSize = false;
        bitCheckBox28.Location = new Point(409, 115);
        bitCheckBox28.Name = StringTable.bpv(-2109379753);
        bitCheckBox28.Size = new Size(42, 18);
        bitCheckBox28.TabIndex = 28;
        bitCheckBox28.Text = StringTable.bpv(-2109379765);
        bitCheckBox28.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox27
        // 
        bitCheckBox27.AutoSize = false;
        bitCheckBox27.Location = new Point(351, 115);
        bitCheckBox27.Name = StringTable.bpv(-2109379662);
        bitCheckBox27.Size = new Size(42, 18);
        bitCheckBox27.TabIndex = 27;
        bitCheckBox27.Text = StringTable.bpv(-2109379674);
        bitCheckBox27.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox26
        // 
        bitCheckBox26.AutoSize = false;
        bitCheckBox26.Location = new Point(409, 45);
        bitCheckBox26.Name = StringTable.bpv(-2109379667);
        bitCheckBox26.Size = new Size(42, 18);
        bitCheckBox26.TabIndex = 26;
        bitCheckBox26.Text = StringTable.bpv(-2109348962);
        bitCheckBox26.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox25
        // 
        bitCheckBox25.AutoSize = false;
        bitCheckBox25.Location = new Point(351, 45);
        bitCheckBox25.Name = StringTable.bpv(-2109379711);
        bitCheckBox25.Size = new Size(42, 18);
        bitCheckBox25.TabIndex = 25;
        bitCheckBox25.Text = StringTable.bpv(-2109348986);
        bitCheckBox25.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox24
        // 
        bitCheckBox24.AutoSize = false;
        bitCheckBox24.Location = new Point(293, 150);
        bitCheckBox24.Name = StringTable.bpv(-2109379595);
        bitCheckBox24.Size = new Size(40, 18);
        bitCheckBox24.TabIndex = 24;
        bitCheckBox24.Text = StringTable.bpv(-2109379607);
        bitCheckBox24.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox23
        // 
        bitCheckBox23.AutoSize = false;
        bitCheckBox23.Location = new Point(235, 150);
        bitCheckBox23.Name = StringTable.bpv(-2109379632);
        bitCheckBox23.Size = new Size(42, 18);
        bitCheckBox23.TabIndex = 23;
        bitCheckBox23.Text = StringTable.bpv(-2109379644);
        bitCheckBox23.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox22
        // 
        bitCheckBox22.AutoSize = false;
        bitCheckBox22.Location = new Point(293, 80);
        bitCheckBox22.Name = StringTable.bpv(-2109380045);
        bitCheckBox22.Size = new Size(42, 18);
        bitCheckBox22.TabIndex = 22;
        bitCheckBox22.Text = StringTable.bpv(-2109380057);
        bitCheckBox22.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox21
        // 
        bitCheckBox21.AutoSize = false;
        bitCheckBox21.Location = new Point(235, 80);
        bitCheckBox21.Name = StringTable.bpv(-2109380050);
        bitCheckBox21.Size = new Size(42, 18);
        bitCheckBox21.TabIndex = 21;
        bitCheckBox21.Text = StringTable.bpv(-2109380094);
        bitCheckBox21.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox20
        // 
        bitCheckBox20.AutoSize = false;
        bitCheckBox20.Location = new Point(293, 115);
        bitCheckBox20.Name = StringTable.bpv(-2109380087);
        bitCheckBox20.Size = new Size(40, 18);
        bitCheckBox20.TabIndex = 20;
        bitCheckBox20.Text = StringTable.bpv(-2109379971);
        bitCheckBox20.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox19
        // 
        bitCheckBox19.AutoSize = false;
        bitCheckBox19.Location = new Point(235, 115);
        bitCheckBox19.Name = StringTable.bpv(-2109379996);
        bitCheckBox19.Size = new Size(42, 18);
        bitCheckBox19.TabIndex = 19;
        bitCheckBox19.Text = StringTable.bpv(-2109367119);
        bitCheckBox19.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox18
        // 
        bitCheckBox18.AutoSize = false;
        bitCheckBox18.Location = new Point(293, 45);
        bitCheckBox18.Name = StringTable.bpv(-2109380008);
        bitCheckBox18.Size = new Size(42, 18);
        bitCheckBox18.TabIndex = 18;
        bitCheckBox18.Text = StringTable.bpv(-2109348978);
        bitCheckBox18.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox17
        // 
        bitCheckBox17.AutoSize = false;
        bitCheckBox17.Location = new Point(235, 45);
        bitCheckBox17.Name = StringTable.bpv(-2109380020);
        bitCheckBox17.Size = new Size(42, 18);
        bitCheckBox17.TabIndex = 17;
        bitCheckBox17.Text = StringTable.bpv(-2109379936);
        bitCheckBox17.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox16
        // 
        bitCheckBox16.AutoSize = false;
        bitCheckBox16.Location = new Point(178, 150);
        bitCheckBox16.Name = StringTable.bpv(-2109379928);
        bitCheckBox16.Size = new Size(40, 18);
        bitCheckBox16.TabIndex = 16;
        bitCheckBox16.Text = StringTable.bpv(-2109379939);
        bitCheckBox16.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox15
        // 
        bitCheckBox15.AutoSize = false;
        bitCheckBox15.Location = new Point(118, 150);
        bitCheckBox15.Name = StringTable.bpv(-2109379964);
        bitCheckBox15.Size = new Size(42, 18);
        bitCheckBox15.TabIndex = 15;
        bitCheckBox15.Text = StringTable.bpv(-2109379848);
        bitCheckBox15.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox14
        // 
        bitCheckBox14.AutoSize = false;
        bitCheckBox14.Location = new Point(178, 80);
        bitCheckBox14.Name = StringTable.bpv(-2109379865);
        bitCheckBox14.Size = new Size(42, 18);
        bitCheckBox14.TabIndex = 14;
        bitCheckBox14.Text = StringTable.bpv(-2109379877);
        bitCheckBox14.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox13
        // 
        bitCheckBox13.AutoSize = false;
        bitCheckBox13.Location = new Point(118, 80);
        bitCheckBox13.Name = StringTable.bpv(-2109379902);
        bitCheckBox13.Size = new Size(42, 18);
        bitCheckBox13.TabIndex = 13;
        bitCheckBox13.Text = StringTable.bpv(-2109367229);
        bitCheckBox13.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox12
        // 
        bitCheckBox12.AutoSize = false;
        bitCheckBox12.Location = new Point(178, 115);
        bitCheckBox12.Name = StringTable.bpv(-2109380298);
        bitCheckBox12.Size = new Size(40, 18);
        bitCheckBox12.TabIndex = 12;
        bitCheckBox12.Text = StringTable.bpv(-2109380310);
        bitCheckBox12.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox11
        // 
        bitCheckBox11.AutoSize = false;
        bitCheckBox11.Location = new Point(118, 115);
        bitCheckBox11.Name = StringTable.bpv(-2109380335);
        bitCheckBox11.Size = new Size(42, 18);
        bitCheckBox11.TabIndex = 11;
        bitCheckBox11.Text = StringTable.bpv(-2109380347);
        bitCheckBox11.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox10
        // 
        bitCheckBox10.AutoSize = false;
        bitCheckBox10.Location = new Point(178, 45);
        bitCheckBox10.Name = StringTable.bpv(-2109380340);
        bitCheckBox10.Size = new Size(42, 18);
        bitCheckBox10.TabIndex = 10;
        bitCheckBox10.Text = StringTable.bpv(-2109368933);
        bitCheckBox10.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox9
        // 
        bitCheckBox9.AutoSize = false;
        bitCheckBox9.Location = new Point(118, 45);
        bitCheckBox9.Name = StringTable.bpv(-2109380256);
        bitCheckBox9.Size = new Size(42, 18);
        bitCheckBox9.TabIndex = 9;
        bitCheckBox9.Text = StringTable.bpv(-2109349036);
        bitCheckBox9.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox8
        // 
        bitCheckBox8.AutoSize = false;
        bitCheckBox8.Location = new Point(61, 150);
        bitCheckBox8.Name = StringTable.bpv(-2109380268);
        bitCheckBox8.Size = new Size(40, 18);
        bitCheckBox8.TabIndex = 8;
        bitCheckBox8.Text = StringTable.bpv(-2109380279);
        bitCheckBox8.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox7
        // 
        bitCheckBox7.AutoSize = false;
        bitCheckBox7.Location = new Point(3, 150);
        bitCheckBox7.Name = StringTable.bpv(-2109380176);
        bitCheckBox7.Size = new Size(42, 18);
        bitCheckBox7.TabIndex = 7;
        bitCheckBox7.Text = StringTable.bpv(-2109380187);
        bitCheckBox7.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox6
        // 
        bitCheckBox6.AutoSize = false;
        bitCheckBox6.Location = new Point(61, 80);
        bitCheckBox6.Name = StringTable.bpv(-2109380180);
        bitCheckBox6.Size = new Size(42, 18);
        bitCheckBox6.TabIndex = 6;
        bitCheckBox6.Text = StringTable.bpv(-2109380223);
        bitCheckBox6.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox5
        // 
        bitCheckBox5.AutoSize = false;
        bitCheckBox5.Location = new Point(3, 80);
        bitCheckBox5.Name = StringTable.bpv(-2109380215);
        bitCheckBox5.Size = new Size(42, 18);
        bitCheckBox5.TabIndex = 5;
        bitCheckBox5.Text = StringTable.bpv(-2109348970);
        bitCheckBox5.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox4
        // 
        bitCheckBox4.AutoSize = false;
        bitCheckBox4.Location = new Point(61, 115);
        bitCheckBox4.Name = StringTable.bpv(-2109380098);
        bitCheckBox4.Size = new Size(40, 18);
        bitCheckBox4.TabIndex = 4;
        bitCheckBox4.Text = StringTable.bpv(-2109380141);
        bitCheckBox4.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox3
        // 
        bitCheckBox3.AutoSize = false;
        bitCheckBox3.Location = new Point(3, 115);
        bitCheckBox3.Name = StringTable.bpv(-2109380134);
        bitCheckBox3.Size = new Size(42, 18);
        bitCheckBox3.TabIndex = 3;
        bitCheckBox3.Text = StringTable.bpv(-2109380145);
        bitCheckBox3.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox2
        // 
        bitCheckBox2.AutoSize = false;
        bitCheckBox2.Location = new Point(61, 45);
        bitCheckBox2.Name = StringTable.bpv(-2109380554);
        bitCheckBox2.Size = new Size(42, 18);
        bitCheckBox2.TabIndex = 2;
        bitCheckBox2.Text = StringTable.bpv(-2109349018);
        bitCheckBox2.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // bitCheckBox1
        // 
        bitCheckBox1.AutoSize = false;
        bitCheckBox1.Location = new Point(3, 45);
        bitCheckBox1.Name = StringTable.bpv(-2109380565);
        bitCheckBox1.Size = new Size(42, 18);
        bitCheckBox1.TabIndex = 1;
        bitCheckBox1.Text = StringTable.bpv(-2109361336);
        bitCheckBox1.TextAlignment = ContentAlignment.MiddleCenter;
        // 
        // descriptionLabel
        // 
        descriptionLabel.Location = new Point(3, 12);
        descriptionLabel.Name = StringTable.bpv(-2109371056);
        descriptionLabel.Size = new Size(424, 18);
        descriptionLabel.TabIndex = 0;
        descriptionLabel.Text = StringTable.bpv(-2109380584);
        ((RadLabelElement)descriptionLabel.GetChildAt(0)).Text = StringTable.bpv(-2109380584);
        ((TextPrimitive)descriptionLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1)).TextAlignment = ContentAlignment.TopLeft;
        ((TextPrimitive)descriptionLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1)).Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Italic);
        // 
        // BitFlagEditor
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(restoreLabel);
        Controls.Add(selectNoneLabel);
        Controls.Add(selectLabel);
        Controls.Add(selectAllLabel);
        Controls.Add(bitCheckBox32);
        Controls.Add(bitCheckBox31);
        Controls.Add(bitCheckBox30);
        Controls.Add(bitCheckBox29);
        Controls.Add(bitCheckBox28);
        Controls.Add(bitCheckBox27);
        Controls.Add(bitCheckBox26);
        Controls.Add(bitCheckBox25);
        Controls.Add(bitCheckBox24);
        Controls.Add(bitCheckBox23);
        Controls.Add(bitCheckBox22);
        Controls.Add(bitCheckBox21);
        Controls.Add(bitCheckBox20);
        Controls.Add(bitCheckBox19);
        Controls.Add(bitCheckBox18);
        Controls.Add(bitCheckBox17);
        Controls.Add(bitCheckBox16);
        Controls.Add(bitCheckBox15);
        Controls.Add(bitCheckBox14);
        Controls.Add(bitCheckBox13);
        Controls.Add(bitCheckBox12);
        Controls.Add(bitCheckBox11);
        Controls.Add(bitCheckBox10);
        Controls.Add(bitCheckBox9);
        Controls.Add(bitCheckBox8);
        Controls.Add(bitCheckBox7);
        Controls.Add(bitCheckBox6);
        Controls.Add(bitCheckBox5);
        Controls.Add(bitCheckBox4);
        Controls.Add(bitCheckBox3);
        Controls.Add(bitCheckBox2);
        Controls.Add(bitCheckBox1);
        Controls.Add(descriptionLabel);
        MinimumSize = new Size(460, 210);
        Name = StringTable.bpv(-2109380426);
        Size = new Size(460, 210);
        ((ISupportInitialize)restoreLabel).EndInit();
        ((ISupportInitialize)selectNoneLabel).EndInit();
        ((ISupportInitialize)selectLabel).EndInit();
        ((ISupportInitialize)selectAllLabel).EndInit();
        ((ISupportInitialize)bitCheckBox32).EndInit();
        ((ISupportInitialize)bitCheckBox31).EndInit();
        ((ISupportInitialize)bitCheckBox30).EndInit();
        ((ISupportInitialize)bitCheckBox29).EndInit();
        ((ISupportInitialize)bitCheckBox28).EndInit();
        ((ISupportInitialize)bitCheckBox27).EndInit();
        ((ISupportInitialize)bitCheckBox26).EndInit();
        ((ISupportInitialize)bitCheckBox25).EndInit();
        ((ISupportInitialize)bitCheckBox24).EndInit();
        ((ISupportInitialize)bitCheckBox23).EndInit();
        ((ISupportInitialize)bitCheckBox22).EndInit();
        ((ISupportInitialize)bitCheckBox21).EndInit();
        ((ISupportInitialize)bitCheckBox20).EndInit();
        ((ISupportInitialize)bitCheckBox19).EndInit();
        ((ISupportInitialize)bitCheckBox18).EndInit();
        ((ISupportInitialize)bitCheckBox17).EndInit();
        ((ISupportInitialize)bitCheckBox16).EndInit();
        ((ISupportInitialize)bitCheckBox15).EndInit();
        ((ISupportInitialize)bitCheckBox14).EndInit();
        ((ISupportInitialize)bitCheckBox13).EndInit();
        ((ISupportInitialize)bitCheckBox12).EndInit();
        ((ISupportInitialize)bitCheckBox11).EndInit();
        ((ISupportInitialize)bitCheckBox10).EndInit();
        ((ISupportInitialize)bitCheckBox9).EndInit();
        ((ISupportInitialize)bitCheckBox8).EndInit();
        ((ISupportInitialize)bitCheckBox7).EndInit();
        ((ISupportInitialize)bitCheckBox6).EndInit();
        ((ISupportInitialize)bitCheckBox5).EndInit();
        ((ISupportInitialize)bitCheckBox4).EndInit();
        ((ISupportInitialize)bitCheckBox3).EndInit();
        ((ISupportInitialize)bitCheckBox2).EndInit();
        ((ISupportInitialize)bitCheckBox1).EndInit();
        ((ISupportInitialize)descriptionLabel).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private IContainer components = null;
    private RadLabel descriptionLabel;
    private RadCheckBox bitCheckBox1;
    private RadCheckBox bitCheckBox2;
    private RadCheckBox bitCheckBox4;
    private RadCheckBox bitCheckBox3;
    private RadCheckBox bitCheckBox6;
    private RadCheckBox bitCheckBox5;
    private RadCheckBox bitCheckBox8;
    private RadCheckBox bitCheckBox7;
    private RadCheckBox bitCheckBox16;
    private RadCheckBox bitCheckBox15;
    private RadCheckBox bitCheckBox14;
    private RadCheckBox bitCheckBox13;
    private RadCheckBox bitCheckBox12;
    private RadCheckBox bitCheckBox11;
    private RadCheckBox bitCheckBox10;
    private RadCheckBox bitCheckBox9;
    private RadCheckBox bitCheckBox32;
    private RadCheckBox bitCheckBox31;
    private RadCheckBox bitCheckBox30;
    private RadCheckBox bitCheckBox29;
    private RadCheckBox bitCheckBox28;
    private RadCheckBox bitCheckBox27;
    private RadCheckBox bitCheckBox26;
    private RadCheckBox bitCheckBox25;
    private RadCheckBox bitCheckBox24;
    private RadCheckBox bitCheckBox23;
    private RadCheckBox bitCheckBox22;
    private RadCheckBox bitCheckBox21;
    private RadCheckBox bitCheckBox20;
    private RadCheckBox bitCheckBox19;
    private RadCheckBox bitCheckBox18;
    private RadCheckBox bitCheckBox17;
    private RadLabel selectAllLabel;
    private RadLabel selectLabel;
    private RadLabel selectNoneLabel;
    private RadLabel restoreLabel;
}
