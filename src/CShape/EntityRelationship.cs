/*
 * Holds an ER (entity–relationship) diagram model in memory and keeps it in step with the form's
 * shape list and an XML model file. Per-kind controller objects (CerEntity, CerSingleAttribute,
 * CerCompositeAttribute, CerRelationShip, CerWeakEntity, CerCard) read and write the XML; this
 * class does the orchestration around them. LoadFromFile clears everything, reads entities, weak
 * entities, relationships and their attributes and cards, and registers each one as a form shape.
 * Removal only stages objects in the Delete* lists, and Save deletes them from the file before
 * inserting or updating every remaining object. Every object's IsNew flag decides whether saving
 * inserts or updates it.
 */
using System;
using System.Windows.Forms;
using lanreVo;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using lanreVo.XML;
using lanreVo.IShape;
using lanreVo.Shape;
using lanreVo.AForm;
namespace lanreVo.CShape
{
    /// <summary>
    /// Implements IData so a bare copy (see GetData) can carry only the three shape lists, and
    /// IEntityRelationship so the controllers, which receive this instance, can reach the model.
    /// </summary>
    public class EntityRelationship:IData,IName, IEntityRelationship
    {
        /// <summary>
        /// Built only by CreateFile and filled by SetNode; loading and saving go through XMLHelper
        /// instead.
        /// </summary>
        protected System.Xml.XmlDocument _doc=null; //Document
        protected CerEntity _centity = null;
        protected CerSingleAttribute _csattribute = null;
        protected CerCompositeAttribute _ccattribute = null;
        protected CerRelationShip _crelationship = null;
        protected CerWeakEntity _cweakentity = null;
        protected CerCard _ccard = null;
        /// <summary>
        /// Context menu for empty canvas space; item-level menus are shown by the controllers
        /// instead.
        /// </summary>
        protected ContextMenuStrip _mnuAdd = null;
        private frmBaseMainForm _myForm = null;
        public frmBaseMainForm MyForm
        {
            get { return _myForm; }
            set { _myForm = value; }
        }
        /// <summary>
        /// Top-level shapes of the model; attributes and cards are reached through these owners,
        /// not kept in separate lists.
        /// </summary>
        private List<erEntity> _entities = new List<erEntity>();
        private List<erWeakEntity> _weakEntities = new List<erWeakEntity>();
        private List<erRelationShip> _relationships = new List<erRelationShip>();
        /// <summary>
        /// Name lists are kept in step with the shapes: Load adds each name and Remove takes it out
        /// again.
        /// </summary>
        private List<string> _entityNames = new List<string>();
        private List<string> _relationshipNames = new List<string>();
        private List<string> _attributeNames = new List<string>();
        private List<string> _weakEntityNames = new List<string>();
        /// <summary>
        /// Objects removed in the editor wait here until Save deletes them from the file through
        /// RemoveDeleteObject; Clear empties them without deleting anything.
        /// </summary>
        private List<erEntity> _deleteEntities = new List<erEntity>();
        private List<erWeakEntity> _deleteWeakEntities = new List<erWeakEntity>();
        private List<erRelationShip> _deleteRelationships = new List<erRelationShip>();
        private List<erSingleAttribute> _deleteSingleAttributes = new List<erSingleAttribute>();
        private List<erCompositeAttribute> _deleteCompositeAttributes = new List<erCompositeAttribute>();
        protected List<erCompositeAttribute> DeleteCompositeAttributes {
            get { return _deleteCompositeAttributes; }
            set { _deleteCompositeAttributes = value; }
        }
        protected List<erSingleAttribute> DeleteSingleAttributes{
            get { return _deleteSingleAttributes; }
            set { _deleteSingleAttributes = value; }
        }
        protected List<erRelationShip> DeleteRelationships{
            get { return _deleteRelationships; }
            set { _deleteRelationships = value; }
        }
        protected List<erWeakEntity> DeleteWeakEntities
        {
            get { return _deleteWeakEntities; }
            set { _deleteWeakEntities = value; }
        }
        protected List<erEntity> DeleteEntities
        {
            get { return _deleteEntities; }
            set { _deleteEntities = value; }
        }
        private string _fileName = null;
        /// <summary>
        /// Next id to hand out; stays -1 until LoadFromFile reads the file's currentid, and Save
        /// writes it back.
        /// </summary>
        private int _currentID = -1;
        /// <summary>
        /// A null form returns at once and leaves file name, menu and controllers null, so the
        /// instance can only hold data; GetData relies on this.
        /// </summary>
        public EntityRelationship(string filename,frmBaseMainForm f)
        {
            if (f == null)
                return;
            _fileName = filename;
            _myForm = f;
            // The menu needs the form's component container, and InitAddMenu fills it, so this
            // order is required; InitControl is virtual and runs before any subclass constructor
            // body.
            _mnuAdd = new ContextMenuStrip(MyForm.MyConponent);
            InitAddMenu();
            InitControl(filename);
            _ccard = new CerCard(this);
        }
        /// <summary>
        /// Builds the canvas menu: entity and weak-entity items, a separator, then binary and n-ary
        /// relationship items, each wired to a handler below.
        /// </summary>
        private void InitAddMenu()
        {
            ToolStripMenuItem mnAEn=new ToolStripMenuItem();
            mnAEn.Text = "Add entity";
            ToolStripMenuItem mnAWe=new ToolStripMenuItem();
            mnAWe.Text = "Add weak entity";
            ToolStripSeparator mnSp=new ToolStripSeparator();
            ToolStripMenuItem mnARe=new ToolStripMenuItem();
            mnARe.Text = "Add relationship";
            ToolStripMenuItem mnANa = new ToolStripMenuItem();
            mnANa.Text = "Add n-ary relationship";
            mnAEn.Click += new EventHandler(mnAEn_Click);
            mnAWe.Click += new EventHandler(mnAWe_Click);
            mnARe.Click += new EventHandler(mnARe_Click);
            mnANa.Click += new EventHandler(mnANa_Click);
            _mnuAdd.Items.Add(mnAEn);
            _mnuAdd.Items.Add(mnAWe);
            _mnuAdd.Items.Add(mnSp);
            _mnuAdd.Items.Add(mnARe);
            _mnuAdd.Items.Add(mnANa);
        }

