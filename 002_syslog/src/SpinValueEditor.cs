using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Telerik.WinControls.UI;

/// <summary>
/// Customized numeric control
/// </summary>
[ToolboxItem(false)]
class SpinValueEditor : ValueEditorBase
{
    // FIELDS - CONTAINER
    private System.ComponentModel.IContainer components = null;

    // WINFORM CONTROLS
    private Telerik.WinControls.UI.RadLabel radlblValueRange;
    /// <summary>
    /// The spin editor
    /// </summary>
    protected Telerik.WinControls.UI.RadSpinEditor SpinEditor;
    private Telerik.WinControls.UI.RadCheckBox radcheckNoLimitation;

    /// <summary>
    /// The public constructor
    /// </summary>
    public SpinValueEditor()
    {
        // The child controls are created here. They must exist before the range and the no-limit
        // mode below touch them.
        this.InitWinFormControls();
        // These bits make decimal.MaxValue. It stands for "no upper bound" and is compared against
        // in BindControl.
        SpinEditor.Maximum = new decimal(-1, -1, -1, false, 0);
        // With the sign flag set, these bits make decimal.MinValue, which stands for "no lower
        // bound".
        SpinEditor.Minimum = new decimal(-1, -1, -1, true, 0);
        // The no-limit checkbox starts hidden, and the spin editor takes almost the full width.
        this.SetNoLimitMode(false);
    }

    /// <summary>
    /// Check if there's no limitation checkbox is visible
    /// </summary>
    /// <returns>True if it's visible, False otherwise</returns>
    public bool GetToggleVisible()
    {
        return this.radcheckNoLimitation.Visible;
    }

    /// <summary>
    /// Set into No Limit Mode
    /// </summary>
    /// <param name="visible">True if it's to set, False otherwise</param>
    public void SetToggleVisible(bool visible)
    {
        // This only shows or hides the checkbox and resizes the editor. It does not change the
        // checked state.
        this.SetNoLimitMode(visible);
    }

    /// <summary>
    /// Check if it's no limit
    /// </summary>
    /// <returns>True if it's no limit, False if all limit(s) exist</returns>
    public bool GetToggleChecked()
    {
        return this.radcheckNoLimitation.Checked;
    }

    /// <summary>
    /// Set if it's no limit
    /// </summary>
    /// <param name="noLimit">True if it's no limit, False otherwise</param>
    public void SetToggleChecked(bool noLimit)
    {
        this.radcheckNoLimitation.Checked = noLimit;
    }

    /// <summary>
    /// Populate the configurational property into UI
    /// </summary>
    /// <param name="item">The metric definition</param>
    /// <param name="propertyValue">The value in string</param>
    public override void BindControl(MetricDefinition item, string propertyValue)
    {
        if (item != null)
        {
            // A missing bound leaves the current one in place. Before any bound is set, that is
            // the decimal extreme set in the constructor.
            decimal? rangeMax = item.Maximum();
            decimal? rangeMin = item.Minimum();

            if (rangeMax.HasValue)
            {
                SpinEditor.Maximum = rangeMax.Value;      // set max value
            }

            if (rangeMin.HasValue)
            {
                SpinEditor.Minimum = rangeMin.Value;      // set min value
            }

            // The range hint appears only when both bounds differ from the decimal extremes.
            // Otherwise the label keeps whatever text it had.
            if (SpinEditor.Maximum != new decimal(-1, -1, -1, false, 0) && SpinEditor.Minimum != new decimal(-1, -1, -1, true, 0))
            {
                radlblValueRange.Text = string.Format("Range : {0} ~ {1}", this.SpinEditor.Minimum, this.SpinEditor.Maximum);       // set range description
            }

            // A negative or missing precision keeps the current number of decimal places.
            SpinEditor.DecimalPlaces = (item.Precision().HasValue && item.Precision().Value >= 0) ? item.Precision().Value : SpinEditor.DecimalPlaces;
            SpinEditor.Increment = (item.Precision().HasValue && item.Tolerance().HasValue) ? item.Tolerance().Value : 1.0M;
        }

        if (!string.IsNullOrWhiteSpace(propertyValue))     // if property value is not null
        {
            // Only the first run of optional minus signs and digits is kept, so "12.5 dB" becomes
            // "12" and "-40 dBm" becomes "-40". Any fractional part is dropped.
            Match reMatchNum = Regex.Match(propertyValue, @"\-*(\d+)");      // match numbers
            if (reMatchNum.Success)
            {
                propertyValue = reMatchNum.Value;       // extract number
            }

            decimal value;
            // A value that still fails to parse leaves the spin editor's current value unchanged.
            if (decimal.TryParse(propertyValue, out value))
            {
                SpinEditor.Value = value;       // convert the value string to real control value
                return;
            }
        }
        else
        {
            // An empty or whitespace value shows the minimum, which is decimal.MinValue when no
            // lower bound was given.
            SpinEditor.Value = this.SpinEditor.Minimum;     // set numeric control as minimum value
        }
    }

