/*
 * Controller for single attributes in the temporal model. It copies an optional timestamp between
 * the XML node and a timeerSingleAttribute, always after the base has handled the common fields.
 * It also draws the timestamp in TimestampColor under the attribute name.
 */
using System;
using System.Linq;
using System.Drawing;
using lanreVo.Shape;
using lanreVo.CShape;
using System.Windows.Forms;
using lanreVo.AForm;
using System.Xml;
using lanreVo.XML;

namespace lanreVo.TimeER
{
    public class CtimeerSingleAttribute : CerSingleAttribute
    {
        public CtimeerSingleAttribute(string fileName, CShape.EntityRelationship er)
            : base( fileName, er)
        {
        }
        public override void InitPopupForm(CShape.EntityRelationship er)
        {
            myForm = new frmSingleAttribute(er);
        }

        public override void GetAttribute(out erSingleAttribute attribute, XmlNode node)
        {
            // The cast relies on the base creating a timeerSingleAttribute, which the TimeER
            // model's CreateAttribute returns. A missing attribute sets Timestamp to null.
            base.GetAttribute(out attribute, node);
            timeerSingleAttribute timerattribute = (timeerSingleAttribute)attribute;

            if (node.Attributes.GetNamedItem("timestamp") != null)
                timerattribute.Timestamp = node.Attributes["timestamp"].Value;
            else timerattribute.Timestamp = null;

        }

        public override void SetUpdateSingleAttribute(ref XmlNode node, erSingleAttribute attribute)
        {
            base.SetUpdateSingleAttribute(ref node, attribute);
            timeerSingleAttribute timerattribute = (timeerSingleAttribute)attribute;

            // If the attribute is present, a null Timestamp deletes it and any other value
            // replaces it. If it is absent, it is created only for a non-null Timestamp.
            if (node.Attributes.GetNamedItem("timestamp") != null)
            {
                if (timerattribute.Timestamp != null)
                    node.Attributes["timestamp"].Value = timerattribute.Timestamp;
                else node.Attributes.RemoveNamedItem("timestamp");
            }
            else
            {
                if (timerattribute.Timestamp != null)
                {
                    // Append throws unless XMLHelper.doc owns node.
                    node.Attributes.Append(XMLHelper.doc.CreateAttribute("timestamp"));
                    node.Attributes["timestamp"].Value = timerattribute.Timestamp;
                }
            }

        }

        public override void DrawMore(erSingleAttribute attribute, ref string text, Graphics g)
        {
            
            timeerSingleAttribute tAttribute = (timeerSingleAttribute)attribute;
            // For text "Name" and timestamp "TT", it draws "Name\nTT" in red and sets text to
            // "Name\n  ". A null timestamp leaves both the canvas and text as they were.
            if (tAttribute.Timestamp != null)
            {
                string temp=text + "\n" + tAttribute.Timestamp;
                text += "\n  ";
                SolidBrush brush = new SolidBrush(EntityRelationship.TimestampColor);
                g.DrawString(temp, lanreVo.Shape.Attribute.TextFont,
                                       brush, tAttribute.GetExtendedRegion(),SizableShape.StringFormat);
                brush.Dispose();
               
            }

        }

      
    }
}
