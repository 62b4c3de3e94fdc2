/*
 * Manages the single-attribute shape of an ER diagram: its right-click menu, how it is drawn on a
 * Graphics surface, and how it is stored as "satt" elements in the model's XML file. The
 * constructor stores the file name and model, builds the context menu and creates the shared popup
 * form, in that order, because InitEdit adds items to MnuEdit. Drawing goes from a parent's
 * SingleAttributes list through Render for each child, and DrawMore is a hook that can change the
 * text before it is drawn. Loading, updating and inserting all go through XMLHelper against
 * FileName, with GetAttribute and SetUpdateSingleAttribute mapping XML attributes to properties in
 * each direction.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using lanreVo.AForm;
using lanreVo.IShape;
using lanreVo.Shape;
using lanreVo.XML;

namespace lanreVo.CShape
{
    public class CerSingleAttribute : CerHasMenu
    {
        /// <summary>
        /// Static, so it is shared by every instance; each constructor call replaces it through
        /// InitPopupForm, and the Edit item opens whichever form was created last.
        /// </summary>
        public static frmSingleAttribute myForm;

        #region Constructors

        /// <summary>
        /// Leaves FileName, ER and MnuEdit unset, so the menu, drawing-menu and XML methods need
        /// those assigned before use.
        /// </summary>
        public CerSingleAttribute()
        {
        }

        public CerSingleAttribute(string fileName, EntityRelationship er)
        {
            FileName = fileName;
            ER = er;
            // The menu is created in the form's component container, and it must exist before
            // InitEdit adds its items.
            MnuEdit = new ContextMenuStrip(ER.MyForm.MyConponent);
            InitEdit();
            // InitPopupForm is virtual, so an override runs here from the base constructor, before
            // a subclass constructor body.
            InitPopupForm(er);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Each call adds another Edit and Delete pair, so it should run once per MnuEdit.
        /// </summary>
        public override void InitEdit()
        {
            var mnEEdit = new ToolStripMenuItem {Text = "Edit"};
            mnEEdit.Click += mnEEdit_Click;
            var mnEDelete = new ToolStripMenuItem {Text = @"Delete"};
            mnEDelete.Click += mnEDelete_Click;
            MnuEdit.Items.Add(mnEEdit);
            MnuEdit.Items.Add(mnEDelete);
        }

        public override void ShowEditMenu(Point p)
        {
            // p is taken in the client coordinates of ER.MyForm.
            MnuEdit.Show(ER.MyForm, p);
        }

        #endregion Public Methods

        #region Handle

        /// <summary>
        /// Acts on the static frmSingleAttribute.singleAttribute, not on the sender. It removes the
        /// attribute from its parent's list and then from the model. Cancel leaves both untouched.
        /// </summary>
        private void mnEDelete_Click(object sender, System.EventArgs e)
        {
            if(MessageBox.Show(@"Do you want to delete attribute " + frmSingleAttribute.singleAttribute.Text + " ?", @"Question",
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                frmSingleAttribute.singleAttribute.Parent.SingleAttributes.Remove(frmSingleAttribute.singleAttribute);
                ER.Remove(frmSingleAttribute.singleAttribute);
            }
        }

        private void mnEEdit_Click(object sender, System.EventArgs e)
        {
            // Modal, on the shared form.
            myForm.ShowDialog();
        }

        public void Render(erSingleAttribute attribute, Graphics g)
        {
            var text = attribute.Text;
            var boxWidth = 0;
            var boxHeight = 0;
            var textSize = new SizeF(10f, 10f);

            // For "NotIn" the box stays 0 by 0 and textSize keeps its 10 by 10 default, so the
            // size is not adjusted and the underline values below come from those defaults.
            if (attribute.KeyType != "NotIn")
            {
                var height = attribute.Size.Height;
                var width = attribute.Size.Width;
                textSize = g.MeasureString(text, Attribute.TextFont);
                // The box only grows when the text overflows it, and never shrinks. Example:
                // 18-pixel-high text in a 16-pixel box gives a height of 28, which is the text
                // plus a 10-pixel margin; a 20-pixel box that is also wide enough stays 20.
                if (height < textSize.Height || width < textSize.Width)
                {
                    if (height < textSize.Height + 10f) height = (int)textSize.Height + 10;
                    if (width < textSize.Width + 4f) width = (int)textSize.Width + 4;
                    attribute.Size = new Size(width, height);
                }
                boxWidth = width;
                boxHeight = height;
            }

            //position of the underline for key attributes
            var lineStartX = attribute.Location.X + (boxWidth - (int)textSize.Width) / 2 + 3;
            // Together with the start, this centers the underline under the text, inset 3 pixels
            // at each end. Example: text 40 wide in a 60-wide box gives start X+13 and end X+47.
            // For lineY, text 18 high in a 28-high box gives Y+21, 2 pixels above the text's
            // bottom edge.
            var lineEndX = attribute.Location.X + (int)textSize.Width + (boxWidth - (int)textSize.Width) / 2 - 3;
            var lineY = attribute.Location.Y + (int)textSize.Height + (boxHeight - (int)textSize.Height) / 2 - 2;

            var foreColor = attribute.IsViewing ? MovableShape.ViewingForeColor : TaggedShape.ForeColor;
            // The fill depends only on RefType: "Object Attribute" gets its own color, and
            // everything else uses ViewingBackColor whether or not the shape is being viewed.
            var fillColor = attribute.RefType == "Object Attribute" ? erSingleAttribute.ObjectBackColor : HasMenuShape.ViewingBackColor;

            // The fill with fillColor below paints over this layer, so the layer shows through
            // only where fillColor is transparent.
            if (!attribute.IsViewing)
            {
                using (var brush = new SolidBrush(HasMenuShape.BackColor))
                    g.FillPath(brush, attribute.Path);
            }

            if (attribute.ValueType == "Multivalued")
            {
                //multivalued attributes get a double outline
                using (var innerPen = new Pen(fillColor, 2f))
                {
                    // OutlinePen stays stored on the attribute; each call swaps in a new pen and
                    // the setter disposes the previous one.
                    attribute.OutlinePen = new Pen(foreColor, 4f);
                    using (var brush = new SolidBrush(fillColor))
                        g.FillPath(brush, attribute.Path);
                    // The 4-pixel foreground pen and then the 2-pixel fill-colored pen both run
                    // along the same path, so 1 pixel of foreground is left on each side. This
                    // branch draws no dash and no key underline.
                    g.DrawPath(attribute.OutlinePen, attribute.Path);
                    g.DrawPath(innerPen, attribute.Path);
                }
            }
            else
            {
                // A 1-pixel outline; derived attributes make it dashed.
                attribute.OutlinePen = new Pen(foreColor, 1f);
                if (attribute.RefType == "Derived Attribute") attribute.OutlinePen.DashStyle = DashStyle.Dash;
                using (var brush = new SolidBrush(fillColor))
                    g.FillPath(brush, attribute.Path);
                g.DrawPath(attribute.OutlinePen, attribute.Path);
                if (attribute.KeyType == "Primary_Key")
                {
                    // Reset because a derived attribute may have set Dash, so a primary key
                    // underline is always solid. The style change remains on the stored pen.
                    attribute.OutlinePen.DashStyle = DashStyle.Solid;
                    g.DrawLine(attribute.OutlinePen, lineStartX, lineY, lineEndX, lineY);
                }
                if (attribute.KeyType == "Partial_Key")
                {
                    // Partial keys are marked by a dashed underline, whatever the outline style.
                    attribute.OutlinePen.DashStyle = DashStyle.Dash;
                    g.DrawLine(attribute.OutlinePen, lineStartX, lineY, lineEndX, lineY);
                }
            }

            // An override may change text by reference before it is drawn; the base does nothing.
            DrawMore(attribute, ref text, g);

            using (var brush = new SolidBrush(foreColor))
                g.DrawString(text, Attribute.TextFont, brush, attribute.GetExtendedRegion(), SizableShape.StringFormat);

            if (attribute.Selected)
            {
                // The focus box is the path's bounds, grown by FocusBorderSpace on every side.
                var focusRect = Rectangle.Round(attribute.Path.GetBounds());
                focusRect.Inflate(new Size(MovableShape.FocusBorderSpace, MovableShape.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, focusRect);
            }
        }

        public void DrawLine(IHasSingleAttribute shape, Graphics g, Pen pen)
        {
            foreach (var sa in shape.SingleAttributes)
            {
                // Casts shape to SizableShape, so the parent must derive from it or an
                // InvalidCastException is thrown.
                g.DrawLine(pen, ((SizableShape)shape).GetCenterPoint(), sa.GetCenterPoint());
            }
        }

        public void RenderChild(IHasSingleAttribute shape, Graphics g)
        {
            //render all children ellipse shapes
            foreach (var sa in shape.SingleAttributes)
            {
                // Only shapes are drawn here; connecting lines come from DrawLine.
                Render(sa, g);
            }
        }
        #endregion Handle

        #region Function Draw

        public virtual void DrawMore(erSingleAttribute attribute, ref string text, Graphics g)
        {
        }

        public virtual void InitPopupForm(EntityRelationship er)
        {
            myForm = new frmSingleAttribute(er);
        }

        #endregion

        #region Command to XML

        public List<erSingleAttribute> SelectAllSingleAttribute(IHasSingleAttribute parent)
        {
            // Matches satt elements at that depth whose ownerid equals the parent's Id. No matches
            // gives an empty list.
            var nodes = XMLHelper.Selects("/*/*/*/singleatts/satt[@ownerid='" + ((HasMenuShape)parent).Id.ToString() + "']", FileName);
            var attributes = new List<erSingleAttribute>();
            for (var i = 0; i < nodes.Count; i++)
            {
                var node = nodes[i];
                erSingleAttribute attribute;
                // GetAttribute creates the object through ER.CreateAttribute; Parent is set
                // afterwards because the XML holds only the owner's id.
                GetAttribute(out attribute, node);
                attribute.Parent = parent;
                attributes.Add(attribute);
            }
            return attributes;
        }

        public void UpdateSingleAttribute(erSingleAttribute attribute)
        {
            var xpath = "/*/*/*/singleatts/satt[@id='" + attribute.Id.ToString() + "']";
            var node = XMLHelper.Select(xpath, FileName);
            SetUpdateSingleAttribute(ref node, attribute);
            // SetUpdateSingleAttribute does not write ownerid, so a change of parent is saved only
            // by this line.
            node.Attributes["ownerid"].Value = ((HasMenuShape)attribute.Parent).Id.ToString();
            XMLHelper.doc.Save(FileName);
        }

        public void InsertSingleAttribute(IHasSingleAttribute parent, erSingleAttribute attribute)
        {
            // Created from XMLHelper.doc so it can be appended to that document.
            XmlNode node = XMLHelper.doc.CreateElement("satt");
            SetInsertSingleAttribute(ref node, attribute);
            var xpath = "";
            // Each parent type has its own lookup. The new element goes into the owner's first
            // child node, which must be the singleatts container for the satt query paths to find
            // it.
            if (parent is erEntity)
            {
                xpath = "/model/entities/entity[@id='" + ((HasMenuShape)parent).Id.ToString() + "']";
                var entityNode = XMLHelper.Select(xpath, FileName);
                entityNode.ChildNodes[0].AppendChild(node);
            }
            if (parent is erWeakEntity)
            {
                xpath = "/model/weakentities/weakentity[@id='" + ((HasMenuShape)parent).Id.ToString() + "']";
                var weakEntityNode = XMLHelper.doc.SelectSingleNode(xpath);
                weakEntityNode.ChildNodes[0].AppendChild(node);
            }
            if (parent is erRelationShip)
            {
                xpath = "/model/relationships/relationship[@id='" + ((HasMenuShape)parent).Id.ToString() + "']";
                var relationshipNode = XMLHelper.doc.SelectSingleNode(xpath);
                relationshipNode.ChildNodes[0].AppendChild(node);
            }
            if (parent is erCompositeAttribute)
            {
                xpath = "/*/*/*/compositeatts/catt[@id='" + ((HasMenuShape)parent).Id.ToString() + "']";
                var compositeNode = XMLHelper.doc.SelectSingleNode(xpath);
                // Two levels up from the catt is its owner element, so the satt is stored beside
                // the composite, not inside it. Its ownerid still names the composite, which is
                // how SelectAllSingleAttribute matches it.
                compositeNode.ParentNode.ParentNode.ChildNodes[0].AppendChild(node);
            }
            // If the parent matches none of the four types, the element is never appended, yet the
            // document is still saved.
            XMLHelper.doc.Save(FileName);
        }

        public void DeleteSingleAttribute(erSingleAttribute attribute)
        {
            var xpath = "/*/*/*/singleatts/satt[@id='" + attribute.Id.ToString() + "']";
            // Uses the same id-based path as UpdateSingleAttribute.
            XMLHelper.Delete(xpath, FileName);
        }

        public virtual void GetAttribute(out erSingleAttribute attribute, XmlNode node)
        {
             ER.CreateAttribute(out attribute);
            // A missing XML attribute throws NullReferenceException and bad text throws
            // FormatException. bool.Parse accepts the "True"/"False" written by ToString.
            attribute.Id = int.Parse(node.Attributes["id"].Value);
            attribute.Text = node.Attributes["name"].Value;
            attribute.Location = new Point(int.Parse(node.Attributes["x"].Value), int.Parse(node.Attributes["y"].Value));
            attribute.Size = new Size(int.Parse(node.Attributes["w"].Value), int.Parse(node.Attributes["h"].Value));
            attribute.NotNull = bool.Parse(node.Attributes["notnull"].Value);
            attribute.DataType = node.Attributes["datatype"].Value;
            attribute.KeyType = node.Attributes["keytype"].Value;
            attribute.RefType = node.Attributes["reftype"].Value;
            // Marks the shape as loaded from the file rather than newly created.
            attribute.IsNew = false;
            attribute.ValueType = node.Attributes["valuetype"].Value;


        }

        /// <summary>
        /// Assigns to attributes that must already exist on the node; id and ownerid are left
        /// alone.
        /// </summary>
        public virtual void SetUpdateSingleAttribute(ref XmlNode node, erSingleAttribute attribute)
        {
            node.Attributes["name"].Value = attribute.Text;
            node.Attributes["x"].Value = attribute.Location.X.ToString();
            node.Attributes["y"].Value = attribute.Location.Y.ToString();
            node.Attributes["h"].Value = attribute.Size.Height.ToString();
            node.Attributes["w"].Value = attribute.Size.Width.ToString();
            node.Attributes["notnull"].Value = attribute.NotNull.ToString();
            node.Attributes["datatype"].Value = attribute.DataType;
            node.Attributes["keytype"].Value = attribute.KeyType;
            node.Attributes["reftype"].Value = attribute.RefType;
            node.Attributes["valuetype"].Value = attribute.ValueType;


        }

        public void SetInsertSingleAttribute(ref XmlNode node, erSingleAttribute attribute)
        {
            // All twelve attributes are added empty first because SetUpdateSingleAttribute only
            // assigns values and never creates them.
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("name"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("h"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("w"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("notnull"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("datatype"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("keytype"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("reftype"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("valuetype"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("ownerid"));
            node.Attributes["id"].Value = attribute.Id.ToString();
            // Parent must be set, and be a HasMenuShape, before insertion.
            node.Attributes["ownerid"].Value = ((HasMenuShape)attribute.Parent).Id.ToString();

            SetUpdateSingleAttribute(ref node, attribute);
        }

        #endregion Command to XML
    }
}
