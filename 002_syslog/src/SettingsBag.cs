/*
 * Holds a plain settings record, a device editor that registers two actions, and a serial-port
 * value editor that converts a text value to and from a port panel. BindControl splits or matches
 * the text into baud rate, data bits, parity and stop bits, sets them on the panel, and records
 * which of two forms it read. GetControlValue writes the panel back in that same form, and
 * ValidateControl turns the panel's own check into an error message. Parity and stop bits map
 * through list positions that line up with the System.IO.Ports enum values.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using Entry = JALVATRA.RadioTools.Devices.v2.Objects.RemotesTable.Entry;

/// <summary>
/// Stores two ints, fifteen strings and two lists, each reached only through its own Get/Set pair;
/// setters assign the argument as given, with no checks.
/// </summary>
internal sealed class SettingsBag
{
    private int firstNumber;
    private string firstText;
    private int secondNumber;
    private string secondText;
    private string thirdText;
    private string fourthText;
    private string fifthText;
    private string sixthText;
    private string seventhText;
    private string eighthText;
    private string ninthText;
    private string tenthText;
    private string eleventhText;
    private string twelfthText;
    private string thirteenthText;
    private string fourteenthText;
    private string fifteenthText;
    private List<Entry> entries;
    private List<Row> rows;

    public SettingsBag()
    {
    }

    public int GetFirstNumber()
    {
        return firstNumber;
    }
    public void SetFirstNumber(int value)
    {
        firstNumber = value;
    }
    public string GetFirstText()
    {
        return firstText;
    }
    public void SetFirstText(string value)
    {
        firstText = value;
    }
    public int GetSecondNumber()
    {
        return secondNumber;
    }
    public void SetSecondNumber(int value)
    {
        secondNumber = value;
    }
    public string GetSecondText()
    {
        return secondText;
    }
    public void SetSecondText(string value)
    {
        secondText = value;
    }
    public string GetThirdText()
    {
        return thirdText;
    }
    public void SetThirdText(string value)
    {
        thirdText = value;
    }
    public string GetFourthText()
    {
        return fourthText;
    }
    public void SetFourthText(string value)
    {
        fourthText = value;
    }
    public string GetFifthText()
    {
        return fifthText;
    }
    public void SetFifthText(string value)
    {
        fifthText = value;
    }
    public string GetSixthText()
    {
        return sixthText;
    }
    public void SetSixthText(string value)
    {
        sixthText = value;
    }
    public string GetSeventhText()
    {
        return seventhText;
    }
    public void SetSeventhText(string value)
    {
        seventhText = value;
    }
    public string GetEighthText()
    {
        return eighthText;
    }
    public void SetEighthText(string value)
    {
        eighthText = value;
    }
    public string GetNinthText()
    {
        return ninthText;
    }
    public void SetNinthText(string value)
    {
        ninthText = value;
    }
    public string GetTenthText()
    {
        return tenthText;
    }
    public void SetTenthText(string value)
    {
        tenthText = value;
    }
    public string GetEleventhText()
    {
        return eleventhText;
    }
    public void SetEleventhText(string value)
    {
        eleventhText = value;
    }
    public string GetTwelfthText()
    {
        return twelfthText;
    }
    public void SetTwelfthText(string value)
    {
        twelfthText = value;
    }
    public string GetThirteenthText()
    {
        return thirteenthText;
    }
    public void SetThirteenthText(string value)
    {
        thirteenthText = value;
    }
    public string GetFourteenthText()
    {
        return fourteenthText;
    }
    public void SetFourteenthText(string value)
    {
        fourteenthText = value;
    }
    public string GetFifteenthText()
    {
        return fifteenthText;
    }
    public void SetFifteenthText(string value)
    {
        fifteenthText = value;
    }
    public List<Entry> GetEntries()
    {
        return entries;
    }
    public void SetEntries(List<Entry> value)
    {
        entries = value;
    }
    public List<Row> GetRows()
    {
        return rows;
    }
    /// <summary>
    /// This overload shares its name with the Entry setter but stores into rows; the compiler picks
    /// between the two by the list's element type, and GetRows returns what was passed here.
    /// </summary>
    public void SetEntries(List<Row> value)
    {
        rows = value;
    }
    public sealed class Row
    {
        private string firstValue;
        private string secondValue;
        private string thirdValue;

        public Row()
        {
        }
    }
}

internal sealed class ZumlinkDeviceEditor : DeviceViewBuilder<FreeWaveZumlinkDynDevice>
{
    public ZumlinkDeviceEditor()
    {
        // Registers two actions under NameKeyA and NameKeyB; the first gets a text from
        // StringTable, the second is passed null.
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.Get(-2109396164));
        base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
    }
}

internal sealed partial class SerialPortSettingsControl : ValueEditorBase
{
    /// <summary>
    /// False after the comma-separated long form is read and true after the compact form; it starts
    /// false, so a control that was never bound writes the long form.
    /// </summary>
    private bool shortFormat;
    private System.ComponentModel.IContainer components;
    private SerialPortPanel portSettings;

    public SerialPortSettingsControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each list position equals the enum value: Parity None=0 through Space=4, and StopBits
    /// None=0, One=1, Two=2, OnePointFive=3. IndexOf therefore yields the enum value directly and
    /// indexing turns it back, with '#' in the None slot.
    /// </summary>
    private static readonly List<string> parityNames = new List<string>() { "#", "odd", "even", "mark", "space" };
    private static readonly List<string> stopBitNames = new List<string>() { "#", "1", "2", "1.5" };

    public override void BindControl(MetricDefinition metric, string value)
    {
        var holder = new MatchHolder();
        // Each piece goes through the selector before the pieces are counted; the delegate is
        // built once from SelectorCache.Instance and stored, so later calls reuse it.
        var parts = value.Split(',').Select(SelectorCache.CachedSelector ?? (SelectorCache.CachedSelector = SelectorCache.Instance.SelectEntry)).ToArray();
        // For example, "9600,8,even,1" gives BaudRate 9600, DataBits 8, Parity Even (index 2) and
        // StopBits One (index 1). A name not in a list makes IndexOf return -1, which is cast as
        // is, and int.Parse throws on non-digit text.
        if (parts.Length == 4)
        {
            // Records which form was read, so that GetControlValue writes the value back in the same
            // form.
            shortFormat = false;
            portSettings.BaudRate = int.Parse(parts[0]);
            portSettings.DataBits = int.Parse(parts[1]);
            portSettings.Parity = (Parity)parityNames.IndexOf(parts[2]);
            portSettings.StopBits = (StopBits)stopBitNames.IndexOf(parts[3]);
            return;
        }

        // Compact form: "9600,8e1" gives groups "9600", "8", "e" and "1", because \d+ stops where
        // the one-letter parity group begins.
        holder.Match = System.Text.RegularExpressions.Regex
            .Match(value, @"^([0-9]+),(\d+)(\w)(\w+)$");
        // If neither form matches, the panel is left as it was and shortFormat keeps its previous
        // value.
        if (holder.Match.Success)
        {
            shortFormat = true;
            portSettings.BaudRate = int.Parse(
                holder.Match.Groups[1].Value);
            portSettings.DataBits = int.Parse(
                holder.Match.Groups[2].Value);
            // FirstOrDefault yields null when the predicate accepts no name, and IndexOf(null)
            // then gives -1.
            portSettings.Parity = (Parity)parityNames.IndexOf(
                parityNames.FirstOrDefault(holder.MatchesEntry));
            // Here stop bits come from the digit itself, not from the name list: "1" gives One and
            // "2" gives Two.
            portSettings.StopBits =
                (StopBits)int.Parse(holder.Match.Groups[4].Value);
        }
    }

    /// <summary>
    /// Short form example: 9600, 8, Even and One give "9600,8e1", made of the parity name's first
    /// letter and the stop-bit name, with '#' for None written as '*'.
    /// </summary>
    public override string GetControlValue()
    {
        // The branch is chosen by the form last parsed. The long form joins the same four fields
        // in the order BindControl reads them, using the list names for parity and stop bits.
        return shortFormat
            ? string.Format("{0},{1}{2}{3}", portSettings.BaudRate.ToString(),
                portSettings.DataBits.ToString(),
                parityNames[(int)portSettings.Parity][0].ToString(),
                stopBitNames[(int)portSettings.StopBits].Replace("#", "*"))
            : string.Join(",", new string[]
            {
                portSettings.BaudRate.ToString(),
                portSettings.DataBits.ToString(),
                parityNames[(int)portSettings.Parity],
                stopBitNames[(int)portSettings.StopBits]
            });
    }

    /// <summary>
    /// Any exception from the panel check becomes the error text, and the result is true only when
    /// that text is null or empty.
    /// </summary>
    public override bool ValidateControl(out string error)
    {
        try
        {
            portSettings.ValidateSettings();
            error = null;
        }
        catch (Exception ex)
        {
            error = ex.Message;
        }

        return string.IsNullOrEmpty(error);
    }

    /// <summary>
    /// Disposes the designer container when disposing, then lets the base class finish.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the single panel at the top-left, anchored to stretch horizontally, with the port
    /// selector hidden so only the line settings show.
    /// </summary>
    private void InitializeComponent()
    {
        portSettings = new SerialPortPanel();
        SuspendLayout();
        portSettings.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right);
        portSettings.ShowPortSelector(false);
        portSettings.Location = new System.Drawing.Point(0, 0);
        portSettings.Name = "portSettingsUC";
        portSettings.Size = new System.Drawing.Size(305, 104);
        portSettings.TabIndex = 8;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(portSettings);
        MinimumSize = new System.Drawing.Size(270, 116);
        Name = "PortSettingsControl";
        Size = new System.Drawing.Size(305, 116);
        ResumeLayout(false);
    }

    [System.Serializable]
    private sealed partial class SelectorCache
    {
        /// <summary>
        /// Null until the first BindControl, which assigns it; every later call reuses the same
        /// delegate.
        /// </summary>
        public static Func<string, string> CachedSelector;

        public static readonly SelectorCache Instance = new SelectorCache();

        public SelectorCache()
        {
        }
    }

    private sealed partial class MatchHolder
    {
        /// <summary>
        /// BindControl sets this before passing holder.MatchesEntry as the parity predicate, so the
        /// match is in place when the predicate runs.
        /// </summary>
        public System.Text.RegularExpressions.Match Match;

        public MatchHolder()
        {
        }
    }
}
