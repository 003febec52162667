/*
 * Builds DevicePage objects from the owner form's device metrics. Each list of metrics is split
 * into groups and passed to CreatePage. When the page flags include ETH_RI, an
 * EthRiManagementControl is added to the page's first panel. That control forwards its changes as
 * named actions to the owner and is refreshed on every metric group update. The predicate
 * factories build filters that return null for metrics other than the one given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;

internal sealed class MetricPageBuilder<T> : MetricPageBuilder2 where T : GenericDevice, new()
{
    private readonly DeviceFormBase<T> m_Owner;

    public MetricPageBuilder(DeviceFormBase<T> owner)
    {
        m_Owner = owner;
    }

    protected DeviceFormBase<T> GetOwner()
    {
        return m_Owner;
    }

    public DevicePage BuildPage(UIPage uiPage, ConnectionOptions options)
    {
        // The page takes the enum member's name and gets no metric groups.
        return CreatePage(Enum.GetName(typeof(UIPage), uiPage), options, null);
    }

    public DevicePage BuildFilteredPage(UIPage uiPage, ConnectionOptions options)
    {
        // Table metrics are removed before any ordering or paging.
        IEnumerable<DeviceMetric> metrics = GetOwner().GetDevice().AllMetrics.FilterByUIPage(GetOwner().GetDevice(), uiPage, false).Where(m => !(m is SnmpTableMetric));

        // Example: for actual metrics "Rx" and "Noise" and one other metric "Mode", the order is
        // Noise, Rx, Mode. Actual metrics get sort key 0 and all others 1, with display name
        // breaking ties.
        if (options.Enabled)
        {
            //For Order By Metric Meaning
            metrics = metrics.OrderBy((m) => (m.GetMetricMetadata().ValueMeaning == MetricValueMeaning.ACTUAL_METRIC ? 0 : 1)).ThenBy((m) => m.GetMetricMetadata().DisplayName);
        }

        return BuildPagedPage(uiPage, options, DeviceMetricExtensions.ToMetricSequence(metrics).ToList());
    }

    public DevicePage BuildPagedPage(UIPage uiPage, ConnectionOptions options, List<MetricDefinition2> metrics)
    {
        int startIndex;
        List<MetricDefinition2> currentMetrics;

        List<List<MetricDefinition2>> metricPages = new List<List<MetricDefinition2>>();

        // The group size starts as GetTimeout, clamped to at least 0. A positive GetSelectedIndex
        // replaces it with a page count instead. Example: 10 metrics and a selected index of 3
        // give ceil(3.33) = 4, so the groups are 4, 4 and 2.
        int pageMetricIndex = Math.Max(0, options.GetTimeout());
        if (options.GetSelectedIndex() > 0)
        {
            pageMetricIndex = (int)Math.Ceiling((double)metrics.Count / (double)options.GetSelectedIndex());
        }
        //Split the device metric into pages

        startIndex = 0;
        while (startIndex < metrics.Count)
        {
            //Retrieve the current page of metrics
            currentMetrics = metrics.Skip(startIndex).Take(pageMetricIndex).ToList();

            // When the group size is 0, Take yields nothing. This break ends the loop, which would
            // otherwise never end, and the page gets no groups.
            if (currentMetrics.Count == 0)
            {
                break;
            }

            metricPages.Add(currentMetrics);
            // The start moves by the actual group size, so a short last group ends the loop.
            startIndex += currentMetrics.Count;
        }

        DevicePage result = CreatePage(Enum.GetName(typeof(UIPage), uiPage), options, metricPages.ToArray());

        if ((options.GetDevice() & PageFlags.ETH_RI) == PageFlags.ETH_RI)
        {
            // Passing a null panel makes AttachToPanel use the page's first panel.
            AttachToPanel(result, null);
        }

        return result;
    }

    public void AttachToPanel(DevicePage page, StackedControlPanel panel)
    {
        // A page with no panels gets no control.
        panel = panel ?? page.GetPanels().FirstOrDefault();

        if (panel == null)
        {
            return;
        }

        EthRiManagementControl control = new EthRiManagementControl()
                                   {
                                       Margin = new Padding(1)
                                   };
        control.StatusPanel.AddChangedHandler((s, args) =>
        {
            RequestChange(args);
        });
        control.BrowseButtonControl.Click += (s, a) =>
        {
            //Disable requested
            GetOwner().RequestAction("ETH_RI_DISABLE", null);
        };

        panel.AddControl(control);

        //Wire up the page updated event to show the Ethernet RI state
        page.AddMetricGroupUpdatedHandler((sender, arg) =>
        {
            // A missing QuickMax or EthRi counts as not installed. That hides the status panel and
            // picks the second text.
            bool installed = false;
            if (page.GetQuickMax()?.EthRi != null)
            {
                installed = page.GetQuickMax().EthRi.Installed;
            }
            control.StatusPanel.Visible = installed;
            control.AddressTextBox.Text = installed ? StringTable.Get(-2109362064) : StringTable.Get(-2109362172);
            if (installed)
            {
                control.StatusPanel.SetEtherRiProperties(page.GetQuickMax().EthRi);
            }
        });
    }

    private void RequestChange(ValueChangedArgs args)
    {
        // The pair is built inside the delegate, so args is read only when the owner calls it.
        GetOwner().RequestAction("ETH_RI_CHANGED", () => new Pair<int, bool>(args.GetValue(), args.GetState()));
    }

    public Func<DeviceMetricInfo, bool?> CreateMetricPredicate(DeviceMetric metric, Func<string, string, bool> onTextFound)
    {
        // Metrics are compared by reference. A null result means the info is about some other
        // metric; otherwise the callback decides from the value text and unit.
        return delegate(DeviceMetricInfo info)
        {
            if (!ReferenceEquals(info.GetMetric(), metric))
            {
                return null;
            }

            return onTextFound(info.GetValue(), info.GetUnit());
        };
    }

    public Func<DeviceMetricInfo, bool?> CreateValuePredicate(DeviceMetric metric, Func<string, bool> enable)
    {
        return CreateMetricPredicate(metric, (text, unit) => enable(text));
    }

    public Func<DeviceMetricInfo, bool?> CreateDefaultPredicate(DeviceMetric metric)
    {
        // Returns true only when the value is neither AppContext.NoValueText nor a no-output
        // message.
        return CreateValuePredicate(metric, (value) => value != AppContext.NoValueText && !BaseSnmp.IsNoOutputMessage(value));
    }
}
