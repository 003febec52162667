using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using Telerik.WinControls.UI;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The main window's pages follow the licence type.</summary>
    public class MainWindowTests
    {
        [Fact]
        public void ALicensedWindowHasItsPagesAndAnUnlicensedOneOnlyHelpAndExit()
        {
            // The full licence family, as a test may set it (DESIGN.md, "Licence").
            AppContext.LicenseType = StringTable.Get(-2109390110);
            using (var form = new MainForm2())
            {
                form.Show();
                // Lets the pages added on Show settle before they are checked.
                Application.DoEvents();
                var pages = form.mainPageView.Pages;
                Assert.Contains(form.monitorPage, pages);
                Assert.Contains(form.scanPage, pages);
                Assert.Contains(form.toolsPage, pages);
                Assert.Contains(form.logPage, pages);
                Assert.IsType<MainForm4>(form.monitorPage.Controls[0]);
                Assert.IsType<MainForm>(form.scanPage.Controls[0]);
                Assert.IsType<ToolsPanel>(form.toolsPage.Controls[0]);
                Assert.IsType<LogPanel>(form.logPage.Controls[0]);
            }

            AppContext.LicenseType = null;
            using (var form = new MainForm2())
            {
                form.Show();
                Application.DoEvents();
                var pages = form.mainPageView.Pages.ToList();
                Assert.Equal(2, pages.Count);
                Assert.IsType<HelpPanel>(pages[0].Controls[0]);
                Assert.Same(form.exitPage, pages[1]);
                // Without a licence, the help page is the selected one.
                Assert.Same(pages[0], form.mainPageView.SelectedPage);
            }
        }

        /// <summary>Clicks each named button on its page and finds the view it names shown.</summary>
        private static void ClickEach(Form form, params object[] buttonsAndViews)
        {
            form.Show();
            for (int i = 0; i < buttonsAndViews.Length; i += 2)
            {
                var button = FormDriver.Field<Button>(form, (string)buttonsAndViews[i]);
                var page = button.Parent;
                // Walks up to the page holding the button; that page's parent is taken to be its
                // RadPageView.
                while (page != null && !(page is RadPageViewPage))
                    page = page.Parent;
                // A button outside any page is clicked as it is.
                if (page != null)
                    ((RadPageView)page.Parent).SelectedPage = (RadPageViewPage)page;
                button.PerformClick();
                Application.DoEvents();
                // Arguments alternate button name and view type; an odd count throws here.
                var view = (Type)buttonsAndViews[i + 1];
                // Matches the exact type, not a subclass, and only a visible control.
                Assert.True(form.GetDescendantControls().Any(c => c.GetType() == view && c.Visible), view.Name);
            }
        }

        [Fact]
        public void EachButtonOfTheMonitorPageOpensItsView()
        {
            // The narrowband tools' page shows only when narrowband is enabled in the settings. The
            // buttons that start outside programs (b2_1, b2_3, b2_7) are in ExternalToolsTests.
            Directory.CreateDirectory(SettingsManager.SettingsPath);
            var settings = DefaultSettings.ReadFromIni();
            // Needed for b3_2, whose page shows only with narrowband enabled.
            settings.Narrowband.Enabled = true;
            DefaultSettings.WriteToIni(settings);
            using (var form = new MainForm4())
                ClickEach(form, "b1_1", typeof(HostMonitorForm), "b1_2", typeof(DeviceSearchForm), "b1_3", typeof(ScanView),
                    "b1_4", typeof(NetworkStatusForm), "b1_5", typeof(ScannerView), "b2_17", typeof(FilterView),
                    "b2_12", typeof(MainForm3), "b2_4", typeof(SnmpWalkForm), "b2_5", typeof(ToolWindow),
                    "b2_6", typeof(SerialBridgeForm), "b14_1", typeof(ToolsView), "b14_2", typeof(NoticeView),
                    "b3_1", typeof(SettingsView), "b3_2", typeof(NarrowbandSetupForm), "b3_3", typeof(ProtocolTesterForm),
                    "b3_4", typeof(SendMessageForm), "b3_11", typeof(LogView), "b3_13", typeof(MemoryView),
                    "b3_14", typeof(NetConfForm), "b3_16", typeof(SshBatchForm), "b4_1", typeof(AudioView),
                    "b4_2", typeof(DataSizeCalculatorForm), "b4_5", typeof(CalculatorForm2), "b4_6", typeof(LinkBudgetForm),
                    "b4_7", typeof(DecibelConverterForm), "b4_8", typeof(CalculatorForm));
        }
    }
}
