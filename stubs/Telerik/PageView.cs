// Stand-in for Telerik UI for WinForms (not served by any registry): the page view over
// TabControl / TabPage, with its strip element and page items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum PageViewMode { Strip, Stack, Outlook, ExplorerBar, Backstage }

    [Flags]
    public enum StripViewButtons { None = 0, Scroll = 1, Close = 2, ItemList = 4, All = 7 }

    public enum StripViewAlignment { Top, Bottom, Left, Right }

    public enum PageViewContentOrientation { Auto, Horizontal, Vertical180, Vertical270 }

    public enum StripViewItemFitMode { None, Fill, Shrink, ShrinkAndFill }

    public class RadPageViewPage : TabPage
    {
        public RadPageViewPage() { Item = new RadPageViewItem(this); }

        public RadPageViewPage(string text) : this() { Text = text; }

        public SizeF ItemSize { get; set; }
        internal RadPageViewItem Item { get; }
    }

    /// <summary>The tab of a page; it carries the page's name.</summary>
    public class RadPageViewItem : RadItem
    {
        private readonly RadPageViewPage page;

        internal RadPageViewItem(RadPageViewPage page) { this.page = page; }

        public override string Name { get => page.Name; set => page.Name = value; }
        public RadPageViewItemButtonsPanel ButtonsPanel { get; } = new RadPageViewItemButtonsPanel();
    }

    public class RadPageViewItemButtonsPanel : RadElement
    {
        public Size ButtonsSize { get; set; }
    }

    public class RadPageViewStripElement : RadItem
    {
        private readonly RadPageView owner;
        private StripViewAlignment stripAlignment;

        internal RadPageViewStripElement(RadPageView owner) { this.owner = owner; }

        public IEnumerable<RadPageViewItem> Items => owner.Pages.Select(p => p.Item);
        /// <summary>
        /// Like the fit mode and close button below, this is stored only and has no effect on the
        /// tabs.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
        public PageViewContentOrientation ItemContentOrientation { get; set; }
        public bool ShowItemCloseButton { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }

        public StripViewAlignment StripAlignment
        {
            get => stripAlignment;
            set { stripAlignment = value; owner.Alignment = (TabAlignment)(int)value; }
        }
    }

    public class RadPageViewPageCollection : RadCollection<RadPageViewPage>
    {
        private readonly TabControl.TabPageCollection pages;

        internal RadPageViewPageCollection(TabControl.TabPageCollection pages) : base(pages) { this.pages = pages; }

        /// <summary>Mono's tab pages insert through the typed call only.</summary>
        public override void Insert(int index, RadPageViewPage item) => pages.Insert(index, item);
    }

    public class RadPageView : TabControl, ISupportInitialize
    {
        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(TabPages);
            ViewElement = new RadPageViewStripElement(this);
        }

        public RadElement GetChildAt(int index) => index == 0 ? ViewElement : throw new ArgumentOutOfRangeException(nameof(index));
        public RadPageViewPageCollection Pages { get; }
        public RadPageViewStripElement ViewElement { get; }
        /// <summary>
        /// This is only stored, and the control always draws tabs, while Telerik lays pages out by
        /// this mode.
        /// </summary>
        public PageViewMode ViewMode { get; set; }
        public RadPageViewPage SelectedPage { get => SelectedTab as RadPageViewPage; set => SelectedTab = value; }

        public event EventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
