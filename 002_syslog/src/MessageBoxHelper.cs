using System.Windows.Forms;
using Telerik.WinControls;

internal static class MessageBoxHelper {

  /// <summary>
  /// Every message shows with the error icon and only an OK button.
  /// </summary>
  public static DialogResult ShowMessage(string message, string title) {
    return RadMessageBox.Show(message, title, MessageBoxButtons.OK, RadMessageIcon.Error);
  }

  public static DialogResult ShowMessage(string message) {
    return ShowMessage(message, "Error");
  }
}
