/*
 * Walks the user through a staged form where each successful choice reveals the next controls:
 * choosing a source CSV shows the method combo, choosing a method shows the destination picker,
 * and choosing a destination shows the name fields and Run Job, while the lower Select button
 * hides them all again. Run Job reads the whole source CSV, writes a header and the first SW_PATH
 * row, finds the highest hop digit, then writes one row per device and hop, linked to that hop's
 * prior device. MAC mode writes output.csv inside a chosen folder; other modes append to a chosen
 * file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

public sealed partial class CsvImportForm : Form
{
    /// <summary>
    /// Unanchored, so any string containing a digit matches: "x7" passes, "abc" fails.
    /// </summary>
    private static readonly Regex regTail = new Regex("[0-9]{1,6}");

    public CsvImportForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// True when str holds at least one digit anywhere; a null str makes Regex.IsMatch throw.
    /// </summary>
    public static bool IsValidValue(string str)
    {
        return regTail.IsMatch(str);
    }

    /// <summary>
    /// Wired to the Select button beside the source path; a cancelled dialog changes nothing, so
    /// later steps stay hidden.
    /// </summary>
    void btnSelect_Click(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
        openFileDialog1.FilterIndex = 1;
        openFileDialog1.Multiselect = false;

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            txtCMSCSV.Text = openFileDialog1.FileName;
            lblSNMPfileFolder.Visible = true;
            cbMethodType.Visible = true;
            btnSelect.Visible = true;
        }
    }

    /// <summary>
    /// Wired to the lower Select button; hides every later-step control and clears the source,
    /// destination, method and tail-number inputs so the flow restarts at source selection.
    /// </summary>
    void ResetForm(object sender, EventArgs e)
    {
        lblSNMPfileFolder.Visible = false;
        cbMethodType.Visible = false;
        lblCMSCSV.Visible = false;
        txtSNMPfileFolder.Visible = false;
        btnSelectFolder.Visible = false;
        btnSelect.Visible = false;
        cbMethodType.Text = String.Empty;
        txtCMSCSV.Text = String.Empty;
        txtSNMPfileFolder.Text = String.Empty;
        btnRunJob.Visible = false;
        lblSNMPfileName.Visible = false;
        lblMethodType.Visible = false;
        txtSNMPfileName.Visible = false;
        lblBasename.Visible = false;
        txtBasename.Visible = false;
        txtSNMPfileName.Text = String.Empty;
    }

    void cbMethodType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing the combo in ResetForm may raise this event; the empty check keeps that from
        // reopening the destination step.
        if (cbMethodType.Text == String.Empty)
        {
            return;
        }
        lblCMSCSV.Visible = true;
        txtSNMPfileFolder.Visible = true;
        btnSelectFolder.Visible = true;
        btnSelect.Visible = true;
    }

    void btnSelectFolder_Click(object sender, EventArgs e)
    {
        // MAC picks a folder that Run Job writes output.csv into; any other method picks a file
        // that Run Job appends to.
        if (cbMethodType.Text == "MAC")
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.Description = "CSV File destination";
            folderBrowserDialog1.ShowNewFolderButton = false;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSNMPfileFolder.Text = folderBrowserDialog1.SelectedPath;
                lblSNMPfileName.Visible = true;
                lblMethodType.Visible = true;
                txtSNMPfileName.Visible = true;
                btnRunJob.Visible = true;
                lblBasename.Visible = true;
                txtBasename.Visible = true;
            }
            return;
        }

        OpenFileDialog openFileDialog1 = new OpenFileDialog();

        openFileDialog1.Filter = "csv files (*.CSV)|*.CSV|All files (*.*)|*.*";
        openFileDialog1.FilterIndex = 1;
        openFileDialog1.Multiselect = false;

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            txtSNMPfileFolder.Text = openFileDialog1.FileName;
            lblSNMPfileName.Visible = true;
            lblMethodType.Visible = true;
            txtSNMPfileName.Visible = true;
            btnRunJob.Visible = true;
            lblBasename.Visible = true;
            txtBasename.Visible = true;
        }
        return;
    }

    void btnRunJob_Click(object sender, EventArgs e)
    {
        // Checks run in order and stop at the first failure: source path, digit content of the
        // tail number, tail number present, base filename present; because the digit test is
        // unanchored, "12a" passes.
        if (txtCMSCSV.Text.ToString().Length == 0)
        {
            MessageBox.Show("Please select a CMS CSV file to parse");
            return;
        }

        // Empty text skips this check and is reported by the next one.
        if (!IsValidValue(txtSNMPfileName.Text) && (txtSNMPfileName.Text.Length > 0))
        {
            MessageBox.Show("Based Filename numeric input Is Not valid.");
            return;
        }

        if (txtSNMPfileName.Text.Length == 0)
        {
            MessageBox.Show("Invalid or missing Start Tail Number for Base filename");
            return;
        }

        if (txtBasename.Text.Length == 0)
        {
            MessageBox.Show("Invalid or missing Filename for Mac Address file");
            return;
        }

        // Re-enabled when the job ends, including when it fails after the output file is opened.
        btnRunJob.Enabled = false;

        string[] startLineCMI;
        string[] csvLine;

        string sWhat = string.Empty;
        int maxHops = 0;
        int currentHop;
        string[] headerResult;
        int iHop;
        string sHopName;
        string sIPaddress;
        string sTailNumber = string.Empty;
        int basefilename;

        string sPriorTailNumber = string.Empty;
        string sPriorIPaddress = string.Empty;
        string sNextTailNumber = string.Empty;
        string sNextIPaddress = string.Empty;

        string filename = txtSNMPfileFolder.Text.ToString();
        StreamWriter sw;

        if (cbMethodType.Text == "MAC")
        {
            // Deleting first makes a MAC run start from an empty output.csv, since the writer
            // below appends; other modes add rows after any existing content.
            if (File.Exists(txtSNMPfileFolder.Text.ToString() + "\\output.csv"))
            {
                File.Delete(txtSNMPfileFolder.Text.ToString() + "\\output.csv");
            }
            filename = txtSNMPfileFolder.Text.ToString() + "\\output.csv";
        }

        sw = File.AppendText(filename);
        try
        {

        // Header row: base filename, tail number text, then the literal IPV6_ADDRESS.
        sw.WriteLine(txtBasename.Text.ToString() + "," + txtSNMPfileName.Text.ToString() + ",IPV6_ADDRESS");
        startLineCMI = File.ReadAllLines(txtCMSCSV.Text.ToString());
        for (int i = 0; i < startLineCMI.Length; i++)
        {
            // Split breaks on every comma, quoted or not, so the column indexes assume no commas
            // inside fields.
            csvLine = startLineCMI[i].Split(new Char[] { ',' });
            // Needs at least 56 fields, column 4 exactly "SW_PATH" including its quotes, and not
            // the header row; the break means only the first such row is used.
            if ((csvLine.Length >= 56) && (csvLine[4].ToString() == "\"SW_PATH\"") && (csvLine[4].ToString().Length >= 3) && (csvLine[0].ToString() != "SERIAL_NUM"))
            {
                // This row's serial and IP seed the prior device that hop 1 rows are linked to.
                sTailNumber = csvLine[0].ToString().Trim();
                sPriorTailNumber = sTailNumber.ToString().Trim();
                sIPaddress = csvLine[1].ToString().Trim();
                sPriorIPaddress = sIPaddress;

                sWhat = csvLine[4].ToString().Trim();
                currentHop = 0;

                // Column 55 must hold a digit at index 10, or this throws and the finally closes
                // the file before the exception leaves the handler.
                basefilename = Convert.ToInt32(csvLine[55].ToString().Substring(10, 1));
                string sIPaddressCSV;
                sIPaddressCSV = txtSNMPfileName.Text.ToString();
                sw.WriteLine(sIPaddress + "," + sIPaddressCSV + ",\"32\"," + "\"" + txtBasename.Text.ToString() + "\"," + sTailNumber + "," + "\"AP1\"");
                break;
            }
        }

        // An empty tail number means no SW_PATH row was found, so only the header was written.
        if (sTailNumber.Length == 0)
        {
            sw.Close();
            btnRunJob.Enabled = true;
            MessageBox.Show("Missing Basename in CMS for ");
            return;
        }

        // Finds the highest hop as the single character after "AP1_" in column 55, so "AP1_3"
        // gives 3 and no hop above 9 can be read; if "AP1_" is absent, IndexOf returns -1 and the
        // character at index 3 is read instead.
        for (int i = 0; i < startLineCMI.Length; i++)
        {
            headerResult = startLineCMI[i].Split(new Char[] { ',' });
            if ((headerResult.Length >= 56) && (headerResult[4].ToString().Length >= 3) && (headerResult[0].ToString() != "SERIAL_NUM"))
            {
                string hopString = headerResult[55].ToString();

                int iHopIndex0 = hopString.IndexOf("SW_P") + 4;
                string iHopString0 = hopString.Substring(iHopIndex0);
                if (Regex.IsMatch(iHopString0, "^[0-9]{1,6}"))
                {
                    int iHop0 = Convert.ToInt32(Regex.Match(iHopString0, "^[0-9]{1,6}").Value);
                }

                int iHopIndex1 = hopString.IndexOf("AP1_") + 4;
                currentHop = Convert.ToInt32(hopString.Substring(iHopIndex1).Substring(0, 1));
                if (currentHop > maxHops) { maxHops = currentHop; }
            }
        }

        // Each hop rescans every data row except SW_PATH rows; rows on this hop, and
        // CLOUDTRAX_CENTRAL rows on every hop, are written linked to the current prior device
        // unless they are that device.
        for (iHop = 1; iHop <= maxHops; iHop++)
        {
            currentHop = 0;
            for (int i = 0; i < startLineCMI.Length; i++)
            {
                csvLine = startLineCMI[i].Split(new Char[] { ',' });
                if ((csvLine.Length >= 56) && (csvLine[4].ToString().Length >= 3) && (csvLine[0].ToString() != "SERIAL_NUM") && (csvLine[4].ToString() != "\"SW_PATH\""))
                {
                    string hopString = csvLine[55].ToString();

                    int iHopIndex0 = hopString.IndexOf("SW_P") + 4;
                    string iHopString0 = hopString.Substring(iHopIndex0);

                    // A CLOUDTRAX_CENTRAL row whose number after "SW_P" is one more than iHop
                    // becomes the prior device for the next hop; for example, "SW_P2" is picked
                    // during hop 1.
                    if (Regex.IsMatch(iHopString0, "^[0-9]{1,6}") && ((Convert.ToInt32(Regex.Match(iHopString0, "^[0-9]{1,6}").Value) - 1) == iHop) && (csvLine[4].ToString().Trim() == "\"CLOUDTRAX_CENTRAL\""))
                    {
                        sNextTailNumber = csvLine[0].ToString().Trim();
                        sNextIPaddress = csvLine[1].ToString().Trim();
                    }

                    int iHopIndex1 = hopString.IndexOf("AP1_") + 4;
                    currentHop = Convert.ToInt32(hopString.Substring(iHopIndex1).Substring(0, 1));
                    if (currentHop == iHop || ((csvLine[4].ToString().Trim() == "\"CLOUDTRAX_CENTRAL\"")))
                    {
                        sTailNumber = csvLine[0].ToString().Trim();
                        sIPaddress = csvLine[1].ToString().Trim();
                        sHopName = csvLine[4].ToString().Trim();
                        string sMask;
                        string sIPaddressCSV;

                        // Skips the self-link; the mask is "32" for AP1 rows and "31" otherwise,
                        // and the row holds IP, tail number text, prior IP, mask, serial, prior
                        // serial and an empty last field.
                        if (sTailNumber != sPriorTailNumber)
                        {
                            if (sHopName == "\"AP1\"") { sMask = "\"32\""; } else { sMask = "\"31\""; }
                            sIPaddressCSV = txtSNMPfileName.Text.ToString();
                            sw.WriteLine(sIPaddress + "," + sIPaddressCSV + "," + sPriorIPaddress + "," + sMask + "," + sTailNumber + "," + sPriorTailNumber + ",");
                        }
                    }
                }
            }
            // If no central row matched this hop, the earlier next values carry over; on hop 1
            // they are still empty, so hop 2 rows would link to an empty serial and IP.
            sPriorTailNumber = sNextTailNumber;
            sPriorIPaddress = sNextIPaddress;
        }
        }
        finally
        {
            sw.Close();
            btnRunJob.Enabled = true;
        }
        // Reached only when the job finishes; the missing-SW_PATH branch returns before it and
        // exceptions skip it.
        MessageBox.Show("Command processed");
    }
}
