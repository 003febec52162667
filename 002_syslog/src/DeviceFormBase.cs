using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
using JALVATRA.RadioTools.Devices.v2.Serialization;
using Newtonsoft.Json;
using Messages = JALVATRA.RadioTools.Constants.Messages;

/// <summary>
/// The view of one device model: binds a stored device and the library's controller for it, builds
/// the pages (BuildControls), reads the metrics into them (Poll), edits and writes values, and
/// backs the device's settings up to ConfigurationBackups/*.cfg and restores them.
/// </summary>
internal abstract class DeviceFormBase<TDevice> : RadioControllerBase
    where TDevice : GenericDevice, new()
{
    private TDevice device;
    private DeviceController controller;
    private IList<Control> pages;
    private int failedRegisterLimit;
    protected readonly MetricPageBuilder<TDevice> builder;

    protected DeviceFormBase()
    {
        builder = new MetricPageBuilder<TDevice>(this);
    }

    public override event EventHandler<ActionRequestEventArgs> ActionRequested;

    protected TDevice Device => device;

    protected DeviceController Controller => controller;

    /// <summary>
    /// The pages built so far (none before GetDisplayControls).
    /// </summary>
    protected IEnumerable<Control> ControlRoot => pages ?? new List<Control>();

    public TDevice GetDevice()
    {
        return device;
    }

    public MetricPageBuilder<TDevice> GetPageBuilder()
    {
        return builder;
    }

    public override string DeviceVendor => device.VendorName;

    public override string DeviceName => device.GetName();

    public override string DeviceModel => device.GetModel();

    public override string DeviceModelPrecise => device.GetPreciseDeviceModel();

    public override string DeviceSerialNumber => device.GetSerialNumber();

    public override RadioFeature RadioFeatures => RadioFeature.Editable | RadioFeature.Deletable | RadioFeature.SupportsBackup;

    public override bool CancelRequested => controller != null && controller.CancelRequested;

    public override GenericDevice GetDeviceInstance()
    {
        return device;
    }

    public override void Initialize(GenericDevice device)
    {
        this.device = device as TDevice ?? Adopt(device);
        controller = DeviceController.Create(this.device);
        InitializeDevice();
        AttachMetricEvents();
    }

    /// <summary>
    /// A model name that a fixed class and this view's JSON-defined class both claim loads from
    /// storage as the fixed class: the view takes it as its own class, with the stored id, parent,
    /// settings and values.
    /// </summary>
    private static TDevice Adopt(GenericDevice stored)
    {
        var device = new TDevice();
        device.SetId(stored.Id);
        device.SetParentId(stored.ParentId);
        device.SetDeviceConfig(stored.Config);
        device.SetValues(stored.MetricValues, stored.CustomizationEntry, true);
        return device;
    }

    /// <summary>
    /// Runs once the device and its controller are bound.
    /// </summary>
    protected virtual void InitializeDevice()
    {
    }

    /// <summary>
    /// Runs after InitializeDevice, for handlers of the device's value changes.
    /// </summary>
    protected virtual void AttachMetricEvents()
    {
    }

    /// <summary>
    /// The pages of the view, in display order.
    /// </summary>
    protected abstract IList<Control> BuildControls();

    public override IList<Control> GetDisplayControls()
    {
        if (pages == null)
        {
            pages = BuildControls();
            foreach (var page in pages.OfType<DevicePage>())
            {
                page.SetEditHandler(IsWriteable, EditAndWrite);
                page.UpdateValues(device);
            }
        }
        return pages;
    }

    public override void Refresh(RefreshContext type)
    {
        OnRefreshDeviceTabs();
    }

    /// <summary>
    /// The pages are built again at the next GetDisplayControls.
    /// </summary>
    protected void OnRefreshDeviceTabs()
    {
        pages = null;
    }

    protected virtual void OnNavigatedTo(NavigationState state)
    {
    }

    /// <summary>
    /// Lets a view point the device at another connection before it is read.
    /// </summary>
    protected virtual void ApplyConnectionProperties(NavigationState state)
    {
    }

    /// <summary>
    /// The metrics the pages show (the model's own metrics before the pages are built), or those
    /// of one page of the device.
    /// </summary>
    protected virtual IEnumerable<DeviceMetric> GetPollMetrics(NavigationState state)
    {
        var metrics = GetShownMetrics();
        return state.GetCurrentPage() == UIPage.Unset ? metrics : metrics.FilterByUIPage(device, state.GetCurrentPage(), false);
    }

    private List<DeviceMetric> GetShownMetrics()
    {
        var shown = ControlRoot.OfType<DevicePage>().SelectMany(p => p.GetBoundMetrics()).Distinct().ToList();
        return shown.Count > 0 ? shown : device.AllMetrics.ToList();
    }

    /// <summary>
    /// False stops the poll before anything is read.
    /// </summary>
    protected virtual bool ValidateMetrics(IEnumerable<DeviceMetric> metrics, NavigationState state)
    {
        return true;
    }

    /// <summary>
    /// A poll fails once this many metrics could not be read (0: only when none could).
    /// </summary>
    protected void SetFailedRegisterLimit(int limit)
    {
        failedRegisterLimit = limit;
    }

    /// <summary>
    /// Reads the metrics into the device and shows them; when the device cannot be read, every
    /// page shows its error state with the reason.
    /// </summary>
    public override bool Poll(NavigationState options)
    {
        string error = null;
        try
        {
            OnNavigatedTo(options);
            ApplyConnectionProperties(options);
            var metrics = GetPollMetrics(options).ToList();
            if (!ValidateMetrics(metrics, options))
            {
                return false;
            }
            var results = Execute(() => controller.ReadMetricValues(metrics.Select(m => new ReadMetricRequest(m))).ToList());
            foreach (var result in results.Where(r => r.Success))
            {
                device.SetValue(result.Metric, result.Value, result.MetricModificatorValue);
            }
            // Setup, function and constant values come from the program; the device is
            // unreachable when none of the others could be read.
            var fromDevice = results.Where(r => !(r.Metric is SetupMetric || r.Metric is FunctionMetric || r.Metric is ConstantMetric)).ToList();
            var failed = fromDevice.Where(r => !r.Success).ToList();
            if (failed.Count > 0 && (failed.Count == fromDevice.Count || failedRegisterLimit > 0 && failed.Count >= failedRegisterLimit))
            {
                error = failed[0].ExceptionObject?.Message ?? failed[0].Value ?? Messages.TestConnectionFailed;
            }
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Error(ex, "Reading {0} failed.", device.GetName());
            error = ex.Message;
        }
        foreach (var page in ControlRoot.OfType<DevicePage>())
        {
            if (error == null)
            {
                page.UpdateValues(device);
            }
            else
            {
                page.ShowError(error);
            }
        }
        return error == null;
    }

    private T Execute<T>(Func<T> work)
    {
        var prepared = !controller.IsExecutionPrepared();
        if (prepared)
        {
            controller.PrepareExecution();
        }
        try
        {
            return work();
        }
        finally
        {
            if (prepared)
            {
                controller.CleanupExecution();
            }
        }
    }

    public override void RequestCancellation()
    {
        controller?.RequestCancellation();
    }

    public override void RequestAction(string messageId, Func<object> code)
    {
        ActionRequested?.Invoke(this, new ActionRequestEventArgs(messageId, code));
    }

    protected IWriteableMetricSettings GetRefinedWriteableMetricSettingsInternal(DeviceMetric metric)
    {
        return GetWriteableMetricSettings(metric);
    }

    /// <summary>
    /// What the edit dialog knows of a metric: its type and unit, the limits of its writeable
    /// settings and the names of its values.
    /// </summary>
    public virtual MetricDefinition CreateMetricWithPrecision(GenericDevice dev, DeviceMetric met, MetricMetadata metrMet)
    {
        var definition = new MetricDefinition();
        definition.SetValueType(metrMet.ValueType);
        definition.SetUnit(metrMet.DisplayUnits);
        var settings = GetRefinedWriteableMetricSettings(met);
        if (settings != null)
        {
            if (settings.MinValueSpecified)
                definition.SetMinimum((decimal)settings.MinValue);
            if (settings.MaxValueSpecified)
                definition.SetMaximum((decimal)settings.MaxValue);
            if (settings.MaxLengthSpecified)
                definition.SetInterval(settings.MaxLength);
            definition.SetPrecision(settings.DecimalPlaces);
            definition.SetTolerance((decimal)settings.Increment);
            definition.SetDataType(settings.EditorControlClass);
        }
        var names = dev.GetRefinedEnumerationOptions(met);
        if (names != null)
        {
            definition.SetTags(names.Select(n => new KeyValuePair<string, string>(n, n)).ToList());
        }
        return definition;
    }

    /// <summary>
    /// Shows the edit dialog for the metric with its current value; null when it is cancelled.
    /// </summary>
    public override string EditMetric(DeviceMetric metric, out bool broadcastRequested)
    {
        broadcastRequested = false;
        var dialog = new MetricConfigDialog(CreateMetricWithPrecision(device, metric, GenericDevice.GetMetricMetadata(metric)));
        if (dialog.ShowEditor(device.GetValue(metric)) != DialogResult.OK)
        {
            return null;
        }
        broadcastRequested = dialog.GetAllowEditing();
        return dialog.GetTitle();
    }

    private void EditAndWrite(DeviceMetric metric)
    {
        bool broadcast;
        var value = EditMetric(metric, out broadcast);
        if (value == null)
        {
            return;
        }
        var settings = GetRefinedWriteableMetricSettings(metric);
        if (!WriteMetricValue(metric, value, new WriteMetricSettings { BroadcastRequested = broadcast, CheckWrittenValue = settings?.CheckWrittenValue ?? false, RereadWrittenValue = settings?.RereadWrittenValue ?? false }))
        {
            MessageBoxHelper.ShowMessage(Messages.TestConnectionFailed);
        }
        foreach (var page in ControlRoot.OfType<DevicePage>())
        {
            page.UpdateValues(device);
        }
    }

    /// <summary>
    /// Writes the value to the device; the device keeps the value written (or read back).
    /// </summary>
    public override bool WriteMetricValue(DeviceMetric deviceMetric, string value, WriteMetricSettings settings)
    {
        try
        {
            var result = Execute(() => controller.WriteMetricValues(deviceMetric, value, settings ?? new WriteMetricSettings()));
            if (result.Success)
            {
                device.SetValue(deviceMetric, result.Value ?? value);
            }
            return result.Success;
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Error(ex, "Writing {0} failed.", deviceMetric.Name);
            return false;
        }
    }

    protected void SetMetricValue(DeviceMetric metric, string value, string modifier)
    {
        device.SetValue(metric, value, modifier);
    }

    protected void SetMetricVisibility(DeviceMetric metric, bool visible)
    {
        foreach (var view in ControlRoot.OfType<DevicePage>().SelectMany(p => p.ResolveMetricControls(metric)))
        {
            view.Visible = visible;
        }
    }

    protected void SetMetricAvailability(DeviceMetric metric, bool enabled)
    {
        foreach (var view in ControlRoot.OfType<DevicePage>().SelectMany(p => p.ResolveMetricControls(metric)))
        {
            view.Enabled = enabled;
        }
    }

    protected void TextHideIf(DeviceMetric metric, bool hidden)
    {
        SetMetricVisibility(metric, !hidden);
    }

    protected void TextEnableIf(DeviceMetric metric, bool enabled)
    {
        SetMetricAvailability(metric, enabled);
    }

    /// <summary>
    /// Reads the device and writes the values it shows, by metric name, in the backup format to
    /// ConfigurationBackups/NAME_DATE.cfg under the working folder; returns that file's path, or
    /// null when the device could not be read.
    /// </summary>
    public override string CreateDeviceBackup()
    {
        if (!Poll(new NavigationState()))
        {
            return null;
        }
        var values = GetShownMetrics().Where(m => device.GetValue(m) != null).ToDictionary(m => m.Name, m => device.GetValue(m));
        var folder = Path.Combine(Environment.CurrentDirectory, "ConfigurationBackups");
        Directory.CreateDirectory(folder);
        var name = string.Concat(device.GetName().Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        var path = Path.Combine(folder, string.Format("{0}_{1:yyyy-MM-dd_HH-mm-ss}.cfg", name, DateTime.Now));
        File.WriteAllText(path, DeviceBackupSerializer.Serialize(JsonConvert.SerializeObject(values)));
        return path;
    }

    /// <summary>
    /// Writes the backup's values of the writeable metrics to the device; true when all were
    /// written.
    /// </summary>
    public override bool RestoreFromDeviceBackup(string backupPath)
    {
        var saved = JsonConvert.DeserializeObject<Dictionary<string, string>>(DeviceBackupSerializer.Deserialize(File.ReadAllText(backupPath)).DeviceData);
        var values = GetShownMetrics().Where(m => saved.ContainsKey(m.Name) && IsWriteable(m)).ToDictionary(m => m, m => saved[m.Name]);
        try
        {
            var results = Execute(() => controller.WriteMetricValues(values, new WriteMetricSettings()).ToList());
            foreach (var result in results.Where(r => r.Success))
            {
                device.SetValue(result.Metric, result.Value ?? values[result.Metric]);
            }
            return results.All(r => r.Success);
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Error(ex, "Restoring {0} failed.", backupPath);
            return false;
        }
    }

    public override bool TestConnection(out string failureReason)
    {
        return controller.TestConnection(out failureReason);
    }

    protected override void DisposeInternal()
    {
        foreach (var page in ControlRoot)
        {
            page.Dispose();
        }
        pages = null;
    }
}
