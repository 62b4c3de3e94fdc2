/*
 * Adapts the EER diagram model to the temporal ER variant. InitControl installs controllers that
 * read, write and draw timestamps, and the Create overrides return timestamp-aware shape subtypes.
 * The XML hooks mark and select the model node as type TimeER. GetData repackages the base data as
 * an IDataTimeER that holds entities, relationships, weak entities, specializations and unions.
 */
using lanreVo.EER;
using lanreVo.AForm;
using lanreVo.Shape;
using System.Xml;
using lanreVo.XML;
using lanreVo.ERER;
using System.Windows.Forms;
namespace lanreVo.TimeER
{
    public class  EntityRelationship :lanreVo.EER.EntityRelationship,IDataTimeER
    {
        /// <summary>
        /// One shared colour for every timestamp label the Ctimeer controllers draw.
        /// </summary>
        public static System.Drawing.Color TimestampColor = System.Drawing.Color.Red;
        public EntityRelationship(string filename, lanreVo.AForm.frmBaseMainForm f)
            : base(filename, f)
        {
               
        }

        public override lanreVo.IShape.IData GetData()
        {
            lanreVo.IShape.IData data= base.GetData();
            // A fresh instance with no file and no form is used only to carry the copied
            // collections.
            IDataTimeER idata = new EntityRelationship(null,null);

            idata.Entities=data.Entities;
            idata.Relationships=data.Relationships;
            idata.WeakEntities=data.WeakEntities;
            idata.Specs = Specs;
            idata.Unions = Unions;
            return idata;
        }

        protected override void SetType(ref  XmlNode content)
        {
            // Assumes the node already has a type attribute. The TimeER value written here matches
            // the XPath that GetXPath returns.
            content.Attributes["type"].Value = "TimeER";

        }
        protected override string GetXPath()
        {
            // Matches only model elements whose type attribute equals TimeER.
            return "/model[@type=\"TimeER\"]";
        }
        /// <summary>
        /// Five controllers are the timestamp-aware Ctimeer versions, while union and
        /// specialization keep the plain EER controllers.
        /// </summary>
        protected override void InitControl(string filename)
        {
            _centity = new CtimeerEntity(filename, this);
            _csattribute = new CtimeerSingleAttribute(filename, this);
            _ccattribute = new CtimeerCompositeAttribute(filename, this);
            _crelationship = new CtimeerRelationShip(filename, this);
            _cweakentity = new CtimeerWeakEntity(filename,this);
            _cunion = new CeerUnion(filename, this);
            _cspec=new CeerSpec(filename,this);
        }
        /// <summary>
        /// Each factory returns the timeer subtype, because the controllers cast to it. A plain
        /// base object would make those casts throw InvalidCastException.
        /// </summary>
        public override void CreateAttribute(out lanreVo.Shape.erCompositeAttribute attribute)
        {
            attribute = new timeerCompositeAttribute();
        }
        public override void CreateAttribute(out lanreVo.Shape.erSingleAttribute attribute)
        {
            attribute = new timeerSingleAttribute();
           
        }

        public override void CreateEntity(out lanreVo.Shape.erEntity entity)
        {
            entity = new timeerEntity();
        }

        public override void CreateEntity(out lanreVo.Shape.erWeakEntity entity)
        {
            entity = new timeerWeakEntity();
        }

        public override void CreateRelationShip(out lanreVo.Shape.erRelationShip relationship)
        {
            relationship = new timeerRelationShip();
        }
      
    }
    
}
