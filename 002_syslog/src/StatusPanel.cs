using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The repeater zones of a narrowband radio: eight zones, each with its transmit, receive and
/// error counts (the page binds one metric to each cell).
/// </summary>
internal sealed class StatusPanel : UserControl
{
    private readonly Button[,] cells = new Button[8, 3];

    public StatusPanel()
    {
        for (var zone = 0; zone < 8; zone++)
        {
            Controls.Add(new Label { Text = (zone + 1).ToString(), Left = 0, Top = zone * 26 + 3, Width = 30 });
            for (var kind = 0; kind < 3; kind++)
            {
                cells[zone, kind] = new Button { Left = 32 + kind * 110, Top = zone * 26, Width = 106, Height = 24, FlatStyle = FlatStyle.Flat };
                Controls.Add(cells[zone, kind]);
            }
        }
        Size = new Size(365, 8 * 26);
    }

    public Button Zone1TxLabel => cells[0, 0];
    public Button Zone1RxLabel => cells[0, 1];
    public Button Zone1ErrorLabel => cells[0, 2];
    public Button Zone2TxLabel => cells[1, 0];
    public Button Zone2RxLabel => cells[1, 1];
    public Button Zone2ErrorLabel => cells[1, 2];
    public Button Zone3TxLabel => cells[2, 0];
    public Button Zone3RxLabel => cells[2, 1];
    public Button Zone3ErrorLabel => cells[2, 2];
    public Button Zone4TxLabel => cells[3, 0];
    public Button Zone4RxLabel => cells[3, 1];
    public Button Zone4ErrorLabel => cells[3, 2];
    public Button Zone5TxLabel => cells[4, 0];
    public Button Zone5RxLabel => cells[4, 1];
    public Button Zone5ErrorLabel => cells[4, 2];
    public Button Zone6TxLabel => cells[5, 0];
    public Button Zone6RxLabel => cells[5, 1];
    public Button Zone6ErrorLabel => cells[5, 2];
    public Button Zone7TxLabel => cells[6, 0];
    public Button Zone7RxLabel => cells[6, 1];
    public Button Zone7ErrorLabel => cells[6, 2];
    public Button Zone8TxLabel => cells[7, 0];
    public Button Zone8RxLabel => cells[7, 1];
    public Button Zone8ErrorLabel => cells[7, 2];
    public Button btnZone1Transmit => cells[0, 0];
    public Button btnZone1Receive => cells[0, 1];
    public Button btnZone1Error => cells[0, 2];
    public Button btnZone2Transmit => cells[1, 0];
    public Button btnZone2Receive => cells[1, 1];
    public Button btnZone2Error => cells[1, 2];
    public Button btnZone3Transmit => cells[2, 0];
    public Button btnZone3Receive => cells[2, 1];
    public Button btnZone3Error => cells[2, 2];
    public Button btnZone4Transmit => cells[3, 0];
    public Button btnZone4Receive => cells[3, 1];
    public Button btnZone4Error => cells[3, 2];
    public Button btnZone5Transmit => cells[4, 0];
    public Button btnZone5Receive => cells[4, 1];
    public Button btnZone5Error => cells[4, 2];
    public Button btnZone6Transmit => cells[5, 0];
    public Button btnZone6Receive => cells[5, 1];
    public Button btnZone6Error => cells[5, 2];
    public Button btnZone7Transmit => cells[6, 0];
    public Button btnZone7Receive => cells[6, 1];
    public Button btnZone7Error => cells[6, 2];
    public Button btnZone8Transmit => cells[7, 0];
    public Button btnZone8Receive => cells[7, 1];
    public Button btnZone8Error => cells[7, 2];
}
