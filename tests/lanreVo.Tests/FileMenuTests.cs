using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace lanreVo.Tests
{
    public class FileMenuTests
    {
        [Fact]
        public void FileNewAsksTypeAndFileThenOpensTheEmptyModel()
        {
            string path = Ui.NewFile();
            var form = new frmMain();
            Ui.Menu(form, "mnFile_New", path, f => { Ui.Find<RadioButton>(f, "rdbEER").Checked = true; Ui.Click(f, "btOK"); });

            Assert.IsType<EER.EntityRelationship>(Ui.Model(form));
            var doc = new XmlDocument();
            doc.Load(path);
            Assert.Equal("EER", doc.SelectSingleNode("/model/@type").Value);
        }

        [Fact]
        public void FileOpenRefusesAFileOfAnotherType()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<model currentid=\"1\" type=\"UML\"><entities/></model>");
            var form = new frmMain();
            Ui.Messages.Clear();
            Ui.Menu(form, "mnFile_Open", path);

            Assert.Equal(new[] { "Wrong format." }, Ui.Messages);
            Assert.Null(Ui.Model(form));
        }
    }
}
