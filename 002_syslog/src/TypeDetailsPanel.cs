/*
 * Shows the details of a MIB type assignment in Telerik collapsible panels. Each text setter fills
 * a text box and puts a width-fitted copy of the text in the matching panel header. The base type,
 * object type and enum values are only stored by their setters; they take effect when
 * RefreshDisplay asks LineReaderSource for a default message and detail and fills the MIB panel.
 * FitTextToWidth measures the header text with GDI+ and shortens it until it fits.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lextm.SharpSnmpLib.Mib;
using RadioAdmin.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using TRL = RadioAdmin.Properties.Resources;

#endregion

internal sealed partial class TypeDetailsPanel : UserControl
{
    private ITypeAssignment _mib;

    private ITypeAssignment _obj;

    private IEnumerable<KeyValuePair<int, string>> _regValue;

    private IContainer components;
    private RadLabel radLabel1;
    private RadLabel radLabel2;
    private RadLabel radLabel3;
    private RadCollapsiblePanel sp_mib;
    private RadTextBox tb_mib;
    private RadCollapsiblePanel sp_msg;
    private RadTextBox tb_msg;
    private RadCollapsiblePanel sp_info;
    private RadCollapsiblePanel sp_description;
    private RadTextBox tb_description;
    private RadLabel radLabel4;
    private RadTextBox tb_info;
    private RadCollapsiblePanel sp_reference;
    private RadTextBox tb_reference;
    private RadLabel radLabel5;

    public TypeDetailsPanel()
    {
        InitializeComponent();
        // Starts four panels collapsed with their header buttons hidden; the message panel gets
        // its button state from SetDescription.
        CollapsePanel(sp_info, false);
        CollapsePanel(sp_description, false);
        CollapsePanel(sp_mib, false);
        CollapsePanel(sp_reference, false);
    }

    /// <summary>
    /// isVisible only shows or hides the header's expand button; the panel is collapsed in both
    /// cases.
    /// </summary>
    private void CollapsePanel(RadCollapsiblePanel panel, bool isVisible)
    {
        panel.CollapsiblePanelElement.HeaderElement.HeaderButtonElement.Visibility = isVisible
            ? ElementVisibility.Visible
            : ElementVisibility.Hidden;
        panel.Collapse();
    }

    public string GetDescription()
    {
        return tb_msg.Text;
    }

    public void SetDescription(string value)
    {
        // HTML is trimmed before storing, so GetDescription returns the trimmed text.
        value = LineReaderSource.Trim_Html(value);
        tb_msg.Text = value;
        SetCollapsePanelText(sp_msg, value, tb_msg, 45);
        // A blank description hides the expand button, so an empty panel cannot be opened.
        if (string.IsNullOrWhiteSpace(value))
            CollapsePanel(sp_msg, false);
        else
            CollapsePanel(sp_msg, true);
    }

    public string GetStatus()
    {
        return tb_info.Text;
    }

    public void SetStatus(string value)
    {
        tb_info.Text = value;
        SetCollapsePanelText(sp_info, value, tb_info, 45);
    }

    public string GetUnits()
    {
        return tb_description.Text;
    }

    public void SetUnits(string value)
    {
        tb_description.Text = value;
        SetCollapsePanelText(sp_description, value, tb_description, 45);
    }

    public string GetReference()
    {
        return tb_reference.Text;
    }

    public void SetReference(string value)
    {
        tb_reference.Text = value;
        SetCollapsePanelText(sp_reference, value, tb_reference, 45);
    }

    public string GetEnumValuesText()
    {
        return tb_mib.Text;
    }

    private void SetMibText(string value)
    {
        // keepCurText leaves tb_mib untouched, so only the header changes; RefreshDisplay sets the
        // text box separately afterwards.
        SetCollapsePanelText(sp_mib, value, tb_mib, 45, true);
    }

    /// <summary>
    ///     更改折叠panel中的内容，如果过长就省略
    /// </summary>
    private void SetCollapsePanelText(RadCollapsiblePanel crp, string _text, RadTextBox tbx, int sublen,
        bool keepCurText = false)
    {
        // Null, empty or whitespace text goes into the header unchanged and skips measuring.
        crp.HeaderText = string.IsNullOrWhiteSpace(_text)
            ? _text
            : FitTextToWidth(_text, crp.Font, crp.ClientSize.Width);
        if (!keepCurText) tbx.Text = _text;
    }

    public ITypeAssignment GetObjectType()
    {
        return _obj;
    }

    public void SetObjectType(ITypeAssignment _obj)
    {
        this._obj = _obj;
    }

    public ITypeAssignment GetBaseType()
    {
        return _mib;
    }

    public void SetBaseType(ITypeAssignment _mib)
    {
        this._mib = _mib;
    }

    public IEnumerable<KeyValuePair<int, string>> GetEnumValues()
    {
        return _regValue;
    }

    public void SetEnumValues(IEnumerable<KeyValuePair<int, string>> value)
    {
        _regValue = value;
    }

    public void RefreshDisplay()
    {
        // temp stays null when no enum values were set, which takes the else branch below.
        var temp = GetEnumValues()?.Select(x => x.Value).ToList();
        string msg, detail;
        // msg becomes the MIB panel header and detail its text box content.
        LineReaderSource.GetDefaultDesAndInfo(temp, GetBaseType(), GetObjectType(), out msg, out detail, true);

        if ((temp != null) && (temp.Count > 0))
        {
            // Only the units panel header is rewritten from the enum values; tb_description keeps
            // its text.
            sp_description.HeaderText = LineReaderSource.RGInfoToMD(GetEnumValues(), sp_description.HeaderText);
            CollapsePanel(sp_mib, true);
        }
        else
        {
            CollapsePanel(sp_mib, false);
        }

        SetMibText(msg);
        tb_mib.Text = detail;
    }

    public static string FitTextToWidth(string value, Font font, int width)
    {
        // Reserves 35 pixels of the given width before fitting.
        width -= 35;
        var tempValue = LineReaderSource.Trim_Html(value);

        var label = new Label();
        // A throwaway label supplies a Graphics for measuring; both are disposed before returning.
        var graphics1 = label.CreateGraphics();
        var length = Convert.ToInt32(graphics1.MeasureString(tempValue, font).Width);
        var tempRate = (Convert.ToDouble(width) / length);
        // Each pass keeps about width/length of the characters minus three and appends the omit
        // marker. For example, with 60 characters measuring 400 pixels against a width of 200, the
        // rate is 0.5, so Convert.ToInt32(59 * 0.5) = 30 and 27 characters plus the marker remain;
        // the loop then remeasures. Math.Max can cut the text down to the bare marker, which ends
        // the loop even if it still does not fit.
        while (tempRate < 1 && tempValue != TRL.GuiResource_TextOmit)
        {
            tempValue = tempValue.Substring(0, Math.Max(0, Convert.ToInt32((tempValue.Length - 1) * tempRate) - 3)) +
                        TRL.GuiResource_TextOmit;
            length = Convert.ToInt32(graphics1.MeasureString(tempValue, font).Width);

            tempRate = (Convert.ToDouble(width) / length);
        }
        graphics1.Dispose();
        label.Dispose();
        // Trim also strips whitespace that the cut may leave before the marker.
        return tempValue?.Trim();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
