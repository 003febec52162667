using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using RadioAdmin.UIControllers;
using Telerik.WinControls.UI;
using Messages = JALVATRA.RadioTools.Constants.Messages;

/// <summary>
/// The device manager's view side: a device chosen in the tree (double click) opens the view of its
/// model, which reads the device; the tool bar reads it again, backs its settings up and restores
/// them, runs the view's own actions and the stored reports.
/// </summary>
internal sealed partial class RadioManagerForm
{
    private readonly Panel viewPanel = new Panel { Dock = DockStyle.Right, Width = 760 };
    private readonly RadPageView devicePages = new RadPageView { Dock = DockStyle.Fill };
    private readonly ToolStrip toolBar = new ToolStrip { Dock = DockStyle.Top };
    private readonly ToolStripDropDownButton actionsButton = new ToolStripDropDownButton("Actions");
    private readonly ToolStripDropDownButton reportsButton = new ToolStripDropDownButton("Reports");
    private readonly Label statusLabel = new Label { Dock = DockStyle.Bottom, Height = 20 };
    private readonly ReportRepository reports = new ReportRepository();
    private IRadioController controller;

    private void InitializeView()
    {
        toolBar.Items.Add(new ToolStripButton("Read", null, (s, e) => ReadDevice()));
        toolBar.Items.Add(new ToolStripButton("Backup", null, (s, e) => BackupDevice()));
        toolBar.Items.Add(new ToolStripButton("Restore", null, (s, e) => RestoreDevice()));
        toolBar.Items.Add(actionsButton);
        toolBar.Items.Add(reportsButton);
        reportsButton.DropDownOpening += (s, e) => LoadReports();
        viewPanel.Controls.Add(devicePages);
        // Added after the Fill pages, so docking lays them out first and the pages take what
        // remains.
        viewPanel.Controls.Add(toolBar);
        viewPanel.Controls.Add(statusLabel);
        Controls.Add(viewPanel);
        // Putting the tree at the front of the z-order makes docking lay it out after the
        // right-docked view panel.
        hierarchy.BringToFront();
        hierarchy.AddNodeDoubleClicked((s, e) => OpenSelectedDevice());
    }

    /// <summary>
    /// The view of the device open now, or null.
    /// </summary>
    internal IRadioController GetController()
    {
        return controller;
    }

    internal RadioHierarchyControl GetHierarchy()
    {
        return hierarchy;
    }

    internal string GetStatus()
    {
        return statusLabel.Text;
    }

    private void OpenSelectedDevice()
    {
        var item = hierarchy.SelectedItem;
        // Group nodes have no device to open.
        if (item == null || item.IsGroupNode)
        {
            return;
        }
        // Any other result type becomes null here, and nothing opens.
        var loaded = DeviceStorageFactory.Default.Load(new DeviceLoadRequest { DeviceId = item.DeviceId, Scope = LoadScope.Device }) as DeviceLoadResult<GenericDevice>;
        if (loaded?.Device != null)
        {
            OpenDevice(loaded.Device);
        }
    }

    /// <summary>
    /// Shows the pages of the device's view and reads the device; a model without a view shows
    /// why in the status line.
    /// </summary>
    internal void OpenDevice(GenericDevice device)
    {
        // The previous device is always closed first, so a failed Create leaves no controller,
        // pages or actions behind.
        CloseDevice();
        try
        {
            controller = ControllerRegistry.Create(device);
        }
        catch (Exception ex)
        {
            statusLabel.Text = ex.Message;
            return;
        }
        controller.ActionRequested += OnActionRequested;
        foreach (var control in controller.GetDisplayControls())
        {
            var page = new RadPageViewPage(control.Text) { Name = control.Name };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            devicePages.Pages.Add(page);
        }
        // Every controller from the registry is expected to derive from RadioControllerBase; any
        // other type makes this cast throw.
        foreach (var action in controller.GetUIActions().Where(a => a.IsVisible() && ((RadioControllerBase)controller).CanDispatch(a.GetName())))
        {
            var item = new ToolStripMenuItem(action.GetDescription() ?? action.GetName()) { Enabled = action.IsEnabled() };
            // A Provider is called on each click, so the value is taken at that moment; otherwise
            // the fixed value is sent.
            item.Click += (s, e) => RunAction(action.GetName(), action.Provider != null ? action.Provider() : action.GetValue());
            actionsButton.DropDownItems.Add(item);
        }
        // The device is read only after its pages exist.
        ReadDevice();
    }

