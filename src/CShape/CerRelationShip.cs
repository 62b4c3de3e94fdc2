using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using lanreVo.XML;
using lanreVo.AForm;
using lanreVo.Shape;

namespace lanreVo.CShape
{
    /// <summary>
    /// Draws and stores relationships (binary, recursive and n-ary) with their cards and single
    /// attributes, owns their menus and the three relationship dialogs, and keeps the
    /// "relationship" nodes of the XML model file in step with the shapes on screen.
    /// </summary>
    public class CerRelationShip : CerSizable
    {
        /// <summary>
        /// Static, so every instance shares the dialogs and the last constructed instance decides
        /// which forms they are: myForm edits binary relationships, myNForm n-ary ones and myRForm
        /// recursive ones.
        /// </summary>
        public static frmRelationship myForm;
        public static frmNaryRelationship myNForm;
        public static frmRecursiveRelationship myRForm;
        public CerSingleAttribute myCerSingleAttribute;
        CerCard ccard;

        public CerRelationShip()
            : base()
        {

        }
        public CerRelationShip(string fileName, EntityRelationship er)
            : base()
        {
            this.FileName = fileName;
            this.ER = er;
            this.ccard = new CerCard(er);

            // Both menus are owned by the form's component container, so they are disposed with
            // the form rather than with this shape.
            this.MnuEdit = new ContextMenuStrip(this.ER.MyForm.MyConponent);
            this.MnuAdd = new ContextMenuStrip(this.ER.MyForm.MyConponent);
            InitEdit();
            InitAdd();
            // The binary dialog and the other popups are made by two hooks, so EER can swap the
            // first only and TimeER both.
            LoadRelationshipForm(er);
            InitPopupForm(fileName, er);
        }

        #region init Popup Form
        public virtual void LoadRelationshipForm(EntityRelationship er)
        {
            myForm = new frmRelationship(er);
        }
        public virtual void InitPopupForm(string fileName, EntityRelationship er)
        {
            myNForm = new frmNaryRelationship(er);
            myRForm = new frmRecursiveRelationship(er);
            myCerSingleAttribute = new CerSingleAttribute(fileName, er);
        }
        #endregion

        #region menu
        public override void InitAdd()
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = "Add single attribute";
            item.Click += new EventHandler(mnASA_Click);
            this.MnuAdd.Items.Add(item);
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
        #endregion

