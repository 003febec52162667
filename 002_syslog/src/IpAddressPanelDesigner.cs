using System.ComponentModel;
using System.Windows.Forms.Design;

public sealed class IpAddressPanelDesigner : ControlDesigner
{


    public IpAddressPanelDesigner()
    {
    }

    public override void Initialize(IComponent component)
    {
        base.Initialize(component);
        EthRiManagementControl pi = (EthRiManagementControl)component;
        EnableDesignMode(pi.AddressTextBox, "Name");
        EnableDesignMode(pi.StatusPanel, "IP");
        EnableDesignMode(pi.BrowseButtonControl, "Base");
        EnableDesignMode(pi.InfoLabel, "Count");
    }

}