    /// <summary>
    /// The value in string
    /// </summary>
    /// <returns>The value in string type</returns>
    public override string GetControlValue()
    {
        return this.SpinEditor.Value.ToString();
    }

    // METHODS - WINFORM CONTROLS
    /// <summary>
    /// Set into No Limit Mode
    /// </summary>
    /// <param name="visible">True if it's to set, False otherwise</param>
    private void SetNoLimitMode(bool visible)
    {
        this.radcheckNoLimitation.Visible = visible;        // set visible
        // The 10 px is a right margin. With the 72 px checkbox shown, a 300 px control leaves 218
        // px for the editor; with it hidden, 290 px.
        this.SpinEditor.Width = (visible) ? (this.Width - 10 - this.radcheckNoLimitation.Width) : (this.Width - 10);
    }

    // METHODS - COMPONENTS
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Initialize winform controls
    /// </summary>
    private void InitWinFormControls()
    {
        this.SpinEditor = new Telerik.WinControls.UI.RadSpinEditor();
        this.radlblValueRange = new Telerik.WinControls.UI.RadLabel();
        this.radcheckNoLimitation = new Telerik.WinControls.UI.RadCheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.SpinEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radlblValueRange)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radcheckNoLimitation)).BeginInit();
        // Layout is suspended until all children are configured and added, so they are not laid
        // out one by one.
        this.SuspendLayout();

        this.InitControlRadSpinControl();
        this.InitControlRadLabelValueRange();
        this.InitControlRadCheckNoLimitation();

        // SpinValueEditor
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.radlblValueRange);
        this.Controls.Add(this.SpinEditor);
        this.Controls.Add(this.radcheckNoLimitation);
        this.Name = "CustomizedNumericControl";
        this.Size = new System.Drawing.Size(300, 45);

        ((System.ComponentModel.ISupportInitialize)(this.SpinEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radlblValueRange)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radcheckNoLimitation)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Initialize RadSpinControl
    /// </summary>
    private void InitControlRadSpinControl()
    {
        // RadSpinControl
        this.SpinEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
        | System.Windows.Forms.AnchorStyles.Left
        | System.Windows.Forms.AnchorStyles.Right)));
        this.SpinEditor.Location = new System.Drawing.Point(3, 3);
        this.SpinEditor.Name = "radspinControl";
        this.SpinEditor.Size = new System.Drawing.Size(216, 20);
        this.SpinEditor.TabIndex = 0;
        // The spin editor is skipped by the Tab key.
        this.SpinEditor.TabStop = false;
    }

    /// <summary>
    /// Initialize RadLabelValueRange
    /// </summary>
    private void InitControlRadLabelValueRange()
    {
        // RadLabelValueRange
        this.radlblValueRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
        | System.Windows.Forms.AnchorStyles.Left
        | System.Windows.Forms.AnchorStyles.Right)));
        this.radlblValueRange.AutoSize = false;
        this.radlblValueRange.Location = new System.Drawing.Point(3, 24);
        this.radlblValueRange.Name = "radlblValueRange";
        this.radlblValueRange.Size = new System.Drawing.Size(294, 18);
        this.radlblValueRange.TabIndex = 2;

        ((Telerik.WinControls.UI.RadLabelElement)(this.radlblValueRange.GetChildAt(0))).Text = string.Empty;
        ((Telerik.WinControls.Primitives.TextPrimitive)(this.radlblValueRange.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = ContentAlignment.TopLeft;
        ((Telerik.WinControls.Primitives.TextPrimitive)(this.radlblValueRange.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic);
    }

    /// <summary>
    /// Initialize RadCheckNoLimitation
    /// </summary>
    private void InitControlRadCheckNoLimitation()
    {
        // RadCheckNoLimitation
        this.radcheckNoLimitation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        // The size is fixed at 72 px, and SetNoLimitMode subtracts exactly this width.
        this.radcheckNoLimitation.AutoSize = false;
        this.radcheckNoLimitation.Location = new System.Drawing.Point(225, 3);
        this.radcheckNoLimitation.Name = "radcheckNoLimitation";
        this.radcheckNoLimitation.Size = new System.Drawing.Size(72, 18);
        this.radcheckNoLimitation.TabIndex = 4;
        this.radcheckNoLimitation.Text = "No Limit";
    }
}
