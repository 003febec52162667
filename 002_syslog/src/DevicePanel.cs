using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The discovery panel of a FreeWave serial master: its button starts the discovery of the units
/// behind the master.
/// </summary>
internal sealed class DevicePanel : UserControl
{
    public readonly Button discoveryButton = new Button { Left = 4, Top = 4, Width = 120, Height = 24, Text = StringTable.bpv(-2109220850) };

    public DevicePanel()
    {
        Controls.Add(discoveryButton);
        Size = new Size(300, 32);
    }
}
