/*
 * Shows local network information in one grid and two message boxes. Refresh fills the grid with
 * the machine's active TCP connections from IPGlobalProperties. The listener button reuses the
 * same five-column grid for UDP table entries from NetworkTableReader and leaves the remote and
 * state columns empty. Two other buttons reset a buffer on the shared reader and show its fields
 * as text. Each grid fill reveals the export button, which writes the current rows to a file as
 * padded text split into three comma-separated fields.
 */
using System;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

public sealed partial class NetworkStatusForm : Form
{
    public NetworkStatusForm()
    {
        InitializeComponent();
        // One reader is created here and shared by the three handlers that query it.
        _viewerManager = new NetworkTableReader();
    }

    private void NetworkStatusForm_Load(object sender, EventArgs e)
    {
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        // Clearing first makes each refresh replace the grid instead of appending to the listener
        // view.
        dgvConnections.Rows.Clear();
        IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
        properties.GetActiveTcpListeners();
        foreach (TcpConnectionInformation c in properties.GetActiveTcpConnections())
        {
            // The cells follow the designer's column order: local IP, local port, remote IP,
            // remote port, state name.
            dgvConnections.Rows.Add(new object[] { c.LocalEndPoint.Address.ToString(), c.LocalEndPoint.Port.ToString(), c.RemoteEndPoint.Address.ToString(), c.RemoteEndPoint.Port.ToString(), c.State.ToString() });
        }

        // The designer starts this button hidden, so export is possible only after the grid has
        // been filled once.
        btnExportCsv.Visible = true;
    }


    private readonly NetworkTableReader _viewerManager;

    private void btnShowM3U8Links_Click(object sender, EventArgs e)
    {
        // The reset runs on every click before any field is read, and the text shows what
        // ConnectionBuffer holds after it.
        _viewerManager.ResetConnectionBuffer();
        string beat = string.Empty;
        // A Beat value outside these four cases leaves beat empty, so the status line shows only
        // its label.
        switch (_viewerManager.ConnectionBuffer.Beat)
        {
            case RadioBeatStatusType.NotStarted:
                beat = "未开始";
                break;
            case RadioBeatStatusType.Starting:
                beat = "开机中";
                break;
            case RadioBeatStatusType.Online:
                beat = "运行";
                break;
            case RadioBeatStatusType.Restart:
                beat = "重启中";
                break;
        }
        MessageBox.Show("机器信息:\r\n" +
                        "开机状态:  " + beat + "\r\n" +
                        "机器ID:    " + _viewerManager.ConnectionBuffer.MachineID.ToString() + "\r\n" +
                        "机型:      " + _viewerManager.ConnectionBuffer.MachineModel.ToString() + "\r\n" +
                        "M3U8链接:  " + _viewerManager.ConnectionBuffer.M3U8.ToString() + "\r\n" +
                        "AAC链接:   " + _viewerManager.ConnectionBuffer.AAC.ToString() + "\r\n" +
                        "内核版本:  " + _viewerManager.ConnectionBuffer.KernelVersion.ToString() + "\r\n" +
                        "Web版本:   " + _viewerManager.ConnectionBuffer.WebVersion.ToString() + "\r\n" +
                        "ls3版本:   " + _viewerManager.ConnectionBuffer.MiiVersion.ToString() + "\r\n" +
                        "广告程序:  " + _viewerManager.ConnectionBuffer.DaemonVersion.ToString() + "\r\n" +
                        "下载程序:  " + _viewerManager.ConnectionBuffer.DownloaderVersion.ToString() + "\r\n" +
                        "播放程序:  " + _viewerManager.ConnectionBuffer.PlayerVersion.ToString() + "\r\n" +
                        "附加信息1: " + _viewerManager.ConnectionBuffer.ExtraInfo1.ToString() + "\r\n" +
                        "附加信息2: " + _viewerManager.ConnectionBuffer.ExtraInfo2.ToString() + "\r\n" +
                        "附加信息3: " + _viewerManager.ConnectionBuffer.ExtraInfo3.ToString() + "\r\n" +
                        "附加信息4: " + _viewerManager.ConnectionBuffer.ExtraInfo4.ToString() + "\r\n");
    }

