/*
 * Checks the XML file helper against a small file written by hand: XMLTag pairs attribute names
 * with values in the order they are added, and Insert, Update, Delete, Select and Selects each
 * take an XPath and the file path.
 */
using System.IO;
using lanreVo.XML;
using Xunit;

namespace lanreVo.Tests
{
    public class XmlHelperTests
    {
        [Fact]
        public void InsertUpdateAndDeleteEditTheFile()
        {
            string path = Ui.NewFile();
            File.WriteAllText(path, "<model><items/></model>");
            var tag = new XMLTag("item", "first");
            // The names here pair with the values added next, giving id="1" and name="A".
            tag.AddAttribute("id", "name");
            tag.AddValue("1", "A");

            Assert.True(XMLHelper.Insert("/model/items", tag, path));
            // A tag with no attributes or text still inserts, which makes two items.
            Assert.True(XMLHelper.Insert("/model/items", new XMLTag("item"), path));
            Assert.Equal("A", XMLHelper.Select("/model/items/item[@id='1']", path).Attributes["name"].Value);
            Assert.Equal(2, XMLHelper.Selects("/model/items/item", path).Count);

            var change = new XMLTag("item", "second");
            // Only name is listed, so Update is expected to change name and the inner text while
            // id stays 1 and the same XPath still finds the node.
            change.AddAttribute("name");
            change.AddValue("B");
            Assert.True(XMLHelper.Update("/model/items/item[@id='1']", change, path));
            var node = XMLHelper.Select("/model/items/item[@id='1']", path);
            Assert.Equal(new[] { "B", "second" }, new[] { node.Attributes["name"].Value, node.InnerText });

            // item[1] is the first item, the one with id 1, so only the bare item is left.
            Assert.True(XMLHelper.Delete("/model/items/item[1]", path));
            Assert.Null(XMLHelper.Select("/model/items/item[@id='1']", path));
            Assert.Equal(1, XMLHelper.Selects("/model/items/item", path).Count);
            // Only one item is left, so this path matches just that node.
            Assert.True(XMLHelper.Delete("/model/items/item", path));
            Assert.Equal(0, XMLHelper.Selects("/model/items/item", path).Count);
        }

        [Fact]
        public void InsertUnderAMissingParentOrUpdateOfAMissingNodeFails()
        {
            string path = Ui.NewFile();
            File.WriteAllText(path, "<model><items/></model>");
            var tag = new XMLTag("item");
            tag.AddAttribute("id");
            tag.AddValue("1");

            Assert.False(XMLHelper.Insert("/model/none", tag, path));
            Assert.False(XMLHelper.Update("/model/items/item[@id='1']", tag, path));
            // Both failed calls must leave the file exactly as written, character for character.
            Assert.Equal("<model><items/></model>", File.ReadAllText(path));
        }
    }
}
