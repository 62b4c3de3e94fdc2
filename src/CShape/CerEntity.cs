/*
 * Draws, offers menus for and stores the diagram's entities, handing their attributes to a
 * CerCompositeAttribute, which in turn handles single attributes. Menu handlers and dialogs share
 * state through static fields such as frmEntity.entity, which Delete reads, so it has to point at
 * the target before the menu is used. Painting is split into connector lines, entity shapes and
 * their children, and each has a single-entity overload and a list overload. Entities are stored
 * as elements under /model/entities with a fixed child layout of singleatts, compositeatts and
 * parents, and each parent link is written as an identity element that holds the parent's id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using lanreVo.AForm;
using lanreVo.Shape;
using lanreVo.IShape;
using lanreVo.XML;

namespace lanreVo.CShape
{
    public class CerEntity : CerSizable
    {
        /// <summary>
        /// Static dialog shared by all instances; InitPopupForm replaces it.
        /// </summary>
        public static frmEntity myForm;
        public CerSingleAttribute myCerSingleAttribute;
        /// <summary>
        /// Draws lines for and paints the entity's composite attributes, and through its own
        /// CerSingleAttribute also its single attributes.
        /// </summary>
        public CerCompositeAttribute myCompositeAttribute;
        private erDrawKT kt = new erDrawKT();

        public CerEntity()
        {
        }

        public CerEntity(string fileName, EntityRelationship er)
        {
            FileName = fileName;
            ER = er;
            MnuEdit = new ContextMenuStrip(ER.MyForm.MyConponent);
            MnuAdd = new ContextMenuStrip(ER.MyForm.MyConponent);
            InitEdit();
            InitAdd();
            InitPopupForm(fileName, er);
        }


        #region event mouse

        private void mnEDelete_Click(object sender, EventArgs e)
        {
            // Deletion goes ahead only after OK and only when GetRelationship finds no link.
            // Otherwise its message is shown and the entity stays.
            if (
                MessageBox.Show("Do you want to delete entity " + frmEntity.entity.Text + " ?", "Question",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {
                string str = GetRelationship();
                if (str == null) ER.Remove(frmEntity.entity);
                else MessageBox.Show(str);
            }
        }

        private void mnEEdit_Click(object sender, EventArgs e)
        {
            myForm.ShowDialog();
        }

        private void mnARR_Click(object sender, EventArgs e)
        {
            frmRecursiveRelationship.relationship = null;
            CerRelationShip.myRForm.ShowDialog();
        }

        /// <summary>
        /// Clears the form's selected attribute and makes the current entity its owner before the
        /// shared dialog opens; the single-attribute handler below follows the same steps.
        /// </summary>
        private void mnACA_Click(object sender, EventArgs e)
        {
            frmCompositeAttribute.compositeAttribute = null;
            frmCompositeAttribute.myOwner = frmEntity.entity;
            CerCompositeAttribute.myForm.ShowDialog();
        }

        private void mnASA_Click(object sender, EventArgs e)
        {
            frmSingleAttribute.singleAttribute = null;
            frmSingleAttribute.myOwner = frmEntity.entity;
            CerSingleAttribute.myForm.ShowDialog();
        }

        #endregion

        #region Render

        /// <summary>
        /// Uses the same paint order as composite attributes: fill, a single outline, the DrawMore
        /// hook, the label, then the focus frame when the entity is selected. IsViewing switches to
        /// the viewing colours.
        /// </summary>
        public void Render(erEntity entity, Graphics g)
        {
            //draw entity
            string text = entity.Text;

            if (entity.IsViewing)
            {
                using (var brush = new SolidBrush(erEntity.ViewingBackColor))
                    g.FillPath(brush, entity.Path);
                Pen p = new Pen(erEntity.ViewingForeColor);
                g.DrawPath(p, entity.Path);
                p.Dispose();
            }
            else
            {
                using (var brush = new SolidBrush(erEntity.BackColor))
                    g.FillPath(brush, entity.Path);
                Pen p = new Pen(erEntity.ForeColor);
                g.DrawPath(p, entity.Path);
                p.Dispose();
            }

            //draw more             
            DrawMore(entity, ref text, g);

            if (entity.IsViewing)
            {
                using (var brush = new SolidBrush(erEntity.ViewingForeColor))
                    g.DrawString(text, erEntity.TextFont, brush,
                                 entity.GetExtendedRegion(), SizableShape.StringFormat);
            }
            else
            {
                using (var brush = new SolidBrush(erEntity.ForeColor))
                    g.DrawString(text, erEntity.TextFont, brush, entity.GetExtendedRegion(),
                                 SizableShape.StringFormat);
            }

            if (entity.Selected)
            {
                Rectangle r = Rectangle.Round(entity.Path.GetBounds());
                // Inflate adds FocusBorderSpace on every side, so a 120x60 bound with a space of 4
                // becomes 128x68.
                r.Inflate(new Size(erEntity.FocusBorderSpace, erEntity.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, r);
            }
        }

        public void Render(List<erEntity> entities, Graphics g)
        {
            foreach (erEntity entity in entities)
                Render(entity, g);
        }

        /// <summary>
        /// A single fore-colour pen serves every connector under the entity. The composite renderer
        /// draws both composite and single attribute lines with it, and the pen is disposed
        /// afterwards.
        /// </summary>
        public void DrawLine(erEntity entity, Graphics g)
        {
            Pen p = new Pen(erEntity.ForeColor);
            myCompositeAttribute.DrawLine(entity, g, p);
            p.Dispose();
        }

        public void DrawLine(List<erEntity> entities, Graphics g)
        {
            foreach (erEntity entity in entities)
                DrawLine(entity, g);
        }

        /// <summary>
        /// Paints the entity's attributes first, then calls DrawKT for each entity in Parents,
        /// passing this entity's centre as the point.
        /// </summary>
        public void RenderChild(erEntity entity, Graphics g)
        {
            myCompositeAttribute.RenderChild(entity, g);
           
            foreach(erEntity en in entity.Parents)
                DrawKT(en, entity.GetCenterPoint(), g);
        }

        public void RenderChild(List<erEntity> entities, Graphics g)
        {
            foreach (erEntity entity in entities)
                RenderChild(entity, g);
        }


        public virtual void DrawMore(erEntity entity, ref string text, Graphics g)
        {
        }


        /// <summary>
        /// Virtual so subclasses can draw the parent link differently; the base version uses a
        /// TaggedShape.ForeColor pen.
        /// </summary>
        public virtual void DrawKT(erEntity en, Point p, Graphics g)
        {
            var pen = new Pen(TaggedShape.ForeColor);
            kt.DrawKTArrow(en, pen, p , g);           
            pen.Dispose();
        }

        #endregion

        #region init Popup Form

        /// <summary>
        /// Constructing the CerCompositeAttribute here also replaces the static
        /// CerCompositeAttribute.myForm through that class's constructor.
        /// </summary>
        public virtual void InitPopupForm(string filename, EntityRelationship er)
        {
            myForm = new frmEntity(er);
            myCerSingleAttribute = new CerSingleAttribute(filename, er);
            myCompositeAttribute = new CerCompositeAttribute(filename, er);
        }

        #endregion

        /// <summary>
        /// Returns a message naming the entity at the first link found, or null when none is found.
        /// Three checks run in order: whether another entity lists it in Parents (by reference),
        /// whether it owns any card of a relationship, and whether it owns a card of a weak
        /// entity's MyIdRelationShip (both by Id).
        /// </summary>
        public virtual string GetRelationship()
        {
            erEntity entity = frmEntity.entity;
            foreach (erEntity en1 in ER.Entities)
            {
                foreach (erEntity en in en1.Parents)
                    if (entity == en) return "Remove of the relationship related to " + entity.Text;
            }

            foreach (erRelationShip rs in ER.Relationships)
            {
                foreach (erCard ca in rs.Cards)
                    if (ca.MyOwner.Id == entity.Id) return "Remove of the relationship related to " + entity.Text;
            }

            foreach (erWeakEntity wE in ER.WeakEntities)
            {
                for (int i = 0; i < wE.MyIdRelationShip.Cards.Count; i++)
                    if (wE.MyIdRelationShip.Cards[i].MyOwner.Id == entity.Id)
                        return "Remove of the relationship related to " + entity.Text;
            }
            return null;
        }

        #region Add Update Insert Delete XML

        /// <summary>
        /// Every child of /model/entities becomes an entity, whatever its element name. Parent
        /// links are not read here; SelectAllParentOf resolves them.
        /// </summary>
        public List<erEntity> SelectAllEntity()
        {
            List<erEntity> results = new List<erEntity>();
            XmlNodeList nodes = XMLHelper.Selects("/model/entities/*", FileName);
            for (int i = 0; i < nodes.Count; i++)
            {
                erEntity temp;
                GetEntity(out temp, nodes[i]);
                results.Add(temp);
            }

            return results;
        }

        /// <summary>
        /// Relies on parents being the third child, as SetInsertEntity lays it out. Each identity's
        /// text is parsed as an id, resolved through ER.GetParent and cast to erEntity. The path
        /// matches entity elements under any second-level element, not only under entities.
        /// </summary>
        public List<erEntity> SelectAllParentOf(erEntity entity)
        {
            string xpath = "/*/*/entity[@id='" + entity.Id.ToString() + "']";
            XmlNode node = XMLHelper.Select(xpath, FileName);
            List<erEntity> parents = new List<erEntity>();
            foreach (XmlNode a in node.ChildNodes[2].ChildNodes)
            {
                parents.Add((erEntity) ER.GetParent(Int32.Parse(a.InnerText)));
            }
            return parents;
        }

        public void DeleteEntity(erEntity entity)
        {
            string xpath = "/model/entities/entity[@id='" + entity.Id.ToString() + "']";
            XMLHelper.Delete(xpath, FileName);
        }

        /// <summary>
        /// SetInsertEntity reassigns node through ref to a fresh element, so the element created
        /// here is replaced before it is appended.
        /// </summary>
        public void InsertEntity(erEntity entity)
        {
            XmlNode node = XMLHelper.doc.CreateElement("entity");
            SetInsertEntity(ref node, entity);
            XmlNode parent = XMLHelper.Select("/model/entities", ER.FileName);
            parent.AppendChild(node);
            XMLHelper.doc.Save(FileName);
        }

        public void UpdateEntity(erEntity entity)
        {
            string xpath = "/model/entities/entity[@id='" + entity.Id.ToString() + "']";
            XmlNode node = XMLHelper.Select(xpath, FileName);
            SetUpdateEntity(ref node, entity);
            XMLHelper.doc.Save(FileName);
        }

        /// <summary>
        /// Overwrites name, position and size, then rebuilds the parents element from
        /// entity.Parents. For Parents with ids 3 and 7, it ends up with two identity children
        /// holding 3 and 7, in that order.
        /// </summary>
        public virtual void SetUpdateEntity(ref XmlNode node, erEntity entity)
        {
            node.Attributes["name"].Value = entity.Text;
            node.Attributes["x"].Value = entity.Location.X.ToString();
            node.Attributes["y"].Value = entity.Location.Y.ToString();
            node.Attributes["h"].Value = entity.Size.Height.ToString();
            node.Attributes["w"].Value = entity.Size.Width.ToString();

            XmlNode parents = node.ChildNodes[2];
            //remove old 
            for (int i = parents.ChildNodes.Count - 1; i >= 0; i--)
            {
                parents.RemoveChild(parents.ChildNodes[i]);
            }
            //add new 
            if (entity.Parents.Count > 0)
            {
                foreach (erEntity en in entity.Parents)
                {
                    XmlNode t1 = XMLHelper.doc.CreateElement("identity");
                    t1.InnerText = en.Id.ToString();
                    parents.AppendChild(t1);
                }
            }
        }

        /// <summary>
        /// The child order singleatts, compositeatts, parents is what ChildNodes[1] in
        /// InsertCompositeAttribute and ChildNodes[2] here and in SelectAllParentOf depend on. The
        /// attribute slots must exist before SetUpdateEntity, which only assigns their values.
        /// </summary>
        public void SetInsertEntity(ref XmlNode node, erEntity entity)
        {
            node = XMLHelper.doc.CreateElement("entity");
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("name"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("h"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("w"));
            node.Attributes["id"].Value = entity.Id.ToString();

            XmlNode sa = XMLHelper.doc.CreateElement("singleatts");
            XmlNode ca = XMLHelper.doc.CreateElement("compositeatts");
            XmlNode p = XMLHelper.doc.CreateElement("parents");

            node.AppendChild(sa);
            node.AppendChild(ca);
            node.AppendChild(p);

            SetUpdateEntity(ref node, entity);
        }

        /// <summary>
        /// Reads only id, name, position and size; Size is built from w and then h. IsNew is
        /// cleared for loaded entities.
        /// </summary>
        public virtual void GetEntity(out erEntity entity, XmlNode node)
        {
            ER.CreateEntity(out entity);
            entity.Id = Int32.Parse(node.Attributes["id"].Value);
            entity.Text = node.Attributes["name"].Value;
            entity.Location = new Point(Int32.Parse(node.Attributes["x"].Value),
                                        Int32.Parse(node.Attributes["y"].Value));
            entity.Size = new Size(Int32.Parse(node.Attributes["w"].Value), Int32.Parse(node.Attributes["h"].Value));
            entity.IsNew = false;
        }

        #endregion

        #region menu

        public override void InitAdd()
        {
            var mnASA = new ToolStripMenuItem();
            mnASA.Text = "Add single attribute";
            mnASA.Click += mnASA_Click;

            var mnACA = new ToolStripMenuItem();
            mnACA.Text = "Add composite attribute";
            mnACA.Click += mnACA_Click;

            var mnARR = new ToolStripMenuItem();
            mnARR.Text = "Add recursive relationship";
            mnARR.Click += mnARR_Click;

            MnuAdd.Items.Add(mnASA);
            MnuAdd.Items.Add(mnACA);
            MnuAdd.Items.Add(mnARR);
        }

        public override void InitEdit()
        {
            var mnEEdit = new ToolStripMenuItem();
            mnEEdit.Text = "Edit";
            mnEEdit.Click += mnEEdit_Click;

            var mnEDelete = new ToolStripMenuItem();
            mnEDelete.Text = "Delete";
            mnEDelete.Click += mnEDelete_Click;

            MnuEdit.Items.Add(mnEEdit);
            MnuEdit.Items.Add(mnEDelete);
        }

        public override void ShowEditMenu(Point p)
        {
            MnuEdit.Show(ER.MyForm, p);
        }

        public override void ShowAddMenu(Point p)
        {
            MnuAdd.Show(ER.MyForm, p);
        }

        #endregion
    }
}
