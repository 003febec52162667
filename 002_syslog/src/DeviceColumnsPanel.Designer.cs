using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;
using JALVATRA.RadioTools.Devices.v2;

public sealed class DeviceColumnsPanel : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private Dictionary<DeviceMetric, ListViewDetailColumn> columns;
    private RadListView listView;

    public DeviceColumnsPanel()
    {
        this.InitializeComponent();
        this.columns = new Dictionary<DeviceMetric, ListViewDetailColumn>();
    }

    public void AddColumn(DeviceMetric metric, ListViewDetailColumn column)
    {
        columns.Add(metric, column);
        this.listView.Columns.Add(column);
    }

    public void SetCellValue(DeviceMetric metric, string value, string rowKey)
    {
        var key = rowKey;
        var row = listView.Items.FirstOrDefault(item => (string)item.Tag == key);
        if (row == null)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            if (metric.GetMetricMetadata().ValueType == MetricValueType.DateTime && value == "N/A")
            {
                return;
            }
            row = new ListViewDataItem();
            row.Tag = key;
            listView.Items.Add(row);
            listView.SelectedIndex = 0;
        }
        int columnIndex = this.listView.Columns.IndexOf(this.columns[metric]);
        row[columnIndex] = value;
    }

    public void ClearRows()
    {
        this.listView.Items.Clear();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.listView = new RadListView();
        ((System.ComponentModel.ISupportInitialize)this.listView).BeginInit();
        this.SuspendLayout();
        this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listView.HeaderHeight = 22f;
        this.listView.ItemSpacing = -1;
        this.listView.Location = new System.Drawing.Point(0, 0);
        this.listView.Name = "eya";
        this.listView.Size = new System.Drawing.Size(471, 172);
        this.listView.TabIndex = 0;
        this.listView.ViewType = ListViewType.DetailsView;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(this.listView);
        base.Name = "oo";
        base.Size = new System.Drawing.Size(471, 172);
        ((System.ComponentModel.ISupportInitialize)this.listView).EndInit();
        this.ResumeLayout(false);
    }
}
