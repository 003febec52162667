using System;
using System.Windows.Forms;

/// <summary>
/// The log page: every message of the program's log that the status bar shows, one line each.
/// </summary>
public sealed class LogPanel : UserControl
{
    private readonly TextBox logTextBox = new TextBox
    {
        Multiline = true,
        ReadOnly = true,
        WordWrap = false,
        ScrollBars = ScrollBars.Both,
        Dock = DockStyle.Fill,
    };

    public LogPanel()
    {
        Controls.Add(logTextBox);
        AppContext.GetMessageQueue().MessageTextUpdated += MessageQueue_MessageTextUpdated;
    }

    private void MessageQueue_MessageTextUpdated(object sender, EventArgs e)
    {
        string line = DateTime.Now.ToString("HH:mm:ss ") + AppContext.GetMessageQueue().MessageText + Environment.NewLine;
        // Messages logged on other threads are added on the window's thread.
        if (IsHandleCreated && InvokeRequired)
            BeginInvoke(new Action(() => logTextBox.AppendText(line)));
        else
            logTextBox.AppendText(line);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            AppContext.GetMessageQueue().MessageTextUpdated -= MessageQueue_MessageTextUpdated;
        base.Dispose(disposing);
    }
}