        #region event mouse
        /// <summary>
        /// The relationship the menus work on is the one EntityRelationship.ShowEditMenu or
        /// ShowAddMenu put in a dialog's static field. The binary and recursive fields are checked
        /// before the n-ary one, because ShowAddMenu does not clear the n-ary field when it points
        /// another dialog at the shape.
        /// </summary>
        erRelationShip GetCurrentRelationShip()
        {
            if (frmRelationship.relationship != null)
                return frmRelationship.relationship;
            if (frmRecursiveRelationship.relationship != null)
                return frmRecursiveRelationship.relationship;
            return frmNaryRelationship.relationship;
        }
        /// <summary>
        /// Opens the dialog that matches the kind of relationship: binary, recursive or n-ary.
        /// </summary>
        void mnEEdit_Click(object sender, EventArgs e)
        {
            if (frmRelationship.relationship != null)
                myForm.ShowDialog();
            else if (frmRecursiveRelationship.relationship != null)
                myRForm.ShowDialog();
            else if (frmNaryRelationship.relationship != null)
                myNForm.ShowDialog();
        }
        /// <summary>
        /// A relationship is refused while another relationship has a card on it (CountEntity is
        /// above 0). When it goes, the relationships its own cards point at count one card fewer.
        /// </summary>
        void mnEDelete_Click(object sender, EventArgs e)
        {
            erRelationShip re = GetCurrentRelationShip();
            if (MessageBox.Show("Do you want to delete relationship " + re.Text + " ?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (re.CountEntity > 0)
                {
                    MessageBox.Show("Remove of the relationship related to " + re.Text);
                    return;
                }
                foreach (erCard card in re.Cards)
                {
                    erRelationShip owner = card.MyOwner as erRelationShip;
                    if (owner != null)
                        owner.CountEntity--;
                }
                ER.Remove(re);
                ER.MyForm.Invalidate();
            }
        }
        /// <summary>
        /// Clearing the attribute tells the dialog it is adding a new single attribute, and the
        /// owner makes it belong to the current relationship.
        /// </summary>
        void mnASA_Click(object sender, EventArgs e)
        {
            frmSingleAttribute.singleAttribute = null;
            frmSingleAttribute.myOwner = GetCurrentRelationShip();
            CerSingleAttribute.myForm.ShowDialog();
        }
        #endregion

        #region write to XML
        /// <summary>
        /// Reads every relationship node. The determined end of an n-ary relationship (VePhai) is
        /// stored as the id of its shape and resolved once all relationships are read: entities
        /// and weak entities are already loaded in ER, and a relationship is looked up in the list
        /// being read.
        /// </summary>
        public List<erRelationShip> SelectAllRelationShip()
        {
            XmlNodeList list = XMLHelper.Selects("/model/relationships/relationship", FileName);
            List<erRelationShip> relationships = new List<erRelationShip>();
            List<string> vePhais = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                erRelationShip re;
                XmlNode node = list[i];
                if (node.Attributes.GetNamedItem("vephai") != null)
                    vePhais.Add(node.Attributes["vephai"].Value);
                else vePhais.Add("");
                GetRelationShip(out re, node);
                relationships.Add(re);
            }
            for (int i = 0; i < relationships.Count; i++)
            {
                if (vePhais[i].Length == 0) continue;
                int id = int.Parse(vePhais[i]);
                MainShape shape = ER.GetParent(id);
                if (shape == null)
                {
                    foreach (erRelationShip re in relationships)
                        if (re.Id == id) shape = re;
                }
                relationships[i].VePhai = shape;
            }
            return relationships;
        }
        /// <summary>
        /// The element is filled before it is attached, so the file never holds a half-built node;
        /// cards are written only after the save, since InsertCard looks the element up in the file.
        /// </summary>
        public void InsertRelationShip(erRelationShip re)
        {
            XmlNode node = XMLHelper.doc.CreateElement("relationship");
            SetInsertRelationShip(ref node, re);
            XmlNode root = XMLHelper.Select("/model/relationships", FileName);
            root.AppendChild(node);
            XMLHelper.doc.Save(FileName);

            //Save CARD map
            foreach (erCard card in re.Cards)
                ccard.InsertCard(re, card);
        }
        public void UpdateRelationShip(erRelationShip re)
        {
            string path = "/model/relationships/relationship[@id='" + re.Id.ToString() + "']";
            XmlNode node = XMLHelper.Select(path, FileName);
            SetUpdateRelationShip(ref node, re);
            XMLHelper.doc.Save(FileName);

            //Save CARD map
            foreach (erCard card in re.Cards)
                ccard.UpdateCard(card);
        }
        /// <summary>
        /// Removes only the relationship node; its cards and attributes are nested inside it and go
        /// with it.
        /// </summary>
        public void DeleteRelationShip(erRelationShip re)
        {
            string path = "/model/relationships/relationship[@id='" + re.Id.ToString() + "']";
            XMLHelper.Delete(path, FileName);
        }
        /// <summary>
        /// Expects name, x, y, h and w to exist already. vephai holds the id of the determined end
        /// and is left out when there is none.
        /// </summary>
        public virtual void SetUpdateRelationShip(ref XmlNode node, erRelationShip re)
        {
            node.Attributes["name"].Value = re.Text;
            node.Attributes["x"].Value = re.Location.X.ToString();
            node.Attributes["y"].Value = re.Location.Y.ToString();
            node.Attributes["h"].Value = re.Size.Height.ToString();
            node.Attributes["w"].Value = re.Size.Width.ToString();

            if (node.Attributes.GetNamedItem("vephai") != null)
            {
                if (re.VePhai != null)
                    node.Attributes["vephai"].Value = re.VePhai.Id.ToString();
                else node.Attributes.RemoveNamedItem("vephai");
            }
            else
            {
                if (re.VePhai != null)
                {
                    node.Attributes.Append(XMLHelper.doc.CreateAttribute("vephai"));
                    node.Attributes["vephai"].Value = re.VePhai.Id.ToString();
                }
            }
        }
        /// <summary>
        /// Creates every attribute SetUpdateRelationShip writes; only the id is set here. The child
        /// order singleatts, cards is a fixed layout, read elsewhere by index 0 and 1.
        /// </summary>
        public void SetInsertRelationShip(ref XmlNode node, erRelationShip re)
        {
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("name"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("h"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("w"));
            node.Attributes["id"].Value = re.Id.ToString();

            XmlNode atts = XMLHelper.doc.CreateElement("singleatts");
            XmlNode cards = XMLHelper.doc.CreateElement("cards");
            node.AppendChild(atts);
            node.AppendChild(cards);

            SetUpdateRelationShip(ref node, re);
        }
        /// <summary>
        /// Width and height are read from "w" and "h" in that order to match the Size constructor.
        /// The cards are read later by EntityRelationship.Load.
        /// </summary>
        public virtual void GetRelationShip(out erRelationShip re, XmlNode node)
        {
            ER.CreateRelationShip(out re);
            re.Id = int.Parse(node.Attributes["id"].Value);
            re.Text = node.Attributes["name"].Value;
            re.Location = new Point(int.Parse(node.Attributes["x"].Value), int.Parse(node.Attributes["y"].Value));
            re.Size = new Size(int.Parse(node.Attributes["w"].Value), int.Parse(node.Attributes["h"].Value));
            re.IsNew = false;
        }
        #endregion

        #region draw shape
        /// <summary>
        /// Hook for subclasses to change the label before it is drawn; the base adds nothing.
        /// </summary>
        public virtual void DrawMore(erRelationShip relationship, ref string text, Graphics g)
        {
        }
        /// <summary>
        /// Each card is joined twice: relationship centre to card point, then card point to its
        /// owner, and the card is drawn on top of both lines. The line to the determined end
        /// (VePhai) of an n-ary relationship ends in an arrow head on the owner's border.
        /// </summary>
        public void DrawLine(erRelationShip relationship, Graphics g)
        {
            Pen pen = new Pen(TaggedShape.ForeColor, 1f);

            myCerSingleAttribute.DrawLine(relationship, g, pen);

            foreach (erCard card in relationship.Cards)
            {
                g.DrawLine(pen, relationship.GetCenterPoint(), card.MyPoint.CenterPoint);

                g.DrawLine(pen, card.MyPoint.CenterPoint, card.MyOwner.GetCenterPoint());
                if (relationship.VePhai != null && card.MyOwner == relationship.VePhai)
                    DrawArrow(card.MyPoint.CenterPoint, card.MyOwner, g);
                ccard.Render(card, g);
                ccard.Render(card.MyPoint, g);
            }
            pen.Dispose();
        }
        /// <summary>
        /// The tip sits where the line from the owner's centre toward p leaves the owner's path,
        /// so the owner, painted later, does not cover it; the head is 12 px long and 10 px wide.
        /// </summary>
        void DrawArrow(Point p, MainShape owner, Graphics g)
        {
            Point center = owner.GetCenterPoint();
            if (center == p) return;
            DoanThang line = new DoanThang(center, p);
            int length = (int)Math.Sqrt((double)(p.X - center.X) * (p.X - center.X) + (double)(p.Y - center.Y) * (p.Y - center.Y));
            Point tip = p;
            for (int k = 0; k < length; k++)
            {
                Point t = line.GetPointAway(k);
                if (!owner.Path.IsVisible(t))
                {
                    tip = t;
                    break;
                }
            }
            if (tip == p) return;
            Point back = new DoanThang(tip, p).GetPointAway(12);
            int dx = back.X - tip.X;
            int dy = back.Y - tip.Y;
            Point[] head = new Point[] {
                tip,
                new Point(back.X - dy * 5 / 12, back.Y + dx * 5 / 12),
                new Point(back.X + dy * 5 / 12, back.Y - dx * 5 / 12) };
            using (var brush = new SolidBrush(TaggedShape.ForeColor))
                g.FillPolygon(brush, head);
        }
        public void DrawLine(List<erRelationShip> res, Graphics g)
        {
            foreach (erRelationShip re in res)
                DrawLine(re, g);
        }
        public void RenderChild(erRelationShip relationship, Graphics g)
        {
            myCerSingleAttribute.RenderChild(relationship, g);
        }
        public void RenderChild(List<erRelationShip> res, Graphics g)
        {
            foreach (erRelationShip re in res)
                RenderChild(re, g);
        }
        /// <summary>
        /// A plain diamond with a 1-pixel outline and the name inside it.
        /// </summary>
        public void Render(erRelationShip relationship, Graphics g)
        {
            string text = relationship.Text;
            if (relationship.IsViewing)
            {
                using (var brush = new SolidBrush(HasMenuShape.ViewingBackColor))
                    g.FillPath(brush, relationship.Path);
                relationship.OutlinePen = new Pen(MovableShape.ViewingForeColor, 1f);
                g.DrawPath(relationship.OutlinePen, relationship.Path);
            }
            else
            {
                using (var brush = new SolidBrush(HasMenuShape.BackColor))
                    g.FillPath(brush, relationship.Path);
                relationship.OutlinePen = new Pen(TaggedShape.ForeColor, 1f);
                g.DrawPath(relationship.OutlinePen, relationship.Path);
            }
            //text
            DrawMore(relationship, ref text, g);

            if (relationship.IsViewing)
            {
                using (var brush = new SolidBrush(MovableShape.ViewingForeColor))
                    g.DrawString(text, erRelationShip.TextFont, brush, relationship.GetExtendedRegion(), SizableShape.StringFormat);
            }
            else
            {
                using (var brush = new SolidBrush(TaggedShape.ForeColor))
                    g.DrawString(text, erRelationShip.TextFont, brush, relationship.GetExtendedRegion(), SizableShape.StringFormat);
            }
            if (relationship.Selected)
            {
                Rectangle r = Rectangle.Round(relationship.Path.GetBounds());
                r.Inflate(new Size(MovableShape.FocusBorderSpace, MovableShape.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, r);
            }
        }
        public void Render(List<erRelationShip> res, Graphics g)
        {
            foreach (erRelationShip re in res)
                Render(re, g);
        }
        #endregion
    }
}
