/*
 * Relationship controller for EER diagrams: it keeps the base constructor and replaces the
 * relationship form with a frmRelationship built on the same diagram.
 */
using lanreVo.CShape;
using lanreVo.Shape;
using System.Windows.Forms;
using lanreVo.RelationalModel;
using lanreVo.AForm;

namespace lanreVo.EER
{
    public class CeerRelationShip: CerRelationShip 
    {
        public CeerRelationShip(string fileName, lanreVo.CShape.EntityRelationship er):base(fileName, er ){}

        public override void LoadRelationshipForm(lanreVo.CShape.EntityRelationship er)
        {
            myForm = new frmRelationship(er );
        }
    }
}
