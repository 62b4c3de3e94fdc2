/*
 * Draws, stores and deletes the union shapes of an EER diagram. Render paints a circle marked U,
 * and DrawLine connects it to its one child entity with a line and an arc, and to each parent
 * entity with plain lines. Unions are kept as union elements under /model/unions, with position
 * and child id as attributes and one identity element per parent id. SetUpdateUnion rewrites that
 * list on each save, and GetUnion resolves the ids back through ER.GetParent. The context menu
 * offers only Delete, which acts on frmUnion.union, set when the menu is opened.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using lanreVo.XML;
using lanreVo.CShape;
using lanreVo.Shape;

namespace lanreVo.EER
{
    public class CeerUnion : CerHasMenu
    {
        /// <summary>
        /// Static, so each new CeerUnion replaces the one dialog shared by all instances.
        /// </summary>
        public static frmUnion myForm;
        public eerDrawKT kt = new eerDrawKT();
       
        public CeerUnion() { }

        public CeerUnion(string fileName, EntityRelationship er)
        {
            this.FileName = fileName;
            this.ER = er;
            // The menu must exist before InitEdit adds its single item to it.
            this.MnuEdit = new System.Windows.Forms.ContextMenuStrip(er.MyForm.MyConponent);
            this.InitEdit();
           
            myForm = new frmUnion(er);
        }

        public override void InitEdit()
        {

            System.Windows.Forms.ToolStripMenuItem mnEDelete = new System.Windows.Forms.ToolStripMenuItem();
            mnEDelete.Text = "Delete";
            mnEDelete.Click += new System.EventHandler(this.mnEDelete_Click);
            this.MnuEdit.Items.Add(mnEDelete);           
        }

        public override void ShowEditMenu(Point p)
        {
            this.MnuEdit.Show(this.ER.MyForm, p);           
        }

        private void mnEDelete_Click(object sender, System.EventArgs e)
        {
            // Removes frmUnion.union, the union that EntityRelationship.ShowEditMenu stored before
            // showing the menu. OK removes it from the model; Cancel does nothing.
            if (System.Windows.Forms.MessageBox.Show("Do you want to delete this union ?", "Question", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                ((EntityRelationship)this.ER).Remove(frmUnion.union);           
            }
        }

        public void Render(eerUnion union, Graphics g)
        {
            // Only the colours depend on IsViewing; each branch disposes its own pen and brushes.
            if (union.IsViewing)
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(lanreVo.Shape.MovableShape.ViewingForeColor, 1f);
                System.Drawing.SolidBrush back = new System.Drawing.SolidBrush(lanreVo.Shape.HasMenuShape.ViewingBackColor);
                System.Drawing.SolidBrush fore = new System.Drawing.SolidBrush(lanreVo.Shape.MovableShape.ViewingForeColor);
                g.DrawPath(pen, union.Path);
                // The 28×28 disc centred on GetCenterPoint is filled after the outline, and the U
                // is then drawn over it at Location plus (6, 5).
                g.FillEllipse(back, union.GetCenterPoint().X - 14, union.GetCenterPoint().Y - 14, 28, 28);
            
                g.DrawString("U", eerUnion.Font, fore, new PointF(union.Location.X + 6, union.Location.Y + 5));
                pen.Dispose();
                back.Dispose();
                fore.Dispose();
            }  
            else
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(lanreVo.Shape.TaggedShape.ForeColor, 1f);
                System.Drawing.SolidBrush back = new System.Drawing.SolidBrush(lanreVo.Shape.HasMenuShape.BackColor);
                System.Drawing.SolidBrush fore = new System.Drawing.SolidBrush(lanreVo.Shape.TaggedShape.ForeColor);
                g.DrawPath(pen, union.Path);
                g.FillEllipse(back, union.GetCenterPoint().X - 14, union.GetCenterPoint().Y - 14, 28, 28);
            
                g.DrawString("U", eerUnion.Font, fore, new PointF(union.Location.X + 6, union.Location.Y + 5));
                pen.Dispose();
                back.Dispose();
                fore.Dispose();
            }

            
            if (union.Selected)
            {
                // The focus box is the rounded path bounds grown by FocusBorderSpace on every
                // side.
                System.Drawing.Rectangle r = System.Drawing.Rectangle.Round(union.Path.GetBounds());
                r.Inflate(new System.Drawing.Size(lanreVo.Shape.MovableShape.FocusBorderSpace, lanreVo.Shape.MovableShape.FocusBorderSpace));
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(g, r);
            }
        }

        public void Render(List<eerUnion> unions, Graphics g)
        {
            foreach (eerUnion union in unions)
                this.Render(union, g);
        }

        //draw line
        public void DrawLine(eerUnion union, Graphics g, Pen pen)
        {
            // The child is begin and the union is end, so the arc sits a quarter of the way along
            // the line from the union's centre. Child must be set, because it is dereferenced
            // here; the parent lines are plain.
            g.DrawLine(pen, union.GetCenterPoint(), union.Child.GetCenterPoint());
            this.kt.DrawKT21(g, pen, union.Child.GetCenterPoint(), union.GetCenterPoint());
                
            foreach (erEntity parent in union.Parents)
                g.DrawLine(pen, union.GetCenterPoint(), parent.GetCenterPoint());
        }

        public void DrawLine(List<eerUnion> unions, Graphics g)
        {
            // One pen is used for all unions and disposed once, after every union is drawn.
            Pen pen = new System.Drawing.Pen(lanreVo.Shape.TaggedShape.ForeColor, 1f);
            foreach (eerUnion union in unions)
                this.DrawLine(union, g, pen);
            pen.Dispose();

        }

        public List<eerUnion> SelectAllUnion()
        {
            // Every element under /model/unions becomes a union, in file order.
            XmlNodeList nodes = lanreVo.XML.XMLHelper.Selects("/model/unions/*", this.FileName);
            List<eerUnion> unions = new List<eerUnion>();
            foreach (XmlNode node in nodes)
            {
                eerUnion union;
                this.GetUnion(out union, node);
                unions.Add(union);
            }

            return unions;
        }

        public void UpdateUnion(eerUnion union)
        {
            // Id is concatenated straight into the path. The element must already exist, because
            // new unions go through InsertUnion.
            string xpath = "/model/unions/union[@id='" + union.Id + "']";
            XmlNode node = XMLHelper.Select(xpath,this.FileName);
            this.SetUpdateUnion(ref node, union);
            // The whole shared document is saved after each single update.
            XMLHelper.doc.Save(this.FileName);
        }

        public void InsertUnion(eerUnion union)
        {
            // Created by XMLHelper.doc so that it can be appended to that document's /model/unions
            // element.
            XmlNode node = XMLHelper.doc.CreateElement("union");

            this.SetInsertUnion(ref node, union);

            XmlNode unions = XMLHelper.Select("/model/unions", this.FileName);
            unions.AppendChild(node);
            XMLHelper.doc.Save(this.FileName);
        }

        public void DeleteUnion(eerUnion union)
        {
            // The root element's name is not checked here.
            string xpath = "/*/unions/union[@id='" + union.Id + "']";
            XMLHelper.Delete(xpath, this.FileName);
        }

        //set update union
        public void SetUpdateUnion(ref XmlNode node, eerUnion union)
        {
            // x, y and idchild must already exist as attributes; SetInsertUnion adds them for new
            // elements.
            node.Attributes["x"].Value = union.Location.X.ToString();
            node.Attributes["y"].Value = union.Location.Y.ToString();
            node.Attributes["idchild"].Value = union.Child.Id.ToString();

            //delete old child
            for (int i = node.ChildNodes.Count - 1; i >= 0; --i)
            {
                // Deleting from the end keeps the indexes valid while the collection shrinks, and
                // no stale identity entries remain before the parents are written again.
                node.RemoveChild(node.ChildNodes[i]);
            }

            //insert new child
            
            foreach (erEntity parent in union.Parents)
            {
                // Parent ids become identity elements in list order, and GetUnion reads them back
                // in that same order.
                XmlNode child = XMLHelper.doc.CreateElement("identity");
                child.InnerText = parent.Id.ToString();
                node.AppendChild(child);
            }
        }

        //set insert attribute
        public void SetInsertUnion(ref XmlNode node, eerUnion union)
        {
            //insert attribute for union
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("idchild"));

            // id is written only on insert, so updates keep the stored id.
            node.Attributes["id"].Value = union.Id.ToString();

            this.SetUpdateUnion(ref node, union);
        }

        public void GetUnion(out eerUnion union, XmlNode node)
        {
            union = new eerUnion();
            // Marks the union as already stored, so saving updates it instead of inserting it.
            union.IsNew = false;
            union.Id = int.Parse(node.Attributes["id"].Value);
            union.Location = new Point(int.Parse(node.Attributes["x"].Value), int.Parse(node.Attributes["y"].Value));
            // The child and the parents are looked up by id through ER.GetParent. A non-numeric id
            // makes int.Parse throw, which stops the whole SelectAllUnion.
            union.Child = (erEntity)this.ER.GetParent(int.Parse(node.Attributes["idchild"].Value));
            foreach (XmlNode parent in node.ChildNodes)
                union.Parents.Add((erEntity)this.ER.GetParent(int.Parse(parent.InnerText)));
        }
    }



   
   
}
