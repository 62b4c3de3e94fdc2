/*
 * Reads and edits XML files through one shared static XmlDocument. Every method first loads the
 * named file into doc, replacing whatever it held, and then runs an XPath query; the editing
 * methods save back to the same file. Insert, Update and Delete return false instead of throwing
 * when anything fails, while Select and Selects let exceptions through. XMLTag carries a tag name,
 * its text, and parallel name and value lists for attributes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace lanreVo.XML
{
    public static class XMLHelper
    {
        /// <summary>
        /// With XmlResolver null, Load does not fetch external DTDs or entities. Because doc is
        /// shared, nodes returned by Select belong to it, and the next call's Load clears and
        /// refills it.
        /// </summary>
        public static XmlDocument doc = new XmlDocument { XmlResolver = null };
        //Chọn một node theo đường dẫn
        public static XmlNode Select(string xPath, string fileName)
        {
            doc.Load(fileName);
            // Returns only the first match in document order, or null when nothing matches.
            return doc.SelectSingleNode(xPath);
        }

        //Chọn nhiều node theo tên và đường dẫn
        public static XmlNodeList Selects(string xPath, string fileName)
        {
            doc.Load(fileName);
            return doc.SelectNodes(xPath);
        }

        //Thêm một nút (node) vào sau parentNode
        public static bool Insert(string xPathParent, XMLTag tag, string fileName)
        {
            try
            {
                doc.Load(fileName);
                // If the path matches nothing, parent is null and AppendChild throws; the catch
                // then returns false before Save, leaving the file unchanged.
                XmlNode parent = doc.SelectSingleNode(xPathParent);
                XmlNode child = doc.CreateElement(tag.TenTag);
                if (!string.IsNullOrEmpty(tag.Value))
                {
                    child.InnerText = tag.Value;
                }
                if (tag.Attributes.Count > 0)
                {
                    // Attributes and Values are matched by index. A Values list shorter than
                    // Attributes throws, so the method returns false without saving.
                    for (int i = 0; i < tag.Attributes.Count; i++)
                    {
                        XmlAttribute attribute = child.OwnerDocument.CreateAttribute(tag.Attributes[i]);
                        attribute.Value = tag.Values[i];
                        child.Attributes.Append(attribute);
                    }
                }
                parent.AppendChild(child);
                doc.Save(fileName);
                return true;

            }
            catch
            {
                return false;
            }
        }

        //Xóa một nút (node)
        public static bool Delete(string xPath, string fileName)
        {
            try
            {
                doc.Load(fileName);
                // Every match is listed before any is removed, so a positional path such as
                // item[1] removes only the node it names, not each one that moves into its place.
                foreach (XmlNode node in doc.SelectNodes(xPath).Cast<XmlNode>().ToList())
                    node.ParentNode.RemoveChild(node);

                doc.Save(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //Update một nút (node)
        public static bool Update(string xPath, XMLTag tag, string fileName)
        {
            try
            {
                doc.Load(fileName);
                XmlNode node = doc.SelectSingleNode(xPath);
                // An empty Value leaves the existing text alone, so Update cannot clear a node's
                // text.
                if (!string.IsNullOrEmpty(tag.Value))
                {
                    node.InnerText = tag.Value;
                }
                if (tag.Attributes.Count > 0)
                {
                    for (int i = 0; i < tag.Attributes.Count; i++)
                    {
                        // Only attributes already on the node can change: the indexer returns null
                        // for an unknown name, the assignment throws, and the call returns false
                        // without saving.
                        node.Attributes[tag.Attributes[i]].Value = tag.Values[i];
                    }
                }
                doc.Save(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    public class XMLTag
    {
        private string _tenTag;

        public string TenTag
        {
            get { return _tenTag; }
            set { _tenTag = value; }
        }
        private string _value = string.Empty;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private List<string> _attributes = new List<string>();

        public List<string> Attributes
        {
            get { return _attributes; }
            set { _attributes = value; }
        }

        private List<string> _values = new List<string>();

        public List<string> Values
        {
            get { return _values; }
            set { _values = value; }
        }
        public XMLTag(string tenTag) { TenTag = tenTag; }
        public XMLTag(string tenTag, string value)
        {
            TenTag = tenTag;
            Value = value;
        }

        /// <summary>
        /// Names and values go into separate lists, so AddAttribute and AddValue calls must add
        /// them in matching order.
        /// </summary>
        public void AddAttribute(params string[] attributes)
        {
            for (int i = 0; i < attributes.Length; i++)
            {
                Attributes.Add(attributes[i]);
            }
        }

        public void AddValue(params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                Values.Add(values[i]);
            }
        }
    }
}
