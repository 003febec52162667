using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RadioTools.Tests
{
    /// <summary>Answers the modal windows that the code under test opens, and waits on the UI thread.</summary>
    internal static class ModalWindows
    {
        /// <summary>
        /// Runs the action; each message box it opens is closed and its text returned, each file
        /// dialog gets the file name and is confirmed.
        /// </summary>
        public static List<string> Answer(Action action, string fileName = null)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Tag == null).ToArray())
                {
                    form.Tag = texts;
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(form));
                        form.Close();
                        continue;
                    }
                    form.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    form.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
