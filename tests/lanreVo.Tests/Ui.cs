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

        /// <summary>
        /// The main window, shown as the program shows it, but without its add-in loading, which
        /// reads PluginConfig.xml beside the test host (the add-ins have tests of their own).
        /// </summary>
        public static frmMain MainWindow()
        {
            var form = new frmMain();
            typeof(Form).GetEvent("Load").RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, "frmMain_Load"));
            form.Show();
            return form;
        }

        /// <summary>
        /// Clicks an item of the context menu that is open on the main window: the canvas menu of
        /// the model or a menu of one of its controllers.
        /// </summary>
        public static void Pick(frmMain form, string text, Action<Form> handle = null, string fileName = null)
        {
            foreach (ContextMenuStrip menu in Menus(Model(form)))
                if (menu.Visible)
                    foreach (ToolStripItem item in menu.Items)
                        if (item.Text == text)
                        {
                            menu.Close();
                            Run(() => item.PerformClick(), fileName, handle);
                            return;
                        }
            throw new InvalidOperationException("No open menu has " + text);
        }

        static List<ContextMenuStrip> Menus(object owner)
        {
            var menus = new List<ContextMenuStrip>();
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(owner);
                    if (value is ContextMenuStrip menu) menus.Add(menu);
                    else if (value is CShape.CerHasMenu && owner is CShape.EntityRelationship) menus.AddRange(Menus(value));
                }
            return menus;
        }

        /// <summary>Sends a mouse event (MouseDown, MouseMove or MouseUp) to the canvas.</summary>
        public static void Mouse(frmMain form, string handler, MouseButtons button, int x, int y)
        {
            typeof(AForm.frmBaseMainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Right-click then left-click-release at (x, y): opens the menu of what is there.</summary>
        public static void RightClick(frmMain form, int x, int y)
        {
            Mouse(form, "MyBaseForm_MouseDown", MouseButtons.Right, x, y);
            Mouse(form, "MyBaseForm_MouseUp", MouseButtons.Right, x, y);
        }

        static void LeftClick(frmMain form, System.Drawing.Point p)
        {
            Mouse(form, "MyBaseForm_MouseDown", MouseButtons.Left, p.X, p.Y);
            Mouse(form, "MyBaseForm_MouseUp", MouseButtons.Left, p.X, p.Y);
        }

        /// <summary>
        /// Selects the shape at p, then clicks its red dot 3 pixels in from its corner: its add
        /// menu opens, and what it adds is placed at that click.
        /// </summary>
        public static void RedDot(frmMain form, System.Drawing.Point p)
        {
            LeftClick(form, p);
            LeftClick(form, new System.Drawing.Point(form.gm.Location.X + 3, form.gm.Location.Y + 3));
        }

        /// <summary>The arrow buttons are user controls: a click raises their Click event.</summary>
        public static void ClickArrow(Control root, string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Control>(root, name), new object[] { EventArgs.Empty });
        }

        /// <summary>Picks the name in the list and clicks the arrow button beside it.</summary>
        public static void Move(Control root, string list, string name, string arrow)
        {
            ListBox box = Find<ListBox>(root, list);
            box.SelectedIndex = box.Items.IndexOf(name);
            ClickArrow(root, arrow);
        }

        /// <summary>The canvas menu's "Add entity" at (x, y), named name.</summary>
        public static Shape.erEntity AddEntity(frmMain form, string name, int x, int y)
        {
            RightClick(form, x, y);
            Pick(form, "Add entity", f => { Find<TextBox>(f, "txtName").Text = name; Click(f, "btOK"); });
            return Model(form).Entities.Find(en => en.Text == name);
        }

        /// <summary>File > Open of path in a new main window.</summary>
        public static frmMain Reopen(string path)
        {
            var form = MainWindow();
            Menu(form, "mnFile_Open", path);
            return form;
        }

        public static CShape.EntityRelationship Model(frmMain form)
        {
            return (CShape.EntityRelationship)typeof(frmMain).GetField("er", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
