/*
 * Extends the base entity-relationship model with specializations and unions. It keeps them in two
 * lists, plus two lists of removals still waiting to be deleted from the file. Loading, saving,
 * clearing, drawing, rendering, menu handling and removal each run the base step first, then the
 * same step for unions and specs through the CeerUnion and CeerSpec controllers made in
 * InitControl. Removal is deferred: Remove moves a shape into DeleteSpecs or DeleteUnions, and
 * RemoveDeleteObject later deletes those from the XML. New model files get empty specs and unions
 * elements and the EER type that GetXPath selects.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using lanreVo.AForm;
using lanreVo.CShape;
using lanreVo.Shape;
using lanreVo.IShape;
namespace lanreVo.EER
{
    public class EntityRelationship : CShape.EntityRelationship, IDataEER
    {
        /// <summary>
        /// These controllers are created in InitControl and must exist before drawing, loading,
        /// saving or removal run, since those use them directly.
        /// </summary>
        protected CeerUnion _cunion;
        protected CeerSpec _cspec;

        private List<eerSpec> _specs = new List<eerSpec>();
        private List<eerUnion> _unions = new List<eerUnion>();
        /// <summary>
        /// Specs and unions removed in the editor that are still in the file until
        /// RemoveDeleteObject runs.
        /// </summary>
        private List<eerSpec> _deleteSpecs = new List<eerSpec>();
        private List<eerUnion> _deleteUnions = new List<eerUnion>();

        public List<eerSpec> DeleteSpecs
        {
            get { return this._deleteSpecs; }
            set { this._deleteSpecs = value; }
        }
        public List<eerUnion> DeleteUnions
        {
            get { return this._deleteUnions; }
            set { this._deleteUnions = value; }
        }

        public EntityRelationship(string filename,frmBaseMainForm f) : base(filename, f) { }

        //get data
        public override IData GetData()
        {
           IData data = base.GetData();
           IDataEER eerData = new EntityRelationship(null,null);
           eerData.Entities = data.Entities;
           eerData.Relationships = data.Relationships;
           eerData.WeakEntities = data.WeakEntities;
           // Specs and Unions are handed over as the same list objects, not copies, so changes
           // made through the returned data also change this model's lists.
           eerData.Specs = this.Specs;
       
           eerData.Unions = this.Unions;
          

           return eerData;
        
        }

        //draw line
        public override void DrawLine(Graphics g)
        {            
            // Base lines first, then union lines, then spec lines; later drawing lies over earlier
            // drawing.
            base.DrawLine(g);
            this._cunion.DrawLine(this.Unions, g);
            this._cspec.DrawLine(this.Specs, g);
        }

        //render
        public override void RenderChild(Graphics g)
        {
            base.RenderChild(g);
            
            

        }

        public override void Render(Graphics g)
        {
            // Unions and specs are painted after the base shapes, so their discs lie on top of
            // them.
            base.Render(g);
            this._cunion.Render(this.Unions, g);
            this._cspec.Render(this.Specs, g);
        }

        public List<eerSpec> Specs
        {
            get { return this._specs; }
            set 
            { 
                this._specs = value;
            }
        }
        public List<eerUnion> Unions
        {
            get { return this._unions; }
            set
            {
                this._unions = value;
            }
        }

        //remove
        protected override void RemoveDeleteObject()
        {
            // Each queued item triggers its own XML delete. The queues are not emptied here; Clear
            // empties them.
            base.RemoveDeleteObject();

            foreach (eerUnion union in this.DeleteUnions)
                this._cunion.DeleteUnion(union);
            foreach (eerSpec spec in this.DeleteSpecs)
                this._cspec.DeleteSpec(spec);
        }

        //content
        protected override void SetNode(ref System.Xml.XmlNode content)
        {
            base.SetNode(ref content);
            // These empty containers are needed because InsertSpec and InsertUnion append their
            // elements under /model/specs and /model/unions.
            XmlNode specs = this._doc.CreateElement("specs");
            XmlNode unions = this._doc.CreateElement("unions");
            content.AppendChild(specs);
            content.AppendChild(unions);
        }

        //model type
        protected override void SetType(ref System.Xml.XmlNode content)
        {
            // Must match the type that GetXPath selects, or the model is not found when loaded.
            content.Attributes["type"].Value = "EER";
        }

        //clear object
        protected override void Clear()
        {
            base.Clear();
            this.Specs.Clear();
            this.Unions.Clear();
            this.DeleteSpecs.Clear();
            this.DeleteUnions.Clear();
        }

        //init control
        protected override void InitControl(string filename)
        {
            // The base method is not called, so every controller the base uses is created here,
            // along with the union and spec controllers.
            this._centity = new CeerEntity(filename, this);
            this._csattribute = new CerSingleAttribute(filename, this);
            this._ccattribute = new CerCompositeAttribute(filename, this);
            this._crelationship = new CeerRelationShip(filename, this);
            this._cweakentity = new CerWeakEntity(filename, this);

            this._cunion = new CeerUnion(filename, this);
            this._cspec = new CeerSpec(filename, this);
        }

        //get path
       
        protected override string GetXPath()
        {
            return "/model[@type=\"EER\"]";
        }

        //load
        protected override void Load()
        {
            // Base shapes load first. Specs and unions then resolve their entity ids through
            // GetParent, and Load links each of them to those entities.
            base.Load();

            //load union and spec
            this.Specs = this._cspec.SelectAllSpec();
            this.Load(this.Specs);
            this.Unions = this._cunion.SelectAllUnion();
            this.Load(this.Unions);
        }

        //save
        protected override void Save()
        {
            // Base data is saved first. Then each spec and union is inserted or updated one at a
            // time, and each of those calls writes the file.
            base.Save();

            //save union and spec
            this.Update(this.Specs);
            this.Update(this.Unions);
        }

        //show edit menu
        public override void ShowEditMenu(HasMenuShape ms, Point p)
        {
            base.ShowEditMenu(ms, p);
            // frmSpec.spec or frmUnion.union is set before the menu appears, because the menu's
            // handlers read that static field to find their target.
            if (ms is eerSpec)
            {
                frmSpec.spec = (eerSpec)ms;
                this._cspec.ShowEditMenu(p);
            }
            else if (ms is eerUnion)
            {
                frmUnion.union = (eerUnion)ms;
                this._cunion.ShowEditMenu(p);
            }
        }

        public override void Remove(HasMenuShape shape)
        {
            // The base handles its own shape types; only an eerSpec or eerUnion goes on to the
            // private overloads.
            base.Remove(shape);
            if (shape is eerSpec)
                this.Remove((eerSpec)shape);
            else if (shape is eerUnion)
                this.Remove((eerUnion)shape);
        }

        private void Remove(eerSpec spec)
        {
            // Queued for RemoveDeleteObject, then dropped from the model list and from the form's
            // shapes; the file itself is not changed yet.
            this.DeleteSpecs.Add(spec);
            this.Specs.Remove(spec);
            this.MyForm.Shapes.Remove(spec);    
        }
        private void Remove(eerUnion union)
        {
            this.DeleteUnions.Add(union);
            this.Unions.Remove(union);          
            this.MyForm.Shapes.Remove(union);
            
        }

        //update spec
        public void Update(eerSpec spec)
        {
            // The flag is cleared when inserting, so a later save updates this element instead of
            // inserting a second one.
            if (spec.IsNew)
            {
                spec.IsNew = false;
                this._cspec.InsertSpec(spec);
            }
            else
                this._cspec.UpdateSpec(spec);
        }
        public void Update(List<eerSpec> specs)
        {
            foreach (eerSpec spec in specs)
                this.Update(spec);
        }

        //update union
        public void Update(eerUnion union)
        {
            if (union.IsNew)
            {
                union.IsNew = false;
                this._cunion.InsertUnion(union);
            }
            else
                this._cunion.UpdateUnion(union);
        }
        public void Update(List<eerUnion> unions)
        {
            foreach (eerUnion union in unions)
                this.Update(union);
        }

        //load
        public void Load(eerSpec spec)
        {
            // Registers the shape on the form and puts it and its parent into each other's
            // SameViews, so Parent must already be resolved.
            this.MyForm.Shapes.Add(spec);
            spec.SameViews.Add(spec.Parent);
            spec.Parent.SameViews.Add(spec);
        }
        public void Load(List<eerSpec> specs)
        {
            foreach (eerSpec spec in specs)
                this.Load(spec);
        }

        //load
        public void Load(eerUnion union)
        {
            // Registers the shape on the form and puts it and its child into each other's
            // SameViews, so Child must already be resolved.
            this.MyForm.Shapes.Add(union);
            union.SameViews.Add(union.Child);
            union.Child.SameViews.Add(union);
        }
        public void Load(List<eerUnion> unions)
        {
            foreach (eerUnion union in unions)
                this.Load(union);
        }
    }
}
