using System.Windows.Forms;

public sealed partial class NetworkStatusForm : Form
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dgvConnections = new System.Windows.Forms.DataGridView();
            this.colLocalIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemoteIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemotePort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnShowM3U8Links = new System.Windows.Forms.Button();
            this.btnShowLogs = new System.Windows.Forms.Button();
            this.btnShowListeners = new System.Windows.Forms.Button();
            this.btnExportCsv = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnections)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(20, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(95, 28);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dgvConnections
            // 
            this.dgvConnections.AllowUserToAddRows = false;
            this.dgvConnections.AllowUserToDeleteRows = false;
            this.dgvConnections.AllowUserToResizeRows = false;
            this.dgvConnections.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConnections.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLocalIp,
            this.colLocalPort,
            this.colRemoteIp,
            this.colRemotePort,
            this.colState});
            this.dgvConnections.GridColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvConnections.Location = new System.Drawing.Point(20, 57);
            this.dgvConnections.Name = "dgvConnections";
            this.dgvConnections.ReadOnly = true;
            this.dgvConnections.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvConnections.RowHeadersVisible = false;
            this.dgvConnections.Size = new System.Drawing.Size(675, 304);
            this.dgvConnections.TabIndex = 10;
            this.dgvConnections.TabStop = false;
            // 
            // colLocalIp
            // 
            this.colLocalIp.HeaderText = "本机IP地址";
            this.colLocalIp.Name = "本机IP地址";
            this.colLocalIp.ReadOnly = true;
            this.colLocalIp.Width = 175;
            // 
            // colLocalPort
            // 
            this.colLocalPort.HeaderText = "端口";
            this.colLocalPort.Name = "colLocalPort";
            this.colLocalPort.ReadOnly = true;
            this.colLocalPort.Width = 80;
            // 
            // colRemoteIp
            // 
            this.colRemoteIp.HeaderText = "客户端IP地址";
            this.colRemoteIp.Name = "colRemoteIp";
            this.colRemoteIp.ReadOnly = true;
            this.colRemoteIp.Width = 175;
            // 
            // colRemotePort
            // 
            this.colRemotePort.HeaderText = "端口";
            this.colRemotePort.Name = "colRemotePort";
            this.colRemotePort.ReadOnly = true;
            this.colRemotePort.Width = 90;
            // 
            // colState
            // 
            this.colState.HeaderText = "状态";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.Width = 150;
            // 
            // btnShowM3U8Links
            // 
            this.btnShowM3U8Links.Location = new System.Drawing.Point(137, 12);
            this.btnShowM3U8Links.Name = "btnShowM3U8Links";
            this.btnShowM3U8Links.Size = new System.Drawing.Size(95, 28);
            this.btnShowM3U8Links.TabIndex = 11;
            this.btnShowM3U8Links.Text = "显示M3U8链接";
            this.btnShowM3U8Links.UseVisualStyleBackColor = true;
            this.btnShowM3U8Links.Click += new System.EventHandler(this.btnShowM3U8Links_Click);
            // 
            // btnShowLogs
            // 
            this.btnShowLogs.Location = new System.Drawing.Point(258, 12);
            this.btnShowLogs.Name = "btnShowLogs";
            this.btnShowLogs.Size = new System.Drawing.Size(95, 28);
            this.btnShowLogs.TabIndex = 12;
            this.btnShowLogs.Text = "显示日志";
            this.btnShowLogs.UseVisualStyleBackColor = true;
            this.btnShowLogs.Click += new System.EventHandler(this.btnShowLogs_Click);
            // 
            // btnShowListeners
            // 
            this.btnShowListeners.Location = new System.Drawing.Point(375, 12);
            this.btnShowListeners.Name = "btnShowListeners";
            this.btnShowListeners.Size = new System.Drawing.Size(95, 28);
            this.btnShowListeners.TabIndex = 13;
            this.btnShowListeners.Text = "显示监听端口";
            this.btnShowListeners.UseVisualStyleBackColor = true;
            this.btnShowListeners.Click += new System.EventHandler(this.btnShowListeners_Click);
            // 
            // btnExportCsv
            // 
            this.btnExportCsv.Location = new System.Drawing.Point(588, 385);
            this.btnExportCsv.Name = "btnExportCsv";
            this.btnExportCsv.Size = new System.Drawing.Size(107, 23);
            this.btnExportCsv.TabIndex = 14;
            this.btnExportCsv.Text = "导出";
            this.btnExportCsv.UseVisualStyleBackColor = true;
            this.btnExportCsv.Visible = false;
            this.btnExportCsv.Click += new System.EventHandler(this.btnExportCsv_Click);
            // 
            // NetworkStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(751, 457);
            this.Controls.Add(this.btnExportCsv);
            this.Controls.Add(this.btnShowListeners);
            this.Controls.Add(this.btnShowLogs);
            this.Controls.Add(this.btnShowM3U8Links);
            this.Controls.Add(this.dgvConnections);
            this.Controls.Add(this.btnRefresh);
            this.Name = "M3U8ViewerForm";
            this.Text = "M3U8ViewerForm";
            this.Load += new System.EventHandler(this.NetworkStatusForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnections)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private Button btnRefresh;
    private DataGridView dgvConnections;
    private DataGridViewTextBoxColumn colLocalIp;
    private DataGridViewTextBoxColumn colLocalPort;
    private DataGridViewTextBoxColumn colRemoteIp;
    private DataGridViewTextBoxColumn colRemotePort;
    private DataGridViewTextBoxColumn colState;
    private Button btnShowM3U8Links;
    private Button btnShowLogs;
    private Button btnShowListeners;
    private Button btnExportCsv;
}
