// Stand-in for Telerik UI for WinForms (not served by any registry): each control is the plain
// System.Windows.Forms control doing the same job, with the members the app calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
    /// <summary>Themes only change the look, so no theme is loaded.</summary>
    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }

        /// <summary>
        /// Always false here, and no theme is loaded, whereas Telerik loads the named theme
        /// package.
        /// </summary>
        public static bool LoadPackageResource(string resourcePath) => false;
    }

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public static class RadMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            var map = new[] { MessageBoxIcon.None, MessageBoxIcon.Information, MessageBoxIcon.Question, MessageBoxIcon.Exclamation, MessageBoxIcon.Error };
            return MessageBox.Show(text, caption, buttons, map[(int)icon]);
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }

    public enum TickStyles { None, TopLeft, BottomRight, Both }

    public enum SortStyle { None, Ascending, Descending }
}

namespace Telerik.WinControls.UI
{
    public enum MaskType { None, Standard, IP }

    public enum TrackBarLabelStyle { TopLeft, BottomRight, Both }

    public enum TrackBarSnapModes { None, SnapToTicks }

    public enum ToggleStateMode { Click, Drag, ClickAndDrag }

    public class StateChangedEventArgs : EventArgs
    {
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class ValueChangingEventArgs : CancelEventArgs
    {
    }

    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);

    public class RadForm : Form, ISupportInitialize
    {
        public RadForm() { RootElement = ElementLayout.Build(this, new VisualElement()); }

        public RootRadElement RootElement { get; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
            root = ElementLayout.Build(this, new RadLabelElement());
        }

