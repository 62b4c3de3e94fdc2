/*
 * Draws, edits and stores the specialization shapes of an EER diagram. Render and DrawLine paint
 * each eerSpec and the lines to its parent and child entities. SelectAllSpec, InsertSpec,
 * UpdateSpec and DeleteSpec map eerSpec objects to spec elements under /model/specs of the model
 * file. Each spec element keeps its position, parent id and two flags as attributes, and lists its
 * child entity ids as identity elements, so every save rewrites that list. GetSpec turns the
 * stored ids back into entities through ER.GetParent. The Edit and Delete menu items act on
 * frmSpec.spec, the spec whose menu was last opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using lanreVo.XML;
using lanreVo.Shape;
using lanreVo.CShape;

namespace lanreVo.EER
{
    public class CeerSpec : CerHasMenu
    {
        /// <summary>
        /// Static and shared by every instance, so each constructor call replaces it with a new
        /// dialog bound to that model.
        /// </summary>
        public static frmSpec myForm;
        public eerDrawKT kt = new eerDrawKT();
        public CeerSpec() { }

        /// <summary>
        /// MnuEdit must be created before InitEdit runs, because InitEdit adds its items to it; the
        /// menu is placed in the form's component container.
        /// </summary>
        public CeerSpec(string fileName, EntityRelationship er)
        {
            this.FileName = fileName;
            this.ER = er;
            this.MnuEdit = new System.Windows.Forms.ContextMenuStrip(er.MyForm.MyConponent);
            this.InitEdit();
            myForm = new frmSpec(er);
        }

        public override void InitEdit()
        {
            System.Windows.Forms.ToolStripMenuItem mnEEdit = new System.Windows.Forms.ToolStripMenuItem();
            mnEEdit.Text = "Edit";
            mnEEdit.Click += new EventHandler(mnEEdit_Click);

            System.Windows.Forms.ToolStripMenuItem mnEDelete = new System.Windows.Forms.ToolStripMenuItem();
            mnEDelete.Text = "Delete";
            mnEDelete.Click += new EventHandler(mnEDelete_Click);

            this.MnuEdit.Items.Add(mnEEdit);
            this.MnuEdit.Items.Add(mnEDelete);
        }

        /// <summary>
        /// Removes frmSpec.spec, not anything taken from sender, so frmSpec.spec must already point
        /// at the clicked spec; EntityRelationship.ShowEditMenu sets it before showing this menu.
        /// Cancel leaves the model unchanged.
        /// </summary>
        private void mnEDelete_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Do you want to delete this specification ?", "Question", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                ((EntityRelationship)this.ER).Remove(frmSpec.spec);           
            }
        }

        private void mnEEdit_Click(object sender, EventArgs e)
        {
            // Modal, so the call returns only after the dialog closes.
            myForm.ShowDialog();
        }

        public override void ShowEditMenu(Point p)
        {
            this.MnuEdit.Show(ER.MyForm, p);            
        }
        //render spec
        public void Render(eerSpec spec, Graphics g)
        {
            // IsViewing only picks the colours. Both branches draw the outline, the disc and the
            // letter, then dispose their own pen and brushes. The letter is d when IsDisjoint is
            // set and o otherwise, with o placed one pixel further right.
            if (spec.IsViewing)
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(MovableShape.ViewingForeColor, 1);
                SolidBrush back = new SolidBrush(HasMenuShape.ViewingBackColor);
                SolidBrush fore = new SolidBrush(MovableShape.ViewingForeColor);
                g.DrawPath(pen, spec.Path);
                // Painted after the outline, so this 28×28 disc (the centre minus 14 on each axis)
                // covers whatever lies under it, and the letter is drawn on top of it.
                g.FillEllipse(back, spec.GetCenterPoint().X - 14, spec.GetCenterPoint().Y - 14, 28, 28);

                //draw string
                if (spec.IsDisjoint)
                    g.DrawString("d", eerSpec.Font, fore, new PointF(spec.Location.X + 6, spec.Location.Y + 2));
                else
                    g.DrawString("o", eerSpec.Font, fore, new PointF(spec.Location.X + 7, spec.Location.Y + 2));
                pen.Dispose();
                back.Dispose();
                fore.Dispose();

            }
            else
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(TaggedShape.ForeColor, 1);
                SolidBrush back = new SolidBrush(HasMenuShape.BackColor);
                SolidBrush fore = new SolidBrush(TaggedShape.ForeColor);
                g.DrawPath(pen, spec.Path);
                g.FillEllipse(back, spec.GetCenterPoint().X - 14, spec.GetCenterPoint().Y - 14, 28, 28);

                //draw string
                if (spec.IsDisjoint)
                    g.DrawString("d", eerSpec.Font, fore, new PointF(spec.Location.X + 6, spec.Location.Y + 2));
                else
                    g.DrawString("o", eerSpec.Font, fore, new PointF(spec.Location.X + 7, spec.Location.Y + 2));
                pen.Dispose();
                back.Dispose();
                fore.Dispose();
            }

            if (spec.Selected)
            {
                // Bounds are rounded to whole pixels and grown by FocusBorderSpace on every side.
                // With a space of 3, a 28×28 box becomes 34×34, with its origin moved 3 pixels up
                // and 3 pixels left.
                Rectangle r = Rectangle.Round(spec.Path.GetBounds());
                r.Inflate(new Size(MovableShape.FocusBorderSpace, MovableShape.FocusBorderSpace));
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(g, r);
            }
            
        }

        public void Render(List<eerSpec> specs, Graphics g)
        {
            foreach (eerSpec spec in specs)
                Render(spec, g);
        }

      

        public void DrawLine(eerSpec spec, Graphics g, Pen pen)
        {
            // When IsTotal is false, the link to the parent is a single line drawn with the
            // caller's pen.
            if (!spec.IsTotal)
                g.DrawLine(pen, spec.GetCenterPoint(), spec.Parent.GetCenterPoint());
            else
            {
                // A total spec gets a double line. A 5-pixel ForeColor line is overpainted by a
                // 3-pixel BackColor line along the same centres, which leaves a 1-pixel edge on
                // each side. These two pens are created here, so they are disposed here.
                Pen P = new Pen(TaggedShape.ForeColor, 1);
                Pen P2 = new Pen(HasMenuShape.BackColor, 3);
                P.Width = 5;
                g.DrawLine(P, spec.GetCenterPoint(), spec.Parent.GetCenterPoint());
                g.DrawLine(P2, spec.GetCenterPoint(), spec.Parent.GetCenterPoint());
                P.Dispose();
                P2.Dispose();
            }

            // Each child gets a plain line plus an arc. The child is begin and the spec is end, so
            // eerDrawKT places the arc a quarter of the way along the line from the spec's centre.
            foreach (erEntity child in spec.Childs)
            {
                g.DrawLine(pen, spec.GetCenterPoint(), child.GetCenterPoint());
                kt.DrawKT21(g, pen, child.GetCenterPoint(), spec.GetCenterPoint());
            }
                
        }

        public void DrawLine(List<eerSpec> specs, Graphics g)
        {
            // One pen is shared by every spec and disposed once after the loop, so DrawLine(spec,
            // g, pen) must not dispose it.
            Pen pen = new System.Drawing.Pen(TaggedShape.ForeColor, 1);
            foreach (eerSpec spec in specs)
                DrawLine(spec, g, pen);
            pen.Dispose();

        }

        public List<eerSpec> SelectAllSpec()
        {
            // Every element child of /model/specs is read as a spec, whatever its name, and file
            // order becomes list order.
            XmlNodeList nodes = XMLHelper.Selects("/model/specs/*", FileName);
            List<eerSpec> specs = new List<eerSpec>();
            foreach (XmlNode node in nodes)
            {
                eerSpec spec;
                this.GetSpec(out spec, node);
                specs.Add(spec);
            }

            return specs;
        }

        public void UpdateSpec(eerSpec spec)
        {
            string xpath = "/model/specs/spec[@id='" + spec.Id.ToString() + "']";
            // The spec element with this id must already be in the file; new specs go through
            // InsertSpec instead.
            XmlNode content = XMLHelper.Select(xpath, FileName);
            this.SetUpdateSpec(ref content, spec);
            // The whole XMLHelper.doc is written back to FileName after each single update.
            XMLHelper.doc.Save(FileName);
        }

        public void InsertSpec(eerSpec spec)
        {
            // Created by XMLHelper.doc, because AppendChild only accepts nodes owned by the same
            // document it later appends to.
            XmlNode content = XMLHelper.doc.CreateElement("spec");

            // The attributes are added and filled before the element is attached under
            // /model/specs.
            this.SetInsertSpec(ref content, spec);

            XmlNode nodeSpecs = XMLHelper.Select("/model/specs", FileName);
            nodeSpecs.AppendChild(content);
            XMLHelper.doc.Save(FileName);
        }

        public void DeleteSpec(eerSpec spec)
        {
            // The root element's name is not checked here, unlike the /model path used by the
            // other queries.
            string xpath = "/*/specs/spec[@id='" + spec.Id.ToString() + "']";
            XMLHelper.Delete(xpath, FileName);
        }

        //set update spec
        public void SetUpdateSpec(ref XmlNode node, eerSpec spec)
        {
            // Every attribute set below must already exist on node; SetInsertSpec creates them for
            // new elements. The booleans are written with bool.ToString, which gives True or
            // False, the text GetSpec compares against.
            node.Attributes["x"].Value = spec.Location.X.ToString();
            node.Attributes["y"].Value = spec.Location.Y.ToString();
            node.Attributes["idparent"].Value = spec.Parent.Id.ToString();
            node.Attributes["isdisjiont"].Value = spec.IsDisjoint.ToString();
            node.Attributes["istotal"].Value = spec.IsTotal.ToString();

            //delete old child
            for (int i = node.ChildNodes.Count - 1; i >= 0; --i)
            {
                // Removing from the last index down keeps the remaining indexes valid, whereas a
                // forward loop would skip every second node. Clearing first means a rewrite never
                // duplicates identity entries.
                node.RemoveChild(node.ChildNodes[i]);
            }

            //insert new child
            
            foreach (erEntity child in spec.Childs)
            {
                // One identity element is written per child, holding only its id; an empty Childs
                // list leaves the element with no children.
                XmlNode newChild = XMLHelper.doc.CreateElement("identity");
                newChild.InnerText = child.Id.ToString();
                node.AppendChild(newChild);
            }
        }

        //set insert attribute
        public void SetInsertSpec(ref XmlNode node, eerSpec spec)
        {
            //insert attribute for spec
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            // Each attribute must exist before SetUpdateSpec runs, because its indexer lookups
            // would otherwise return null.
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("idparent"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("isdisjiont"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("istotal"));

            // id is written only here, so later updates never change it; the other attributes
            // start empty and SetUpdateSpec fills them.
            node.Attributes["id"].Value = spec.Id.ToString();

            this.SetUpdateSpec(ref node, spec);
        }

        public void GetSpec(out eerSpec spec, XmlNode node)
        {
            spec = new eerSpec();
            // The spec comes from the file, so saving updates it in place instead of inserting it
            // again.
            spec.IsNew = false;
            // int.Parse throws on text that is not a number, such as an empty attribute, so one
            // malformed element stops the whole SelectAllSpec.
            spec.Id = int.Parse(node.Attributes["id"].Value);
            spec.Location = new Point(int.Parse(node.Attributes["x"].Value), int.Parse(node.Attributes["y"].Value));
            // Only the exact text True sets a flag; any other value, including other casing, gives
            // false.
            spec.IsDisjoint = node.Attributes["isdisjiont"].Value == "True";
            spec.IsTotal = node.Attributes["istotal"].Value == "True";
            // Parent and children are looked up by id through ER.GetParent and cast to erEntity;
            // each identity child adds one entity, in file order.
            spec.Parent = (erEntity)ER.GetParent(int.Parse(node.Attributes["idparent"].Value));
            foreach (XmlNode child in node.ChildNodes)
                spec.Childs.Add((erEntity)ER.GetParent(int.Parse(child.InnerText)));
        }
    }
}
