/*
 * A diamond shape holding a list of erCard labels through IHasCard. GeneratePath joins the
 * midpoints of the box's four sides: for Location (0,0) and Size 80×40 the corners are (0,20),
 * (40,40), (80,20) and (40,0).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace lanreVo.Shape
{
    public class erIdRelationShip : SizableShape, IShape.IHasCard
    {
        public static Font TextFont = new System.Drawing.Font("Palatino Linotype", 12f, System.Drawing.FontStyle.Regular);

        private List<erCard> _cards = new List<erCard>();

        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            Point p1 = new Point(Location.X, Location.Y + Size.Height / 2);
            Point p2 = new Point(Location.X + Size.Width / 2, Location.Y + Size.Height);
            Point p3 = new Point(Location.X + Size.Width, Location.Y + Size.Height / 2);
            Point p4 = new Point(Location.X + Size.Width / 2, Location.Y);
            // Integer division drops odd halves, so a width of 81 still puts the top and bottom
            // corners at x 40.
            path.AddPolygon(new Point[] { p1, p2, p3, p4 });
            return path;
        }

        #region IHasCard Members

        public List<erCard> Cards
        {
            get
            {
                return _cards;
            }
            set
            {
                _cards = value;
            }
        }
        #endregion
    }
}
