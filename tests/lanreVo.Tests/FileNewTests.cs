using System.IO;
using System.Xml;
using lanreVo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lanreVo.Tests
{
    public class FileNewTests
    {
        [Theory]
        [InlineData("ER")]
        [InlineData("EER")]
        [InlineData("TimeER")]
        public void NewModelFileIsWrittenAndOpensEmpty(string type)
        {
            string path = Path.GetTempFileName();
            var form = new frmMain();
            CShape.EntityRelationship er = type == "ER" ? new CShape.EntityRelationship(path, form)
                : type == "EER" ? new EER.EntityRelationship(path, form)
                : new TimeER.EntityRelationship(path, form);
            er.CreateFile();
            er.LoadFromFile();

            var doc = new XmlDocument();
            doc.Load(path);
            XmlNode model = doc.SelectSingleNode("/model");
            Assert.Equal(type, model.Attributes["type"].Value);
            Assert.Equal("1", model.Attributes["currentid"].Value);
            Assert.NotNull(model.SelectSingleNode("entities"));
            Assert.Empty(er.Entities);
            Assert.Equal(1, er.currentID);
        }
    }
}
