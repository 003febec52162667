/*
 * Builds and shows a modal editor for one MetricDefinition. The editor control comes from the
 * definition's DataType when it has one, and otherwise from this instance's copy of a static
 * value-type-to-control map, which RegisterEditorType can change. ShowEditor sizes the dialog to
 * fit the control, binds it, and reshows it until the user cancels or enters a value that
 * validates and meets the required rule. After OK, the entered value and the dialog's editing flag
 * are kept and read back through GetTitle and GetAllowEditing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;

internal sealed class MetricConfigDialog
{
    /// <summary>
    /// Per-instance copy of s_metricDic, so RegisterEditorType changes only this dialog and never
    /// the shared static map.
    /// </summary>
    private Dictionary<MetricValueType, Type> _metricDic;
    private MetricDefinition _metricDefinitionSource;
    private string _title;
    private bool _allowEditing;
    /// <summary>
    /// When true, OK is refused while the control's value is null or empty.
    /// </summary>
    private bool _mustInput;
    public MetricConfigDialog(MetricDefinition metricDefinitionSource, bool mustInput = true)
    {
        SetMetricDefinitionSource(metricDefinitionSource);
        SetRequireValue(mustInput);
        _metricDic = new Dictionary<MetricValueType, Type>(s_metricDic);
    }

    /// <summary>
    /// Boolean and Enumeration share one control type; value types missing from this map fall back
    /// to LengthLimitedTextBox in NewUserControl.
    /// </summary>
    private static Dictionary<MetricValueType, Type> s_metricDic = new Dictionary<MetricValueType, Type>
    {
        { MetricValueType.String, typeof(LengthLimitedTextBox) },
        { MetricValueType.Numeric, typeof(SpinValueEditor) },
        { MetricValueType.Boolean, typeof(ChoiceToggleControl) },
        { MetricValueType.Enumeration , typeof(ChoiceToggleControl) },
        { MetricValueType.IpAddress, typeof(IpAddressEditor) },
        { MetricValueType.SerialConfiguration, typeof(SerialPortSettingsControl) }
    };

    public MetricDefinition GetSource()
    {
        return _metricDefinitionSource;
    }
    private void SetMetricDefinitionSource(MetricDefinition metricDefinitionSource)
    {
        _metricDefinitionSource = metricDefinitionSource;
    }

    /// <summary>
    /// Holds the control value saved on the last OK; it stays null until ShowEditor has returned OK
    /// once.
    /// </summary>
    public string GetTitle()
    {
        return _title;
    }
    private void SetTitle(string title)
    {
        _title = title;
    }
    public bool GetAllowEditing()
    {
        return _allowEditing;
    }
    private void SetAllowEditing(bool allowEditing)
    {
        _allowEditing = allowEditing;
    }
    public bool GetRequireValue()
    {
        return _mustInput;
    }
    public void SetRequireValue(bool mustInput)
    {
        _mustInput = mustInput;
    }
    /// <summary>
    /// Replaces any existing entry; the type must derive from ValueEditorBase and have a public
    /// parameterless constructor, because NewUserControl casts the result of
    /// Activator.CreateInstance.
    /// </summary>
    public void RegisterEditorType(MetricValueType metricValueType, Type type)
    {
        _metricDic[metricValueType] = type;
    }
    public DialogResult ShowEditor(string title)
    {
        EditorDialog form = new EditorDialog();

        try
        {
            form.RequiredLabel.Visible = GetSource().IsRequired();
            form.UserConentPanel.Text = GetSource().Unit();
            ValueEditorBase userControl = null;
            // A non-null DataType takes precedence over the value-type map.
            Type controlType = GetSource().DataType();
            if (GetSource() != null && controlType != null)
            {
                userControl = (ValueEditorBase)Activator.CreateInstance(controlType);
            }
            else
            {
                userControl = NewUserControl(GetSource().ValueType());
            }
            form.UserConentPanel.Controls.Add(userControl);
            // Calculate width and height of user control
            int controlWidth = form.UserConentPanel.Width - 30;
            // Example: a 300x200 panel gives a 270x170 target; a control with minimum width 320
            // makes realWidth 320, so the form grows by 50.
            int controlHeight = form.UserConentPanel.Height - 30;

            // Ensure that user control's minimum size can be met
            int realWidth = Math.Max(userControl.MinimumSize.Width, controlWidth);
            int realHeight = Math.Max(userControl.MinimumSize.Height, controlHeight);

            // Apply extra width and height to form
            form.Width += Math.Max(realWidth - controlWidth, 0);
            form.Height += Math.Max(realHeight - controlHeight, 0);

            // Place the user control 30px from the top with 10px spacing on each side
            userControl.SetBounds(10, 30, form.UserConentPanel.Width - 20, userControl.Height);
            // Binding comes after placement, and the caller's title is passed through to the
            // control.
            userControl.BindControl(GetSource(), title);

            // The same form and control are shown again after a failed check, so the user returns
            // to the same control to correct it.
            while (true)
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    // Any result other than OK returns Cancel without updating the saved title or
                    // editing flag.
                    return DialogResult.Cancel;
                }

                string s = null;
                if (!userControl.ValidateControl(out s))
                {
                    // s carries the message produced by ValidateControl.
                    MessageBoxHelper.ShowMessage(s);
                }
                else if (!GetRequireValue() || !string.IsNullOrEmpty(userControl.GetControlValue()))
                {
                    // If no value is required or a value was entered, break and return OK
                    break;
                }
                else
                {
                    MessageBoxHelper.ShowMessage("值不能为空");
                }
            }
            // When the "OK" button is clicked, we save the element value for future use
            SetTitle(userControl.GetControlValue());
            // Read here because the finally block disposes the form right after.
            SetAllowEditing(form.GetAllowEditing());
        }
        finally
        {
            // Runs on every exit path, including the early Cancel return and exceptions.
            form.Dispose();
        }

        // Return value is "OK"
        return DialogResult.OK;
    }

    /// <summary>
    /// Value types with no registered editor get a plain LengthLimitedTextBox.
    /// </summary>
    private ValueEditorBase NewUserControl(MetricValueType metricValueType)
    {
        if (!_metricDic.ContainsKey(metricValueType))
        {
            return new LengthLimitedTextBox();
        }

        return (ValueEditorBase)Activator.CreateInstance(_metricDic[metricValueType]);
    }
}
