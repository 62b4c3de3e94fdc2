/*
 * Reads, writes and draws role cards kept as XML under a shape's element in the diagram file named
 * by the EntityRelationship. SelectAllCardOf turns each stored card element into an erCard and
 * links it to its owner. InsertCard and UpdateCard write the card's fields back as attributes and
 * save the shared XMLHelper document, and DeleteCard removes the element by id. The two Render
 * overloads paint a card's label or its anchor point onto a Graphics, adding a focus rectangle
 * when the item is selected. Every XML query and save uses _er.FileName.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using lanreVo.Shape;
using lanreVo.XML;

namespace lanreVo.CShape
{
    public class CerCard
    {
        /// <summary>
        /// Supplies the file name for every XML call and resolves owner ids back to shapes.
        /// </summary>
        private EntityRelationship _er;

        public CerCard(EntityRelationship er)
        {
            _er = er;
        }

        public List<erCard> SelectAllCardOf(SizableShape shape, string filename)
        {
            string xpath = "/*/*/*[@id='";
            xpath += shape.Id;
            xpath += "']";
            System.Xml.XmlNode parent = XMLHelper.Select(xpath, _er.FileName);

            // Card elements are taken from the second child of the shape element, and InsertCard
            // appends to that same child, so both depend on that position.
            System.Xml.XmlNodeList list = parent.ChildNodes[1].ChildNodes;

            List<erCard> cards = new List<erCard>();

            for (int index = 0; index < list.Count; index++)
            {
                System.Xml.XmlNode node = list[index];
                erCard card = new erCard();
                // Each attribute is read by name: a missing one yields null, and a non-numeric
                // value makes int.Parse throw, so every stored element must carry the attributes
                // InsertCard writes.
                card.Id = int.Parse(node.Attributes["id"].Value);
                card.RoleName = node.Attributes["name"].Value;
                card.Location = new Point(
                    int.Parse(node.Attributes["x"].Value),
                    int.Parse(node.Attributes["y"].Value));
                card.Min = node.Attributes["min"].Value;
                card.Max = node.Attributes["max"].Value;
                // Cards loaded from the file are marked as not new.
                card.IsNew = false;
                card.MyPoint = new erPoint();
                card.MyPoint.Location = new Point(
                    int.Parse(node.Attributes["pointx"].Value),
                    int.Parse(node.Attributes["pointy"].Value));
                // objectid holds the owner's id; when the owner is a relationship, its CountEntity
                // grows by one for each card loaded, on every call.
                card.MyOwner = _er.GetParent(int.Parse(node.Attributes["objectid"].Value));
                erRelationShip relationship = card.MyOwner as erRelationShip;
                if (relationship != null)
                {
                    relationship.CountEntity++;
                }
                cards.Add(card);
            }
            return cards;
        }

        public void UpdateCard(erCard card)
        {
            // The path names the cards and card elements explicitly and matches on the card id
            // alone.
            string xpath = "/*/*/*/cards/card[@id='" + card.Id.ToString() + "']";
            System.Xml.XmlNode node = XMLHelper.Select(xpath, _er.FileName);
            node.Attributes["name"].Value = card.RoleName;
            node.Attributes["x"].Value = card.Location.X.ToString();
            node.Attributes["y"].Value = card.Location.Y.ToString();

            node.Attributes["min"].Value = card.Min;
            node.Attributes["max"].Value = card.Max;
            node.Attributes["pointx"].Value = card.MyPoint.Location.X.ToString();
            node.Attributes["pointy"].Value = card.MyPoint.Location.Y.ToString();

            // objectid is not rewritten, so the owner link stays as it was inserted; the whole
            // shared document is then saved to the diagram file.
            XMLHelper.doc.Save(_er.FileName);
        }

        public void DeleteCard(erCard card)
        {
            string xpath = "/*/*/*/cards/card[@id='" + card.Id.ToString() + "']";
            XMLHelper.Delete(xpath, _er.FileName);
        }

        public void InsertCard(SizableShape shape, erCard card)
        {
            // The new element must belong to the same XmlDocument as the parent found below, since
            // AppendChild rejects nodes created by another document.
            System.Xml.XmlNode node = XMLHelper.doc.CreateElement("card");
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("id"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("name"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("x"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("y"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("min"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("max"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("objectid"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("pointx"));
            node.Attributes.Append(XMLHelper.doc.CreateAttribute("pointy"));

            node.Attributes["id"].Value = card.Id.ToString();
            node.Attributes["name"].Value = card.RoleName;
            node.Attributes["x"].Value = card.Location.X.ToString();
            node.Attributes["y"].Value = card.Location.Y.ToString();
            node.Attributes["min"].Value = card.Min;
            node.Attributes["max"].Value = card.Max;
            // card.MyOwner must be set here; this id is what SelectAllCardOf later resolves
            // through GetParent.
            node.Attributes["objectid"].Value = card.MyOwner.Id.ToString();
            node.Attributes["pointx"].Value = card.MyPoint.Location.X.ToString();
            node.Attributes["pointy"].Value = card.MyPoint.Location.Y.ToString();

            System.Xml.XmlNode parentNode = XMLHelper.Select("/*/*/*[@id='" + shape.Id.ToString() + "']", _er.FileName);
            // Appends to the shape element's second child, the same place SelectAllCardOf reads
            // from, before the document is saved.
            parentNode.ChildNodes[1].AppendChild(node);
            XMLHelper.doc.Save(_er.FileName);
        }

        public void Render(erPoint point, Graphics g)
        {
            // The anchor point is filled in the viewing color only while it is being viewed;
            // otherwise nothing is filled.
            if (point.IsViewing)
            {
                using (var brush = new SolidBrush(MovableShape.ViewingForeColor))
                    g.FillPath(brush, point.Path);
            }

            if (point.Selected)
            {
                // The focus rectangle surrounds the path's bounds grown by FocusBorderSpace on
                // every side; for example, bounds (10,10,20,20) with a space of 3 become
                // (7,7,26,26).
                Rectangle bounds = Rectangle.Round(point.Path.GetBounds());
                bounds.Inflate(new Size(MovableShape.FocusBorderSpace, MovableShape.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, bounds);
            }
        }

        public void Render(erCard card, Graphics g)
        {
            string text = card.ToString();
            // Text is measured only on the first render, so later text changes keep the earlier
            // Size until FirstDraw is reset.
            if (!card.FirstDraw)
            {

                SizeF s = g.MeasureString(text, erCard.TextFont);

                // Two pixels are added after truncation; for example, a measured 40.6 by 13.2
                // becomes 42 by 15.
                card.Size = new Size((int)s.Width + 2, (int)s.Height + 2);
                card.FirstDraw = true;
            }

            // Cards being viewed use the viewing color, and all others use the common tagged-shape
            // foreground.
            if (card.IsViewing)
            {
                using (var brush = new SolidBrush(MovableShape.ViewingForeColor))
                    g.DrawString(text, erCard.TextFont,
                                brush, card.Location);
            }
            else
            {
                using (var brush = new SolidBrush(TaggedShape.ForeColor))
                    g.DrawString(text, erCard.TextFont,
                    brush, card.Location);
            }

            if (card.Selected)
            {
                // Uses the same focus treatment as the point, but with the card's path bounds.
                Rectangle bounds = Rectangle.Round(card.Path.GetBounds());
                bounds.Inflate(new Size(MovableShape.FocusBorderSpace, MovableShape.FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, bounds);
            }
        }
    }
}
