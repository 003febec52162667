using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using Telerik.WinControls.UI;

/// <summary>
/// One page of a device view: its columns stand in groups (the inner tab strip, one tab per group
/// name), and it keeps the bindings from metrics to the controls that show them. UpdateValues
/// applies the device's values through the bindings; ShowError puts every bound row in the error
/// look.
/// </summary>
internal sealed class DevicePage : UserControl
{
    private const string ErrorText = "ERROR";

    private sealed class Binding
    {
        public DeviceMetric Metric;
        public Func<DeviceState, bool> Rule;
        public Func<DeviceState, string> Factory;
        public Action<DeviceState> Apply;
        public MetricControl View;
        public MetricFlags Flags;
    }

    private readonly List<Binding> bindings = new List<Binding>();
    private readonly List<Tuple<Control, Func<DeviceMetricInfo, bool?>>> conditions = new List<Tuple<Control, Func<DeviceMetricInfo, bool?>>>();
    private readonly RadPageView groups = new RadPageView { Dock = DockStyle.Fill };
    private readonly Label errorLabel = new Label { Dock = DockStyle.Top, ForeColor = Color.Red, Visible = false, AutoSize = false, Height = 20 };
    private readonly DisplayMode mode;
    private EventHandler metricGroupUpdated;
    private DeviceConfig config;
    private Func<DeviceMetric, bool> canEdit = m => false;
    private Action<DeviceMetric> editRequested;

    public DevicePage(string name, DisplayMode mode)
    {
        Name = name;
        Text = name;
        this.mode = mode;
        Dock = DockStyle.Fill;
        Controls.Add(groups);
        Controls.Add(errorLabel);
    }

    public Image Image { get; set; }

    public RadPageView GetPageView()
    {
        return groups;
    }

    /// <summary>
    /// The device's settings (its Ethernet relay interface) as of the last update.
    /// </summary>
    public DeviceConfig GetQuickMax()
    {
        return config;
    }

    /// <summary>
    /// True when the page holds a group of this name.
    /// </summary>
    public bool IsHidden(string groupName)
    {
        return groups.Pages.Any(p => p.Name == groupName);
    }

    public string GetErrorText()
    {
        return errorLabel.Visible ? errorLabel.Text : null;
    }

    /// <summary>
    /// The metrics the page shows.
    /// </summary>
    public IEnumerable<DeviceMetric> GetBoundMetrics()
    {
        return bindings.Select(b => b.Metric).Where(m => m != null).Distinct();
    }

    /// <summary>
    /// The columns of all groups.
    /// </summary>
    public IEnumerable<IMetricContainer> GetContainers()
    {
        return groups.Pages.SelectMany(p => p.Controls[0].Controls.OfType<IMetricContainer>());
    }

    public IEnumerable<StackedControlPanel> GetPanels()
    {
        return GetContainers().OfType<StackedControlPanel>();
    }

    public IEnumerable<MetricControl> ResolveMetricControls(DeviceMetric metric)
    {
        return bindings.Where(b => b.Metric == metric && b.View != null).Select(b => b.View);
    }

    /// <summary>
    /// The metrics bound in a group, by display name.
    /// </summary>
    public IEnumerable<DeviceMetric> RetrieveSortedMetrics(string groupName)
    {
        var group = groups.Pages.FirstOrDefault(p => p.Name == groupName);
        return bindings.Where(b => b.View != null && group != null && group.Contains(b.View))
            .Select(b => b.Metric)
            .OrderBy(m => GenericDevice.GetMetricMetadata(m).DisplayName);
    }

    public void AddMetricGroupUpdatedHandler(EventHandler handler)
    {
        metricGroupUpdated += handler;
    }

    /// <summary>
    /// Rows whose metric canEdit accepts get the edit button, which hands the metric to edit.
    /// </summary>
    public void SetEditHandler(Func<DeviceMetric, bool> canEdit, Action<DeviceMetric> edit)
    {
        this.canEdit = canEdit;
        editRequested = edit;
        foreach (var binding in bindings.Where(b => b.View != null))
        {
            binding.View.HelpIconButton.Visible = canEdit(binding.Metric) || (binding.Flags & MetricFlags.WriteableAttribute) != 0;
        }
    }

