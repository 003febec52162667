/*
 * Stacks controls top to bottom in an auto-sizing FlowLayoutPanel. Each control's width is kept at
 * the panel width minus that control's offset (or the default offset) minus 6. Panel resizes, a
 * new default offset and each height update all rerun the width pass. Adding a control or changing
 * any control's visibility recomputes the container's height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

internal sealed partial class StackedControlPanel : IMetricContainer
{
    private readonly FlowLayoutPanel m_Panel;
    private int m_DefaultOffset;
    /// <summary>
    /// Offsets per control. Controls not listed here fall back to m_DefaultOffset.
    /// </summary>
    private readonly Dictionary<Control, int> m_Offsets = new Dictionary<Control, int>();

    public StackedControlPanel(DevicePage page)
        : base(page)
    {
        m_Panel = new FlowLayoutPanel()
        {
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            Dock = DockStyle.Top,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            AutoSize = true
        };
        m_Panel.Resize += OnPanelResize;
        Controls.Add(m_Panel);
    }

    public int GetDefaultOffset()
    {
        return m_DefaultOffset;
    }

    public void SetDefaultOffset(int offset)
    {
        m_DefaultOffset = offset;
        ResizeControls();
    }

    public IEnumerable<Control> GetControls()
    {
        return m_Panel.Controls.OfType<Control>();
    }

    public override void AddControl(Control control)
    {
        base.AddControl(control);
        m_Panel.Controls.Add(control);
        // Example: with a panel 300 wide and an offset of 10, the control is 284 wide.
        control.Width = m_Panel.Width - GetControlOffset(control) - 6;
        control.VisibleChanged += OnControlVisibleChanged;
        UpdateHeight();
    }

    public override void UpdateHeight()
    {
        base.UpdateHeight();
        ResizeControls();
        // Height ends 2 pixels below the bottom of the last control that passes IsStackedControl.
        // If no control passes, Height is left as it was.
        Control last = m_Panel.Controls.Cast<Control>().Where(IsStackedControl).LastOrDefault();
        if (last != null)
        {
            Height = last.Top + last.Height + 2;
        }
    }

    private void ResizeControls()
    {
        m_Panel.SuspendLayout();
        foreach (Control control in m_Panel.Controls)
        {
            control.Width = m_Panel.Width - GetControlOffset(control) - 6;
        }
        m_Panel.ResumeLayout();
    }

    public void SetControlOffset(Control control, int offset)
    {
        // The new offset is not applied here; it takes effect on the next ResizeControls.
        m_Offsets[control] = offset;
    }

    public int GetControlOffset(Control control)
    {
        if (m_Offsets.ContainsKey(control))
        {
            return m_Offsets[control];
        }
        return m_DefaultOffset;
    }

    private void OnPanelResize(object sender, EventArgs e)
    {
        ResizeControls();
    }

    private void OnControlVisibleChanged(object sender, EventArgs e)
    {
        UpdateHeight();
    }
}
