/*
 * Weak entity controller for the temporal model. After the base read and write, it loads and saves
 * an optional timestamp attribute on the XML node. DrawMore paints that timestamp under the name.
 * InitPopupForm sets the static CerWeakEntity.myForm and a timestamp-aware composite attribute
 * controller.
 */
using System.Linq;
using lanreVo.CShape;
using lanreVo.AForm;
using lanreVo.Shape;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.XML;

namespace lanreVo.TimeER
{
    public class CtimeerWeakEntity : CerWeakEntity 
    {
        public CtimeerWeakEntity() { }
        /// <summary>
        /// Requires the TimeER model type.
        /// </summary>
        public CtimeerWeakEntity(string filename, EntityRelationship er)
            : base(filename, er) { }
        public override void GetWeakEntity(out erWeakEntity entity, XmlNode node)
        {
            // The cast needs a timeerWeakEntity from the base, which the TimeER model's
            // CreateEntity overload supplies.
            base.GetWeakEntity(out entity, node);
            timeerWeakEntity timeEntity = (timeerWeakEntity)entity;

            if (node.Attributes.GetNamedItem("timestamp") != null)
                timeEntity.Timestamp = node.Attributes["timestamp"].Value;
            else timeEntity.Timestamp = null;

        }

        public override void SetUpdateWeakEntity(ref XmlNode node, erWeakEntity entity)
        {
            base.SetUpdateWeakEntity(ref node, entity);
            timeerWeakEntity timeEntity = (timeerWeakEntity)entity;

            // Present with a value: updated. Present with null: removed. Absent with a value:
            // appended. Absent with null: untouched.
            if (node.Attributes.GetNamedItem("timestamp") != null)
            {
                if (timeEntity.Timestamp != null)
                    node.Attributes["timestamp"].Value = timeEntity.Timestamp;
                else node.Attributes.RemoveNamedItem("timestamp");
            }
            else
            {
                if (timeEntity.Timestamp != null)
                {
                    // XMLHelper.doc must be the owner document of node.
                    node.Attributes.Append(XMLHelper.doc.CreateAttribute("timestamp"));
                    node.Attributes["timestamp"].Value = timeEntity.Timestamp;
                }
            }
        }

        public override void InitPopupForm(string filename, CShape.EntityRelationship er)
        {
            // Replaces the weak entity popup shared by all instances. Only the composite attribute
            // controller is set here.
            CerWeakEntity.myForm = new frmWeakEntity(er);
            this.myCompositeAttribute = new CtimeerCompositeAttribute(filename, er);
        }
        public override void DrawMore(erWeakEntity entity, ref string text, System.Drawing.Graphics g)
        {

            timeerWeakEntity tEntity= (timeerWeakEntity)entity;
            // For text "Dependent" and timestamp "LT", it draws "Dependent\nLT" and returns
            // "Dependent\n  ". A null timestamp skips drawing.
            if (tEntity.Timestamp != null)
            {
                string temp=text + "\n" + tEntity.Timestamp;
                text+="\n  ";
                SolidBrush brush = new SolidBrush(EntityRelationship.TimestampColor);
                g.DrawString(temp, erWeakEntity.TextFont,
                                        brush, tEntity.GetExtendedRegion(),SizableShape.StringFormat);
                brush.Dispose();
                 
            }
        }

    }
}
