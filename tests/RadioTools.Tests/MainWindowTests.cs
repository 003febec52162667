using System.Linq;
using System.Windows.Forms;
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
                Assert.Same(pages[0], form.mainPageView.SelectedPage);
            }
        }
    }
}
