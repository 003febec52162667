using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RadioTools.Tests
{
    /// <summary>
    /// Drives the app's forms: answers the modal windows the code opens, waits on the UI thread,
    /// reaches the designer fields.
    /// </summary>
    internal static class FormDriver
    {
        static FormDriver()
        {
            // Mono's file dialogs open in the user's Desktop folder and refuse every answer while
            // it is missing.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Desktop"));
        }

        /// <summary>
        /// Runs the action, then waits for the given number of message boxes; each message box is
        /// closed and its text returned, each file dialog gets the file name and is confirmed.
        /// </summary>
        public static List<string> Answer(Action action, int messages = 0, string fileName = null)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Tag == null).ToArray())
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        form.Tag = texts;
                        texts.Add((string)text.GetValue(form));
                        form.Close();
                        continue;
                    }
                    // A file dialog is answered once its name box and button are there, outside the
                    // tick so that a message box it opens is answered too; it is answered again
                    // until it closes.
                    var name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    var confirm = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                    if (name == null || confirm == null)
                        continue;
                    form.Tag = texts;
                    form.BeginInvoke((Action)(() => { name.Text = fileName; confirm.PerformClick(); form.Tag = null; }));
                }
            };
            timer.Start();
            try
            {
                action();
                WaitFor(() => texts.Count >= messages);
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>A field of the form, declared by its class or a base class.</summary>
        public static T Field<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        /// <summary>Calls the non-public method of the owner that has the name and as many parameters as arguments.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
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
