/*
 * Controller for composite attributes in the temporal model. It reads an optional timestamp
 * attribute from the XML node after the base fields, writes it back after the base update, and
 * draws it in TimestampColor under the name. Every override casts the shape to
 * timeerCompositeAttribute, so only that subtype may be passed in.
 */
using System;
using System.Linq;
using System.Drawing;
using lanreVo.AForm;
using lanreVo.CShape;
using lanreVo.Shape;
using System.Windows.Forms;
using System.Xml;
using lanreVo.XML;
namespace lanreVo.TimeER
{
    public class CtimeerCompositeAttribute:CerCompositeAttribute
    {
        public CtimeerCompositeAttribute(string fileName, CShape.EntityRelationship er):base(fileName,er)
        {
        }
        public override void InitPopupForm(string fileName, CShape.EntityRelationship er)
        {
            // The popup and the nested single-attribute controller are both TimeER versions, so
            // timestamps are handled by both.
            myForm = new frmCompositeAttribute(er);
            this.myCerSingleAttribute = new CtimeerSingleAttribute(fileName, er);
        }
        public override void DrawMore(erCompositeAttribute attribute, ref string text, System.Drawing.Graphics g)
        {
            timeerCompositeAttribute timeer_attribute = (timeerCompositeAttribute)attribute;
            
            // Draws the name, a newline and the timestamp as one centred string, then sets the
            // caller's text to the name plus a newline and two spaces. For text "Salary" and
            // timestamp "VT", it draws "Salary\nVT" in red and returns "Salary\n  ", so text drawn
            // later still centres over two lines. A null timestamp draws nothing and leaves text
            // unchanged.
            if (timeer_attribute.Timestamp != null)
            {
                string temp=text + "\n" + timeer_attribute.Timestamp;
                text+="\n  ";
                SolidBrush brush = new SolidBrush(EntityRelationship.TimestampColor);
                g.DrawString(temp, lanreVo.Shape.Attribute.TextFont,
                                         brush, timeer_attribute.GetExtendedRegion(),SizableShape.StringFormat);
                brush.Dispose();
                     
            }

        }

        public override void GetAttribute(out erCompositeAttribute attribute, XmlNode node)
        {
            base.GetAttribute(out attribute, node);
            
            timeerCompositeAttribute timeerattribute = (timeerCompositeAttribute)attribute;
            
            // When the node has no timestamp attribute, Timestamp is set to null instead of
            // keeping an older value.
            if (node.Attributes.GetNamedItem("timestamp") != null)
                timeerattribute.Timestamp = node.Attributes["timestamp"].Value;
            else timeerattribute.Timestamp = null;

        }

        public override void SetUpdateCompositeAttribute(ref XmlNode node, erCompositeAttribute attribute)
        {
            base.SetUpdateCompositeAttribute(ref node, attribute);
            timeerCompositeAttribute timeerattribute = (timeerCompositeAttribute)attribute;

            // There are four cases. If the attribute exists and Timestamp is set, the value is
            // updated. If it exists and Timestamp is null, it is removed. If it is missing and
            // Timestamp is set, it is appended. If it is missing and Timestamp is null, the node
            // is left alone.
            if (node.Attributes.GetNamedItem("timestamp") != null)
            {
                if (timeerattribute.Timestamp != null)
                    node.Attributes["timestamp"].Value = timeerattribute.Timestamp;
                else node.Attributes.RemoveNamedItem("timestamp");
            }
            else
            {
                if (timeerattribute.Timestamp != null)
                {
                    // The new attribute comes from XMLHelper.doc. XmlAttributeCollection.Append
                    // throws unless that is the document that owns node.
                    node.Attributes.Append(XMLHelper.doc.CreateAttribute("timestamp"));
                    node.Attributes["timestamp"].Value = timeerattribute.Timestamp;
                }
            }

        }
    }
}
