using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// A column of a device page holding a chart; MetricPageBuilder2 adds its areas and series.
/// </summary>
internal sealed class ChartPanel : IMetricContainer
{
    private readonly Chart chart = new Chart { Dock = DockStyle.Fill };

    public ChartPanel(DevicePage page)
        : base(page)
    {
        Height = 250;
        Controls.Add(chart);
    }

    public Chart GetChart()
    {
        return chart;
    }
}
