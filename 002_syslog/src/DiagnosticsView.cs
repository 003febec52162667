using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

/// <summary>
/// Written view (no file held it; the scan tab's FreeWave button opens it): reads a FreeWave FGR2
/// radio, the JSON-defined model, over SNMP v2c through the library's controller for it and lists
/// each of its values, or why one could not be read.
/// </summary>
public class DiagnosticsView : Form
{
    private readonly TextBox addressBox = new TextBox { Text = "127.0.0.1" };
    private readonly NumericUpDown portInput = FieldLayout.Number(1, 65535, 161);
    private readonly TextBox communityBox = new TextBox();
    protected readonly Button readButton = new Button { Text = "Read" };
    protected readonly ListView valueList = FieldLayout.List("Value", "Reading", "Result");

    public DiagnosticsView()
    {
        Text = "FreeWave diagnostics";
        ClientSize = new System.Drawing.Size(640, 480);
        FieldLayout.AddField(this, "Radio address", addressBox);
        FieldLayout.AddField(this, "Port", portInput);
        FieldLayout.AddField(this, "Community", communityBox);
        communityBox.Text = DefaultSettings.ReadFromIni().SNMP.ReadCommunity;
        AddFields();
        FieldLayout.AddResult(this, readButton, valueList);
        readButton.Click += (s, e) => Read();
    }

    /// <summary>Runs before the read button and the list are laid out, for more fields.</summary>
    protected virtual void AddFields()
    {
    }

    protected virtual DynamicSnmpDevice CreateDevice() => new FreeWaveFGR2DynDevice();

    /// <summary>
    /// The device at the address given, with its controller ready, or null after the address was
    /// refused.
    /// </summary>
    protected DeviceController Connect(out DynamicSnmpDevice device)
    {
        device = null;
        if (!AddressValidator.IsValid(addressBox.Text.Trim()))
            return null;
        device = CreateDevice();
        device.SetConnectionProperties(new SnmpConnectionProperties(addressBox.Text.Trim(), (int)portInput.Value, communityBox.Text, communityBox.Text, SnmpVersion.Ver2));
        return DeviceController.Create(device);
    }

    /// <summary>Reads every value of the radio into the list.</summary>
    protected void Read()
    {
        var controller = Connect(out var device);
        if (controller == null)
            return;
        List<ReadMetricResult> results;
        controller.PrepareExecution();
        try
        {
            // The radio's values are the data definitions its JSON-defined model binds.
            var setup = GenericDevice.GetDeviceSetup(device.GetType());
            var metrics = DynamicDataLocator.Instance.GetDeviceDataDefinitions(device.VendorName, setup.ModelNames)
                .Select(d => device.LookupMetric(d.Id)).Where(m => m != null).Distinct();
            results = controller.ReadMetricValues(metrics.Select(m => new ReadMetricRequest(m))).ToList();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        finally
        {
            controller.CleanupExecution();
        }
        valueList.Items.Clear();
        foreach (var result in results)
        {
            string failure = result.Success ? "OK" : result.ExceptionObject?.Message ?? "failed";
            valueList.Items.Add(new ListViewItem(new[] { result.Metric.Name, result.Success ? result.Value : string.Empty, failure }) { Tag = result.Metric });
        }
    }
}