        /// <summary>
        /// Each handler nulls the dialog's static target before showing it modally, so the dialog
        /// creates a new object instead of editing the last one.
        /// </summary>
        void mnANa_Click(object sender, EventArgs e)
        {
            frmNaryRelationship.relationship = null;
            CerRelationShip.myNForm.ShowDialog();
        }

        void mnARe_Click(object sender, EventArgs e)
        {
            frmRelationship.relationship = null;
            CerRelationShip.myForm.ShowDialog();
        }

        void mnAWe_Click(object sender, EventArgs e)
        {
            frmWeakEntity.entity = null;
            CerWeakEntity.myForm.ShowDialog();
        }

        void mnAEn_Click(object sender, EventArgs e)
        {
            frmEntity.entity = null;
            CerEntity.myForm.ShowDialog();
        }
        
        public List<erEntity> Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }
        public List<erWeakEntity> WeakEntities
        {
            get{return _weakEntities;}
            set{_weakEntities=value;}
        }
        public List<erRelationShip> Relationships
        {
            get{return _relationships;}
            set{_relationships=value;}
        }
        /// <summary>
        /// The lists are assigned by reference, so the returned object shares them with this model
        /// rather than holding a copy.
        /// </summary>
        public virtual IData GetData()
        {
            IData d = new EntityRelationship(null, null);
            d.Entities = Entities;
            d.WeakEntities = WeakEntities;
            d.Relationships = Relationships;
            return d;
        }
        public List<string> EntityNames {
            get { return _entityNames; }
            set { _entityNames = value; }
        }
        public List<string> RelationshipNames {
            get { return _relationshipNames; }
            set { _relationshipNames = value; }
        }
        public List<string> AttributeNames {
            get { return _attributeNames; }
            set { _attributeNames = value; }
        }
        public List<string> WeakEntityNames {
            get { return _weakEntityNames; }
            set { _weakEntityNames = value; }
        }
        /// <summary>
        /// Post-increment makes every read advance the counter: with the field at 5, a read returns
        /// 5 and leaves 6.
        /// </summary>
        public int currentID {
            get { return _currentID++; }
        }
        public string FileName {
            get { return _fileName; }
            set { _fileName = value; }
        }
        /// <summary>
        /// Clear also empties the form's shape list, so the repaint shows a blank canvas.
        /// </summary>
        public void ResetModel()
        {
            Clear();
            MyForm.Invalidate();
        }
        /// <summary>
        /// Drawn in layers: connecting lines first, then child shapes, then the main shapes, so
        /// later layers cover earlier ones.
        /// </summary>
        public void Paint(Graphics g)
        {
            DrawLine(g);
            RenderChild(g);
            Render(g);
        }
        /// <summary>
        /// Selects the root model element by GetXPath; if none matches, only a message is shown and
        /// the current model is left untouched.
        /// </summary>
        public void LoadFromFile()
        {
            XmlNode node = XMLHelper.Select(GetXPath(), FileName);
            if (node == null)
                MessageBox.Show("Not valid file.");
            else 
            {           
                // int.Parse throws when the attribute text is not an integer.
                _currentID = int.Parse(node.Attributes["currentid"].Value);                
                ResetModel();
                // After the reset, the form's gm shape is put back into the emptied shape list and
                // detached, with no shape selected.
                MyForm.Shapes.Add(MyForm.gm);
                MyForm.CurrentShape=null;
                MyForm.gm.Parent = null;
                // Weak entities and relationships are read inside Load, so they are loaded only
                // when at least one entity is found.
                Entities = _centity.SelectAllEntity();
                if (Entities.Count > 0)
                {                    
                    Load();
                }
            }
        }
        public void SaveToFile() {
            Save();
        }
        /// <summary>
        /// Copies the file on disk, so changes not yet saved are not in the copy; File.Copy without
        /// overwrite throws if newFileName already exists.
        /// </summary>
        public void SaveAs(string newFileName)
        {
            System.IO.File.Copy(_fileName, newFileName);
        }
        /// <summary>
        /// Writes a new model file holding a declaration and a root model element with currentid 1;
        /// the in-memory counter is not changed here.
        /// </summary>
        public void CreateFile()
        {
            _doc = new XmlDocument();
            XmlNode XmlDec = _doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            _doc.AppendChild(XmlDec);
            XmlNode root = _doc.CreateElement("model");
            XmlAttribute att = _doc.CreateAttribute("currentid");
            att.Value = "1";
            root.Attributes.Append(att);
            // SetNode must run first because it creates the type attribute that SetType writes
            // into.
            SetNode(ref root);
            SetType(ref root);
            _doc.AppendChild(root);
            _doc.Save(_fileName);
        }
        /// <summary>
        /// Searches entities, then relationships, then weak entities, and returns the first shape
        /// whose Text matches, or null.
        /// </summary>
        public  MainShape GetParent(string objectName)
        {
            foreach (erEntity en in Entities)
                if (en.Text == objectName)
                    return en;
            foreach (erRelationShip re in Relationships)
                if (re.Text == objectName)
                    return re;
            foreach (erWeakEntity wEn in WeakEntities)
                if (wEn.Text == objectName)
                    return wEn;
            return null;
        }
        /// <summary>
        /// Same search order as the name overload, matching on Id instead.
        /// </summary>
        public MainShape GetParent(int objectId)
        {
            foreach (erEntity en in Entities)
                if (en.Id == objectId)
                    return en;
            foreach (erRelationShip re in Relationships)
                if (re.Id == objectId)
                    return re;
            foreach (erWeakEntity wEn in WeakEntities)
                if (wEn.Id == objectId)
                    return wEn;
            return null;
        }
        /// <summary>
        /// Points the matching dialog's static target at the clicked shape, then lets that kind's
        /// controller show its edit menu; other shape kinds show nothing.
        /// </summary>
        public virtual void ShowEditMenu(HasMenuShape ms, Point p)
        {
            if (ms is erEntity)
            {
                frmEntity.entity = (erEntity)ms;
                _centity.ShowEditMenu(p);
            }
            else if (ms is erSingleAttribute)
            {
                frmSingleAttribute.singleAttribute= (erSingleAttribute)ms;
                _csattribute.ShowEditMenu(p);
            }
            else if (ms is erCompositeAttribute)
            {
                frmCompositeAttribute.compositeAttribute= (erCompositeAttribute)ms;
                _ccattribute.ShowEditMenu(p);
            }
            else if (ms is erRelationShip)
            {
                // All three relationship dialogs are cleared first so only the one chosen below
                // has a target.
                frmNaryRelationship.relationship = null;
                frmRecursiveRelationship.relationship = null;
                frmRelationship.relationship = null;
                erRelationShip re=(erRelationShip)ms;
                // More than two cards means n-ary; otherwise the first two cards decide, so a
                // relationship here needs at least two cards. Two cards owned by the same entity
                // give the recursive dialog, for example.
                if (re.Cards.Count > 2)
                {
                    frmNaryRelationship.relationship = re;
                }
                else if (re.Cards[0].MyOwner == re.Cards[1].MyOwner)
                {
                    frmRecursiveRelationship.relationship = re;
                }
                else
                {
                    frmRelationship.relationship = re;
                }
                _crelationship.ShowEditMenu(p);
            }
            else if (ms is erWeakEntity)
            {
                frmWeakEntity.entity= (erWeakEntity)ms;
                _cweakentity.ShowEditMenu(p);
            }
            
        }
        /// <summary>
        /// Like ShowEditMenu, but a single attribute has no add menu, and a composite attribute is
        /// set as the owner of the attribute to be added.
        /// </summary>
        public virtual void ShowAddMenu(HasMenuShape ms, Point p)
        {
            if (ms is erEntity)
            {
                frmEntity.entity= (erEntity)ms;
                _centity.ShowAddMenu(p);
            }            
            else if (ms is erCompositeAttribute)
            {
                frmCompositeAttribute.compositeAttributeOwner = (erCompositeAttribute)ms;
                _ccattribute.ShowAddMenu(p);
            }
            else if (ms is erRelationShip)
            {
                erRelationShip re = (erRelationShip)ms;
                if (re.Cards.Count > 2)
                {
                    frmNaryRelationship.relationship = re;
                    frmRecursiveRelationship.relationship = null;
                    frmRelationship.relationship = null;
                }
                else if (re.Cards[0].MyOwner == re.Cards[1].MyOwner)
                {
                    frmRecursiveRelationship.relationship = re;
                    frmRelationship.relationship = null;
                }
                else
                {
                    frmRelationship.relationship = re;
                    frmRecursiveRelationship.relationship = null;
                }
                _crelationship.ShowAddMenu(p);
            }
            else if (ms is erWeakEntity)
            {
                frmWeakEntity.entity= (erWeakEntity)ms;
                _cweakentity.ShowAddMenu(p);
            }
        }
        /// <summary>
        /// Shows the canvas menu at p, given relative to the form.
        /// </summary>
        public void ShowAddMenu(Point p)
        {
            _mnuAdd.Show(this.MyForm,p);
        }
        /// <summary>
        /// Saves one single attribute: a new one is inserted under its parent and its flag cleared,
        /// otherwise the existing record is updated.
        /// </summary>
        public void Update(IHasSingleAttribute parent, erSingleAttribute sa)
        {
            if (sa.IsNew)
            {
                sa.IsNew = false;
                _csattribute.InsertSingleAttribute(parent, sa);
            }
            else
                _csattribute.UpdateSingleAttribute(sa);
        }
        public void Update(IHasSingleAttribute parent,List<erSingleAttribute> sas)
        {
            foreach (erSingleAttribute sa in sas)
                Update(parent, sa);
        }
        public void Update(IHasSingleAttribute parent)
        {
            Update(parent, parent.SingleAttributes);
        }
        /// <summary>
        /// Saves the composite itself, then its single attributes, then each nested composite with
        /// this one as parent, so a whole attribute tree is written depth-first.
        /// </summary>
        public void Update(IHasCompositeAttribute parent, erCompositeAttribute ca)
        {
            if (ca.IsNew) {
                ca.IsNew = false;
                _ccattribute.InsertCompositeAttribute(parent, ca);
            }
            else
                _ccattribute.UpdateCompositeAttribute(ca);
            // The cast picks the overload that saves only this composite's single attributes.
            Update((IHasSingleAttribute)ca);
            foreach (erCompositeAttribute cca in ca.CompositeAttributes)
                Update(ca,cca);
        }
        public void Update(IHasCompositeAttribute parent,List<erCompositeAttribute> cas)
        {
            foreach (erCompositeAttribute ca in cas)
                Update(parent, ca);
        }
        /// <summary>
        /// Single attributes are saved before composite ones.
        /// </summary>
        public void Update(IHasCompositeAttribute parent)
        {
            Update((IHasSingleAttribute)parent);
            Update(parent, parent.CompositeAttributes);
        }
        /// <summary>
        /// The entity record is inserted or updated before its attributes, which are saved under
        /// it.
        /// </summary>
        public void Update(erEntity en)
        {
            if (en.IsNew) {
                en.IsNew=false;
                _centity.InsertEntity(en);
            }
            else
                _centity.UpdateEntity(en);
            Update((IHasCompositeAttribute)en);
        }
        public void Update(List<erEntity> ens)
        {
            foreach (erEntity en in ens)
                Update(en);
        }
        /// <summary>
        /// Only single attributes are saved for a relationship; its cards are not written here.
        /// </summary>
        public void Update(erRelationShip re)
        {
            if (re.IsNew) {
                re.IsNew=false;
        	    _crelationship.InsertRelationShip(re);
            }
            else
        	{
        	    _crelationship.UpdateRelationShip(re);
        	}
            Update((IHasSingleAttribute)re);
        }
        public void Update(List<erRelationShip> res)
        {
            foreach (erRelationShip re in res)
                Update(re);
        }
        /// <summary>
        /// Same pattern as for entities: the record first, then both attribute kinds.
        /// </summary>
        public void Update(erWeakEntity entity)
        {
            if (entity.IsNew) {
                entity.IsNew=false;
                _cweakentity.InsertWeakEntity(entity);}
            else
                _cweakentity.UpdateWeakEntity(entity);
            Update((IHasCompositeAttribute)entity);
        }
        public void Update(List<erWeakEntity> entities)
        {
            foreach (erWeakEntity entity in entities)
                Update(entity);
        }
        //removal
        public virtual void Remove(HasMenuShape shape)
        {
            // Dispatches on the runtime type to the private overloads, which take the shape off
            // the canvas and stage it for deletion at the next Save.
            if (shape is erEntity)
            {
                Remove((erEntity)shape);
            }
            else if (shape is erWeakEntity)
            {
                Remove((erWeakEntity)shape);
            }
            else if (shape is erRelationShip)
            {
                Remove((erRelationShip)shape);
            }
            else if (shape is erCompositeAttribute)
            {
                Remove((erCompositeAttribute)shape);
            }
            else if (shape is erSingleAttribute)
            {
                Remove((erSingleAttribute)shape);
            }
        }
        /// <summary>
        /// Attributes are staged first, then the entity is queued and dropped from the name list,
        /// the model list and the form.
        /// </summary>
        private void Remove(erEntity entity)
        {
            Remove(entity.SingleAttributes);
            Remove(entity.CompositeAttributes);
            DeleteEntities.Add(entity);
            EntityNames.Remove(entity.Text);
            Entities.Remove(entity);
            MyForm.Shapes.Remove(entity);
        }
        /// <summary>
        /// A weak entity also takes its identifying relationship's cards, shape and name off the
        /// canvas; only the weak entity itself is queued here, not that relationship.
        /// </summary>
        private void Remove(erWeakEntity weakentity)
        {
            Remove(weakentity.SingleAttributes);
            Remove(weakentity.MyIdRelationShip.Cards);
            Remove(weakentity.CompositeAttributes);
            MyForm.Shapes.Remove(weakentity.MyIdRelationShip);
            RelationshipNames.Remove(weakentity.MyIdRelationShip.Text);
            DeleteWeakEntities.Add(weakentity);
            WeakEntityNames.Remove(weakentity.Text);
            WeakEntities.Remove(weakentity);
            MyForm.Shapes.Remove(weakentity);
        }
        /// <summary>
        /// Cards and their points leave the form but are not queued; only attributes and the
        /// relationship are staged.
        /// </summary>
        private void Remove(erRelationShip relationship)
        {
            Remove(relationship.SingleAttributes);
            Remove(relationship.Cards);
            DeleteRelationships.Add(relationship);
            Relationships.Remove(relationship);
            MyForm.Shapes.Remove(relationship);
            RelationshipNames.Remove(relationship.Text);
        }
        private void Remove(List<erCompositeAttribute> attributes) {
            foreach (erCompositeAttribute attri in attributes)
                Remove(attri);
        }
        /// <summary>
        /// Recurses through nested composites so every attribute in the tree is staged before this
        /// one.
        /// </summary>
        private void Remove(erCompositeAttribute attribute) {
            Remove(attribute.SingleAttributes);
            foreach (erCompositeAttribute attr in attribute.CompositeAttributes)
                Remove(attr);
            DeleteCompositeAttributes.Add(attribute);
            MyForm.Shapes.Remove(attribute);
            AttributeNames.Remove(attribute.Text);
        }
        /// <summary>
        /// Each card is removed together with its MyPoint shape, which Load added alongside it.
        /// </summary>
        private void Remove(List<erCard> cards) {
            foreach (erCard card in cards)
            {
                MyForm.Shapes.Remove(card.MyPoint);
                MyForm.Shapes.Remove(card);
            }
        }
        private void Remove(List<erSingleAttribute> attributes) {
            foreach (erSingleAttribute attri in attributes)
                Remove(attri);
        }
        /// <summary>
        /// Stages one attribute and takes it off the canvas and out of AttributeNames.
        /// </summary>
        private void Remove(erSingleAttribute attribute) {
            DeleteSingleAttributes.Add(attribute);
            MyForm.Shapes.Remove(attribute);
            AttributeNames.Remove(attribute.Text);
        }
        /// <summary>
        /// Each controller draws the lines for its own kind; entities first, then relationships,
        /// then weak entities.
        /// </summary>
        public virtual void DrawLine(Graphics g) {
            _centity.DrawLine(Entities, g);
         _crelationship.DrawLine(Relationships, g);
         _cweakentity.DrawLine(WeakEntities, g);
        }
        public virtual void RenderChild(Graphics g)
        {
            _centity.RenderChild(Entities, g);
            _crelationship.RenderChild(Relationships, g);
            _cweakentity.RenderChild(WeakEntities, g);
        }
        public virtual void Render(Graphics g)
        {
            _centity.Render(Entities, g);
            _crelationship.Render(Relationships, g);
            _cweakentity.Render(WeakEntities, g);
        }
        /// <summary>
        /// Registers a loaded single attribute: its name, a form shape, a child of its parent, and
        /// a member of the parent's SameMoves and SameViews groups; the parent must be a
        /// SizableShape or the cast throws.
        /// </summary>
        public void Load(IHasSingleAttribute parent, erSingleAttribute attribute) {
            AttributeNames.Add(attribute.Text);
            MyForm.Shapes.Add(attribute);
            parent.SingleAttributes.Add(attribute);
            parent.SameMoves.Add(attribute);
            ((SizableShape)parent).SameViews.Add(attribute);
        }
        public void Load(IHasSingleAttribute parent, List<erSingleAttribute> attributes)
        {
            foreach (erSingleAttribute attr in attributes)
                Load(parent, attr);
        }
        /// <summary>
        /// Also adds the parent itself to the form, so every owner loaded through here becomes a
        /// shape before its attributes are read from the file.
        /// </summary>
        public void Load(IHasSingleAttribute parent)
        {
            MyForm.Shapes.Add((MovableShape)parent);
            Load(parent, _csattribute.SelectAllSingleAttribute(parent));
            
        }
        /// <summary>
        /// Links a loaded composite to its parent, then the recursive call adds it to the form and
        /// loads its own single and nested composite attributes.
        /// </summary>
        public void Load(IHasCompositeAttribute parent, erCompositeAttribute attribute) {
            parent.CompositeAttributes.Add(attribute);
            AttributeNames.Add(attribute.Text);
            parent.SameMoves.Add(attribute);
            ((SizableShape)parent).SameViews.Add(attribute);
            Load((IHasCompositeAttribute)attribute);
        }
        public void Load(IHasCompositeAttribute parent, List<erCompositeAttribute> attributes)
        {
            foreach (erCompositeAttribute attr in attributes)
                Load(parent, attr);
        }
        /// <summary>
        /// Single attributes are loaded first, which is also what adds the parent shape to the
        /// form.
        /// </summary>
        public void Load(IHasCompositeAttribute parent)
        {
            Load((IHasSingleAttribute)parent);
            Load(parent, _ccattribute.SelectAllCompositeAttribute(parent));
        }
        public void Load(erEntity entity)
        {
            EntityNames.Add(entity.Text);
            Load((IHasCompositeAttribute)entity);
        }
        public void Load(List<erEntity> entities)
        {
            foreach (erEntity en in entities)
                Load(en);
        }
        /// <summary>
        /// After the relationship and its attributes, its cards are read from the file; each card
        /// joins the relationship's SameViews, each card's point joins the card's SameViews, and
        /// both become form shapes.
        /// </summary>
        public void Load(erRelationShip re) {
            RelationshipNames.Add(re.Text);
            Load((IHasSingleAttribute)re);
            re.Cards = _ccard.SelectAllCardOf(re, _fileName);
            foreach (erCard c in re.Cards)
            {
                re.SameViews.Add(c);
                c.SameViews.Add(c.MyPoint);
                MyForm.Shapes.Add(c);
                MyForm.Shapes.Add(c.MyPoint);  
            }
        }
        public void Load(List<erRelationShip> res) {
            foreach (erRelationShip re in res)
                Load(re);
        }
        /// <summary>
        /// The identifying relationship is registered by name, shown and tied to the entity's
        /// SameViews before the entity's attributes are loaded.
        /// </summary>
        public void Load(erWeakEntity entity) {
            WeakEntityNames.Add(entity.Text);
            entity.SameViews.Add(entity.MyIdRelationShip);
            RelationshipNames.Add(entity.MyIdRelationShip.Text);
            MyForm.Shapes.Add(entity.MyIdRelationShip);
            Load((IHasCompositeAttribute)entity);
            erIdRelationShip re = entity.MyIdRelationShip;   
            // Cards are selected by the weak entity, not by the relationship, and then attached to
            // the identifying relationship.
            re.Cards=_ccard.SelectAllCardOf(entity,_fileName);
            foreach (erCard c in re.Cards)
            {
                re.SameViews.Add(c);
                c.SameViews.Add(c.MyPoint);
                MyForm.Shapes.Add(c);
                MyForm.Shapes.Add(c.MyPoint); 
            }
        }
        public void Load(List<erWeakEntity> entities){
            foreach(erWeakEntity entity in entities){
                Load(entity);
            }
        }
        
