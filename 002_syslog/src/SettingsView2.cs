using System;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

/// <summary>
/// Written view (no file held it; the scan tab's GE Reason button opens it): the values of a GE
/// Reason radio, the JSON-defined model, read as DiagnosticsView reads them; the value chosen in
/// the list is written with the text given, through the library's controller, and read back.
/// </summary>
public sealed class SettingsView2 : DiagnosticsView
{
    private readonly TextBox valueBox = new TextBox();
    private readonly Button writeButton = new Button { Text = "Write" };

    public SettingsView2()
    {
        Text = "GE Reason settings";
        writeButton.Click += (s, e) => Write();
    }

    protected override void AddFields()
    {
        FieldLayout.AddField(this, "New value", valueBox);
        writeButton.Location = new System.Drawing.Point(valueBox.Right + 8, valueBox.Top);
        Controls.Add(writeButton);
    }

    protected override DynamicSnmpDevice CreateDevice() => new GEReasonDynDevice();

    private void Write()
    {
        var metric = valueList.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag as DeviceMetric;
        if (metric == null)
        {
            MessageBox.Show("Choose the value to write in the list.", Text);
            return;
        }
        var controller = Connect(out var device);
        if (controller == null)
            return;
        WriteMetricResult result;
        controller.PrepareExecution();
        try
        {
            result = controller.WriteMetricValues(device.LookupMetric(metric.Name), valueBox.Text, new WriteMetricSettings());
        }
        catch (Exception ex)
        {
            result = new WriteMetricResult(metric, false, null, ex);
        }
        finally
        {
            controller.CleanupExecution();
        }
        if (!result.Success)
            MessageBox.Show("Writing " + metric.Name + " failed: " + (result.ExceptionObject?.Message ?? result.Value), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        Read();
    }
}
