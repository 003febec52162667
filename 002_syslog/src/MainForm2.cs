/*
 * Hosts the main tabbed window: the constructor settles the license, fills the monitor, scan,
 * tools and log pages with their panels, and routes progress and status-message updates to the
 * status strip. AppContext.LicenseType must be set before InitializePages runs, because both it
 * and UpdatePages read it to decide which pages exist. The page view stays hidden until the Shown
 * handler adjusts the pages, selects the first one and reveals it. Selecting the exit page quits,
 * and the device page gets its view only when it is selected while empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed partial class MainForm2 : RadForm
{
    public MainForm2()
    {
        InitializeComponent();
        versionLabel.Text = StringTable.Get(-2109390259) + AppContext.Version;
        // Stays hidden until MainForm2_Shown has added or removed pages and picked the first one.
        mainPageView.Visible = false;
        if (File.Exists(StringTable.Get(-2109390147)))
        {
            LicenseGuard.Verify();
        }

        // LicenseType is set here, before InitializePages, which compares it to decide whether the
        // scan page is built or removed.
        if (LicenseGuard.IsLicenseExempt())
            AppContext.LicenseType = StringTable.Get(-2109359887);
        else
            CheckLicense();

        InitializePages();
        AppContext.GetMessageQueue().MessageTextUpdated += MessageText_TextChanged;
        AppContext.Subscribe(new EventHandler<ProgressChangedEventArgs>(Status_ProgressChanged));
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        if (LicenseGuard.IsLicenseExempt())
        {
            LicenseGuard.Verify();
        }
    }

    /// <summary>
    /// When the key file is missing or its key is empty, this returns without setting LicenseType,
    /// so UpdatePages later sees null and shows only the help page.
    /// </summary>
    void CheckLicense()
    {
        string licenseFile = SettingsManager.GetLicenseFileName();
        string licenseKey = null;
        if (File.Exists(licenseFile))
            licenseKey = LicenseHelper.ReadLicenseKeyFile(licenseFile);

        if (!string.IsNullOrEmpty(licenseKey))
        {
            List<string> macAddresses = Network.GetAllMACAddresses();
            string licenseType;
            string message;
            // The key is checked against three accepted license-type strings and this machine's
            // MAC addresses.
            bool isValid = LicenseHelper.IsValidLicense(licenseKey,
                new string[] { StringTable.Get(-2109359887), StringTable.Get(-2109390164), StringTable.Get(-2109390183) },
                macAddresses, out licenseType, out message);

            // A non-empty message is shown as a warning when the key is valid and as an error
            // otherwise.
            if (!string.IsNullOrWhiteSpace(message))
                MessageBox.Show(message, StringTable.Get(-2109390202), MessageBoxButtons.OK, isValid ? MessageBoxIcon.Warning : MessageBoxIcon.Error);

            // An invalid key ends the process with exit code 1 once the message box closes.
            if (!isValid)
                Environment.Exit(1);

            AppContext.LicenseType = licenseType;
        }
    }

    void UpdatePages()
    {
        PageContext context = new PageContext();
        context.owner = this;
        DefaultSettings.ReadFromIni();

        string licenseType = AppContext.LicenseType;
        // Any type that neither starts with the prefix nor equals that one exact string gets the
        // help page inserted first and selected, and the pages matched by context.ShouldRemove are
        // dropped.
        if (!(licenseType != null && (licenseType.StartsWith(StringTable.Get(-2109390110)) || licenseType == StringTable.Get(-2109390183))))
        {
            context.page = new RadPageViewPage(StringTable.Get(-2109390104));
            HelpPanel helpPanel = new HelpPanel();
            ControlExtensions.DockControlFill(context.page, helpPanel);
            mainPageView.Pages.Insert(0, context.page);
            mainPageView.SelectedPage = context.page;
            foreach (RadPageViewPage page in mainPageView.Pages.Where(context.ShouldRemove).ToList())
            {
                mainPageView.Pages.Remove(page);
            }
            return;
        }

        // The device page appears only for non-exempt licenses other than that type and only while
        // storage reports devices; it is removed, or reinserted at index 0, so repeated calls keep
        // at most one copy.
        bool showDevices = !LicenseGuard.IsLicenseExempt()
            && AppContext.LicenseType != StringTable.Get(-2109390183)
            && DeviceStorageFactory.Default.HasDevices();

        if (!showDevices)
        {
            if (mainPageView.Pages.Contains(devicePage))
                mainPageView.Pages.Remove(devicePage);
        }
        else if (!mainPageView.Pages.Contains(devicePage))
        {
            mainPageView.Pages.Insert(0, devicePage);
        }
    }

    void Status_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        Application.DoEvents();

        // Clamped to 0–100: e.g. 150 shows as 100; zero or less also collapses the bar and clears
        // the status text.
        pbOperationStatus.Value1 = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        pbOperationStatus.Visibility = (e.ProgressPercentage <= 0) ? ElementVisibility.Collapsed : ElementVisibility.Visible;

        if (e.ProgressPercentage <= 0)
            lblStatus.Text = string.Empty;
    }

    void MessageText_TextChanged(object sender, EventArgs e)
    {
        Application.DoEvents();
        lblStatus.Text = AppContext.GetMessageQueue().MessageText;
    }

    #region Events

    void MainForm2_Shown(object sender, EventArgs e)
    {
        ShownContext context = new ShownContext();
        context.owner = this;
        context.sender = sender;
        context.eventArgs = e;

        UpdatePages();
        // Picks whichever page is now first, such as the help page or the reinserted device page.
        mainPageView.SelectedPage = mainPageView.Pages.FirstOrDefault();
        mainPageView.Visible = true;

        AppContext.Subscribe(new EventHandler<EventArgs>(context.HandleEvent));
    }

    void pbRALogo_Click(object sender, EventArgs e)
    {
        Process.Start(LicenseGuard.IsLicenseExempt() ? StringTable.Get(-2109390529) : StringTable.Get(-2109390120));
    }

    void InitializePages()
    {
        ControlExtensions.DockControlFill(monitorPage, new MainForm4());
        if (AppContext.LicenseType != StringTable.Get(-2109390183))
        {
            ControlExtensions.DockControlFill(scanPage, new MainForm());
        }

        ControlExtensions.DockControlFill(toolsPage, new ToolsPanel());

        if (AppContext.LicenseType == StringTable.Get(-2109390183))
            mainPageView.Pages.Remove(scanPage);

        ControlExtensions.DockControlFill(logPage, new LogPanel());
        // Runs the selection handler once so the designer's initially selected device page gets
        // its view during construction.
        pageView_SelectedPageChanged(this, EventArgs.Empty);
    }

    void pageView_SelectedPageChanged(object sender, EventArgs e)
    {
        if (mainPageView.SelectedPage == exitPage)
        {
            Application.Exit();
        }

        if (mainPageView.SelectedPage == devicePage)
        {
            // An existing view is refreshed rather than rebuilt; the page is filled only while
            // empty.
            if (devicePage.Controls.Count > 0)
            {
                ((RadioManagerForm)devicePage.Controls[0]).UpdateControlStates();
            }

            if (devicePage.Controls.Count == 0)
                AttachUcCachedDevices();
        }
    }

    void AttachUcCachedDevices()
    {
        // Clearing first keeps the RadioManagerForm at Controls[0], where
        // pageView_SelectedPageChanged casts it.
        devicePage.Controls.Clear();

        var view = new RadioManagerForm();
        ControlExtensions.DockControlFill(devicePage, view);
        view.ReloadKinds();
    }

    void MainForm2_Resize(object sender, EventArgs e)
    {
        // Keeps the panel 50 pixels above the parent's bottom and 8 short of its right edge; e.g.
        // parent height 740 with Top 23 gives Height 667.
        ClientLocatinPanel.Height = ClientLocatinPanel.Parent.Height - ClientLocatinPanel.Top - 50;
        ClientLocatinPanel.Width = ClientLocatinPanel.Parent.Width - ClientLocatinPanel.Left - 8;
    }

    #endregion

    private sealed partial class PageContext
    {
        public MainForm2 owner;
        public RadPageViewPage page;
    }

    private sealed partial class ShownContext
    {
        /// <summary>
        /// The Shown event's sender and arguments are kept with the form for context.HandleEvent,
        /// which is subscribed through AppContext.
        /// </summary>
        public MainForm2 owner;
        public object sender;
        public EventArgs eventArgs;
    }
}
