using System;
using System.Windows.Forms;

/// <summary>
/// Audio level calculator: a level in dBm across a line impedance (600 ohms by default) as an rms
/// voltage, and an rms voltage back as a level in dBm.
/// </summary>
public sealed class AudioView : Form
{
    private readonly NumericUpDown impedanceInput = FieldLayout.Number(1, 100000, 600);
    private readonly NumericUpDown levelInput = FieldLayout.Number(-100, 40, 0, 2);
    private readonly Button toVoltageButton = new Button { Text = "To voltage" };
    private readonly TextBox voltageResult = new TextBox { ReadOnly = true };
    private readonly NumericUpDown voltageInput = FieldLayout.Number(0.001m, 100000, 775, 3);
    private readonly Button toLevelButton = new Button { Text = "To level" };
    private readonly TextBox levelResult = new TextBox { ReadOnly = true };

    public AudioView()
    {
        Text = "Audio level";
        ClientSize = new System.Drawing.Size(500, 275);
        FieldLayout.AddField(this, "Impedance (ohm)", impedanceInput);
        FieldLayout.AddField(this, "Level (dBm)", levelInput);
        FieldLayout.AddField(this, string.Empty, toVoltageButton);
        FieldLayout.AddField(this, "Voltage (mV rms)", voltageResult);
        FieldLayout.AddField(this, "Voltage (mV rms)", voltageInput);
        FieldLayout.AddField(this, string.Empty, toLevelButton);
        FieldLayout.AddField(this, "Level (dBm)", levelResult);
        toVoltageButton.Click += ToVoltageButton_Click;
        toLevelButton.Click += ToLevelButton_Click;
    }

    private void ToVoltageButton_Click(object sender, EventArgs e)
    {
        // P = 10^(dBm/10) mW and V = sqrt(P R): 0 dBm across 600 ohms is 774.6 mV.
        double watts = Math.Pow(10.0, (double)levelInput.Value / 10.0) / 1000.0;
        voltageResult.Text = Math.Round(Math.Sqrt(watts * (double)impedanceInput.Value) * 1000.0, 2).ToString();
    }

    private void ToLevelButton_Click(object sender, EventArgs e)
    {
        double volts = (double)voltageInput.Value / 1000.0;
        levelResult.Text = Math.Round(10.0 * Math.Log10(volts * volts / (double)impedanceInput.Value * 1000.0), 2).ToString();
    }
}
