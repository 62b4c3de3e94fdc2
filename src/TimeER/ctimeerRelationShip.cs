/*
 * Relationship controller for the temporal model. It loads an optional timestamp from the XML
 * node, mirrors it back on update, and draws it under the name in TimestampColor. The popups are
 * split between two methods: LoadRelationshipForm sets the general form, and InitPopupForm sets
 * the n-ary and recursive forms. All of these forms are kept in static fields on CerRelationShip.
 */
using System.Linq;
using System.Windows.Forms;
using lanreVo.Shape;
using lanreVo.AForm;
using lanreVo.CShape;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using lanreVo.XML;
namespace lanreVo.TimeER
{
    public class CtimeerRelationShip :CerRelationShip 
    { 
        public CtimeerRelationShip() { }
        /// <summary>
        /// Takes the TimeER model type, so this controller can be built only for that model.
        /// </summary>
        public CtimeerRelationShip(string filename, EntityRelationship er):base(filename,er) { }
        //timeER
        
        public override void GetRelationShip(out erRelationShip relationship, XmlNode node)
        {
            // The cast requires the base to have created a timeerRelationShip, as the TimeER
            // model's CreateRelationShip does.
            base.GetRelationShip(out relationship, node);
            timeerRelationShip timeRelationship = (timeerRelationShip)relationship;

            if (node.Attributes.GetNamedItem("timestamp") != null)
                timeRelationship.Timestamp = node.Attributes["timestamp"].Value;
            else timeRelationship.Timestamp = null;

        }

        public override void SetUpdateRelationShip(ref XmlNode node, erRelationShip relationship)
        {
            base.SetUpdateRelationShip(ref node, relationship);
            timeerRelationShip timeRelationship = (timeerRelationShip)relationship;

            // An existing attribute is overwritten, or removed when Timestamp is null. A missing
            // attribute is added only when Timestamp has a value.
            if (node.Attributes.GetNamedItem("timestamp") != null)
            {
                if (timeRelationship.Timestamp != null)
                    node.Attributes["timestamp"].Value = timeRelationship.Timestamp;
                else node.Attributes.RemoveNamedItem("timestamp");
            }
            else
            {
                if (timeRelationship.Timestamp != null)
                {
                    // XMLHelper.doc must be the document that owns node for Append to succeed.
                    node.Attributes.Append(XMLHelper.doc.CreateAttribute("timestamp"));
                    node.Attributes["timestamp"].Value = timeRelationship.Timestamp;
                }
            }

        }
        public override void DrawMore(erRelationShip relationship, ref string text, System.Drawing.Graphics g)
        {

            timeerRelationShip tRelationship = (timeerRelationShip)relationship;
            // For text "Works_for" and timestamp "TT", it draws "Works_for\nTT" centred in the
            // extended region and returns "Works_for\n  " through text.
            if (tRelationship.Timestamp != null)
            {
                string temp=text + "\n" + tRelationship.Timestamp;
                text += "\n  ";
                SolidBrush brush = new SolidBrush(EntityRelationship.TimestampColor);
                g.DrawString(temp, erRelationShip.TextFont,
                                       brush, tRelationship.GetExtendedRegion(),SizableShape.StringFormat);
                brush.Dispose();
                  
            }

        }

        public override void LoadRelationshipForm(CShape.EntityRelationship er)
        {
            // The field is static, so this replaces the general relationship form for all
            // relationship controllers.
            CerRelationShip.myForm = new frmRelationship(er);
        }
        public override void InitPopupForm(string filename, CShape.EntityRelationship er)
        {
            // frmNaryRelationship resolves to the TimeER form in this namespace, which has the
            // timestamp box. Both assignments replace static forms shared by every
            // CerRelationShip.
            CerRelationShip.myNForm = new frmNaryRelationship(er);
            CerRelationShip.myRForm = new frmRecursiveRelationship(er);
            myCerSingleAttribute = new CtimeerSingleAttribute(filename,er);
            
        }
    }
}
