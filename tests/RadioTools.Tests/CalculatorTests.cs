/*
 * UI tests that open each calculator form or view, fill its inputs, click its calculate button and
 * compare the result boxes with values worked out by hand in the comments. Controls are reached in
 * two ways. Forms whose controls are named by string table ids go through Control, which looks up
 * the name with StringTable.bpv and searches the whole control tree. Views with designer fields go
 * through FormDriver.Field. Each form is shown first and disposed at the end of its using block.
 * Refused input is checked through FormDriver.Answer, which closes the message boxes a click opens
 * and returns their texts.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>The monitor tab's RF calculators (M12), each against a result worked out by hand.</summary>
    public class CalculatorTests
    {
        /// <summary>The control a form names with a string table id (the stand-in gives its number).</summary>
        internal static T Control<T>(Control form, int id) where T : Control
        {
            // Find with true searches nested containers too; Single with the type test picks the
            // one control of type T among controls sharing that name, and throws if there is none
            // or more than one.
            return (T)form.Controls.Find(StringTable.bpv(id), true).Single(c => c is T);
        }

        [Fact]
        public void StreamBandwidthIsRateTimesSampleAndStreams()
        {
            using (var form = new DataSizeCalculatorForm())
            {
                form.Show();
                // Items are string table entries: the first format and audio entries give rate 75,
                // the third channel entry leaves it whole, the sample is read from its first two
                // characters ("-2").
                Control<ComboBox>(form, -2109346500).SelectedIndex = 0;
                Control<ComboBox>(form, -2109346541).SelectedIndex = 0;
                // Index 2 is the third entry of this list.
                Control<ComboBox>(form, -2109346092).SelectedIndex = 2;
                Control<ComboBox>(form, -2109346659).SelectedIndex = 0;
                // Three streams, the last factor of the product checked below.
                Control<NumericUpDown>(form, -2109347461).Value = 3;
                // The same string table id names the calculate button on this form and on the EIRP
                // form.
                Control<Button>(form, -2109346677).PerformClick();

                // 75 * 12 * 1.3 * -2 * 3 = -7020, below 1023 so the first suffix stays.
                Assert.Equal("-7020" + StringTable.bpv(-2109346167), Control<TextBox>(form, -2109347024).Text);
            }
        }

        [Fact]
        public void FresnelZoneClearanceAndEarthBulge()
        {
            using (var form = new CalculatorForm2())
            {
                form.Show();
                // Path length 10 and obstacle distance 5, both in miles, and a frequency of 900
                // MHz, as the conversions in the comment below use them.
                Control<NumericUpDown>(form, -2109343787).Value = 10m;
                Control<NumericUpDown>(form, -2109343797).Value = 5m;
                Control<NumericUpDown>(form, -2109344204).Value = 900m;
                Control<Button>(form, -2109342905).PerformClick();

                // miles -> km: 16.09 and 8.045; f = 0.9 GHz. r = 17.3 * sqrt(8.045 * 8.045 / (0.9 * 16.09))
                // = 36.57 -> 37 m -> 121 ft; 60 %: 0.6 * 36.57 = 21.94 -> 22 m -> 72 ft; bulge 16.09^2 / 51024 * 3280 = 16.64 ft.
                Assert.Equal("121", Control<TextBox>(form, -2109343546).Text);
                Assert.Equal("72", Control<TextBox>(form, -2109343402).Text);
                Assert.Equal("16.64", Control<TextBox>(form, -2109343419).Text);
                // The expected "5" equals both the obstacle distance and the 10 − 5 that remains
                // of the path, so this check does not tell the two apart.
                Assert.Equal("5", Control<TextBox>(form, -2109343301).Text);

                // An obstacle beyond the end of the path is refused with the obstacle message.
                Control<NumericUpDown>(form, -2109343797).Value = 20m;
                // The message box opens modally inside PerformClick, and Answer's timer closes it
                // during that modal loop, so its text is returned even though the expected count
                // is left at zero.
                Assert.Equal(new[] { StringTable.bpv(-2109343434) }, FormDriver.Answer(() => Control<Button>(form, -2109342905).PerformClick()));
                // The refused click leaves the earlier clearance result in place instead of
                // clearing it.
                Assert.Equal("121", Control<TextBox>(form, -2109343546).Text);
            }
        }

        [Fact]
        public void MilliwattsAndDecibelsConvertBothWays()
        {
            using (var form = new DecibelConverterForm())
            {
                form.Show();
                // 2 mW is converted to dBm by the first button, then -3 dBm back to mW by the
                // second.
                Control<NumericUpDown>(form, -2109358975).Value = 2m;
                Control<Button>(form, -2109359095).PerformClick();
                Control<NumericUpDown>(form, -2109358853).Value = -3m;
                Control<Button>(form, -2109358984).PerformClick();

                // 10 * log10(2) = 3.0103; 10^(-0.3) = 0.5012
                Assert.Equal("3.01", Control<TextBox>(form, -2109359073).Text);
                // 0.5012 shows as "0.5", so results are rounded to two decimals and trailing zeros
                // are dropped.
                Assert.Equal("0.5", Control<TextBox>(form, -2109358993).Text);
            }
        }

        [Fact]
        public void EirpLessCableAndConnectorLosses()
        {
            using (var form = new CalculatorForm())
            {
                form.Show();
                // 100 mW of power (20 dBm), 3 dB of gain, 900 MHz, a loss of 6 per 100 units of
                // cable, 50 units of cable and 4 connectors.
                Control<NumericUpDown>(form, -2109358420).Value = 100m;
                Control<NumericUpDown>(form, -2109358527).Value = 3m;
                Control<NumericUpDown>(form, -2109358547).Value = 900m;
                Control<NumericUpDown>(form, -2109358485).Value = 6m;
                Control<NumericUpDown>(form, -2109358480).Value = 50m;
                Control<NumericUpDown>(form, -2109358563).Value = 4m;
                Control<Button>(form, -2109346677).PerformClick();

                // 10 * log10(100) + 3 = 23; cable 6 / 100 * 50 = 3; connectors 4 * 0.1 * sqrt(0.9) = 0.38
                Assert.Equal("23", Control<TextBox>(form, -2109358093).Text);
                // A whole cable loss of 3 is printed with no decimals.
                Assert.Equal("3", Control<TextBox>(form, -2109366123).Text);
                Assert.Equal("0.38", Control<TextBox>(form, -2109358225).Text);
                // EIRP less losses: 23 − 3 − 0.38 = 19.62.
                Assert.Equal("19.62", Control<TextBox>(form, -2109347024).Text);
            }
        }

        [Fact]
        public void AudioLevelAndVoltageConvertAcrossTheImpedance()
        {
            using (var view = new AudioView())
            {
                view.Show();
                // The level input is converted at its default value; the expected 774.6 is 0 dBm
                // across 600 ohms, in millivolts.
                FormDriver.Field<Button>(view, "toVoltageButton").PerformClick();
                // 1000 mV, the 1 V of the worked sum below.
                FormDriver.Field<NumericUpDown>(view, "voltageInput").Value = 1000m;
                FormDriver.Field<Button>(view, "toLevelButton").PerformClick();

                // 0 dBm across 600 ohms: sqrt(0.001 * 600) = 0.7746 V; 1 V: 10 * log10(1 / 600 * 1000) = 2.22 dBm
                Assert.Equal("774.6", FormDriver.Field<TextBox>(view, "voltageResult").Text);
                Assert.Equal("2.22", FormDriver.Field<TextBox>(view, "levelResult").Text);
            }
        }

        [Fact]
        public void LinkBudgetGivesPathLossReceivedLevelAndFadeMargin()
        {
            using (var view = new LinkBudgetForm())
            {
                view.Show();
                // Only gains and losses are set; the frequency, distance, transmit power and
                // sensitivity in the worked sums below come from the view's defaults.
                FormDriver.Field<NumericUpDown>(view, "txGainInput").Value = 10m;
                FormDriver.Field<NumericUpDown>(view, "txLossInput").Value = 2m;
                FormDriver.Field<NumericUpDown>(view, "rxGainInput").Value = 10m;
                FormDriver.Field<NumericUpDown>(view, "rxLossInput").Value = 2m;
                FormDriver.Field<Button>(view, "calculateButton").PerformClick();

                // 20 log10(10) + 20 log10(900) + 32.44 = 20 + 59.08 + 32.44 = 111.52;
                // 30 + 10 - 2 - 111.52 + 10 - 2 = -65.52; -65.52 - (-100) = 34.48
                Assert.Equal("111.52", FormDriver.Field<TextBox>(view, "pathLossResult").Text);
                Assert.Equal("-65.52", FormDriver.Field<TextBox>(view, "receivedResult").Text);
                Assert.Equal("34.48", FormDriver.Field<TextBox>(view, "marginResult").Text);
            }
        }

        [Fact]
        public void IncompleteInputIsRefusedWithTheFormsMessage()
        {
            using (var eirp = new CalculatorForm())
            using (var bandwidth = new DataSizeCalculatorForm())
            {
                eirp.Show();
                bandwidth.Show();
                // This input is filled together with a second one, and the form refuses that
                // combination.
                var both = Control<NumericUpDown>(eirp, -2109358420);
                both.Value = 100m;
                Control<NumericUpDown>(eirp, -2109358411).Value = 20m;

                // The first click is refused with this message and resets the first input to zero.
                Assert.Equal(new[] { StringTable.bpv(-2109365286) },
                    FormDriver.Answer(() => Control<Button>(eirp, -2109346677).PerformClick()));
                Assert.Equal(0m, both.Value);
                // With that input now zero, a second click is refused with a different message.
                Assert.Equal(new[] { StringTable.bpv(-2109365745) },
                    FormDriver.Answer(() => Control<Button>(eirp, -2109346677).PerformClick()));
                // The bandwidth form, with nothing selected, refuses with its own message.
                Assert.Equal(new[] { StringTable.bpv(-2109345905) },
                    FormDriver.Answer(() => Control<Button>(bandwidth, -2109346677).PerformClick()));
                // Neither refusal writes a result.
                Assert.Equal("", Control<TextBox>(eirp, -2109347024).Text);
            }
        }
    }
}
