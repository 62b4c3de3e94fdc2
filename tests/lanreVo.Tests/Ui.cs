using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace lanreVo.Tests
{
    /// <summary>
    /// Drives the modal windows that the program opens while a test runs: a message box is
    /// recorded in Messages and answered with its first button, a file dialog gets FileName, and
    /// any other dialog is handed to the test's own handler once.
    /// </summary>
    static class Ui
    {
        public static List<string> Messages = new List<string>();

        public static void Run(Action act, string fileName = null, Action<Form> handle = null)
        {
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    done.Add(f);
                    string type = f.GetType().FullName;
                    if (type.EndsWith("MessageBoxForm"))
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        foreach (Control c in f.Controls)
                            if (c.Text == "OK" || c.Text == "Yes") ((Button)c).PerformClick();
                    }
                    else if (type.EndsWith("CommonDialog+DialogForm"))
                    {
                        foreach (Control c in f.Controls)
                            if (c is ComboBox box && box.DropDownStyle != ComboBoxStyle.DropDownList) box.Text = fileName;
                        ((Button)f.AcceptButton).PerformClick();
                    }
                    else if (handle != null) handle(f);
                    else f.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Runs the modal dialog's own OK path: its Load runs, fill fills it, ok is clicked.</summary>
        public static void ShowDialog(Form dialog, Action<Form> fill, string ok = "btOK")
        {
            Run(() => dialog.ShowDialog(), null, f => { fill(f); Click(f, ok); });
        }

        public static string NewFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            return (T)found[0];
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>Clicks a menu item of the main window, as the user does.</summary>
        public static void Menu(frmMain form, string item, string fileName = null, Action<Form> handle = null)
        {
            var menu = (ToolStripMenuItem)typeof(frmMain).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Run(() => menu.PerformClick(), fileName, handle);
        }

        public static CShape.EntityRelationship Model(frmMain form)
        {
            return (CShape.EntityRelationship)typeof(frmMain).GetField("er", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