        private readonly RootRadElement root;
        public RadElement GetChildAt(int index) => root.GetChildAt(index);
        public RadLabelElement LabelElement => (RadLabelElement)GetChildAt(0);
        public string ThemeName { get; set; }
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        /// <summary>
        /// Kept but ignored, so text never wraps here, unlike the Telerik label, which wraps when
        /// this is set.
        /// </summary>
        public bool TextWrap { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBoxBase : TextBox, ISupportInitialize
    {
        private readonly RootRadElement root;

        public RadTextBoxBase() { root = ElementLayout.Build(this, new RadItem(), new BorderPrimitive()); }

        public RadElement GetChildAt(int index) => root.GetChildAt(index);
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBox : RadTextBoxBase
    {
    }

    public class RadTextBoxControl : RadTextBoxBase
    {
        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }
    }

    public class RadMaskedEditBox : MaskedTextBox, ISupportInitialize
    {
        private MaskType maskType;

        public MaskType MaskType
        {
            get => maskType;
            set
            {
                maskType = value;
                if (value == MaskType.IP) Mask = "###.###.###.###";
            }
        }

        /// <summary>An IP value fills each octet's three places from the left.</summary>
        public object Value
        {
            get => Text;
            set
            {
                var text = Convert.ToString(value);
                Text = maskType == MaskType.IP ? string.Join(".", Array.ConvertAll(text.Split('.'), o => o.Trim().PadRight(3))) : text;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A panel that shows its own text, as the Telerik panel does.</summary>
    public class RadPanel : Panel, ISupportInitialize
    {
        private ContentAlignment textAlignment = ContentAlignment.MiddleCenter;

        public RadPanel() { RootElement = ElementLayout.Build(this, new RadPanelElement()); }

        public RootRadElement RootElement { get; }
        public RadPanelElement PanelElement => (RadPanelElement)GetChildAt(0);
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var flags = TextFormatFlags.WordBreak
                | ((int)textAlignment >= 0x100 ? TextFormatFlags.Bottom : (int)textAlignment >= 0x10 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top)
                | ((textAlignment & (ContentAlignment)0x444) != 0 ? TextFormatFlags.Right : (textAlignment & (ContentAlignment)0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadPanelElement : VisualElement
    {
        public BorderPrimitive Border => (BorderPrimitive)GetChildAt(1);
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string HeaderText { get => Text; set => Text = value; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A panel with a header line; Collapse shrinks it to that line.</summary>
    public class RadCollapsiblePanel : Panel, ISupportInitialize
    {
        private readonly Label header = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        private int expandedHeight;

        public RadCollapsiblePanel()
        {
            Controls.Add(header);
            CollapsiblePanelElement = new RadCollapsiblePanelElement();
            ControlsContainer = new RadPanel { Dock = DockStyle.Fill };
            Controls.Add(ControlsContainer);
            ControlsContainer.BringToFront();
        }

        public RadCollapsiblePanelElement CollapsiblePanelElement { get; }
        public RadPanel ControlsContainer { get; }
        public string HeaderText { get => header.Text; set => header.Text = value; }

        /// <summary>
        /// There is no Expand in this stub, so the height kept here is never restored; the Telerik
        /// panel can expand again and animates both ways.
        /// </summary>
        public void Collapse()
        {
            if (expandedHeight != 0) return;
            expandedHeight = Height;
            Height = header.Height;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadCollapsiblePanelElement : RadElement
    {
        public CollapsiblePanelHeaderElement HeaderElement { get; } = new CollapsiblePanelHeaderElement();
    }

    public class CollapsiblePanelHeaderElement : RadElement
    {
        public RadButtonElement HeaderButtonElement { get; } = new RadButtonElement();
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public ContentAlignment CheckAlignment { get => CheckAlign; set => CheckAlign = value; }
        public ToggleState ToggleState { get => (ToggleState)(int)CheckState; set => CheckState = (CheckState)(int)value; }

        public event EventHandler ToggleStateChanged;

        private CheckState raisedState;

        /// <summary>
        /// Mono raises CheckStateChanged when CheckState is set but not when Checked is (by code or
        /// a click); each change of state is raised here once.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            OnCheckStateChanged(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            if (CheckState == raisedState) return;
            raisedState = CheckState;
            base.OnCheckStateChanged(e);
            ToggleStateChanged?.Invoke(this, e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value != CheckState.Unchecked; }
        public ToggleState ToggleState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
        public bool IsChecked { get => Checked; set => Checked = value; }

        public event EventHandler CheckStateChanged;
        public event StateChangedEventHandler ToggleStateChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        /// <summary>
        /// A null value is ignored here and the old number stays, whereas the Telerik editor can
        /// hold and show an empty value.
        /// </summary>
        public decimal? NullableValue { get => Value; set { if (value.HasValue) Value = value.Value; } }
    }

    public class RadProgressBar : ProgressBar, ISupportInitialize
    {
        public RadProgressBarElement ProgressBarElement { get; } = new RadProgressBarElement();
        public int Value1 { get => Value; set => Value = value; }

        [Browsable(true)]
        public override string Text { get => base.Text; set => base.Text = value; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadTrackBar : TrackBar
    {
        private TickStyles tickStyle = TickStyles.BottomRight;

        public new TickStyles TickStyle
        {
            get => tickStyle;
            set { tickStyle = value; base.TickStyle = (System.Windows.Forms.TickStyle)(int)value; }
        }

        public int LargeTickFrequency { get => TickFrequency; set => TickFrequency = value; }
        /// <summary>
        /// These four are only stored: no small ticks, labels, snapping or buttons appear, unlike
        /// on the Telerik track bar.
        /// </summary>
        public int SmallTickFrequency { get; set; }
        public TrackBarLabelStyle LabelStyle { get; set; }
        public TrackBarSnapModes SnapMode { get; set; }
        public bool ShowButtons { get; set; }
    }

    /// <summary>An on/off switch: a push-like check box whose caption follows its state.</summary>
    public class RadToggleSwitch : CheckBox, ISupportInitialize
    {
        private string onText = "ON", offText = "OFF";

        public RadToggleSwitch()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Text = offText;
        }

        public bool Value { get => Checked; set => SetToggleState(value); }
        public string OnText { get => onText; set { onText = value; ShowState(); } }
        public string OffText { get => offText; set { offText = value; ShowState(); } }
        /// <summary>
        /// Stored only: this switch changes on click alone, with no dragging of the thumb as in
        /// Telerik.
        /// </summary>
        public ToggleStateMode ToggleStateMode { get; set; }
        public ToggleSwitchElement ToggleSwitchElement { get; } = new ToggleSwitchElement();
        public ToggleSwitchThumbElement Thumb { get; } = new ToggleSwitchThumbElement();
        public VisualElement OffElement { get; } = new VisualElement();

        public event ValueChangingEventHandler ValueChanging;

        public void SetToggleState(bool value)
        {
            if (value != Checked && MayChange()) Checked = value;
        }

        protected override void OnClick(EventArgs e)
        {
            if (MayChange()) base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            ShowState();
            base.OnCheckedChanged(e);
        }

        private void ShowState() => Text = Checked ? onText : offText;

        private bool MayChange()
        {
            var args = new ValueChangingEventArgs();
            ValueChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ToggleSwitchElement : RadElement
    {
        public bool AllowAnimation { get; set; }
    }

    public class ToggleSwitchThumbElement : VisualElement
    {
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
    }
}
