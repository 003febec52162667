/*
 * Draws one metric row: a title label on the left and, at the same spot to its right, a read-only
 * text box, a progress bar and a toggle switch. SetControlType shows only the view chosen by the
 * DisplayKind. The switch only displays state: its ValueChanging handler cancels any change raised
 * while switchValueLoading is false, and ApplySwitchState raises that flag around its own update.
 * The value text "ERROR" on the switch or the progress bar turns it gray, and any other text turns
 * it black. The constructor swaps the designer's extra button for a FlatExtraButton and recolours
 * the Telerik parts, and GetPreferredWidth sizes the row from the measured title.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.ComponentModel.Design;

[Designer("RadioAdmin.Controls.MetricControlDesigner", typeof(IDesigner))]
public sealed class MetricControl : UserControl
{
    /// <summary>
    /// The primary button, null until SetPrimaryButton adds one to Controls.
    /// </summary>
    private RadButton extraButton;
    /// <summary>
    /// True only while ApplySwitchState runs, so the switch accepts changes made by code and
    /// cancels those that arrive at any other time.
    /// </summary>
    private bool switchValueLoading;
    private IContainer components;
    private Button extraControlButton;
    private RadLabel radLabel1;
    private RadTextBox radTextBox1;
    private RadProgressBar radProgressBar1;
    private RadToggleSwitch radToggleSwitch1;

    /// <summary>
    /// Starts as TextBox, so a new control shows the text box until SetVisualState picks another
    /// view.
    /// </summary>
    private DisplayKind ControlType = DisplayKind.TextBox;
    /// <summary>
    /// Read only by SetUseGrayForeground, where true gives gray title and value text and false
    /// gives black.
    /// </summary>
    private bool isActive = true;

    private const string RADIO_ERROR = "ERROR";

    //---------------------------------------------------------------------------
    public MetricControl()
    {
        InitializeComponent();
        
        // The designer-created button is taken out of Controls before its FlatExtraButton
        // replacement is added, so the control holds one extra button. The new one starts hidden
        // and sits at x 333 rather than the designer's 336.
        Controls.Remove(extraControlButton);
        extraControlButton = new FlatExtraButton();
        extraControlButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        extraControlButton.FlatAppearance.BorderSize = 0;
        extraControlButton.FlatStyle = FlatStyle.Flat;
        extraControlButton.Image = ImageResources.Logout;
        extraControlButton.Location = new Point(333, 1);
        extraControlButton.Name = "extraButton";
        extraControlButton.Size = new Size(21, 21);
        extraControlButton.TabIndex = 257;
        extraControlButton.UseVisualStyleBackColor = true;
        extraControlButton.Visible = false;
        Controls.Add(extraControlButton);

        // Value1 of 0 replaces the designer's 45, so the bar starts empty.
        radProgressBar1.ProgressBarElement.IndicatorElement1.BackColor = Color.FromArgb(36, 138, 213);
        radProgressBar1.Value1 = 0;

        // With animation off and an empty off text, the switch starts as an unlabelled off switch
        // with a light gray thumb until ApplySwitchState sets its text and colours.
        radToggleSwitch1.ToggleSwitchElement.AllowAnimation = false;
        radToggleSwitch1.OffText = String.Empty;
        radToggleSwitch1.SetToggleState(false);
        SetToggleSwitchThumbColor(Color.LightGray);

        // The off element and its primitives start gray, the same look ApplySwitchState gives the
        // text ERROR.
        radToggleSwitch1.OffElement.SetThemeValueOverride(RadItem.ForeColorProperty, Color.Gray, "LightVisualElementPrimitive");
        SetForeColor(Color.Gray);
        SetProgressBarForeColor(Color.Black);
        // Applies the visibility for the starting TextBox view.
        SetControlType(GetVisualState());
    }
    //---------------------------------------------------------------------------
    private void SetForeColor(Color c)
    {
        radToggleSwitch1.OffElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, String.Empty);
        radToggleSwitch1.OffElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "OffStateMarkPrimitive");
        radToggleSwitch1.OffElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "OnStateMarkPrimitive");
        radToggleSwitch1.OffElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "ThumbUnderlinePrimitive");
        radToggleSwitch1.OffElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "ThumbBothSlashesPrimitive");
    }
    //---------------------------------------------------------------------------
    private void SetToggleSwitchThumbColor(Color controlColor)
    {
        // All four gradient colours get the same value, giving a solid thumb.
        radToggleSwitch1.Thumb.BackColor = controlColor;
        radToggleSwitch1.Thumb.BackColor2 = controlColor;
        radToggleSwitch1.Thumb.BackColor3 = controlColor;
        radToggleSwitch1.Thumb.BackColor4 = controlColor;
    }
    //---------------------------------------------------------------------------
    private void SetProgressBarForeColor(Color c)
    {
        radProgressBar1.ProgressBarElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, String.Empty);
        radProgressBar1.ProgressBarElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "LightVisualElementPrimitive");
        radProgressBar1.ProgressBarElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "OffStateMarkPrimitive");
        radProgressBar1.ProgressBarElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "OnStateMarkPrimitive");
        radProgressBar1.ProgressBarElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "ThumbUnderlinePrimitive");
        radProgressBar1.ProgressBarElement.SetThemeValueOverride(RadItem.ForeColorProperty, c, "ThumbBothSlashesPrimitive");
    }
    //---------------------------------------------------------------------------
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true), SettingsBindable(true)]
    public RadLabel Title
    {
        get { return radLabel1; }
    }
    //---------------------------------------------------------------------------
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public RadTextBox ValueBox
    {
        get { return radTextBox1; }
    }
    //---------------------------------------------------------------------------
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Button HelpIconButton
    {
        get { return extraControlButton; }
    }
    //---------------------------------------------------------------------------
    public RadButton GetPrimaryButton()
    {
        return extraButton;
    }
    //---------------------------------------------------------------------------
    public void SetPrimaryButton(RadButton container)
    {
        if (extraButton != null)
        {
            Controls.Remove(extraButton);
        }
        Controls.Add(container);
        extraButton = container;
    }
    //---------------------------------------------------------------------------
    public RadProgressBar GetProgressBar()
    {
        return radProgressBar1;
    }
    //---------------------------------------------------------------------------
    public RadToggleSwitch GetStateSwitch()
    {
        return radToggleSwitch1;
    }
    //---------------------------------------------------------------------------
    public DisplayKind GetVisualState()
    {
        return ControlType;
    }
    //---------------------------------------------------------------------------
    public void SetVisualState(DisplayKind value)
    {
        // The views are rebuilt only when the kind actually changes.
        if (ControlType != value)
        {
            ControlType = value;
            SetControlType(ControlType);
        }
    }
    //---------------------------------------------------------------------------
    public void SetUseGrayForeground(bool value)
    {
        isActive = value;
        // Reapplies the current view's visibility before the text colours change.
        SetControlType(ControlType);

        radTextBox1.ForeColor = isActive ? Color.Gray : Color.Black;
        radLabel1.ForeColor = isActive ? Color.Gray : Color.Black;
    }
    //---------------------------------------------------------------------------
    public void ApplySwitchState(bool state, string text)
    {
        // The flag is raised before SetToggleState so the ValueChanging handler lets the change
        // through; finally lowers it even if a step throws.
        switchValueLoading = true;
        try
        {
            radToggleSwitch1.SetToggleState(state);
            // Only the label of the side being shown is replaced, and a null text falls back to ON
            // or OFF; the other side keeps its previous text.
            if (state)
            {
                radToggleSwitch1.OnText = text ?? "ON";
            }
            else
            {
                radToggleSwitch1.OffText = text ?? "OFF";
            }

            // A null text takes the black branch, since only the exact text ERROR counts as an
            // error.
            if (text == RADIO_ERROR)
            {
                SetForeColor(Color.Gray);
                this.SetToggleSwitchThumbColor(Color.LightGray);
            }
            else
            {
                SetForeColor(Color.Black);
                this.SetToggleSwitchThumbColor(Color.White);
            }
        }
        finally
        {
            switchValueLoading = false;
        }
    }
    //---------------------------------------------------------------------------
    private void SetControlType(DisplayKind newType)
    {
        radProgressBar1.Visible = false;
        radTextBox1.Visible = false;
        radToggleSwitch1.Visible = false;

        // A DisplayKind value of 0 also shows the text box; a value matching none of the three
        // kinds leaves all views hidden.
        if (newType == DisplayKind.TextBox || (int)newType == 0)
        {
            radTextBox1.Visible = true;
        }
        if (newType == DisplayKind.ProgressBar)
        {
            radProgressBar1.Visible = true;
        }
        if (newType == DisplayKind.BinaryControl)
        {
            radToggleSwitch1.Visible = true;
        }
    }
    //---------------------------------------------------------------------------
    private void RadToggleSwitch1_ValueChanging(object sender, ValueChangingEventArgs e)
    {
        // Cancels any change raised while switchValueLoading is false, which keeps the switch
        // display-only.
        e.Cancel = switchValueLoading ? false : true;
    }
    //---------------------------------------------------------------------------
    private void OnProgressBarChanged(object sender, EventArgs e)
    {
        // Runs on each change of the bar's text, so the colour follows whether that text is
        // exactly ERROR.
        if (radProgressBar1.Text == RADIO_ERROR)
        {
            SetProgressBarForeColor(Color.Gray);
        }
        else
        {
            SetProgressBarForeColor(Color.Black);
        }
    }
    //---------------------------------------------------------------------------
    private int CalculateMinLabelWidth()
    {
        using (var graphics = radLabel1.CreateGraphics())
        {
            SizeF textSize = graphics.MeasureString(radLabel1.Text, radLabel1.Font);
            // The width is the measured title rounded up plus 8, but never under the designer's
            // 155; a title measuring 170.2 gives 179, and a short one gives 155.
            return Math.Max(155, (int)Math.Ceiling(textSize.Width) + 8);
        }
    }
    //---------------------------------------------------------------------------
    public int GetPreferredWidth()
    {
        int labelWidth = CalculateMinLabelWidth();
        // Adds a fixed 205 for the rest of the row; with the minimum label width of 155 this gives
        // 360, the designed width of the control.
        return 205 + labelWidth;
    }
    //---------------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
        // Only the components container is disposed here; the base call disposes the child
        // controls.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //---------------------------------------------------------------------------
    private void InitializeComponent()
    {
        this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
        this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
        this.radProgressBar1 = new Telerik.WinControls.UI.RadProgressBar();
        this.extraControlButton = new System.Windows.Forms.Button();
        this.radToggleSwitch1 = new Telerik.WinControls.UI.RadToggleSwitch();
        ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radProgressBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radToggleSwitch1)).BeginInit();
        this.SuspendLayout();
        // 
        // radTextBox1
        // 
        this.radTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radTextBox1.AutoSize = false;
        this.radTextBox1.Location = new System.Drawing.Point(161, 2);
        this.radTextBox1.Name = "radTextBox1";
        this.radTextBox1.ReadOnly = true;
        this.radTextBox1.Size = new System.Drawing.Size(173, 20);
        this.radTextBox1.TabIndex = 258;
        // 
        // radLabel1
        // 
        this.radLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.radLabel1.AutoSize = false;
        this.radLabel1.Location = new System.Drawing.Point(1, 3);
        this.radLabel1.Name = "radLabel1";
        this.radLabel1.Size = new System.Drawing.Size(155, 17);
        this.radLabel1.TabIndex = 259;
        this.radLabel1.Text = "radLabel1";
        this.radLabel1.TextWrap = false;
        // 
        // radProgressBar1
        // 
        this.radProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radProgressBar1.Location = new System.Drawing.Point(161, 2);
        this.radProgressBar1.Name = "radProgressBar1";
        this.radProgressBar1.Size = new System.Drawing.Size(173, 20);
        this.radProgressBar1.TabIndex = 0;
        this.radProgressBar1.Value1 = 45;
        this.radProgressBar1.TextChanged += new System.EventHandler(this.OnProgressBarChanged);
        // 
        // extraControlButton
        // 
        this.extraControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.extraControlButton.FlatAppearance.BorderSize = 0;
        this.extraControlButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.extraControlButton.Image = ImageResources.Logout;
        this.extraControlButton.Location = new System.Drawing.Point(336, 1);
        this.extraControlButton.Name = "extraButton";
        this.extraControlButton.Size = new System.Drawing.Size(21, 21);
        this.extraControlButton.TabIndex = 257;
        this.extraControlButton.UseVisualStyleBackColor = true;
        // 
        // radToggleSwitch1
        // 
        this.radToggleSwitch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radToggleSwitch1.Location = new System.Drawing.Point(161, 2);
        this.radToggleSwitch1.Name = "radToggleSwitch1";
        this.radToggleSwitch1.Size = new System.Drawing.Size(60, 20);
        this.radToggleSwitch1.TabIndex = 0;
        this.radToggleSwitch1.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
        this.radToggleSwitch1.Value = false;
        this.radToggleSwitch1.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.RadToggleSwitch1_ValueChanging);
        // 
        // MetricControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.radToggleSwitch1);
        this.Controls.Add(this.radProgressBar1);
        this.Controls.Add(this.radTextBox1);
        this.Controls.Add(this.extraControlButton);
        this.Controls.Add(this.radLabel1);
        this.Name = "MetricControl";
        this.Size = new System.Drawing.Size(360, 24);
        ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radProgressBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radToggleSwitch1)).EndInit();
        this.ResumeLayout(false);

    }
    //---------------------------------------------------------------------------
}
