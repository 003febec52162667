using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using JALVATRA.RadioTools.Devices.v2;

internal partial class MetricPageBuilder2
{
    /// <summary>
    /// A chart column shows the metric's latest reading: its number (the text's first number) as
    /// the series' one point; its area shows once it has a value.
    /// </summary>
    private void UpdateSeries(Series series, ChartArea area, MetricValueMeaning meaning, DeviceState state)
    {
        var match = Regex.Match(state.GetPrimaryText() ?? string.Empty, @"-?\d+(\.\d+)?");
        series.Points.Clear();
        if (match.Success)
        {
            series.Points.AddY(double.Parse(match.Value, CultureInfo.InvariantCulture));
            area.Visible = true;
        }
    }

    /// <summary>
    /// A click on the page takes the focus from its lists, so their selection no longer shows.
    /// </summary>
    private void EhListClickRow(object sender, EventArgs e)
    {
        ((Control)sender).Focus();
    }
}
