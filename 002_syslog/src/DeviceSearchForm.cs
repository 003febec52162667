/*
 * The user enters an address, which is checked with AddressValidator.fxu, and the form fills a
 * three-column grid with one row for each result that ScanAddresses yields. While a scan runs, the
 * search button is relabeled and disabled, and Application.DoEvents keeps the window painting
 * between rows. A finally block restores the button whatever happens. Once a scan finishes without
 * an exception, the save button appears, and OnSaveClicked writes the grid's header and rows to a
 * chosen file as fixed-width text. PingResult holds one result, and its ToString builds a one-line
 * summary from the same three values plus a host name and a status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO;

public sealed partial class DeviceSearchForm : Form
{
    public DeviceSearchForm()
    {
        InitializeComponents();
    }

    public void OnSearchClicked(object sender, EventArgs by)
    {
        // If the validator rejects the address, the handler returns before the grid or the button
        // is touched, so the previous results stay on screen.
        if (!AddressValidator.fxu(this.searchBox.Text))
        {
            return;
        }

        // Rows from an earlier scan are removed so that the grid shows only this run.
        this.resultsGrid.Rows.Clear();

        // The button is disabled because the DoEvents calls below process user input; without
        // this, a second click would start a nested scan inside this one.
        this.searchButton.Text = StringTable.bpv(-2109365432);
        this.searchButton.Enabled = false;

        // This lets the new caption and the disabled state paint before the scan begins.
        Application.DoEvents();

        try
        {
            var hostName = this.searchBox.Text;

            foreach (var host in this.ScanAddresses(hostName, 30, 5000))
            {
                // Cells go in the order Ttl, Address, RoundTripTime, which matches the index, host
                // and detail columns that OnSaveClicked reads as cells 0, 1 and 2.
                resultsGrid.Rows.Add(host.Ttl, host.Address, host.RoundTripTime);


                // Pumping messages after every row lets the grid repaint and the window stay
                // responsive before the loop asks for the next result.
                Application.DoEvents();
            }

            // This line is reached only when the whole enumeration completes without throwing.
            // Nothing in this form hides the button again, so it stays visible for later searches.
            this.saveButton.Visible = true;
            MessageBox.Show(StringTable.bpv(-2109365314));
        }
        finally
        {
            // This restores the caption that InitializeComponents gives the button, and re-enables
            // the button even when the scan threw.
            this.searchButton.Text = StringTable.bpv(-2109352313);
            this.searchButton.Enabled = true;
        }
    }


    /// <summary>
    /// Nothing is written unless the dialog returns OK. File.WriteAllText overwrites any existing
    /// file at the chosen path.
    /// </summary>
    private void OnSaveClicked(object sender, EventArgs by)
    {
        var saveDialog = new SaveFileDialog();
        saveDialog.Filter = StringTable.bpv(-2109355823);


        if (saveDialog.ShowDialog() == DialogResult.OK)
        {
            var exportText = new StringBuilder();

            exportText.Append(this.resultsGrid.Columns[0].HeaderText.ToString().PadRight(4));
            exportText.Append(this.resultsGrid.Columns[1].HeaderText.ToString().PadRight(16));
            exportText.Append(StringTable.bpv(-2109364284));
            exportText.Append(this.resultsGrid.Columns[2].HeaderText.ToString().PadLeft(7));
            exportText.AppendLine();

            // The rows use the same padding as the header so that the columns line up, and every
            // cell's Value is converted with ToString.
            foreach (DataGridViewRow row in this.resultsGrid.Rows)
            {
                exportText.Append(row.Cells[0].Value.ToString().PadRight(4));
                exportText.Append(row.Cells[1].Value.ToString().PadRight(16));
                exportText.Append(StringTable.bpv(-2109364284));
                exportText.Append(row.Cells[2].Value.ToString().PadLeft(7));
                exportText.AppendLine();
            }

            File.WriteAllText(saveDialog.FileName, exportText.ToString());
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool @as)
    {
        // The components container is released only when the argument is true, meaning the call
        // came from Dispose(); base.Dispose runs in both cases.
        if (@as && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(@as);
    }

    /// <summary>
    /// This method creates every control, sets its position, size and text, wires the two Click
    /// handlers and adds the controls to the form. BeginInit/EndInit on the grid and
    /// SuspendLayout/ResumeLayout bracket the setup, so layout happens once at the end through
    /// PerformLayout.
    /// </summary>
    private void InitializeComponents()
    {
        this.searchLabel = new System.Windows.Forms.Label();
        this.searchBox = new System.Windows.Forms.TextBox();
        this.searchButton = new System.Windows.Forms.Button();
        this.resultsGrid = new System.Windows.Forms.DataGridView();
        this.indexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.hostColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.detailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.logoPanel = new System.Windows.Forms.Panel();
        this.titleLabel = new System.Windows.Forms.Label();
        this.saveButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
        this.SuspendLayout();
        this.searchLabel.AutoSize = true;
        this.searchLabel.Location = new System.Drawing.Point(12, 98);
        this.searchLabel.Name = StringTable.bpv(-2109349513);
        this.searchLabel.Size = new System.Drawing.Size(61, 13);
        this.searchLabel.TabIndex = 0;
        this.searchLabel.Text = StringTable.bpv(-2109349182);
        this.searchBox.Location = new System.Drawing.Point(75, 95);
        this.searchBox.Name = StringTable.bpv(-2109365196);
        this.searchBox.Size = new System.Drawing.Size(191, 20);
        this.searchBox.TabIndex = 1;
        this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.searchButton.Location = new System.Drawing.Point(288, 90);
        this.searchButton.Name = StringTable.bpv(-2109365210);
        this.searchButton.Size = new System.Drawing.Size(95, 28);
        this.searchButton.TabIndex = 4;
        this.searchButton.Text = StringTable.bpv(-2109352313);
        this.searchButton.UseVisualStyleBackColor = true;
        this.searchButton.Click += new System.EventHandler(this.OnSearchClicked);
        // With adding disabled, the grid has no empty new-row placeholder, so every row that
        // OnSaveClicked visits holds cells from a scan.
        this.resultsGrid.AllowUserToAddRows = false;
        this.resultsGrid.AllowUserToDeleteRows = false;
        this.resultsGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
        this.resultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        // The column order here fixes the cell indexes 0, 1 and 2 used by OnSearchClicked and
        // OnSaveClicked.
        this.resultsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.indexColumn,
        this.hostColumn,
        this.detailColumn});
        this.resultsGrid.EnableHeadersVisualStyles = false;
        this.resultsGrid.Location = new System.Drawing.Point(15, 138);
        this.resultsGrid.Name = StringTable.bpv(-2109364719);
        this.resultsGrid.ReadOnly = true;
        this.resultsGrid.RowHeadersVisible = false;
        this.resultsGrid.Size = new System.Drawing.Size(368, 202);
        this.resultsGrid.TabIndex = 5;
        this.indexColumn.HeaderText = StringTable.bpv(-2109365349);
        this.indexColumn.Name = StringTable.bpv(-2109365349);
        this.indexColumn.ReadOnly = true;
        this.indexColumn.Width = 50;
        this.hostColumn.HeaderText = StringTable.bpv(-2109365375);
        this.hostColumn.Name = StringTable.bpv(-2109365375);
        this.hostColumn.ReadOnly = true;
        this.hostColumn.Width = 175;
        this.detailColumn.FillWeight = 80F;
        this.detailColumn.HeaderText = StringTable.bpv(-2109365362);
        this.detailColumn.Name = StringTable.bpv(-2109365250);
        this.detailColumn.ReadOnly = true;
        this.logoPanel.BackgroundImage = (System.Drawing.Image)ImageResources.jes();
        this.logoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.logoPanel.Location = new System.Drawing.Point(13, 13);
        this.logoPanel.Name = StringTable.bpv(-2109343121);
        this.logoPanel.Size = new System.Drawing.Size(64, 64);
        this.logoPanel.TabIndex = 6;
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.Location = new System.Drawing.Point(84, 39);
        this.titleLabel.Name = StringTable.bpv(-2109349804);
        this.titleLabel.Size = new System.Drawing.Size(96, 20);
        this.titleLabel.TabIndex = 7;
        this.titleLabel.Text = StringTable.bpv(-2109365269);
        this.saveButton.Location = new System.Drawing.Point(276, 346);
        this.saveButton.Name = StringTable.bpv(-2109364990);
        this.saveButton.Size = new System.Drawing.Size(107, 23);
        this.saveButton.TabIndex = 14;
        this.saveButton.Text = StringTable.bpv(-2109357069);
        this.saveButton.UseVisualStyleBackColor = true;
        // The button stays hidden until a search completes; OnSearchClicked makes it visible.
        this.saveButton.Visible = false;
        this.saveButton.Click += new System.EventHandler(this.OnSaveClicked);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(399, 420);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.logoPanel);
        this.Controls.Add(this.resultsGrid);
        this.Controls.Add(this.searchButton);
        this.Controls.Add(this.searchBox);
        this.Controls.Add(this.searchLabel);
        this.Name = StringTable.bpv(-2109365269);
        this.Text = StringTable.bpv(-2109365006);
        ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label searchLabel;
    private System.Windows.Forms.TextBox searchBox;
    private System.Windows.Forms.Button searchButton;
    private System.Windows.Forms.DataGridView resultsGrid;
    private System.Windows.Forms.Panel logoPanel;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.DataGridViewTextBoxColumn indexColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn hostColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn detailColumn;
    private System.Windows.Forms.Button saveButton;

    public sealed partial class PingResult
    {
        public PingResult()
        {

        }

        /// <summary>
        /// The summary comes from a format string. Ttl goes first. Next comes Address alone when
        /// HostName is null or empty; otherwise HostName followed by Address wrapped in two fixed
        /// strings. Last comes a fixed string for a TimedOut status, or RoundTripTime with a suffix
        /// for any other status.
        /// </summary>
        public override string ToString()
        {
            return string.Format(StringTable.bpv(-2109365377),
                Ttl,
                string.IsNullOrEmpty(HostName) ? Address : HostName + StringTable.bpv(-2109350055) + Address + StringTable.bpv(-2109354316),
                Status == IPStatus.TimedOut ? StringTable.bpv(-2109365423) : RoundTripTime + StringTable.bpv(-2109355070));
        }



        private int sequence;


        private string address;


        private string hostName;


        private long roundTripTime;


        /// <summary>
        /// Only IPStatus.TimedOut changes what ToString prints; every other status shows the
        /// round-trip time.
        /// </summary>
        private IPStatus status;

        public int Ttl { get { return sequence; } set { sequence = value; } }

        public string Address { get { return address; } set { address = value; } }

        public string HostName { get { return hostName; } set { hostName = value; } }

        public long RoundTripTime { get { return roundTripTime; } set { roundTripTime = value; } }

        public IPStatus Status { get { return status; } set { status = value; } }
    }
}
