/*
 * Entity controller for the temporal model. GetEntity reads an optional timestamp from the XML
 * node after the base fields, SetUpdateEntity writes it back in the same way, and DrawMore paints
 * it in TimestampColor under the name. InitPopupForm puts the TimeER entity form in the static
 * CerEntity.myForm and installs the timestamp-aware attribute controllers.
 */
using System.Linq;
using lanreVo.CShape;
using lanreVo.EER;
using lanreVo.AForm;
using lanreVo.Shape;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.XML;
namespace lanreVo.TimeER
{
    public class CtimeerEntity : lanreVo.EER.CeerEntity 
    {
        public CtimeerEntity() { }
        public CtimeerEntity(string filename, lanreVo.TimeER.EntityRelationship er):base(filename,er) { }
        public override void GetEntity(out erEntity entity, XmlNode node)
        {
            // The base parses the common fields first. The cast then needs the base to have
            // produced a timeerEntity, which is what the TimeER model's CreateEntity returns.
            base.GetEntity(out entity, node);
            timeerEntity timeEntity = (timeerEntity)entity;

            if (node.Attributes.GetNamedItem("timestamp") != null)
                timeEntity.Timestamp = node.Attributes["timestamp"].Value;
            else timeEntity.Timestamp = null;

        }

        public override void SetUpdateEntity(ref XmlNode node, erEntity entity)
        {
            base.SetUpdateEntity(ref node, entity);
            timeerEntity timeEntity = (timeerEntity)entity;

            // If the attribute exists, a null Timestamp removes it and any other value overwrites
            // it. If it is missing, it is added only when Timestamp is not null.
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
                    // XMLHelper.doc must own node, or Append throws.
                    node.Attributes.Append(XMLHelper.doc.CreateAttribute("timestamp"));
                    node.Attributes["timestamp"].Value = timeEntity.Timestamp;
                }
            }
        }


        public override void InitPopupForm(string filename, CShape.EntityRelationship er)
        {
            // myForm is static on CerEntity, so this replaces the popup for every entity
            // controller.
            CerEntity.myForm = new frmEntity(er);
            this.myCerSingleAttribute=new CtimeerSingleAttribute(filename,er);
            this.myCompositeAttribute = new CtimeerCompositeAttribute(filename, er);
        }

        public override void DrawMore(erEntity entity, ref string text, System.Drawing.Graphics g)
        {
           
            timeerEntity tEntity = (timeerEntity)entity;
            // For text "Staff" and timestamp "LS", it draws "Staff\nLS" in red and leaves "Staff\n
            // " in text. With a null Timestamp, text is not changed.
            if (tEntity.Timestamp != null)
            {
                string temp=text + "\n" + tEntity.Timestamp;
                text+="\n  ";
                SolidBrush brush = new SolidBrush(EntityRelationship.TimestampColor);
                g.DrawString(temp, erEntity.TextFont,
                                        brush, tEntity.GetExtendedRegion(),SizableShape.StringFormat);
                brush.Dispose();
                 
              
            }
        }

    }
}
