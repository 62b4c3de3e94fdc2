/*
 * Draws, offers menus for and stores the composite attributes of the diagram, which can belong to
 * entities, weak entities or other composite attributes. Menu handlers and the popup dialogs
 * communicate through static fields on frmCompositeAttribute and frmSingleAttribute: a handler
 * sets the selected attribute or owner there and then opens the shared dialog. Painting and
 * connector drawing recurse through each owner's CompositeAttributes and pass single attributes to
 * the paired CerSingleAttribute. Storage reads and writes catt elements in the shared
 * XMLHelper.doc, matching them by id or ownerid, and updates and inserts save the document to
 * FileName afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using lanreVo.AForm;
using lanreVo.IShape;
using lanreVo.Shape;
using lanreVo.XML;

namespace lanreVo.CShape
{
    public class CerCompositeAttribute : CerSizable
    {
        /// <summary>
        /// Reduced add menu that holds only an add-single-attribute item; ShowAddMenu uses it when
        /// the current owner is itself nested in a composite attribute.
        /// </summary>
        private ContextMenuStrip mnuAdd2;
        /// <summary>
        /// Static, so every instance shares one dialog; each InitPopupForm call replaces it.
        /// </summary>
        public static frmCompositeAttribute myForm;
        /// <summary>
        /// Companion renderer for the single attributes that hang off composite attributes and off
        /// the owner passed to DrawLine and RenderChild.
        /// </summary>
        public CerSingleAttribute myCerSingleAttribute;

        public CerCompositeAttribute()
        {
        }

        public CerCompositeAttribute(string fileName, EntityRelationship er)
        {
            FileName = fileName;
            ER = er;
            // This needs ER, assigned just above, because the strips are attached to
            // ER.MyForm.MyConponent; mnuAdd2 is created without a container.
            MnuEdit = new ContextMenuStrip(ER.MyForm.MyConponent);
            MnuAdd = new ContextMenuStrip(ER.MyForm.MyConponent);
            mnuAdd2 = new ContextMenuStrip();
            InitEdit();
            InitAdd();
            InitPopupForm(fileName, er);
        }

        #region Menu

        public override void InitAdd()
        {
            var mnASa = new ToolStripMenuItem();
            mnASa.Text = "Add single attribute";
            mnASa.Click += mnASa_Click;

            var mnACa = new ToolStripMenuItem();
            mnACa.Text = "Add composite attribute";
            mnACa.Click += mnACa_Click;

            // A second item with the same handler is needed because a ToolStripItem belongs to one
            // strip at a time, so adding mnASa to mnuAdd2 as well would move it out of MnuAdd.
            var mnASa1 = new ToolStripMenuItem();
            mnASa1.Text = "Add single attribute";
            mnASa1.Click += mnASa_Click;

            MnuAdd.Items.Add(mnASa);
            MnuAdd.Items.Add(mnACa);

            mnuAdd2.Items.Add(mnASa1);
            
        }

        public override void ShowAddMenu(Point p)
        {
            
            // The choice depends on the Parent of the static compositeAttributeOwner. If that
            // owner already sits under a composite attribute, only single attributes can be added
            // to it, so this menu allows composites to nest at most two levels.
            if(!(frmCompositeAttribute.compositeAttributeOwner.Parent is erCompositeAttribute))
                MnuAdd.Show(ER.MyForm, p);
            else
                mnuAdd2.Show(ER.MyForm, p);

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

        
        private void mnACa_Click(object sender, EventArgs e)
        {
            // Clears the selected attribute so the dialog opens with none selected, and passes it
            // the current owner.
            frmCompositeAttribute.compositeAttribute = null;
            frmCompositeAttribute.myOwner = frmCompositeAttribute.compositeAttributeOwner;
            myForm.ShowDialog();
        }

        private void mnASa_Click(object sender, EventArgs e)
        {
            frmSingleAttribute.singleAttribute = null;
            frmSingleAttribute.myOwner = frmCompositeAttribute.compositeAttributeOwner;
            CerSingleAttribute.myForm.ShowDialog();
        }

        private void mnEDelete_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers OK. The target is the statically selected
            // frmCompositeAttribute.compositeAttribute, not the sender.
            if (
                MessageBox.Show("Do you want to delete attribute " + frmCompositeAttribute.compositeAttribute.Text + " ?",
                                "Question",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The attribute is detached from its parent's CompositeAttributes list before it
                // is passed to ER.Remove.
                frmCompositeAttribute.compositeAttribute.Parent.CompositeAttributes.Remove(
                    frmCompositeAttribute.compositeAttribute);
                ER.Remove(frmCompositeAttribute.compositeAttribute);
            }
        }

        private void mnEEdit_Click(object sender, EventArgs e)
        {
            myForm.ShowDialog();
        }


        #endregion

        #region Render

        /// <summary>
        /// Paints the fill, outline, label and then the focus frame, in that order, using the
        /// viewing colours when IsViewing is set. DrawMore runs between the outline and the label,
        /// so an override can add drawing and can change the label through the ref text.
        /// </summary>
        public void Render(erCompositeAttribute attribute, Graphics g)
        {
            //draw composite attribute
            string text = attribute.Text;
            if (attribute.IsViewing)
            {
                using (var brush = new SolidBrush(erCompositeAttribute.ViewingBackColor))
                    g.FillPath(brush, attribute.Path);

                // A multivalued attribute gets a double border. The 4px fore-colour stroke is
                // centred on the path and spans 2px on each side; the 2px back-colour stroke drawn
                // over it covers the inner 1px on each side, which leaves two 1px lines.
                if (attribute.ValueType == "Multivalued")
                {
                    Pen p = new Pen(erCompositeAttribute.ViewingBackColor, 2);
                    // The outline pen is stored on the attribute as OutlinePen and replaced on
                    // every paint.
                    attribute.OutlinePen = new Pen(erCompositeAttribute.ViewingForeColor, 4);
                    g.DrawPath(attribute.OutlinePen, attribute.Path);
                    g.DrawPath(p, attribute.Path);
                    p.Dispose();
                }
                else
                {
                    attribute.OutlinePen = new Pen(erCompositeAttribute.ViewingForeColor);
                    g.DrawPath(attribute.OutlinePen, attribute.Path);
                }
            }
            else
            {
                using (var brush = new SolidBrush(erCompositeAttribute.BackColor))
                    g.FillPath(brush, attribute.Path);

                if (attribute.ValueType == "Multivalued")
                {
                    Pen p = new Pen(erCompositeAttribute.BackColor, 2);
                    attribute.OutlinePen = new Pen(erCompositeAttribute.ForeColor, 4);
                    g.DrawPath(attribute.OutlinePen, attribute.Path);
                    g.DrawPath(p, attribute.Path);
                    p.Dispose();
                }
                else
                {
                    attribute.OutlinePen = new Pen(erCompositeAttribute.ForeColor);
                    g.DrawPath(attribute.OutlinePen, attribute.Path);
                }
            }
            //draw more

            DrawMore(attribute, ref text, g);

            if (attribute.IsViewing)
            {
                using (var brush = new SolidBrush(erCompositeAttribute.ViewingForeColor))
                    g.DrawString(text, erCompositeAttribute.TextFont,
                                 brush,
                                 attribute.GetExtendedRegion(), SizableShape.StringFormat);
            }
            else
            {
                using (var brush = new SolidBrush(erCompositeAttribute.ForeColor))
                    g.DrawString(text, erCompositeAttribute.TextFont, brush,
                                 attribute.GetExtendedRegion(), SizableShape.StringFormat);
            }

            if (attribute.Selected)
            {
                Rectangle r = Rectangle.Round(attribute.Path.GetBounds());
                // Inflate grows each side by FocusBorderSpace. With a space of 3, a 100x40 bound
                // becomes 106x46, so the dotted frame clears the shape.
                r.Inflate(new Size(erCompositeAttribute.FocusBorderSpace, erCompositeAttribute.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, r);
            }
        }

        /// <summary>
        /// Draws connectors depth first. For each child composite, the child's own subtree and its
        /// single-attribute lines are drawn first, then the line from the child's centre to this
        /// shape's centre; the shape's own single-attribute lines come last. Because of the cast,
        /// shape must also be a SizableShape.
        /// </summary>
        public void DrawLine(IHasCompositeAttribute shape, Graphics g, Pen pen)
        {
           
            foreach (erCompositeAttribute att in shape.CompositeAttributes)
            {
                DrawLine(att, g, pen);
                myCerSingleAttribute.DrawLine(att, g, pen);
                g.DrawLine(pen, att.GetCenterPoint(), ((SizableShape) shape).GetCenterPoint());
            }
            myCerSingleAttribute.DrawLine(shape, g, pen);
        }

       
        
        /// <summary>
        /// Paints the subtree below shape. Each child composite's descendants are painted before
        /// the child itself, so the child lands on top of them, and shape's single attributes are
        /// painted after all of its composite children.
        /// </summary>
        public void RenderChild(IHasCompositeAttribute shape, Graphics g)
        {
            foreach (erCompositeAttribute att in shape.CompositeAttributes)
            {
                RenderChild(att, g);
                Render(att, g);
            }
            myCerSingleAttribute.RenderChild(shape, g);
        }

        /// <summary>
        /// Hook for subclasses: the base draws nothing and leaves text unchanged.
        /// </summary>
        public virtual void DrawMore(erCompositeAttribute attribute, ref string text, Graphics g)
        {
        }

        #endregion

        #region init Popup form

        /// <summary>
        /// Replaces the static myForm, so the shared dialog follows the most recent call.
        /// </summary>
        public virtual void InitPopupForm(string fileName, EntityRelationship er)
        {
            myForm = new frmCompositeAttribute(er);
            myCerSingleAttribute = new CerSingleAttribute(fileName, er);
        }

        #endregion

        #region Add Update Insert Delete XML

        /// <summary>
        /// Returns the attributes whose ownerid equals parent's Id, in document order, each with
        /// Parent set to parent; if nothing matches, the list is empty. The path matches catt under
        /// any compositeatts element three levels down, so nested composites are found by ownerid
        /// alone, since InsertCompositeAttribute stores them beside their owner.
        /// </summary>
        public List<erCompositeAttribute> SelectAllCompositeAttribute(IHasCompositeAttribute parent)
        {
            List<erCompositeAttribute> results = new List<erCompositeAttribute>();
            // The cast requires parent to be a HasMenuShape; Id is compared as text inside the
            // XPath.
            XmlNodeList nodes = XMLHelper.Selects("/*/*/*/compositeatts/catt[@ownerid='" + ((HasMenuShape) parent).Id.ToString() + "']",
                                                  FileName);
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode node = nodes[i];
                erCompositeAttribute att;
                GetAttribute(out att, node);
                att.Parent = parent;
                results.Add(att);
            }

            return results;
        }

        /// <summary>
        /// Rewrites the stored fields and resets ownerid from the current Parent, then saves. The
        /// catt element stays in whichever compositeatts element it was first appended to.
        /// </summary>
        public void UpdateCompositeAttribute(erCompositeAttribute attribute)
        {
            string xpath = "/*/*/*/compositeatts/catt[@id='" + attribute.Id.ToString() + "']";
            XmlNode node = XMLHelper.Select(xpath, FileName);
            SetUpdateCompositeAttribute(ref node, attribute);
            node.Attributes["ownerid"].Value = ((HasMenuShape) attribute.Parent).Id.ToString();
            XMLHelper.doc.Save(FileName);
        }

        /// <summary>
        /// Builds a catt element with every attribute slot, stamps ownerid with parent's Id,
        /// appends the element under the owner's container and saves the whole document.
        /// </summary>
        public void InsertCompositeAttribute(IHasSingleAttribute parent, erCompositeAttribute attribute)
        {
            XmlNode node = XMLHelper.doc.CreateElement("catt");
            SetInsertCompositeAttribute(ref node, attribute);
            node.Attributes["ownerid"].Value = ((HasMenuShape) parent).Id.ToString();
            string xpath = "";
            // The child order of each owner type is fixed: an entity keeps compositeatts at index
            // 1, and a weak entity uses index 2. Changing the insert layout breaks these indexes.
            if (parent is erEntity)
            {
                xpath = "/model/entities/entity[@id='" + ((HasMenuShape) parent).Id.ToString() + "']";
                XmlNode temp = XMLHelper.Select(xpath, FileName);
                temp.ChildNodes[1].AppendChild(node);
            }
            if (parent is erWeakEntity)
            {
                xpath = "/model/weakentities/weakentity[@id='" + ((HasMenuShape) parent).Id.ToString() + "']";
                XmlNode temp = XMLHelper.doc.SelectSingleNode(xpath);
                temp.ChildNodes[2].AppendChild(node);
            }
            // A nested composite goes into the same compositeatts element that holds its parent
            // composite, so the XML stays flat and the nesting is kept only through ownerid.
            if (parent is erCompositeAttribute)
            {
                xpath = "/*/*/*/compositeatts/catt[@id='" + ((HasMenuShape) parent).Id.ToString() + "']";
                XmlNode temp = XMLHelper.doc.SelectSingleNode(xpath);
                temp.ParentNode.AppendChild(node);
            }
            XMLHelper.doc.Save(FileName);
        }

        /// <summary>
        /// Locates the element by id alone, whatever its owner, and passes the path and FileName to
        /// XMLHelper.Delete.
        /// </summary>
        public void DeleteCompositeAttribute(erCompositeAttribute attribute)
        {
            string xpath = "/*/*/*/compositeatts/catt[@id='" + attribute.Id.ToString() + "']";
            XMLHelper.Delete(xpath, FileName);
        }

        /// <summary>
        /// Takes the object from ER.CreateAttribute, then copies id, name, position, size and value
        /// type from the element, and clears IsNew for the loaded attribute. If an attribute is
        /// missing, the indexer returns null and reading .Value throws; non-numeric text makes
        /// Int32.Parse throw FormatException.
        /// </summary>
        public virtual void GetAttribute(out erCompositeAttribute attribute, XmlNode node)
        {
            ER.CreateAttribute(out attribute);
            attribute.Id = Int32.Parse(node.Attributes["id"].Value);
            attribute.Text = node.Attributes["name"].Value;
            attribute.Location = new Point(Int32.Parse(node.Attributes["x"].Value),
                                           Int32.Parse(node.Attributes["y"].Value));
            // Size takes w first and h second, although the element's slots are written h before
            // w.
            attribute.Size = new Size(Int32.Parse(node.Attributes["w"].Value), Int32.Parse(node.Attributes["h"].Value));
            attribute.IsNew = false;
            attribute.ValueType = node.Attributes["valuetype"].Value;
        }

        public virtual void SetUpdateCompositeAttribute(ref XmlNode node, erCompositeAttribute attribute)
        {
            node.Attributes["name"].Value = attribute.Text;
            node.Attributes["x"].Value = attribute.Location.X.ToString();
            node.Attributes["y"].Value = attribute.Location.Y.ToString();
            node.Attributes["h"].Value = attribute.Size.Height.ToString();
            node.Attributes["w"].Value = attribute.Size.Width.ToString();
            node.Attributes["valuetype"].Value = attribute.ValueType;
        }

        /// <summary>
        /// Every slot must exist before SetUpdateCompositeAttribute runs, because that method only
        /// assigns Value on existing attributes. The ownerid slot is created empty here and filled
        /// in by InsertCompositeAttribute.
        /// </summary>
        public void SetInsertCompositeAttribute(ref XmlNode node, erCompositeAttribute attribute)
        {
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("name"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("h"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("w"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("valuetype"));

            node.Attributes.Append(XMLHelper.doc.CreateAttribute("ownerid"));
            node.Attributes["id"].Value = attribute.Id.ToString();
            
            SetUpdateCompositeAttribute(ref node, attribute);
        }

        #endregion
    }
}
