// Stand-in for Telerik UI for WinForms (not served by any registry): the element tree that the
// app's designer code reaches through GetChildAt() casts. An element bound to a control or to a
// strip item passes text, font, colours, alignment and visibility on to it; other settings are kept.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum RadDropDownStyle { DropDown, DropDownList }

    public sealed class RadProperty
    {
        internal RadProperty() { }
    }

    public class RadElement
    {
        internal Control Host;
        internal ToolStripItem StripItem;
        private ElementVisibility visibility;
        private string name;

        public Collection<RadElement> Children { get; } = new Collection<RadElement>();

        public virtual string Name { get => name; set => name = value; }

        public Padding Padding { get; set; }

        public bool IsDisposed { get; internal set; }

        public ElementVisibility Visibility
        {
            get => visibility;
            set
            {
                visibility = value;
                if (StripItem != null) StripItem.Visible = value == ElementVisibility.Visible;
            }
        }

        public event EventHandler Click;

        public RadElement GetChildAt(int index) => Children[index];

        /// <summary>Themes are not drawn here: only the default state's fore colour takes effect.</summary>
        public void SetThemeValueOverride(RadProperty property, object value, string state)
        {
            if (property == RadItem.ForeColorProperty && string.IsNullOrEmpty(state) && this is VisualElement v)
                v.ForeColor = (Color)value;
        }

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        internal void Apply(Action<Control> toControl, Action<ToolStripItem> toItem)
        {
            if (Host != null) toControl(Host);
            if (StripItem != null) toItem(StripItem);
        }
    }

    public class RootRadElement : RadElement
    {
        /// <summary>
        /// Stored only; no shape is applied to the control in this stub.
        /// </summary>
        public bool ApplyShapeToControl { get; set; }

        public Size MinSize { get => Host.MinimumSize; set => Host.MinimumSize = value; }
    }

    public class VisualElement : RadElement
    {
        private Font font;
        private Color foreColor, backColor;

        public Font Font
        {
            get => Host?.Font ?? StripItem?.Font ?? font;
            set { font = value; Apply(c => c.Font = value, i => i.Font = value); }
        }

        public Color ForeColor
        {
            get => Host?.ForeColor ?? StripItem?.ForeColor ?? foreColor;
            set { foreColor = value; Apply(c => c.ForeColor = value, i => i.ForeColor = value); }
        }

        public Color BackColor
        {
            get => Host?.BackColor ?? StripItem?.BackColor ?? backColor;
            set { backColor = value; Apply(c => c.BackColor = value, i => i.BackColor = value); }
        }

        internal static void Align(Control c, ContentAlignment value)
        {
            if (c is Label label) label.TextAlign = value;
            else if (c is ButtonBase button) button.TextAlign = value;
        }
    }

    public class RadItem : VisualElement
    {
        public static readonly RadProperty ForeColorProperty = new RadProperty();
        private string text = string.Empty;

        public string Text
        {
            get => Host?.Text ?? StripItem?.Text ?? text;
            set { text = value; Apply(c => c.Text = value, i => i.Text = value); }
        }

        /// <summary>The strip entry that shows this item in a status strip or drop-down.</summary>
        internal virtual ToolStripItem CreateStripItem() => new ToolStripStatusLabel();

        internal ToolStripItem Attach()
        {
            StripItem = CreateStripItem();
            StripItem.Text = text;
            StripItem.Visible = Visibility == ElementVisibility.Visible;
            StripItem.Click += (s, e) => PerformClick();
            return StripItem;
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class BorderPrimitive : VisualElement
    {
        /// <summary>
        /// These widths and the opacity are stored but nothing draws this border in this stub,
        /// unlike Telerik, which paints it.
        /// </summary>
        public float Width { get; set; }
        public float LeftWidth { get; set; }
        public float TopWidth { get; set; }
        public float RightWidth { get; set; }
        public float BottomWidth { get; set; }
        public double Opacity { get; set; }
    }

    public class TextPrimitive : VisualElement
    {
        private ContentAlignment textAlignment;

        public ContentAlignment TextAlignment
        {
            get => textAlignment;
            set { textAlignment = value; Apply(c => Align(c, value), i => i.TextAlign = value); }
        }
    }

    public class ImagePrimitive : VisualElement
    {
        public Image Image { get; set; }
        public ContentAlignment Alignment { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Primitives;

    /// <summary>Builds the element layout that designer code walks under a control.</summary>
    internal static class ElementLayout
    {
        /// <summary>root -> main element (bound to the control) -> [fill, border, third], where the
        /// default third is a content element [image, text primitive bound to the control].</summary>
        internal static RootRadElement Build(Control host, RadElement main, RadElement third = null)
        {
            var root = new RootRadElement { Host = host };
            main.Host = host;
            main.Children.Add(new VisualElement());
            main.Children.Add(new BorderPrimitive());
            if (third == null)
            {
                third = new RadElement();
                third.Children.Add(new ImagePrimitive());
                third.Children.Add(new TextPrimitive { Host = host });
            }
            main.Children.Add(third);
            root.Children.Add(main);
            return root;
        }
    }

    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }

    public class RadLabelElement : RadItem
    {
        private ContentAlignment textAlignment;

        public ContentAlignment TextAlignment
        {
            get => textAlignment;
            set { textAlignment = value; Apply(c => Align(c, value), i => i.TextAlign = value); }
        }

        /// <summary>
        /// These settings are stored only and change neither sizing, wrapping nor mnemonic handling
        /// of the bound label.
        /// </summary>
        public bool AutoSize { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public bool TextWrap { get; set; }
        public bool UseMnemonic { get; set; }
    }

    public class RadButtonElement : RadItem
    {
        internal override ToolStripItem CreateStripItem() => new ToolStripButton();
    }

    public class RadMenuItem : RadItem
    {
        internal override ToolStripItem CreateStripItem() => new ToolStripMenuItem();
    }

    public class RadProgressBarElement : RadItem
    {
        private int value1;

        public RadProgressBarElement() { IndicatorElement1 = new VisualElement(); }

        public VisualElement IndicatorElement1 { get; }

        public int Value1
        {
            get => value1;
            set
            {
                value1 = value;
                if (StripItem is ToolStripProgressBar item) item.Value = value;
            }
        }

        public ContentAlignment Alignment { get; set; }
        public bool AutoSize { get; set; }
        public Rectangle Bounds { get; set; }
        public Color SeparatorColor1 { get; set; }
        public Color SeparatorColor2 { get; set; }
        public Color SeparatorColor3 { get; set; }
        public Color SeparatorColor4 { get; set; }
        public int SeparatorGradientAngle { get; set; }
        public float SeparatorGradientPercentage1 { get; set; }
        public float SeparatorGradientPercentage2 { get; set; }
        public int SeparatorNumberOfColors { get; set; }
        public int StepWidth { get; set; }
        public int SweepAngle { get; set; }

        internal override ToolStripItem CreateStripItem() => new ToolStripProgressBar { Value = value1, Size = Bounds.Size };
    }
}
