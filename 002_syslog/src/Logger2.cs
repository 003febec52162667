/*
 * Writes timestamped log entries either to a daily file under the configured log directory or,
 * when file logging is off, into an in-memory text buffer held by RegisterFormatter. WriteLog and
 * WriteLogFormat both route to WriteLogEntry with a timestamp, and GetLogFilePath names the day's
 * file. It also sends strings to a window through SendMessage, using the message id in
 * StringMessageId.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

static class Logger2
{
    #region
    [DllImport("user32.dll")]
    public static extern IntPtr SendMessage(IntPtr hwnd, int uMsg, IntPtr wParam, IntPtr lParam);
    public static int StringMessageId = 3003;
    /// <summary>
    /// SendMessage is synchronous, so this returns only after the target window has handled the
    /// message; the string is passed as a BSTR pointer in wParam.
    /// </summary>
    public static void SendStringMessage(string message, IntPtr hWnd)
    {
        SendMessage(hWnd, Logger2.StringMessageId, Marshal.StringToBSTR(message), IntPtr.Zero);
    }
    #endregion
    /// <summary>
    /// 记录
    /// </summary>
    public static void WriteLog(string sMessage)
    {
        WriteLogEntry(true, sMessage, null);
    }
    /// <summary>
    /// 记录
    /// </summary>
    public static void WriteLogFormat(string sMessage, object[] vParams)
    {
        WriteLogEntry(true, sMessage, vParams);
    }
    /// <summary>
    /// 取得保存文件名称
    /// </summary>
    public static string GetLogFilePath()
    {
        // There is one file per local day, such as LogDir\yyyyMMdd.log, so entries written after
        // midnight go to a new file.
        return string.Format(ModbusPollerResponder.Config.Instance.LogDir + "{0}{1}.log", Path.DirectorySeparatorChar, DateTime.Now.ToString("yyyyMMdd"));
    }
    /// <summary>
    /// 写消息
    /// </summary>
    public static void WriteLogEntry(bool blnTime, string sMessage, object[] vParams)
    {
        string logMessage = "";
        // When UseLog is false, entries go to RegisterFormatter.LogTextBySource[0] only, and only if
        // key 0 already exists, so nothing is recorded before that key is added.
        if (!ModbusPollerResponder.Config.Instance.UseLog)
        {
            if(vParams != null) sMessage = string.Format(sMessage, vParams);
            if (blnTime) logMessage = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + "] " + sMessage + "\r\n";
            else logMessage = sMessage;                
            if (RegisterFormatter.LogTextBySource.ContainsKey(0)) RegisterFormatter.LogTextBySource[0] = string.Format("{0}{1}", RegisterFormatter.LogTextBySource[0], logMessage); 
            return;
        }
        // Serializes formatting and appending across threads in this process so that entries from
        // concurrent callers do not interleave in the file.
        lock (typeof(Logger2))
        {
            if(vParams != null) sMessage = string.Format(sMessage, vParams);
            if (blnTime) logMessage = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "] " + sMessage + "\r\n";
            else logMessage = sMessage;
            string sFileName = GetLogFilePath();
            try
            {
                if (!Directory.Exists(ModbusPollerResponder.Config.Instance.LogDir))
                {
                    Directory.CreateDirectory(ModbusPollerResponder.Config.Instance.LogDir);
                }
                if (!File.Exists(sFileName))
                {
                    File.Create(sFileName).Close();
                }

                // Appends with ASCII encoding, so any non-ASCII character is written as '?'; any
                // exception in this block is swallowed and the entry is dropped.
                using (StreamWriter sw = new StreamWriter(sFileName, true, Encoding.ASCII))
                {
                    sw.Write(logMessage);
                    sw.Close();
                }
            }
            catch
            {

            }
        }
    }
}