        /// <summary>
        /// Virtual factories, so a subclass can supply derived shape types.
        /// </summary>
        public virtual void CreateEntity(out erEntity entity)
        {
            entity = new erEntity();
        }
        public virtual void CreateEntity(out erWeakEntity entity)
        {
            entity = new erWeakEntity();
        }
        public virtual void CreateAttribute(out erSingleAttribute attribute)
        {
            attribute = new erSingleAttribute();
        }
        public virtual void CreateAttribute(out erCompositeAttribute attribute)
        {
            attribute = new erCompositeAttribute();
        }
        public virtual void CreateRelationShip(out erRelationShip relationship)
        {
            relationship = new erRelationShip();
        }

        /// <summary>
        /// Adds the three empty collection elements and an empty type attribute to the root;
        /// SetType fills the attribute afterwards.
        /// </summary>
        protected virtual void SetNode(ref XmlNode content)
        {
            XmlNode nentity = _doc.CreateElement("entities");
            XmlNode nweakentity = _doc.CreateElement("weakentities");
            XmlNode nrelationship = _doc.CreateElement("relationships");
            XmlAttribute attr = _doc.CreateAttribute("type");
            content.AppendChild(nentity);
            content.AppendChild(nweakentity);
            content.AppendChild(nrelationship);
            content.Attributes.Append(attr);
        }

