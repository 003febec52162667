/*
 * Lays out a tabbed tool window: each toolbar button creates a child form and docks it to fill the
 * content panel of its own page. Which pages are present is decided in three steps. The
 * constructor handles the provisioning page, OnCreateControl handles the licence and edition
 * cases, and VisibleChanged keeps the narrowband page in line with the INI setting. Each page
 * change re-spaces the button rows and reloads the log page.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed partial class MainForm4 : Form
{
	public MainForm4()
	{
		// Must run before anything else here, since it creates PageView, OptionalPage and
		// radPanel10, which the next lines use.
		InitializeComponent();
		// When HideProvisioningPage is set the page is removed before any content is created, so ProvisionForm is
		// only built when the page will be shown.
		if (AppContext.HideProvisioningPage)
		{
			this.PageView.Pages.Remove(OptionalPage);
		}
		else
		{
			ControlExtensions.DockControlFill(radPanel10, new ProvisionForm());
		}
	}

	protected override void OnCreateControl()
	{
		base.OnCreateControl();
		if (LicenseGuard.cdv())
		{
			LicenseGuard.cdv(this);
		}
		// In this edition every page is dropped and only OptionalPage is added back, so the help
		// page becomes the only tab.
		if (AppContext.crq == "suElvadex")
		{
			PageView.Pages.Clear();
			PageView.Pages.Add(OptionalPage);
		}
		// Replaces the designer's default selection with whatever page is now first;
		// FirstOrDefault yields null if no pages remain.
		PageView.SelectedPage = PageView.Pages.FirstOrDefault();
	}

	/// <summary>
	/// Predicate for Pages.Any, telling whether rpvPage10 is currently one of the pages.
	/// </summary>
	private bool isPage1(RadPageViewPage p) => p == rpvPage10;

	/// <summary>
	/// Starts FlashBurn.exe without the shell and with no console window; disposing the Process
	/// object at the end of the using block does not stop the program it started.
	/// </summary>
	private void button8_Click(object sender, EventArgs e)
	{

		using (var proc = new System.Diagnostics.Process())
		{
			proc.StartInfo.RedirectStandardOutput = false;
			proc.StartInfo.UseShellExecute = false;
			proc.StartInfo.CreateNoWindow = true;
			// BaseFolder must end with a path separator, since the subfolder is appended by plain
			// concatenation.
			proc.StartInfo.FileName = AppContext.BaseFolder + @"FlashBurn\FlashBurn.exe";
			if (!File.Exists(proc.StartInfo.FileName))
			{
				MessageBox.Show("檔案不存在:" + proc.StartInfo.FileName);
				return;
			}
			// The working directory is switched only for the Start call so the tool resolves its
			// own relative files, then restored to BaseFolder; it is not restored if Start throws.
			Environment.CurrentDirectory = AppContext.BaseFolder + @"FlashBurn";
			proc.Start();
			Environment.CurrentDirectory = AppContext.BaseFolder;
		}
	}

	/// <summary>
	/// Starts the .bin file itself as the process target, after the same existence check as
	/// button8_Click.
	/// </summary>
	private void Button2_Click(object s, EventArgs e)
	{
		var file = AppContext.BaseFolder + @"FlashBurn\elvadex3_main_app.bin";
		if (!File.Exists(file))
		{
			MessageBox.Show("檔案不存在:" + file);
			return;
		}
		var proc = new System.Diagnostics.Process();
		proc.StartInfo.FileName = file;
		proc.Start();
	}

	/// <summary>
	/// Unlike the other handlers, this one reuses one ToolWindow kept in the application cache
	/// under a fixed key, so later clicks show the same instance with its state kept.
	/// </summary>
	private void Button3_Click(object sender, EventArgs e)
	{
		Form form = AppContext.GetCachedForm(StringTable.bpv(-2109386215));
		if (form == null)
		{
			form = new ToolWindow();
			AppContext.CacheForm(StringTable.bpv(-2109386215), form);
		}
		ControlExtensions.DockControlFill(panel1, form);
	}

	/// <summary>
	/// Here and in the handlers below, a new form instance is created on every click.
	/// </summary>
	private void b2_4_Click(object s, EventArgs e) =>
		ControlExtensions.DockControlFill(panel1, new SnmpWalkForm());

	private void button7_Click(object s, EventArgs e) =>
		ControlExtensions.DockControlFill(panel1, new SerialBridgeForm());

	private void b1_3_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel4, new ScanView());

	private void b1_2_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel4, new DeviceSearchForm());

	private void b1_1_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel4, new HostMonitorForm());

	private void b1_4_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel4, new NetworkStatusForm());

	private void b1_5_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel4, new ScannerView());

	private void b2_17_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(panel1, new FilterView());

	private void button21_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(panel1, new MainForm3());

	private void button19_Click(object s, EventArgs e)
	{
		var settings = DefaultSettings.ReadFromIni();
		// The server takes an address (--ip) and an interface, not the SFTP login: it listens on
		// the SFTP server address of the settings, with tracing on.
		new CommandLineProcess().StartWithOptions(settings.SFTP.IPAddress, null, null, true, false, false);
	}

	private void MainForm4_VisibleChanged(object s, EventArgs e)
	{
		// Skipped under the licence check or the "suElvadex" edition, because those paths already
		// fixed the page set in OnCreateControl and must not have the narrowband page put back.
		if (LicenseGuard.cdv() || AppContext.crq == "suElvadex")
		{
			return;
		}
		var ini = DefaultSettings.ReadFromIni();
		// The XOR is true only when the setting and the page's presence disagree. Enabled with the
		// page absent gives true^false, so the page is inserted; disabled with the page present
		// gives false^true, so it is removed. When they agree nothing changes, so repeated
		// visibility changes never add the page twice.
		if (ini.Narrowband.Enabled ^ this.PageView.Pages.Any(isPage1))
		{
			if (!ini.Narrowband.Enabled)
			{
				this.PageView.Pages.Remove(this.rpvPage10);
			}
			if (ini.Narrowband.Enabled)
			{
				// Index 2 places the page third, after the first two pages currently in the
				// collection.
				this.PageView.Pages.Insert(2, this.rpvPage10);
			}
		}
	}

	/// <summary>
	/// Runs on every page change and re-spaces all four button rows with a gap of 5, whichever page
	/// is selected. Buttons left out of these arrays keep their designer positions.
	/// </summary>
	private void PageView_SelectedPageChanged(object sender, EventArgs e)
	{
		if (AppContext.HideNarrowbandSetupButton)
		{
			b3_2.Visible = false;
			// Lets the hide take effect before the row holding b3_2 is re-arranged below.
			Application.DoEvents();
		}

		ControlExtensions.ArrangeHorizontallyArray(5, new Control[] { b2_17, b2_12, b2_1, b2_3, b2_4, b2_5, b2_6, b2_7 });

		ControlExtensions.ArrangeHorizontallyArray(5, new Control[] { b3_1, b3_2, b3_3, b3_4, b3_11, b3_13 });

		ControlExtensions.ArrangeHorizontallyArray(5, new Control[] { b1_4, b1_1, b1_3, b1_2 });

		ControlExtensions.ArrangeHorizontallyArray(5, new Control[] { b4_2, b4_1, b4_5, b4_8, b4_7, b4_6 });

		// The Log page gets a fresh MainForm5 each time it is selected.
		if (this.PageView.SelectedPage == rpvPage11)
		{
			ControlExtensions.DockControlFill(radPanel13, new MainForm5());
		}
	}

	/// <summary>
	/// Buttons on the handheld-device page all dock into radPanel14.
	/// </summary>
	private void b4_5_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel14, new CalculatorForm2());

	private void b4_2_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel14, new DataSizeCalculatorForm());

	private void b4_1_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel14, new AudioView());

	private void b4_7_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel14, new DecibelConverterForm());

	private void b4_8_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel14, new CalculatorForm());

	private void b4_6_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel14, new LinkBudgetForm());

	/// <summary>
	/// Buttons on the LTE page all dock into radPanel12, below its toolbar.
	/// </summary>
	private void b3_1_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new SettingsView());

	private void b3_2_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new NarrowbandSetupForm());

	private void b3_3_Click(object sender, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new ProtocolTesterForm());

	private void b3_4_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new SendMessageForm());

	private void b3_11_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new LogView());

	private void b3_13_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new MemoryView());

	private void b3_14_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new NetConfForm());

	private void b3_16_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel12, new SshBatchForm());

	/// <summary>
	/// Both audio IO buttons share radPanel16 as their content area.
	/// </summary>
	private void b14_1_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel16, new ToolsView());

	private void b14_2_Click(object s, EventArgs e) => ControlExtensions.DockControlFill(radPanel16, new NoticeView());
}
