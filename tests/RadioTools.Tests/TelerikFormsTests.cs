using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

// Mono's Windows Forms and libgdiplus are not thread-safe: forms shown from parallel test classes
// crash the test host, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RadioTools.Tests
{
    /// <summary>App forms built on the Telerik stand-in, shown under Xvfb.</summary>
    public class TelerikFormsTests
    {
        [Fact]
        public void OptionDialogReturnsTheChosenOptionOnlyAfterASelection()
        {
            var options = new Dictionary<string, object> { { "Serial", 7 }, { "TCP", 9 } };
            using (var dialog = new OptionSelectionDialog("title", "pick one", options))
            {
                dialog.Show();
                var list = dialog.Controls.OfType<RadDropDownList>().Single();
                var ok = dialog.Controls.OfType<RadButton>().Single(b => b.DialogResult == DialogResult.OK);
                Assert.False(ok.Enabled);
                Assert.Null(dialog.SelectedOptionValue);

                list.SelectedIndex = 1;
                Assert.True(ok.Enabled);
                ok.PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(1, dialog.SelectedOptionIndex);
                Assert.Equal(9, dialog.SelectedOptionValue);
                Assert.Equal("TCP", dialog.SelectionOptionText);
            }
        }

        [Fact]
        public void PageViewReportsEachPageChange()
        {
            using (var form = new Form())
            {
                var view = new RadPageView();
                view.Pages.Add(new RadPageViewPage("a"));
                view.Pages.Add(new RadPageViewPage("b"));
                form.Controls.Add(view);
                form.Show();
                var seen = new List<string>();
                view.SelectedPageChanged += (s, e) => seen.Add(view.SelectedPage.Text);

                view.SelectedPage = view.Pages[1];
                view.Pages.Insert(0, new RadPageViewPage("c"));
                view.SelectedPage = view.Pages[0];

                Assert.Equal(new[] { "b", "c" }, seen);
                Assert.Equal(new[] { "c", "a", "b" }, view.Pages.Select(p => p.Text));
            }
        }

        // A description loses its tags; its section header shows as much as fits, ending with the
        // omission mark, and a header button to open the section.
        [Fact]
        public void TypeDetailsShowTheDescriptionShortenedInTheHeader()
        {
            using (var form = new Form())
            {
                var panel = new TypeDetailsPanel();
                form.Controls.Add(panel);
                form.Show();
                panel.SetDescription(string.Concat(Enumerable.Repeat("The <b>interface</b> speed in bits per second. ", 6)));

                var section = FormDriver.Field<RadCollapsiblePanel>(panel, "sp_msg");
                Assert.Equal(string.Concat(Enumerable.Repeat("The interface speed in bits per second. ", 6)), panel.GetDescription());
                Assert.StartsWith("The interface speed", section.HeaderText);
                Assert.EndsWith("...", section.HeaderText);
                Assert.Equal(Telerik.WinControls.ElementVisibility.Visible, section.CollapsiblePanelElement.HeaderElement.HeaderButtonElement.Visibility);

                // a panel narrower than the header button leaves only the omission mark
                panel.Width = 30;
                panel.SetDescription("Interface speed");
                Assert.Equal("...", section.HeaderText);
            }
        }
    }
}