        /// <summary>
        /// Must match the type that GetXPath selects, or LoadFromFile and Save will not find the
        /// root.
        /// </summary>
        protected virtual void SetType(ref XmlNode content)
        {
            content.Attributes["type"].Value ="ER";
        }
        /// <summary>
        /// Deletes staged objects from the file: single attributes, composite attributes,
        /// relationships, weak entities, then entities.
        /// </summary>
        protected virtual void RemoveDeleteObject()
        {
            foreach (erSingleAttribute sAttribute in DeleteSingleAttributes)
                _csattribute.DeleteSingleAttribute(sAttribute);
            foreach (erCompositeAttribute cAttribute in DeleteCompositeAttributes)
                _ccattribute.DeleteCompositeAttribute(cAttribute);
            foreach (erRelationShip relationship in DeleteRelationships)
                _crelationship.DeleteRelationShip(relationship);
            foreach (erWeakEntity weakEntity in DeleteWeakEntities)
                _cweakentity.DeleteWeakEntity(weakEntity);
            foreach (erEntity entity in DeleteEntities)
                _centity.DeleteEntity(entity);
        }

        /// <summary>
        /// Creates one controller per kind, each bound to the same file and to this model.
        /// </summary>
        protected virtual void InitControl(string filename) {
            _centity = new CerEntity(filename, this);
            _csattribute = new CerSingleAttribute(filename, this);
            _ccattribute = new CerCompositeAttribute(filename, this);
            _crelationship = new CerRelationShip(filename, this);
            _cweakentity = new CerWeakEntity(filename, this);
        }
        /// <summary>
        /// Resets every list and the form's shapes without touching the file; staged deletions are
        /// dropped, not applied.
        /// </summary>
        protected virtual void Clear() {
            Entities.Clear();
            Relationships.Clear();
            WeakEntities.Clear();
            MyForm.Shapes.Clear();
            DeleteCompositeAttributes.Clear();
            DeleteEntities.Clear();
            DeleteRelationships.Clear();
            DeleteSingleAttributes.Clear();
            DeleteWeakEntities.Clear();
            EntityNames.Clear();
            WeakEntityNames.Clear();
            RelationshipNames.Clear();
            AttributeNames.Clear();
        }

