// Stand-in for Telerik UI for WinForms (not served by any registry): drop-down, list and list view
// controls over ComboBox, ListBox and ListView, with typed item collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }

        public int Position { get; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    /// <summary>A typed view of a Windows Forms item list (tab pages, list items, tree nodes ...).</summary>
    public class RadCollection<T> : IEnumerable<T>
    {
        internal readonly IList List;

        internal RadCollection(IList list) { List = list; }

        public int Count => List.Count;
        public T this[int index] => (T)List[index];
        public void Add(T item) { Adopt(item); List.Add(item); }
        public void AddRange(IEnumerable<T> items) { foreach (var item in items.ToList()) Add(item); }
        public virtual void Insert(int index, T item) { Adopt(item); List.Insert(index, item); }
        public void Remove(T item) => List.Remove(item);
        public void RemoveAt(int index) => List.RemoveAt(index);
        public void Clear() => List.Clear();
        public bool Contains(T item) => List.Contains(item);
        public int IndexOf(T item) => List.IndexOf(item);
        public IEnumerator<T> GetEnumerator() => List.Cast<T>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal virtual void Adopt(T item) { }
    }

    public class RadListDataItem
    {
        internal IList Owner;
        private string text;

        public RadListDataItem() : this(string.Empty, null) { }

        /// <summary>A plain text item is its own value.</summary>
        public RadListDataItem(string text) : this(text, text) { }

        public RadListDataItem(string text, object value)
        {
            this.text = text;
            Value = value;
        }

        public object Value { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get => text;
            set
            {
                text = value;
                int index = Owner?.IndexOf(this) ?? -1;
                if (index >= 0) Owner[index] = this; // redraws the entry
            }
        }

        public override string ToString() => text;
    }

    public class DescriptionTextListDataItem : RadListDataItem
    {
        public DescriptionTextListDataItem() { }

        public DescriptionTextListDataItem(string text, string descriptionText, object value) : base(text, value)
        {
            this.descriptionText = descriptionText;
        }

        private readonly string descriptionText;

        public override string ToString() => string.IsNullOrEmpty(descriptionText) ? Text : Text + " - " + descriptionText;
    }

    public class RadListDataItemCollection : RadCollection<RadListDataItem>
    {
        internal RadListDataItemCollection(IList list) : base(list) { }

        public void Add(string text) => Add(new RadListDataItem(text));
        public void AddRange(IEnumerable<string> texts) => AddRange(texts.Select(t => new RadListDataItem(t)));
        public int IndexOf(string text) => Array.FindIndex(this.ToArray(), i => i.Text == text);

        internal override void Adopt(RadListDataItem item) => item.Owner = List;
    }

    /// <summary>The element that draws one list entry.</summary>
    public class RadListVisualItem : RadItem
    {
        public RadListDataItem Data { get; internal set; }
    }

    public class DescriptionTextListVisualItem : RadListVisualItem
    {
        public RadElement Separator { get; } = new RadElement();
    }

    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem visualItem) { VisualItem = visualItem; }

        public RadListVisualItem VisualItem { get; }
    }

    public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs args);

    public class CreatingVisualListItemEventArgs : EventArgs
    {
        public RadListVisualItem VisualItem { get; set; }
    }

    public delegate void CreatingVisualListItemEventHandler(object sender, CreatingVisualListItemEventArgs args);

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        public RadDropDownList() { Items = new RadListDataItemCollection(base.Items); }

        public new RadListDataItemCollection Items { get; }
        public new RadListDataItem SelectedItem { get => base.SelectedItem as RadListDataItem; set => base.SelectedItem = value; }
        public new object SelectedValue { get => SelectedItem?.Value; set => SelectedItem = Items.FirstOrDefault(i => Equals(i.Value, value)); }
        /// <summary>
        /// Stored only; the drop-down opens without animation.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }
        public int DefaultItemsCountInDropDown { get => MaxDropDownItems; set => MaxDropDownItems = value; }

        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;

        /// <summary>The combo box draws its entries itself, without visual items to format.</summary>
        public event VisualListItemFormattingEventHandler VisualListItemFormatting { add { } remove { } }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A list box whose entries are drawn from visual items that the app may create and
    /// format (padding, images), as the Telerik list does.</summary>
    public class RadListControl : ListBox, ISupportInitialize
    {
        private readonly ConditionalWeakTable<RadListDataItem, RadListVisualItem> visuals = new ConditionalWeakTable<RadListDataItem, RadListVisualItem>();
        private SortStyle sortStyle;

        public RadListControl()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            Items = new RadListDataItemCollection(base.Items);
        }

        public new RadListDataItemCollection Items { get; }
        public new RadListDataItem SelectedItem { get => base.SelectedItem as RadListDataItem; set => base.SelectedItem = value; }
        public new object SelectedValue { get => SelectedItem?.Value; set => SelectedItem = Items.FirstOrDefault(i => Equals(i.Value, value)); }
        /// <summary>
        /// Stored only; item heights come from OnMeasureItem instead.
        /// </summary>
        public bool AutoSizeItems { get; set; }

        /// <summary>A list box sorts ascending only; a descending order is kept.</summary>
        public SortStyle SortStyle { get => sortStyle; set { sortStyle = value; Sorted = value == SortStyle.Ascending; } }

        public new event PositionChangedEventHandler SelectedIndexChanged;
        public event CreatingVisualListItemEventHandler CreatingVisualListItem;
        public event VisualListItemFormattingEventHandler VisualItemFormatting;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
        }

        private RadListVisualItem FormatVisual(int index)
        {
            if (index < 0 || index >= base.Items.Count || !(base.Items[index] is RadListDataItem data)) return null;
            var visual = visuals.GetValue(data, d =>
            {
                var args = new CreatingVisualListItemEventArgs();
                CreatingVisualListItem?.Invoke(this, args);
                return args.VisualItem ?? new RadListVisualItem();
            });
            visual.Data = data;
            VisualItemFormatting?.Invoke(this, new VisualItemFormattingEventArgs(visual));
            return visual;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            var visual = FormatVisual(e.Index);
            int height = Font.Height;
            if (visual != null)
            {
                foreach (var image in visual.Children.OfType<ImagePrimitive>().Where(i => i.Image != null))
                    height = Math.Max(height, image.Image.Height + image.Padding.Vertical);
                height += visual.Padding.Vertical;
            }
            e.ItemHeight = Math.Min(height, 255);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                var visual = FormatVisual(e.Index);
                var padding = visual?.Padding ?? Padding.Empty;
                foreach (var image in visual?.Children.OfType<ImagePrimitive>().Where(i => i.Image != null) ?? Enumerable.Empty<ImagePrimitive>())
                    e.Graphics.DrawImage(image.Image, e.Bounds.X + image.Padding.Left, e.Bounds.Y + image.Padding.Top);
                var bounds = new Rectangle(e.Bounds.X + padding.Left, e.Bounds.Y + padding.Top, e.Bounds.Width - padding.Horizontal, e.Bounds.Height - padding.Vertical);
                TextRenderer.DrawText(e.Graphics, GetItemText(base.Items[e.Index]), e.Font, bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public enum ListViewType { ListView, IconsView, DetailsView }

    public class ListViewDetailColumn : ColumnHeader
    {
        public ListViewDetailColumn() { }

        public ListViewDetailColumn(string name) : this(name, name) { }

        public ListViewDetailColumn(string name, string headerText)
        {
            Name = name;
            Text = headerText;
        }

        public string HeaderText { get => Text; set => Text = value; }
        /// <summary>
        /// The width is truncated to whole pixels here, whereas a Telerik column keeps a fractional
        /// width.
        /// </summary>
        public new float Width { get => base.Width; set => base.Width = (int)value; }
    }

    /// <summary>A row; cells are read and written by column index.</summary>
    public class ListViewDataItem : ListViewItem
    {
        public object Value { get; set; }

        /// <summary>
        /// Only numeric column indexes are accepted here, whereas the Telerik item can also be
        /// indexed by column.
        /// </summary>
        public string this[int column]
        {
            get => column < SubItems.Count ? SubItems[column].Text : null;
            set
            {
                while (SubItems.Count <= column) SubItems.Add(string.Empty);
                SubItems[column].Text = value;
            }
        }
    }

    public class ListViewDataItemCollection : RadCollection<ListViewDataItem>
    {
        internal ListViewDataItemCollection(IList list) : base(list) { }

        public void Add(string text) => Add(new ListViewDataItem { Text = text });
    }

    public class RadListView : ListView, ISupportInitialize
    {
        private ListViewType viewType = ListViewType.ListView;

        public RadListView()
        {
            FullRowSelect = true;
            Columns = new RadCollection<ListViewDetailColumn>(base.Columns);
            Items = new ListViewDataItemCollection(base.Items);
        }

        public new RadCollection<ListViewDetailColumn> Columns { get; }
        public new ListViewDataItemCollection Items { get; }
        /// <summary>
        /// Both are stored only: the list view's spacing and header height stay as Windows Forms
        /// draws them.
        /// </summary>
        public int ItemSpacing { get; set; }
        public float HeaderHeight { get; set; }

        public ListViewType ViewType
        {
            get => viewType;
            set
            {
                viewType = value;
                View = value == ListViewType.DetailsView ? View.Details : value == ListViewType.IconsView ? View.LargeIcon : View.List;
            }
        }

        public int SelectedIndex
        {
            get => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;
            set
            {
                SelectedIndices.Clear();
                if (value >= 0) SelectedIndices.Add(value);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