    /// <summary>
    /// Puts a column into the group of that name (the page's own name when none is given); a
    /// positive width sets the column's width. The options' condition decides, at each update,
    /// whether the column shows.
    /// </summary>
    public void AddColumnPanel(Control panel, int width, int index, string overrideName, ConnectionOptions grid)
    {
        var groupName = string.IsNullOrEmpty(overrideName) ? Name : overrideName;
        var group = groups.Pages.FirstOrDefault(p => p.Name == groupName);
        if (group == null)
        {
            group = new RadPageViewPage(groupName) { Name = groupName };
            group.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, WrapContents = mode != DisplayMode.Normal });
            groups.Pages.Add(group);
        }
        if (width > 0)
        {
            panel.Width = width;
        }
        else if (panel.Width < 360)
        {
            panel.Width = 360;
        }
        group.Controls[0].Controls.Add(panel);
        if (grid.GetFilter() != null)
        {
            conditions.Add(Tuple.Create(panel, grid.GetFilter()));
        }
    }

    /// <summary>
    /// The row shows the metric's display name, or the text label gives, and its value.
    /// </summary>
    public void ApplyBinding(DeviceMetric metric, MetricControl view, Func<DeviceState, string> label)
    {
        view.Title.Text = label(null);
        bindings.Add(new Binding { Metric = metric, View = view });
    }

    public void ApplyBinding(MetricDefinition2 definition, MetricControl view)
    {
        view.Title.Text = GenericDevice.GetMetricMetadata(definition.GetMetric())?.DisplayName ?? definition.GetMetric().Name;
        bindings.Add(new Binding
        {
            Metric = definition.GetMetric(),
            View = view,
            Rule = definition.GetVisibilityRule(),
            Factory = definition.GetPrimaryValueFactory(),
            Flags = definition.GetRenderer()
        });
        view.HelpIconButton.Click += (s, e) => editRequested?.Invoke(definition.GetMetric());
    }

    /// <summary>
    /// A plain control shows the metric's value as its text.
    /// </summary>
    public void BindMetric(DeviceMetric metric, Control control)
    {
        AddDefaultBinding(metric, state => control.Text = state.GetPrimaryText(), null, null, false);
    }

    /// <summary>
    /// Each state of the metric that the rule accepts goes to update, whatever allRows says.
    /// </summary>
    public void AddDefaultBinding(DeviceMetric metric, Action<DeviceState> update, Func<DeviceState, bool> rule, Func<DeviceState, string> factory, bool allRows)
    {
        bindings.Add(new Binding { Metric = metric, Rule = rule, Factory = factory, Apply = update });
    }

    /// <summary>
    /// A table column: one row per index of the metric's values.
    /// </summary>
    public void AddDefaultBinding(DeviceMetric metric, MetricListView list)
    {
        bindings.Add(new Binding { Metric = metric, Apply = state => list.SetCell(metric, state.GetSecondaryText(), state.GetPrimaryText()) });
    }

    /// <summary>
    /// Shows the device's values: each binding gets a state per value of its metric (the index
    /// as secondary text) that its rule accepts, its factory turning the state into the shown text.
    /// </summary>
    public void UpdateValues(GenericDevice device)
    {
        errorLabel.Visible = false;
        config = device.Config;
        foreach (var binding in bindings)
        {
            Dictionary<string, string> values;
            var states = new List<DeviceState>();
            if (device.MetricValues.TryGetValue(binding.Metric, out values))
            {
                var current = values.Where(v => !v.Key.EndsWith(GenericDevice.MODIFIER_PREVIOUS)).ToList();
                foreach (var value in current)
                {
                    var state = new DeviceState();
                    state.SetDevice(device);
                    state.SetMetric(binding.Metric);
                    state.SetMetricSettings(device.MetricValues);
                    state.SetPrimaryText(value.Value);
                    state.SetSecondaryText(value.Key == JALVATRA.RadioTools.Devices.v2.Constants.DeviceBaseMetricPreviousModifier ? null : value.Key);
                    state.SetSampleCount(current.Count);
                    if (binding.Rule == null || binding.Rule(state))
                    {
                        if (binding.Factory != null)
                        {
                            state.SetPrimaryText(binding.Factory(state));
                        }
                        states.Add(state);
                    }
                }
            }
            if (binding.Apply != null)
            {
                states.ForEach(binding.Apply);
            }
            if (binding.View != null)
            {
                var text = states.Select(s => s.GetPrimaryText()).FirstOrDefault();
                ShowValue(binding.View, text);
                binding.View.Visible = (binding.Flags & MetricFlags.HideWhenUnavailable) == 0 || !string.IsNullOrEmpty(text) && text != AppContext.NoValueText;
            }
        }
        foreach (var condition in conditions)
        {
            var visible = bindings.Select(b => condition.Item2(new DeviceMetricInfo(b.Metric, device.GetValue(b.Metric), null))).FirstOrDefault(v => v.HasValue)
                ?? condition.Item2(new DeviceMetricInfo(null, null, null));
            if (visible.HasValue)
            {
                condition.Item1.Visible = visible.Value;
            }
        }
        metricGroupUpdated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The device could not be read: the message stands above the groups and every row shows the
    /// error look.
    /// </summary>
    public void ShowError(string message)
    {
        errorLabel.Text = message;
        errorLabel.Visible = true;
        foreach (var binding in bindings.Where(b => b.View != null))
        {
            ShowValue(binding.View, ErrorText);
        }
    }

    private static void ShowValue(MetricControl view, string text)
    {
        view.SetUseGrayForeground(text == ErrorText);
        switch (view.GetVisualState())
        {
            case DisplayKind.ProgressBar:
                decimal number;
                view.GetProgressBar().Text = text ?? string.Empty;
                view.GetProgressBar().Value1 = decimal.TryParse(text, out number) ? (int)Math.Max(0, Math.Min(100, number)) : 0;
                break;
            case DisplayKind.BinaryControl:
                bool state;
                view.ApplySwitchState(bool.TryParse(text, out state) && state, text);
                break;
            default:
                view.ValueBox.Text = text ?? AppContext.NoValueText;
                break;
        }
    }
}