        /// <summary>
        /// Entities are already selected by LoadFromFile; weak entities and relationships are
        /// selected and loaded here in turn.
        /// </summary>
        protected virtual void Load() {
            
            Load(Entities);
            WeakEntities = _cweakentity.SelectAllWeakEntity();
            Load(WeakEntities);
            Relationships = _crelationship.SelectAllRelationShip();
            Load(Relationships);
            // Parent links are looked up only after all entities are loaded, and an entity's
            // Parents is replaced only when at least one parent is found.
            foreach (erEntity en in Entities)
            {
                List<erEntity> parents = _centity.SelectAllParentOf(en);
                if (parents.Count > 0)
                    en.Parents = parents;
            }
        }
        /// <summary>
        /// Writes the id counter into the root and saves that document, then applies staged
        /// deletions and inserts or updates all remaining objects.
        /// </summary>
        protected virtual void Save() {
            // Assumes the file already holds the model root; a null result would throw on the next
            // line.
            XmlNode root = XMLHelper.Select(GetXPath(), FileName);
            root.Attributes["currentid"].Value=_currentID.ToString();
            XMLHelper.doc.Save(_fileName);
            // Deletions run before the updates, and the Delete* lists are not emptied afterwards.
            RemoveDeleteObject();
            Update(Entities);
            Update(Relationships);
            Update(WeakEntities);
        }
        /// <summary>
        /// Matches the root model element whose type attribute is ER, as written by SetType.
        /// </summary>
        protected virtual string GetXPath()
        {
            return "/model[@type=\"ER\"]";
        }
        
    }
}
