using System.Collections.Generic;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;
using Telerik.WinControls.UI;

/// <summary>
/// A column of a device page showing table metrics: one list column per metric, one row per index
/// of their values.
/// </summary>
internal sealed class MetricListView : IMetricContainer
{
    private readonly RadListView list = new RadListView { Dock = DockStyle.Fill, ViewType = ListViewType.DetailsView };
    private readonly List<DeviceMetric> columns = new List<DeviceMetric>();

    public MetricListView(DevicePage page)
        : base(page)
    {
        Height = 200;
        Controls.Add(list);
        // The first column holds the row's index.
        list.Columns.Add(new ListViewDetailColumn(string.Empty) { Width = 60 });
    }

    public MetricListView GetRadListViewElement()
    {
        return this;
    }

    public RadListView GetList()
    {
        return list;
    }

    public void AddColumn(DeviceMetric metric, ListViewDetailColumn column)
    {
        columns.Add(metric);
        list.Columns.Add(column);
    }

    public void SetCell(DeviceMetric metric, string index, string value)
    {
        ListViewDataItem row = null;
        foreach (ListViewDataItem item in list.Items)
        {
            if (item.Text == (index ?? string.Empty))
            {
                row = item;
            }
        }
        if (row == null)
        {
            row = new ListViewDataItem { Text = index ?? string.Empty };
            list.Items.Add(row);
        }
        row[columns.IndexOf(metric) + 1] = value;
    }
}
