/*
 * Builds the panels of a device page and fills them with bound metric controls, lists, charts and
 * buttons. CreatePage and SplitIntoColumns produce groups of metric definitions, and AddColumns
 * hands each group to AddColumn with its array position as the column index. Chart series go
 * through AddSeries, then AddSeriesToArea, then AddSeriesItem, which creates chart areas, titles
 * and legends on demand by name. List columns go through AddListColumn or AddListColumnItems to
 * AddListColumnItem, and buttons through AddMetricButton, then AddCellButton, then
 * PlaceButtonInCell. The shared state is a readonly debug-colour flag and a static colour palette.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Telerik.WinControls.UI;

using JALVATRA.RadioTools.Devices.v2;

internal partial class MetricPageBuilder2
{
    /// <summary>
    /// While false, none of the debug tint branches run; setting it to true colours pages, panels
    /// and views so layout bounds become visible.
    /// </summary>
    readonly bool showDebugColors = false;

    public MetricPageBuilder2()
    {
    }

    /// <summary>
    /// Series colours cycle through this palette by their position within a chart area, so a fourth
    /// series (index 3, 3 % 3 = 0) reuses DodgerBlue.
    /// </summary>
    static readonly Color[] chartAreaColours = new Color[]
    {
        Color.DodgerBlue,
        Color.Goldenrod,
        Color.OrangeRed,
    };

    /// <summary>
    /// Each element of list becomes one column at its array index, and no overrideName is passed. A
    /// null or empty array yields a page with no columns.
    /// </summary>
    public DevicePage CreatePage(string name, ConnectionOptions gridDesc, IEnumerable<MetricDefinition2>[] list = null)
    {
        DevicePage tab = new DevicePage(name, gridDesc.GetFormatter());

        if (this.showDebugColors)
        {
            tab.BackColor = Color.CadetBlue;
        }

        if (list != null && list.Length >= 1)
        {
            this.AddColumns(tab, list, null, gridDesc);
        }

        tab.Click += EhListClickRow;
        return tab;
    }

    public void SplitIntoColumns(DevicePage tab, IEnumerable<MetricDefinition2> metrics, ConnectionOptions grid, string overrideName)
    {
        // Null entries are dropped first, so they never take a slot in a group or reach AddColumn.
        IEnumerable<MetricDefinition2> orderedMetrics = metrics.Where(cm => cm != null);
        if (grid.Enabled)
        {
            // When the grid is enabled, metrics sort by MetricString as an integer, with nulls
            // from the parse counted as 0 and ties broken by the string. For example, "10" (10)
            // follows "2" (2).
            orderedMetrics = orderedMetrics
                .OrderBy(cm => std.Util.ToIntNullable(cm.MetricString) ?? 0)
                .ThenBy(cm => cm.MetricString);
        }

        int i;
        List<MetricDefinition2> orderedMetricsList = orderedMetrics.ToList();
        List<List<MetricDefinition2>> splitMetricGroups = new List<List<MetricDefinition2>>();
        // The default group size comes from GetTimeout, clamped so it is never negative. If it is
        // 0 and no split count applies, Take(0) returns an empty chunk and no columns are made.
        int runningGroupCount = Math.Max(0, grid.GetTimeout());
        if (grid.GetSelectedIndex() > 0)
        {
            // Sizes groups so the metrics fall into at most GetSelectedIndex() columns: 10 metrics
            // with a split count of 3 gives groups of 4, so columns of 4, 4 and 2. A split count
            // above zero overrides the group size.
            runningGroupCount = (int)Math.Ceiling((double)orderedMetricsList.Count / (double)grid.GetSelectedIndex());
        }
        // i advances by the size of each chunk. The empty-chunk break ends the loop when the group
        // size is 0, which would otherwise never advance i.
        for (i = 0; i < orderedMetricsList.Count; )
        {
            List<MetricDefinition2> nextList = orderedMetricsList.Skip(i).Take(runningGroupCount).ToList();
            if (nextList.Count == 0)
            {
                break;
            }
            splitMetricGroups.Add(nextList);
            i += nextList.Count;
        }

        this.AddColumns(tab, splitMetricGroups.ToArray(), overrideName, grid);
    }

    public void AddColumns(DevicePage tab, IEnumerable<MetricDefinition2>[] metricGroups, string overrideName, ConnectionOptions grid)
    {
        for (int i = 0; i < metricGroups.Length; ++i)
        {
            this.AddColumn(tab, metricGroups[i], i, overrideName, grid);
        }
    }

    /// <summary>
    /// One stacked panel holds a view per metric in the group. The column width starts at 360 and
    /// grows to the widest preferred width among the views.
    /// </summary>
    public StackedControlPanel AddColumn(DevicePage tab, IEnumerable<MetricDefinition2> metricGroup, int index, string overrideName, ConnectionOptions grid)
    {
        StackedControlPanel columnPanel = new StackedControlPanel(tab);

        if (this.showDebugColors)
        {
            columnPanel.BackColor = Color.LightGreen;
        }

        int width = 360;

        // Now, iterate the list and create the controls
        foreach (MetricDefinition2 metric in metricGroup)
        {
            // Add the view
            MetricControl view = new MetricControl();
            view.SetVisualState(metric.GetKind());

            if (this.showDebugColors)
            {
                view.BackColor = Color.LightSalmon;
            }

            if (this.showDebugColors)
            {
                view.Title.BackColor = Color.CornflowerBlue;
            }

            view.Margin = new Padding(1);
            columnPanel.AddControl(view);
            // With a blank label, the binding goes through the whole definition. Otherwise it
            // binds the raw metric with a text function that ignores its argument and always
            // returns the label.
            if (metric.GetMetric() != null)
            {
                if (string.IsNullOrWhiteSpace(metric.GetLabel()))
                {
                    tab.ApplyBinding(metric, view);
                }
                else
                {
                    tab.ApplyBinding(metric.GetMetric(), view, x => metric.GetLabel());
                }
            }

            // A non-null unit, even an empty one, replaces the title text.
            if (metric.GetUnit() != null)
            {
                view.Title.Text = metric.GetUnit();
            }

            // A title whose metadata marks its value as a dynamic label is redrawn bold, using a
            // new Font derived from the current one.
            if (metric.GetMetric() != null && GenericDevice.GetMetricMetadata(metric.GetMetric()).ValueMeaning == MetricValueMeaning.IsDynamicLabel)
            {
                view.Title.LabelElement.Font =
                    new Font(view.Title.LabelElement.Font, FontStyle.Bold);
            }

            width = Math.Max(view.GetPreferredWidth(), width);
        }

        // The index passed here is the column position on the page.
        tab.AddColumnPanel(columnPanel, width, index, overrideName, grid);
        return columnPanel;
    }

    public MetricListView AddListPanel(DevicePage tab, int index, string overrideName, ConnectionOptions grid)
    {
        MetricListView spacerPanel = new MetricListView(tab);

        if (this.showDebugColors)
        {
            spacerPanel.BackColor = Color.Aquamarine;
        }

        // A positive index gives 370 px per column less 10, so index 2 gives 730. Zero or a
        // negative index passes -1.
        int width = index > 0 ? 370 * index - 10 : (-1);
        // The panel is always registered at position 0. It is docked to fill only after
        // registration.
        tab.AddColumnPanel(spacerPanel, width, 0, overrideName, grid);
        spacerPanel.Dock = DockStyle.Fill;
        return spacerPanel;
    }

    public MetricListView AddColumn(DevicePage tab, IEnumerable<DeviceMetric> metrics, int index, string overrideName, ConnectionOptions grid)
    {
        MetricListView spacerPanel = this.AddListPanel(tab, index, overrideName, grid);
        foreach (DeviceMetric metric in metrics)
        {
            this.AddListColumn(spacerPanel, metric);
        }
        return spacerPanel;
    }

    /// <summary>
    /// The child metrics are copied to a list before the column is built.
    /// </summary>
    public MetricListView AddCompositeMetricList(DevicePage tab, CompositeDeviceMetric bean, int index, string overrideName, ConnectionOptions grid)
    {
        List<DeviceMetric> metrics = bean.ChildMetrics.ToList();
        return this.AddColumn(tab, metrics, index, overrideName, grid);
    }

    public ChartPanel AddChart(DevicePage tab, int index, int split, string overrideName, ConnectionOptions grid)
    {
        ChartPanel chartPanel = new ChartPanel(tab);

        // This uses the same width rule as AddListPanel, but split, not 0, is the position passed
        // on.
        int width = index > 0 ? 370 * index - 10 : (-1);
        tab.AddColumnPanel(chartPanel, width, split, overrideName, grid);
        return chartPanel;
    }

    public void AddSeries(ChartPanel chp, DeviceMetric metric, string canvasName, SeriesChartType ChartType)
    {
        // With chartName null, AddSeriesItem uses canvasName as the chart area name.
        this.AddSeriesToArea(chp, metric, canvasName, null, ChartType);
    }

    public void AddSeriesToArea(ChartPanel chp, DeviceMetric metric, string canvasName, string chartName, SeriesChartType ChartType)
    {
        this.AddSeriesItem(chp, new MetricDefinition2(metric), canvasName, chartName, ChartType);
    }

    public void AddSeriesItem(ChartPanel chp, MetricDefinition2 metric, string canvasName, string chartName, SeriesChartType ChartType)
    {
        // A definition without a metric returns without adding a series or binding.
        if (metric.GetMetric() == null)
        {
            return;
        }

        if (chartName == null)
        {
            chartName = canvasName;
        }

        // The first series for a name creates a hidden area and a title docked above it. The
        // second series creates a legend docked below it. When that legend is made, earlier series
        // whose names end in the delimiter plus chartName are pointed at it.
        ChartArea cha = chp.GetChart().ChartAreas.FindByName(chartName);
        if (cha == null)
        {
            cha = new ChartArea(chartName)
            {
                Visible = false,
            };
            chp.GetChart().ChartAreas.Add(cha);
            Title title = new System.Windows.Forms.DataVisualization.Charting.Title(string.Empty, Docking.Top)
            {
                Text = chartName,
                Alignment = ContentAlignment.BottomCenter,
                DockedToChartArea = cha.Name,
                IsDockedInsideChartArea = false,
            };
            chp.GetChart().Titles.Add(title);
        }
        else
        {
            Legend leg = chp.GetChart().Legends.FindByName(chartName);
            if (leg == null)
            {
                leg = new Legend(chartName)
                {
                    Alignment = StringAlignment.Center,
                    DockedToChartArea = cha.Name,
                    Docking = Docking.Bottom,
                    IsDockedInsideChartArea = false,
                };
                chp.GetChart().Legends.Add(leg);
                foreach (Series serie in chp.GetChart().Series.Where(s => s.Name.EndsWith(Metric.KeyInternalDelim + chartName)))
                {
                    // All of the existing series with this end-name need to have their Legends set to this new one.
                    serie.Legend = leg.Name;
                }
            }
        }

        // The name is canvasName + delimiter + chartName, which lets the suffix searches find
        // every series of an area.
        Series newSeries = new Series(canvasName + Metric.KeyInternalDelim + chartName)
        {
            ChartType = ChartType,
            ChartArea = cha.Name,
            Color = this.GetChartColorForIndex(chp.GetChart().Series.Where(ch => ch.Name.EndsWith(Metric.KeyInternalDelim + chartName)).Count()),
            Legend = cha.Name,
            LegendText = canvasName,
        };

        chp.GetChart().Series.Add(newSeries);

        MetricValueMeaning metricMeaning = metric.GetMetric().GetMetricMetadata().ValueMeaning;
        // RSSI areas get a fixed Y range from -135 to 0. Crossing at double.MinValue puts the X
        // axis at the minimum, at the bottom.
        if (metricMeaning == MetricValueMeaning.RSSI)
        {
            cha.AxisY.Crossing = double.MinValue;
            cha.AxisY.IsStartedFromZero = false;
            cha.AxisY.Maximum = 0;
            cha.AxisY.Minimum = -135;
        }

        // Each update from the metric calls UpdateSeries with the series, area and meaning
        // captured here.
        chp.GetViewController().AddDefaultBinding(metric.GetMetric(), state => this.UpdateSeries(newSeries, cha, metricMeaning, state), metric.GetVisibilityRule(), metric.GetPrimaryValueFactory(), false);
    }

    /// <summary>
    /// Zero and negative inputs both map to the first colour, so the modulo never sees a negative
    /// index.
    /// </summary>
    private Color GetChartColorForIndex(int x)
    {
        if (x > 0)
        {
            return chartAreaColours[x % chartAreaColours.Length];
        }
        return chartAreaColours[0];
    }

    public void AddListColumn(MetricListView columnPanel, DeviceMetric metric)
    {
        this.AddListColumnItem(columnPanel, new MetricDefinition2(metric));
    }

    public void AddListColumnItem(MetricListView listPanel, MetricDefinition2 metric)
    {
        // The column is keyed by the metric. Its header is the unit, or the metadata display name
        // when the unit is null, and its width is fixed at 100.
        listPanel.GetRadListViewElement().AddColumn(metric.GetMetric(), new ListViewDetailColumn(metric.GetUnit() ?? GenericDevice.GetMetricMetadata(metric.GetMetric()).DisplayName) { Width = 100 });
        listPanel.GetViewController().AddDefaultBinding(metric.GetMetric(), listPanel.GetRadListViewElement());
    }

    public void AddListColumnItems(MetricListView spacerPanel, IEnumerable<DeviceMetric> collection)
    {
        // The DeviceMetric sequence is converted to definitions and handed to the overload below.
        this.AddListColumnItems(spacerPanel, DeviceMetricExtensions.ToMetricSequence(collection));
    }

    public void AddListColumnItems(MetricListView spacerPanel, IEnumerable<MetricDefinition2> list)
    {
        foreach (MetricDefinition2 item in list)
        {
            this.AddListColumnItem(spacerPanel, item);
        }
    }

    public void AddPageButton(DevicePage tab, string metricTabId, string canvasTabName, int width, Action optionalClickHandler)
    {
        // A null page view or no item with that Name ends in an ArgumentException.
        RadPageView pageView = tab.GetPageView();
        RadPageViewItem desiredPanel = pageView == null
            ? null
            : pageView.ViewElement.Items.FirstOrDefault(x => x.Name == metricTabId);
        if (desiredPanel == null)
        {
            throw new ArgumentException("The metric tab name " + metricTabId + " is not existing within the context specified");
        }

        RadButtonElement rbe = new RadButtonElement() { Text = canvasTabName, };
        if (optionalClickHandler != null)
        {
            rbe.Click += delegate { optionalClickHandler(); };
        }

        // Inserting at position 0 puts the newest button first. ButtonsSize then sets a width by
        // 16 size for the panel's buttons.
        desiredPanel.ButtonsPanel.Children.Insert(0, rbe);

        desiredPanel.ButtonsPanel.ButtonsSize = new Size(width, 16);
    }

    public RadButton AddMetricButton(DevicePage tab, DeviceMetric metric, string canvasTabName, int width, Action optionalClickHandler, bool pushTheRest)
    {
        // The first control resolved for the metric is used, and an exception is thrown when there
        // is none.
        MetricControl cmv = tab.ResolveMetricControls(metric).FirstOrDefault() ?? throw new Exception("Could not resolve CM metric: " + metric.Name + " to a control");
        return AddCellButton(tab, cmv, canvasTabName, width, optionalClickHandler, pushTheRest);
    }

    public RadButton AddCellButton(DevicePage tab, MetricControl metricView, string canvasTabName, int width, Action optionalClickHandler, bool pushTheRest)
    {
        // The button height matches the help icon button, so the two line up in the cell.
        RadButton button = new RadButton() { Text = canvasTabName, Size = new Size(width, metricView.HelpIconButton.Height) };
        if (optionalClickHandler != null)
        {
            button.Click += delegate { optionalClickHandler(); };
        }

        this.PlaceButtonInCell(tab, metricView, button, pushTheRest);

        return button;
    }

    public void PlaceButtonInCell(DevicePage tab, MetricControl metricView, RadButton button, bool pushTheRest)
    {
        // Anchoring left and top keeps the value box and progress bar from stretching over the
        // button when the cell resizes.
        metricView.ValueBox.Anchor = AnchorStyles.Left | AnchorStyles.Top;
        metricView.GetProgressBar().Anchor = AnchorStyles.Left | AnchorStyles.Top;

        metricView.SetPrimaryButton(button);

        // First() throws InvalidOperationException when no panel of the page contains this view.
        StackedControlPanel tpGenViews = tab.GetPanels().Where(x => x.GetControls().Any(c => c == metricView)).First();
        if (pushTheRest)
        {
            // With pushTheRest, the panel grows by the button width, and that width becomes its
            // default offset.
            tpGenViews.Width += button.Width;
            tpGenViews.SetDefaultOffset(button.Width);
        }

        // The button sits 3 px to the right of the value box, at the help icon's vertical
        // position.
        button.Location = new Point(metricView.ValueBox.Location.X + metricView.ValueBox.Width + 3, metricView.HelpIconButton.Location.Y);
        button.Anchor = AnchorStyles.Left | AnchorStyles.Top;

        tpGenViews.SetControlOffset(metricView, 0);
    }
}
