using System;
using System.Windows.Forms;

/// <summary>
/// Radio link budget: the free-space path loss over the distance at the frequency, the level the
/// receiver gets after both antennas and cable losses, and the fade margin over its sensitivity.
/// </summary>
public sealed class LinkBudgetForm : Form
{
    private readonly NumericUpDown txPowerInput = FieldLayout.Number(-30, 60, 30, 1);
    private readonly NumericUpDown txGainInput = FieldLayout.Number(-10, 60, 0, 1);
    private readonly NumericUpDown txLossInput = FieldLayout.Number(0, 50, 0, 1);
    private readonly NumericUpDown frequencyInput = FieldLayout.Number(1, 100000, 900, 3);
    private readonly NumericUpDown distanceInput = FieldLayout.Number(0.01m, 1000, 10, 2);
    private readonly NumericUpDown rxGainInput = FieldLayout.Number(-10, 60, 0, 1);
    private readonly NumericUpDown rxLossInput = FieldLayout.Number(0, 50, 0, 1);
    private readonly NumericUpDown sensitivityInput = FieldLayout.Number(-150, 0, -100, 1);
    private readonly Button calculateButton = new Button { Text = "Calculate" };
    private readonly TextBox pathLossResult = new TextBox { ReadOnly = true };
    private readonly TextBox receivedResult = new TextBox { ReadOnly = true };
    private readonly TextBox marginResult = new TextBox { ReadOnly = true };

    public LinkBudgetForm()
    {
        Text = "Link budget";
        ClientSize = new System.Drawing.Size(500, 420);
        FieldLayout.AddField(this, "Transmit power (dBm)", txPowerInput);
        FieldLayout.AddField(this, "Transmit antenna (dBi)", txGainInput);
        FieldLayout.AddField(this, "Transmit cable loss (dB)", txLossInput);
        FieldLayout.AddField(this, "Frequency (MHz)", frequencyInput);
        FieldLayout.AddField(this, "Distance (km)", distanceInput);
        FieldLayout.AddField(this, "Receive antenna (dBi)", rxGainInput);
        FieldLayout.AddField(this, "Receive cable loss (dB)", rxLossInput);
        FieldLayout.AddField(this, "Receiver sensitivity (dBm)", sensitivityInput);
        FieldLayout.AddField(this, string.Empty, calculateButton);
        FieldLayout.AddField(this, "Path loss (dB)", pathLossResult);
        FieldLayout.AddField(this, "Received level (dBm)", receivedResult);
        FieldLayout.AddField(this, "Fade margin (dB)", marginResult);
        calculateButton.Click += CalculateButton_Click;
    }

    /// <summary>
    /// Distance and frequency must stay above zero. Log10(0) is negative infinity and a negative
    /// value gives NaN, so every result would read as infinity or NaN.
    /// </summary>
    private void CalculateButton_Click(object sender, EventArgs e)
    {
        // Free space: 20 log10(d km) + 20 log10(f MHz) + 32.44; 10 km at 900 MHz is 111.52 dB.
        double pathLoss = 20.0 * Math.Log10((double)distanceInput.Value) + 20.0 * Math.Log10((double)frequencyInput.Value) + 32.44;
        // Gains and losses are summed exactly in decimal before the path loss is subtracted. For
        // example, 30 dBm with no gains or losses, less 111.52 dB, gives -81.52 dBm.
        double received = (double)(txPowerInput.Value + txGainInput.Value - txLossInput.Value + rxGainInput.Value - rxLossInput.Value) - pathLoss;
        // Math.Round sends halves to the even digit, and ToString writes the current culture's
        // decimal separator.
        pathLossResult.Text = Math.Round(pathLoss, 2).ToString();
        receivedResult.Text = Math.Round(received, 2).ToString();
        // Margin is the received level above sensitivity: -81.52 dBm against -100 dBm gives 18.48
        // dB. Below zero, the link falls under the receiver's sensitivity.
        marginResult.Text = Math.Round(received - (double)sensitivityInput.Value, 2).ToString();
    }
}
