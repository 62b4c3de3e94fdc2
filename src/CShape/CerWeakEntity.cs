/*
 * Draws weak entities of an ER diagram and stores them in the model's XML file, together with the
 * identifying relationship that each one carries. The constructor builds the edit and add context
 * menus and the shared popup forms. The menu handlers work on the static frmWeakEntity.entity, so
 * that field must hold the clicked shape before a menu opens. Saving and loading go through
 * XMLHelper.doc under /model/weakentities. Each weakentity element holds the entity's geometry,
 * plus the relationship's geometry under attributes with an "re" prefix. Cards are written
 * separately through CerCard after the entity node is saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using lanreVo.XML;
using System.Windows.Forms;
using lanreVo.AForm;
using lanreVo.Shape;

namespace lanreVo.CShape
{
    public class CerWeakEntity:CerSizable
    {
        /// <summary>
        /// Static, so every instance shares one form, and each new CerWeakEntity replaces it
        /// through InitPopupForm. The Edit handler shows whichever form was created last.
        /// </summary>
        public static frmWeakEntity myForm;
        public CerCompositeAttribute myCompositeAttribute;
        /// <summary>
        /// Card helper for the same diagram; it writes the relationship's cards after an insert or
        /// update and draws them in DrawLine.
        /// </summary>
        CerCard ccard;
        public CerWeakEntity()
            : base()
        {

        }
        /// <summary>
        /// ER and ER.MyForm must already be set, because the menu strips are created on the diagram
        /// form's component container before InitEdit and InitAdd fill them.
        /// </summary>
        public CerWeakEntity(string fileName,EntityRelationship er)
            : base()
        {
            this.FileName = fileName;
            this.ER = er;
            this.ccard = new CerCard(er);

            this.MnuEdit = new ContextMenuStrip(this.ER.MyForm.MyConponent);
            this.MnuAdd = new ContextMenuStrip(this.ER.MyForm.MyConponent);
            InitEdit();
            InitAdd();
            InitPopupForm(fileName, er);
        }
        /// <summary>
        /// Overridable hook; it also creates the composite attribute helper that DrawLine and
        /// RenderChild delegate to, so those calls need this to have run.
        /// </summary>
        public virtual void InitPopupForm(string filename, EntityRelationship er)
        {
            myForm = new frmWeakEntity(er);
            myCompositeAttribute = new CerCompositeAttribute(filename, er);
        }
        public override void InitAdd()
        {
            
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = "Add single attribute";
            item.Click += new EventHandler(mnASA_Click);
            ToolStripMenuItem item1 = new ToolStripMenuItem();
            item1.Text = "Add composite attribute";
            item1.Click += new EventHandler(mnACA_Click);
            this.MnuAdd.Items.Add(item);
            this.MnuAdd.Items.Add(item1);
        }
        public override void ShowAddMenu(Point p)
        {
            MnuAdd.Show(ER.MyForm, p);
        }
        public override void InitEdit()
        {

            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = "Edit";
            item.Click += new EventHandler(mnEEdit_Click);
            ToolStripMenuItem item1 = new ToolStripMenuItem();
            item1.Text = "Delete";
            item1.Click += new EventHandler(mnEDelete_Click);
            MnuEdit.Items.Add(item);
            MnuEdit.Items.Add(item1);
        }
        public override void ShowEditMenu(Point p)
        {
            MnuEdit.Show(ER.MyForm, p);
        }
        /// <summary>
        /// Deletes the entity held in frmWeakEntity.entity, not one tied to this instance, and only
        /// when the user confirms with OK.
        /// </summary>
        void mnEDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to delete weak entity "+frmWeakEntity.entity.Text+" ?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                ER.Remove(frmWeakEntity.entity);
            }
        }
        void mnEEdit_Click(object sender, EventArgs e)
        {
            myForm.ShowDialog();
        }
        /// <summary>
        /// Clears the dialog's current composite attribute and sets the owner to the current weak
        /// entity before showing the shared dialog.
        /// </summary>
        void mnACA_Click(object sender, EventArgs e)
        {
            frmCompositeAttribute.compositeAttribute = null;
            frmCompositeAttribute.myOwner = frmWeakEntity.entity;
            CerCompositeAttribute.myForm.ShowDialog();
        }
        void mnASA_Click(object sender, EventArgs e)
        {
            frmSingleAttribute.singleAttribute = null;
            frmSingleAttribute.myOwner = frmWeakEntity.entity;
            CerSingleAttribute.myForm.ShowDialog();
        }
        #region write to XML
        /// <summary>
        /// Each child element of weakentities becomes one erWeakEntity through GetWeakEntity, in
        /// document order; an empty container gives an empty list.
        /// </summary>
        public List<erWeakEntity> SelectAllWeakEntity()
        {
            XmlNodeList list = XMLHelper.Selects("/model/weakentities/*", FileName);
            List<erWeakEntity> entities = new List<erWeakEntity>();
            for (int i = 0; i < list.Count; i++)
            {
                erWeakEntity entity;
                GetWeakEntity(out entity, list[i]);
                entities.Add(entity);
            }
            return entities;
        }

        public void UpdateWeakEntity(erWeakEntity entity)
        {
            // The entity id is placed in an XPath predicate, so the update targets the weakentity
            // element whose id attribute matches.
            string path = "/model/weakentities/weakentity[@id='" + entity.Id.ToString() + "']";
            XmlNode node = XMLHelper.Select(path, FileName);
            SetUpdateWeakEntity(ref node, entity);
            // The document is saved before the cards are updated, so the entity's own attributes
            // are already written when CerCard handles the cards.
            XMLHelper.doc.Save(FileName);

            //Save CARD map
            foreach (erCard card in entity.MyIdRelationShip.Cards)
                ccard.UpdateCard(card);
        }
        public void InsertWeakEntity(erWeakEntity entity)
        {
            // The element comes from the shared XMLHelper.doc so that it can be appended under the
            // /model/weakentities node selected from the same document.
            XmlNode node = XMLHelper.doc.CreateElement("weakentity");
            SetInsertWeakEntity(ref node, entity);
            XmlNode root = XMLHelper.Select("/model/weakentities", FileName);
            root.AppendChild(node);
            XMLHelper.doc.Save(FileName);

            //Save CARD map
            foreach (erCard card in entity.MyIdRelationShip.Cards)
                ccard.InsertCard(entity, card);
        }
        public void DeleteWeakEntity(erWeakEntity entity)
        {
            string path = "/model/weakentities/weakentity[@id='" + entity.Id.ToString() + "']";
            XMLHelper.Delete(path, FileName);
        }
        /// <summary>
        /// Expects all ten attributes to exist already, which SetInsertWeakEntity guarantees for
        /// new nodes. Height goes to h and Width to w, matching the Size(w, h) read back in
        /// GetWeakEntity.
        /// </summary>
        public virtual void SetUpdateWeakEntity(ref XmlNode node, erWeakEntity entity)
        {
            node.Attributes["name"].Value = entity.Text;
            node.Attributes["x"].Value = entity.Location.X.ToString();
            node.Attributes["y"].Value = entity.Location.Y.ToString();
            node.Attributes["h"].Value = entity.Size.Height.ToString();
            node.Attributes["w"].Value = entity.Size.Width.ToString();

            node.Attributes["rename"].Value = entity.MyIdRelationShip.Text;
            node.Attributes["rex"].Value = entity.MyIdRelationShip.Location.X.ToString();
            node.Attributes["rey"].Value = entity.MyIdRelationShip.Location.Y.ToString();
            node.Attributes["reh"].Value = entity.MyIdRelationShip.Size.Height.ToString();
            node.Attributes["rew"].Value = entity.MyIdRelationShip.Size.Width.ToString();
        }
        public void SetInsertWeakEntity(ref XmlNode node, erWeakEntity entity)
        {
            // All eleven attributes are added empty first, because SetUpdateWeakEntity looks them
            // up by name and writes only their values.
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("name"));

            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("h"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("w"));

            node.Attributes.Append(XMLHelper.doc.CreateAttribute("rename"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("rex"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("rey"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("reh"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("rew"));

            node.Attributes["id"].Value = entity.Id.ToString();


            XmlNode atts = XMLHelper.doc.CreateElement("singleatts");
            XmlNode catts = XMLHelper.doc.CreateElement("compositeatts");
            XmlNode cards = XMLHelper.doc.CreateElement("cards");

            // Empty child containers, appended in the order singleatts, cards, compositeatts.
            node.AppendChild(atts);
            node.AppendChild(cards);
            node.AppendChild(catts);

            // Reuses the update logic to fill every attribute except id, which is set just above.
            SetUpdateWeakEntity(ref node, entity);

        }
        public virtual void GetWeakEntity(out erWeakEntity entity, XmlNode node)
        {
            // The entity comes from the diagram's factory rather than a constructor. IsNew is then
            // set false to mark it as loaded from the file.
            ER.CreateEntity(out entity);
            // int.Parse throws if a coordinate or id attribute does not hold an integer.
            entity.Id = int.Parse(node.Attributes["id"].Value);
            entity.Text = node.Attributes["name"].Value;
            entity.Location = new Point(int.Parse(node.Attributes["x"].Value), int.Parse(node.Attributes["y"].Value));
            entity.Size = new Size(int.Parse(node.Attributes["w"].Value), int.Parse(node.Attributes["h"].Value));
            entity.IsNew = false;

            // Only the relationship's text and geometry are restored here; its cards are not read
            // in this method.
            erIdRelationShip relationship = new erIdRelationShip();
            relationship.Text = node.Attributes["rename"].Value;
            relationship.Location = new Point(int.Parse(node.Attributes["rex"].Value), int.Parse(node.Attributes["rey"].Value));
            relationship.Size = new Size(int.Parse(node.Attributes["rew"].Value), int.Parse(node.Attributes["reh"].Value));
            entity.MyIdRelationShip = relationship;
        }
      #endregion
        #region draw shape
        /// <summary>
        /// Overridable hook called by Render before the label is drawn; it may replace the label
        /// through the ref parameter. The base version leaves it unchanged.
        /// </summary>
        public virtual void DrawMore(erWeakEntity entity, ref string text, Graphics g)
        {
        }
        /// <summary>
        /// Draws the composite attribute lines first, then links each card to the relationship and
        /// to its owner, and finally draws the card and its point on top of those lines.
        /// </summary>
        public void DrawLine(erWeakEntity entity, Graphics g)
        {
            Pen pen = new Pen(TaggedShape.ForeColor, 1f);

            myCompositeAttribute.DrawLine(entity, g, pen);

            foreach (erCard card in entity.MyIdRelationShip.Cards)
            {
                // Each card gets two segments, from the relationship's center to the card point
                // and from the card point to the card owner's center.
                g.DrawLine(pen, entity.MyIdRelationShip.GetCenterPoint(), card.MyPoint.CenterPoint);
                
                g.DrawLine(pen, card.MyPoint.CenterPoint, card.MyOwner.GetCenterPoint());
                ccard.Render(card, g);
                ccard.Render(card.MyPoint, g);
            }
            pen.Dispose();
        }
        public void DrawLine(List<erWeakEntity> entities, Graphics g)
        {
            foreach (erWeakEntity entity in entities)
                DrawLine(entity, g);

        }
        public void RenderChild(erWeakEntity entity, Graphics g)
        {
            myCompositeAttribute.RenderChild(entity, g);
        }
        public void RenderChild(List<erWeakEntity> entities, Graphics g)
        {
            foreach (erWeakEntity entity in entities)
                RenderChild(entity, g);
        }
        public void Render(erWeakEntity entity, Graphics g)
        {
            // The relationship is painted first, so the entity is painted over it wherever the two
            // shapes overlap.
            Render(entity.MyIdRelationShip, g);
            string text = entity.Text;
            if (entity.IsViewing)
            {
                using (var brush = new SolidBrush(HasMenuShape.ViewingBackColor))
                    g.FillPath(brush, entity.Path);
                // A 3px outline is overdrawn by a 1px stroke in the fill color along the same
                // path. This leaves two 1px lines with a 1px gap between them, which gives the
                // double border.
                Pen pen = new Pen(HasMenuShape.ViewingBackColor, 1f);
                entity.OutlinePen = new Pen(MovableShape.ViewingForeColor, 3f);

                g.DrawPath(entity.OutlinePen, entity.Path);
                g.DrawPath(pen, entity.Path);
                pen.Dispose();
            }
            else
            {
                using (var brush = new SolidBrush(HasMenuShape.BackColor))
                    g.FillPath(brush, entity.Path);
                Pen pen = new Pen(HasMenuShape.BackColor, 1f);
                entity.OutlinePen = new Pen(TaggedShape.ForeColor, 3f);
                g.DrawPath(entity.OutlinePen, entity.Path);
                g.DrawPath(pen, entity.Path);
                pen.Dispose();
            }
            //text
            DrawMore(entity, ref text, g);

            if (entity.IsViewing)
            {
                using (var brush = new SolidBrush(MovableShape.ViewingForeColor))
                    g.DrawString(text, erWeakEntity.TextFont, brush, entity.GetExtendedRegion(), SizableShape.StringFormat);
            }
            else
            {
                using (var brush = new SolidBrush(TaggedShape.ForeColor))
                    g.DrawString(text, erWeakEntity.TextFont, brush, entity.GetExtendedRegion(), SizableShape.StringFormat);
            }
            if (entity.Selected)
            {
                // The focus rectangle is the path's bounds grown by FocusBorderSpace on every
                // side.
                Rectangle r = Rectangle.Round(entity.Path.GetBounds());
                r.Inflate(new Size(MovableShape.FocusBorderSpace, MovableShape.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, r);
            }
        }
        public void Render(erIdRelationShip relationship, Graphics g)
        {
            //text
            Rectangle r = new Rectangle(relationship.Location.X + 15, relationship.Location.Y + 15, relationship.Size.Width - 30, relationship.Size.Height - 30);

            if (relationship.IsViewing)
            {
                using (var brush = new SolidBrush(HasMenuShape.ViewingBackColor))
                    g.FillPath(brush, relationship.Path);
                // Same double border as the entity, but with a 4px outline overdrawn by 2px, which
                // leaves two 1px lines with a 2px gap.
                Pen pen = new Pen(HasMenuShape.ViewingBackColor, 2f);
                relationship.OutlinePen = new Pen(MovableShape.ViewingForeColor, 4f);
                
                g.DrawPath(relationship.OutlinePen, relationship.Path);
                g.DrawPath(pen, relationship.Path);
                pen.Dispose();
                using (var brush = new SolidBrush(MovableShape.ViewingForeColor))
                    g.DrawString(relationship.Text, erIdRelationShip.TextFont, brush, r, SizableShape.StringFormat);

            }
            else
            {
                using (var brush = new SolidBrush(HasMenuShape.BackColor))
                    g.FillPath(brush, relationship.Path);
                Pen pen = new Pen(HasMenuShape.BackColor, 2f);
                relationship.OutlinePen = new Pen(TaggedShape.ForeColor, 4f);
                g.DrawPath(relationship.OutlinePen, relationship.Path);
                g.DrawPath(pen, relationship.Path);
                pen.Dispose();
                using (var brush = new SolidBrush(TaggedShape.ForeColor))
                    g.DrawString(relationship.Text, erIdRelationShip.TextFont, brush, r, SizableShape.StringFormat);
            }
            if (relationship.Selected)
            {
                Rectangle r1 = Rectangle.Round(relationship.Path.GetBounds());
                r1.Inflate(new Size(MovableShape.FocusBorderSpace, MovableShape.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, r1);
            }
        }
        public void Render( List<erWeakEntity> entities, Graphics g)
        {
            foreach (erWeakEntity entity in entities)
                Render(entity, g);

        }
        #endregion
    }
}
