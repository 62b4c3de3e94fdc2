/*
 * Covers the File menu and Help > About on the main window: New for each model type, Open of a
 * file of another type, Save As, Close, Exit, and the export items with no model open. NewModel is
 * the shared starting point that the other test classes call. The assembly attribute turns off
 * parallel runs for the whole test assembly, so tests that clear and read the shared Ui.Messages
 * cannot interleave.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lanreVo.Tests
{
    public class FileMenuTests
    {
        /// <summary>File > New: the type is picked in frmTypeER, then a file; the file is written and opened empty.</summary>
        public static frmMain NewModel(string type, string path)
        {
            // The "rdb" prefix plus the type gives the radio button's name, for example rdbEER;
            // path answers the file dialog that follows.
            var form = Ui.MainWindow();
            Ui.Menu(form, "mnFile_New", path, f => { Ui.Find<RadioButton>(f, "rdb" + type).Checked = true; Ui.Click(f, "btOK"); });
            return form;
        }

        /// <summary>
        /// Each menu type is paired with the model class it must produce.
        /// </summary>
        [Theory]
        [InlineData("ER", typeof(CShape.EntityRelationship))]
        [InlineData("EER", typeof(EER.EntityRelationship))]
        [InlineData("TimeER", typeof(TimeER.EntityRelationship))]
        public void FileNewWritesTheEmptyModelAndOpensIt(string type, System.Type model)
        {
            string path = Ui.NewFile();
            var form = NewModel(type, path);

            CShape.EntityRelationship er = Ui.Model(form);
            Assert.IsType(model, er);
            Assert.Empty(er.Entities);
            var doc = new XmlDocument();
            doc.Load(path);
            XmlNode root = doc.SelectSingleNode("/model");
            Assert.Equal(type, root.Attributes["type"].Value);
            // A new file starts with currentid "1".
            Assert.Equal("1", root.Attributes["currentid"].Value);
            // ER writes three sections; EER and TimeER add specs and unions after them, and the
            // order is checked too.
            Assert.Equal(type == "ER" ? new[] { "entities", "weakentities", "relationships" }
                : new[] { "entities", "weakentities", "relationships", "specs", "unions" },
                Names(root.ChildNodes));
        }

        /// <summary>
        /// Uses each child's Name in document order; a text or comment child would show up as
        /// "#text" or "#comment" and make the comparison fail.
        /// </summary>
        static string[] Names(XmlNodeList nodes)
        {
            var names = new string[nodes.Count];
            for (int i = 0; i < nodes.Count; i++) names[i] = nodes[i].Name;
            return names;
        }

        [Fact]
        public void FileOpenRefusesAFileOfAnotherType()
        {
            string path = Ui.NewFile();
            // A well-formed file whose type attribute names no model type that File > New offers.
            File.WriteAllText(path, "<model currentid=\"1\" type=\"UML\"><entities/></model>");
            var form = Ui.MainWindow();
            Ui.Messages.Clear();
            Ui.Menu(form, "mnFile_Open", path);

            // One message and no model are loaded.
            Assert.Equal(new[] { "Wrong format." }, Ui.Messages);
            Assert.Null(Ui.Model(form));
        }

        [Fact]
        public void SaveAsCopiesTheModelAndBothFilesReopen()
        {
            string path = Ui.NewFile(), copy = Ui.NewFile();
            var form = NewModel("TimeER", path);
            Ui.AddEntity(form, "Person", 100, 100);

            Ui.Menu(form, "mnFile_SaveAs", copy);

            // After Save As the open model's file name is the copy.
            Assert.Equal(copy, Ui.Model(form).FileName);
            // The test expects the original file to reopen with Person as well as the copy.
            foreach (string file in new[] { path, copy })
            {
                var reopened = Ui.Reopen(file);
                Assert.IsType<TimeER.EntityRelationship>(Ui.Model(reopened));
                Assert.Equal("Person", Ui.Model(reopened).Entities[0].Text);
            }
        }

        [Fact]
        public void CloseClearsTheModelAndExitClosesTheWindow()
        {
            var form = NewModel("ER", Ui.NewFile());
            Ui.Menu(form, "mnFile_Close");
            Assert.Null(Ui.Model(form));
            Ui.Menu(form, "mnFile_Exit");
            // Exit leaves the window not visible.
            Assert.False(form.Visible);
        }

        [Fact]
        public void ExportWithNoModelOpenAsksForOne()
        {
            var form = Ui.MainWindow();
            Ui.Messages.Clear();
            // Each of the three export items shows the same message once.
            foreach (string item in new[] { "mn2PNG", "mn2WMF", "mn2EMF" })
                Ui.Menu(form, item);
            Assert.Equal(new[] { "Choose a model to produce.", "Choose a model to produce.", "Choose a model to produce." }, Ui.Messages);
        }

        [Fact]
        public void HelpAboutOpens()
        {
            var form = Ui.MainWindow();
            Form shown = null;
            // The callback gets the form that the menu item shows and closes it, so the test can
            // check its type.
            Ui.Menu(form, "mnAbout", null, f => { shown = f; f.Close(); });
            Assert.IsType<frmAbout>(shown);
        }
    }
}
