using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The tools page: the program's update check. An update is downloaded, its installer started
/// and the program closed; the download's progress shows in the status bar.
/// </summary>
public sealed class ToolsPanel : UserControl
{
    private readonly Button checkButton = new Button { Text = "Check for updates", AutoSize = true, Location = new Point(12, 12) };
    private readonly Label resultLabel = new Label { AutoSize = true, Location = new Point(12, 48) };

    public ToolsPanel()
    {
        checkButton.Click += CheckButton_Click;
        Controls.Add(checkButton);
        Controls.Add(resultLabel);
    }

    private void CheckButton_Click(object sender, EventArgs e)
    {
        var manager = new UpdateManager();
        try
        {
            UpdateManager.UpdateInfo info = manager.CheckForUpdate();
            resultLabel.Text = info.GetMessage();
            if (!info.IsUpdateAvailable() || MessageBox.Show(info.GetMessage(), checkButton.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // The second line of the version text names the package.
            manager.DownloadPackage(info.GetPackageUrl(), percent =>
            {
                AppContext.Publish(this, new ProgressChangedEventArgs(percent, null));
                return false;
            });
            AppContext.Publish(this, new ProgressChangedEventArgs(0, null));
            manager.LaunchInstaller();
            Application.Exit();
        }
        catch (Exception exception)
        {
            AppContext.GetLogger().Error(exception, "The update check failed.");
            resultLabel.Text = exception.Message;
        }
    }
}
