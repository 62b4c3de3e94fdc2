/*
 * Tests PluginInfo's reading and editing of a plugin configuration XML file, and how an
 * ITimeERAddin shows up under the Plugin menu. The file name sits in the static
 * PluginInfo.tenFileXML, which every instance shares, so At points it back at the test's file
 * after each call that may build PluginInfo objects. The second test puts an add-in by reflection
 * into frmMain's private list and checks its menu item and its export of the open model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lanreVo.Plugin;
using Xunit;

namespace lanreVo.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// This test's file path, read by At after each call.
        /// </summary>
        static string config;

        /// <summary>
        /// Every PluginInfo constructor, those inside the Select calls too, points the shared file
        /// name back at PluginConfig.xml beside the exe; here that is the test host's folder, so
        /// the test's file is set again after each call.
        /// </summary>
        static T At<T>(Func<T> call)
        {
            // The call must run first: the reset has to come after any PluginInfo constructor that
            // the call runs.
            T result = call();
            PluginInfo.tenFileXML = config;
            return result;
        }

        [Fact]
        public void PluginInfoReadsAndEditsTheConfigFile()
        {
            config = Ui.NewFile();
            File.WriteAllText(config, "<Plugins></Plugins>");
            // Built outside At; the At call on the next line sets the file name again before any
            // read.
            var manager = new PluginInfo("Manager.dll", "Manager", "Yes", "ok");
            var export = At(() => new PluginInfo("Export.dll", "Export", "No", "ok"));
            Assert.Empty(At(() => manager.SelectAll()));

            Assert.True(manager.Insert(manager));
            Assert.True(manager.Insert(export));
            PluginInfo read = At(() => manager.Select("Export.dll"));
            Assert.Equal(new[] { "Export.dll", "Export", "No", "ok" }, new[] { read.DllName, read.NamesName, read.Load, read.Status });
            // Only Manager.dll is listed, the one entry whose Load is "Yes".
            Assert.Equal(new[] { "Manager.dll" }, At(() => manager.SelectedItem()).Select(p => p.DllName));

            export.Load = "Yes";
            Assert.True(manager.Update(export));
            // After Export's Load becomes "Yes", both entries are listed, in the order they were
            // inserted.
            Assert.Equal(new[] { "Manager.dll", "Export.dll" }, At(() => manager.SelectedItem()).Select(p => p.DllName));

            Assert.True(manager.Delete("Manager.dll"));
            Assert.Null(At(() => manager.Select("Manager.dll")));
            Assert.Equal(new[] { "Export.dll" }, At(() => manager.SelectAll()).Select(p => p.DllName));
            Assert.True(manager.DeleteAll());
            Assert.Empty(At(() => manager.SelectAll()));
            // Update returns false once the entry is no longer in the file.
            Assert.False(manager.Update(export));
        }

        [Fact]
        public void AnAddInIsListedUnderPluginAndGetsTheOpenModel()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            Ui.AddEntity(form, "Person", 100, 100);
            // The menu and the add-in list are private fields of frmMain, so they are reached by
            // reflection.
            var menu = (ToolStripMenuItem)typeof(frmMain).GetField("mnPlugIn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            var addins = (List<ITimeERAddin>)typeof(frmMain).GetField("ipis", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

            // What LoadPlug does with each add-in that PluginConfig.xml loads.
            ITimeERAddin addin = new RelationalExport.PlugIn();
            addin.Host = form;
            addins.Add(addin);
            // The menu lists the add-in's item once Host is set and the add-in is in the list.
            Assert.Equal(new[] { "Relational Export" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            // A fresh path with a .txt extension, passed to Ui.Run as the file chosen in the
            // dialog the click opens.
            string text = Path.ChangeExtension(Ui.NewFile(), "txt");
            Ui.Run(() => menu.DropDownItems[0].PerformClick(), text);

            // Contains on the array of lines needs a whole line reading exactly "Person".
            Assert.Contains("Person", File.ReadAllLines(text));
        }
    }
}
