using System.Windows.Forms;

/// <summary>
/// A column of a device page: a panel that holds metric controls and hands their bindings to its
/// page.
/// </summary>
internal class IMetricContainer : Panel
{
    private readonly DevicePage page;

    public IMetricContainer(DevicePage page)
    {
        this.page = page;
    }

    public DevicePage GetViewController()
    {
        return page;
    }

    public virtual void AddControl(Control control)
    {
        Controls.Add(control);
    }

    /// <summary>
    /// A plain container keeps the height it was given.
    /// </summary>
    public virtual void UpdateHeight()
    {
    }
}