    private void btnShowLogs_Click(object sender, EventArgs e)
    {
        // Same pattern as the machine info button, applied to ListenerBuffer.
        _viewerManager.ResetListenerBuffer();
        MessageBox.Show("运行统计:\r\n" +
                        "最大CPU占用    " + _viewerManager.ListenerBuffer.MaxCpuUsage.ToString() + "\r\n" +
                        "最大内存占用    " + _viewerManager.ListenerBuffer.MaxMemoryUsage.ToString() + "\r\n" +
                        "平均CPU占用    " + _viewerManager.ListenerBuffer.AverageCpuUsage.ToString() + "\r\n" +
                        "平均内存占用    " + _viewerManager.ListenerBuffer.AverageMemoryUsage.ToString() + "\r\n" +
                        "心跳间隔时长    " + _viewerManager.ListenerBuffer.Interval.ToString() + "\r\n");

    }

    private void btnShowListeners_Click(object sender, EventArgs e)
    {
        // The grid is shared with the TCP view, so it is cleared to keep the two kinds of rows
        // apart.
        dgvConnections.Rows.Clear();
        // Must run before the loop, which reads NumberOfEntries and UdpRow from the loaded table.
        _viewerManager.LoadUdpTable();
        // The loop is bounded by NumberOfEntries, so UdpRow must hold at least that many entries.
        for (int i = 0; i < _viewerManager.UdpTable.NumberOfEntries; i++)
        {
            // The three empty strings keep every row at five cells, which export reads by index.
            dgvConnections.Rows.Add(new object[] { _viewerManager.UdpTable.UdpRow[i].LocalEp.Address.ToString(), _viewerManager.UdpTable.UdpRow[i].LocalEp.Port.ToString(), string.Empty, string.Empty, string.Empty });
        }
        btnExportCsv.Visible = true;
    }

    private void btnExportCsv_Click(object sender, EventArgs e)
    {
        // The filter lists only .csv files in the dialog.
        SaveFileDialog saveFileDialog = new SaveFileDialog()
        {
            Filter = " CSV文件(*.csv)|*.csv",
        };

        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            StringBuilder csvContent = new StringBuilder();

            // 添加标题行
            csvContent.Append(dgvConnections.Columns[0].HeaderText.ToString().PadRight(16));
            csvContent.Append(dgvConnections.Columns[1].HeaderText.ToString().PadLeft(10));
            csvContent.Append(",");
            csvContent.Append(dgvConnections.Columns[2].HeaderText.ToString().PadRight(16));
            csvContent.Append(dgvConnections.Columns[3].HeaderText.ToString().PadLeft(11));
            csvContent.Append(",");
            csvContent.Append(dgvConnections.Columns[4].HeaderText.ToString().PadRight(20));
            csvContent.AppendLine();

            // 添加数据行
            foreach (DataGridViewRow row in dgvConnections.Rows)
            {
                // AllowUserToAddRows is false, so the grid has no blank new-row entry and each row
                // here holds data.
                csvContent.Append(row.Cells[0].Value.ToString().PadRight(16));
                csvContent.Append(row.Cells[1].Value.ToString().PadLeft(10));
                csvContent.Append(",");
                csvContent.Append(row.Cells[2].Value.ToString().PadRight(16));
                csvContent.Append(row.Cells[3].Value.ToString().PadLeft(11));
                csvContent.Append(",");
                csvContent.Append(row.Cells[4].Value.ToString().PadRight(20));
                csvContent.AppendLine();
            }

            // File.WriteAllText replaces any existing file and, with no encoding given, writes
            // UTF-8.
            System.IO.File.WriteAllText(saveFileDialog.FileName, csvContent.ToString());
        }
    }
}
