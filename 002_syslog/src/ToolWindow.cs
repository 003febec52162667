/*
 * Shows received syslog messages in a grid and gives toolbar buttons to control the services
 * behind it. OnLoad builds a receiver from app settings, starts an IPC host and a message
 * collector, then registers a callback. Each incoming message is marshalled onto the UI thread and
 * inserted at the top of the grid, so the newest message comes first. The buttons toggle the
 * collector and the receiver, clear the grid and export it to CSV. InitializeComponent wires the
 * click handlers and the FormClosing handler that cancels user closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Text;

// Tool window showing received syslog messages
public sealed class ToolWindow : Form
{
    private SyslogReceiver srv;
    private IpcServerHost ssh;
    private MessageCollector log;

    private IContainer components;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem exitToolStripMenuItem1;
    private ToolStrip toolStrip1;
    private ToolStripButton syslogStart;
    private ToolStripButton clearLogsButton;
    private DataGridView syslogDataGridView;
    private DataGridViewTextBoxColumn dateColumn;
    private DataGridViewTextBoxColumn timeColumn;
    private DataGridViewTextBoxColumn hostColumn;
    private DataGridViewTextBoxColumn messageColumn;
    private ToolStripButton tftpStart;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton csvExportBtn;

    public ToolWindow()
    {
        InitializeComponent();
    }

    // initializes stuff
    protected override void OnLoad(EventArgs e)
    {
        // init tftp server
        srv = SyslogReceiver.CreateInstance(
            ConfigurationManager.AppSettings["TFTP_IP"] ?? "0.0.0.0",
            int.Parse(ConfigurationManager.AppSettings["TFTP_PORT"] ?? "69"),
            int.Parse(ConfigurationManager.AppSettings["TFTP_BLOCKSIZE"] ?? "512")
            );

        // init ipc server
        ssh = new IpcServerHost();
        ssh.Start();

        // init log server
        log = new MessageCollector();
        log.Start();

        // handle the event of a new syslog message
        AppHost.OnSyslogMessage(new SyslogHandler(this.syslog_MessageReceived));


        // Runs after setup so that Load event subscribers see the services already created and
        // started.
        base.OnLoad(e);
    }

    // handle a syslog message callback
    private void syslog_MessageReceived(syslog.SyslogMessage e)
    {
        // The callback can arrive after the form is gone, and Invoke on a disposed form would
        // throw, so it returns early here.
        if (this.IsDisposed) return;
        // While disposing, the collector is stopped instead of touching the grid.
        if (this.Disposing)
        {
            log.Stop();
            return;
        }

        // Hopefully this won't give us any errors
        this.Invoke(new MessageHandler(this.logMessageToGrid), e);
    }

    // consume syslog callback and log message to datagrid
    private void logMessageToGrid(syslog.SyslogMessage message)
    {
        // Null messages are dropped silently.
        if (message != null)
        {
            // Index 0 puts the newest row on top; the four values follow the column order Date,
            // Time, Host, Message, and the date and time both come from one timestamp in the
            // current culture's short formats.
            syslogDataGridView.Rows.Insert(0, new object[] { 
                message.GetTimestamp().ToShortDateString(),
                message.GetTimestamp().ToShortTimeString(),
                message.GetHostname(),
                message.GetMessageText()
            });
        }
    }

    // allow some things to happen during the close stage
    private void ToolWindow_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            log.Stop();
        }
        catch (Exception)
        {
            // don't care
        }
    }

    private void syslogExitButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    // Syslog button -- Start and Stop
    private void syslogStart_Click(object sender, EventArgs e)
    {
        // The label shows the action the next click will take: while running it reads Stop, and
        // after a pause it reads Start.
        if (!log.IsRunning())
        {
            log.Resume();
            ((ToolStripButton)sender).Text = "Stop";
        }
        else
        {
            log.Pause();
            ((ToolStripButton)sender).Text = "Start";
        }
    }

    // clear the datagrid
    private void clearLogsButton_Click(object sender, EventArgs e)
    {
        syslogDataGridView.Rows.Clear();
    }

    // TFTP Button
    private void tftpStart_Click(object sender, EventArgs e)
    {
        if (srv == null) return;

        // Start returns false when it cannot bind, and that case leaves the label unchanged and
        // shows the error box.
        if (srv.IsStarted())
        {
            srv.Stop();
            ((ToolStripButton)sender).Text = "Start";
        }
        else if(srv.Start())
        {
            ((ToolStripButton)sender).Text = "Stop";
        }
        else
        {
            MessageBox.Show("Could not start the TFTP server.\nIndy52 objects consumed the IP:PORT and is not startable.",
                "TFTP Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
    }
    
    // close the program
    private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    // perform a CSV export of logs
    private void csvExportBtn_Click(object sender, EventArgs e)
    {
        var saveDialog = new SaveFileDialog();
        saveDialog.Filter = "CSV Files(*.csv)|*.csv";
        if (saveDialog.ShowDialog() != DialogResult.OK)
            return;

        var sb = new StringBuilder();
        sb.AppendLine(string.Join(",", from DataGridViewColumn c in syslogDataGridView.Columns select EscapeCsv(c.HeaderText)));
        // AllowUserToAddRows is false, so there is no blank new-row placeholder and every exported
        // line is a real message.
        foreach (DataGridViewRow row in syslogDataGridView.Rows)
        {
            var row_str = String.Join(",", from DataGridViewCell cell in row.Cells select EscapeCsv(cell.Value));
            sb.AppendLine(row_str);
        }

        // WriteAllText overwrites any existing file at the chosen path.
        File.WriteAllText(saveDialog.FileName, sb.ToString());
    }

    // quote a CSV field when it holds a separator, quote or line break
    private static string EscapeCsv(object value)
    {
        // A null cell becomes an empty string; for example a,b becomes "a,b" and x"y becomes
        // "x""y" with the inner quote doubled.
        var text = Convert.ToString(value);
        if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            return text;
        return "\"" + text.Replace("\"", "\"\"") + "\"";
    }

    // prevent user from closing the form ( user nay )
    private void ToolWindow_FormClosing_1(object sender, FormClosingEventArgs e)
    {
        // Closes for other reasons, such as system shutdown or an application exit call, are let
        // through.
        if (e.CloseReason == CloseReason.UserClosing)
            e.Cancel = true;
    }

    // allow some things to happen during the dispose stage
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit dispose, not from the finalizer
        // path.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The grid is added before the toolbar, so the later-added toolbar docks to the top first and
    /// the grid fills the rest; the menu strip is hidden.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ToolWindow));
        DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        this.menuStrip1 = new MenuStrip();
        this.fileToolStripMenuItem = new ToolStripMenuItem();
        this.exitToolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStrip1 = new ToolStrip();
        this.tftpStart = new ToolStripButton();
        this.syslogStart = new ToolStripButton();
        this.clearLogsButton = new ToolStripButton();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.csvExportBtn = new ToolStripButton();
        this.syslogDataGridView = new DataGridView();
        this.dateColumn = new DataGridViewTextBoxColumn();
        this.timeColumn = new DataGridViewTextBoxColumn();
        this.hostColumn = new DataGridViewTextBoxColumn();
        this.messageColumn = new DataGridViewTextBoxColumn();
        this.menuStrip1.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        ((ISupportInitialize)this.syslogDataGridView).BeginInit();
        this.SuspendLayout();
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem });
        this.menuStrip1.Location = new Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new Size(706, 24);
        this.menuStrip1.TabIndex = 1;
        this.menuStrip1.Text = "menuStrip1";
        this.menuStrip1.Visible = false;
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.exitToolStripMenuItem1 });
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Size = new Size(37, 20);
        this.fileToolStripMenuItem.Text = "File";
        // 
        // exitToolStripMenuItem1
        // 
        this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
        this.exitToolStripMenuItem1.Size = new Size(103, 22);
        this.exitToolStripMenuItem1.Text = "Exit";
        this.exitToolStripMenuItem1.Click += new EventHandler(this.exitToolStripMenuItem1_Click);
        // 
        // toolStrip1
        // 
        this.toolStrip1.BackColor = Color.White;
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tftpStart, this.syslogStart, this.clearLogsButton, this.toolStripSeparator1, this.csvExportBtn });
        this.toolStrip1.Location = new Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new Size(759, 25);
        this.toolStrip1.TabIndex = 2;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // tftpStart
        // 
        this.tftpStart.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.tftpStart.Image = (Image)resources.GetObject("tftpStart.Image");
        this.tftpStart.ImageTransparentColor = Color.Magenta;
        this.tftpStart.Name = "tftpStart";
        this.tftpStart.Size = new Size(70, 22);
        this.tftpStart.Text = "Start";
        this.tftpStart.Click += new EventHandler(this.tftpStart_Click);
        // 
        // syslogStart
        // 
        this.syslogStart.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.syslogStart.Image = (Image)resources.GetObject("syslogStart.Image");
        this.syslogStart.ImageTransparentColor = Color.Magenta;
        this.syslogStart.Name = "syslogStart";
        this.syslogStart.Size = new Size(80, 22);
        this.syslogStart.Text = "Start";
        this.syslogStart.TextImageRelation = TextImageRelation.TextAboveImage;
        this.syslogStart.Click += new EventHandler(this.syslogStart_Click);
        // 
        // clearLogsButton
        // 
        this.clearLogsButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.clearLogsButton.Image = (Image)resources.GetObject("clearLogsButton.Image");
        this.clearLogsButton.ImageTransparentColor = Color.Magenta;
        this.clearLogsButton.Name = "clearLogsButton";
        this.clearLogsButton.Size = new Size(76, 22);
        this.clearLogsButton.Text = "Clear";
        this.clearLogsButton.Click += new EventHandler(this.clearLogsButton_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(6, 25);
        // 
        // csvExportBtn
        // 
        this.csvExportBtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.csvExportBtn.Image = (Image)resources.GetObject("csvExportBtn.Image");
        this.csvExportBtn.ImageTransparentColor = Color.Magenta;
        this.csvExportBtn.Name = "csvExportBtn";
        this.csvExportBtn.Size = new Size(81, 22);
        this.csvExportBtn.Text = "CSV Export";
        this.csvExportBtn.Click += new EventHandler(this.csvExportBtn_Click);
        // 
        // syslogDataGridView
        // 
        this.syslogDataGridView.AllowUserToAddRows = false;
        this.syslogDataGridView.AllowUserToDeleteRows = false;
        this.syslogDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        this.syslogDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        this.syslogDataGridView.BackgroundColor = Color.White;
        this.syslogDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        columnHeadersStyle.BackColor = Color.White;
        columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        columnHeadersStyle.ForeColor = SystemColors.WindowText;
        columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
        columnHeadersStyle.WrapMode = DataGridViewTriState.True;
        this.syslogDataGridView.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
        this.syslogDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.syslogDataGridView.Columns.AddRange(new DataGridViewColumn[] { this.dateColumn, this.timeColumn, this.hostColumn, this.messageColumn });
        defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = SystemColors.Window;
        defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        defaultCellStyle.ForeColor = SystemColors.ControlText;
        defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
        defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
        defaultCellStyle.WrapMode = DataGridViewTriState.True;
        this.syslogDataGridView.DefaultCellStyle = defaultCellStyle;
        this.syslogDataGridView.Dock = DockStyle.Fill;
        this.syslogDataGridView.Location = new Point(0, 25);
        this.syslogDataGridView.Name = "syslogDataGridView";
        this.syslogDataGridView.ReadOnly = true;
        rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        rowHeadersStyle.BackColor = Color.White;
        rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        rowHeadersStyle.ForeColor = SystemColors.WindowText;
        rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeadersStyle.WrapMode = DataGridViewTriState.True;
        this.syslogDataGridView.RowHeadersDefaultCellStyle = rowHeadersStyle;
        this.syslogDataGridView.RowHeadersVisible = false;
        rowsStyle.WrapMode = DataGridViewTriState.True;
        this.syslogDataGridView.RowsDefaultCellStyle = rowsStyle;
        this.syslogDataGridView.Size = new Size(759, 408);
        this.syslogDataGridView.TabIndex = 3;
        // 
        // dateColumn
        // 
        this.dateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        this.dateColumn.FillWeight = 5F;
        this.dateColumn.HeaderText = "Date";
        this.dateColumn.Name = "dateColumn";
        this.dateColumn.ReadOnly = true;
        this.dateColumn.Width = 55;
        // 
        // timeColumn
        // 
        this.timeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        this.timeColumn.FillWeight = 5F;
        this.timeColumn.HeaderText = "Time";
        this.timeColumn.Name = "timeColumn";
        this.timeColumn.ReadOnly = true;
        this.timeColumn.Width = 55;
        // 
        // hostColumn
        // 
        this.hostColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        this.hostColumn.FillWeight = 10F;
        this.hostColumn.HeaderText = "Host";
        this.hostColumn.Name = "hostColumn";
        this.hostColumn.ReadOnly = true;
        this.hostColumn.Width = 66;
        // 
        // messageColumn
        // 
        this.messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.messageColumn.HeaderText = "Message";
        this.messageColumn.MinimumWidth = 400;
        this.messageColumn.Name = "messageColumn";
        this.messageColumn.ReadOnly = true;
        // 
        // ToolWindow
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(759, 433);
        this.Controls.Add(this.syslogDataGridView);
        this.Controls.Add(this.toolStrip1);
        this.Controls.Add(this.menuStrip1);
        this.Name = "ToolWindow";
        this.Text = "Syslog";
        this.FormClosing += new FormClosingEventHandler(this.ToolWindow_FormClosing_1);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        ((ISupportInitialize)this.syslogDataGridView).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Signature used with Invoke to carry a message to logMessageToGrid on the UI thread.
    /// </summary>
    public delegate void MessageHandler(syslog.SyslogMessage message);
}
