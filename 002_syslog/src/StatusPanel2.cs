using System;
using System.Drawing;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices;

/// <summary>
/// The relays of an Ethernet relay interface: one check box per relay, named by the device's
/// settings and ticked from its last relay values. Ticking one by hand reports the relay and its
/// new state.
/// </summary>
public sealed class StatusPanel2 : UserControl
{
    private readonly CheckBox[] relays = new CheckBox[3];
    private bool loading;
    private EventHandler<ValueChangedArgs> changed;

    public StatusPanel2()
    {
        for (var i = 0; i < relays.Length; i++)
        {
            var relay = i;
            relays[i] = new CheckBox { Left = i * 60, Top = 4, Width = 58, Text = i.ToString() };
            relays[i].CheckedChanged += (s, e) =>
            {
                if (!loading)
                {
                    changed?.Invoke(this, new ValueChangedArgs(relay, relays[relay].Checked));
                }
            };
            Controls.Add(relays[i]);
        }
        Size = new Size(182, 30);
    }

    public void AddChangedHandler(EventHandler<ValueChangedArgs> handler)
    {
        changed += handler;
    }

    public void SetEtherRiProperties(DeviceConfig.EthRIConfig settings)
    {
        loading = true;
        try
        {
            var texts = new[] { settings.Relay0Text, settings.Relay1Text, settings.Relay2Text };
            for (var i = 0; i < relays.Length; i++)
            {
                relays[i].Text = string.IsNullOrEmpty(texts[i]) ? i.ToString() : texts[i];
                relays[i].Checked = (settings.RelayLastValues & (1 << i)) != 0;
            }
        }
        finally
        {
            loading = false;
        }
    }
}