    private void CloseDevice()
    {
        if (controller != null)
        {
            controller.ActionRequested -= OnActionRequested;
            controller.Dispose();
            controller = null;
        }
        devicePages.Pages.Clear();
        actionsButton.DropDownItems.Clear();
    }

    private void ReadDevice()
    {
        if (controller != null)
        {
            statusLabel.Text = controller.Poll(new NavigationState()) ? controller.DeviceName : Messages.TestConnectionFailed;
        }
    }

    private void BackupDevice()
    {
        if (controller != null)
        {
            statusLabel.Text = controller.CreateDeviceBackup() ?? Messages.TestConnectionFailed;
        }
    }

    /// <summary>
    /// The backup is picked among ConfigurationBackups/*.cfg.
    /// </summary>
    private void RestoreDevice()
    {
        var folder = Path.Combine(Environment.CurrentDirectory, "ConfigurationBackups");
        var fileName = string.Empty;
        // The picker fills fileName; a cancelled pick leaves the device untouched.
        if (controller == null || !Directory.Exists(folder) || !ItemPickerForm.ChooseFile(folder, "*.cfg", "Restore", ref fileName))
        {
            return;
        }
        var restored = controller.RestoreFromDeviceBackup(Path.Combine(folder, fileName));
        // ReadDevice sets the status itself, so the result of the restore is written after it.
        ReadDevice();
        statusLabel.Text = restored ? fileName : Messages.TestConnectionFailed;
    }

    private void OnActionRequested(object sender, ActionRequestEventArgs e)
    {
        // If the state is not a Func<object>, the action runs with a null value.
        var code = e.State as Func<object>;
        RunAction(e.ActionName, code?.Invoke());
    }

    /// <summary>
    /// Failures are logged and shown but never rethrown, so one failing action leaves the view
    /// open.
    /// </summary>
    private void RunAction(string actionName, object value)
    {
        try
        {
            controller.ExecuteDeviceAction(actionName, value);
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Error(ex, "Action {0} failed.", actionName);
            MessageBoxHelper.ShowMessage(ex.Message);
        }
    }

    private void LoadReports()
    {
        // Reports are reloaded every time the menu opens, so new definitions appear without a
        // restart.
        reports.LoadReports();
        reportsButton.DropDownItems.Clear();
        foreach (var report in reports.GetReports())
        {
            var item = new ToolStripMenuItem(report.Name);
            item.Click += (s, e) => RunReport(report);
            reportsButton.DropDownItems.Add(item);
        }
    }

    /// <summary>
    /// Runs a report over the stored devices of its model (asking for its thresholds' values) and
    /// shows the devices that pass them: the names, then their selected metrics.
    /// </summary>
    internal void RunReport(ReportDefinition report)
    {
        GenericDevice model;
        var profile = DeviceMetricQuery.BuildProfile(report, out model);
        // A null profile means nothing is shown.
        if (profile == null)
        {
            return;
        }
        var rows = DeviceMetricQuery.BuildSpecialFilterMetrics(profile, model).ToList();
        // The first cell of each row holds the device's name; the remaining cells hold its
        // metrics.
        DialogService.ShowInputDialog(
            report.Name,
            string.Join(", ", profile.SelectedMetrics),
            string.Join(Environment.NewLine, rows.Select(r => r[0])),
            string.Join(Environment.NewLine, rows.Select(r => string.Join(", ", r.Skip(1)))));
    }
}
