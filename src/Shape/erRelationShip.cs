/*
 * A diamond shape built like erIdRelationShip but derived from MainShape, so it also carries
 * attribute, key and SameMoves lists alongside its erCard list. CountEntity and VePhai are stored
 * values the class never reads; they start at zero and null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace lanreVo.Shape
{
    public class erRelationShip : MainShape, IShape.IHasCard, IShape.IHasSingleAttribute
    {
        public static Font TextFont = new System.Drawing.Font("Palatino Linotype", 12f, System.Drawing.FontStyle.Regular);

        private List<erCard> _cards = new List<erCard>();
        private int _countEntity = 0;
        private MainShape _vePhai = null;
        public MainShape VePhai
        {
            get { return _vePhai; }
            set { _vePhai = value; }
        }

        public int CountEntity
        {
            get { return _countEntity; }
            set { _countEntity = value; }
        }
        public List<erCard> Cards
        {
            get { return _cards; }
            set
            {
                _cards = value;
            }
        }


        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            // Corners are the side midpoints in the order left, bottom, right, top: Location
            // (20,10) with Size 60×30 gives (20,25), (50,40), (80,25) and (50,10).
            Point p1 = new Point(Location.X, Location.Y + Size.Height / 2);
            Point p2 = new Point(Location.X + Size.Width / 2, Location.Y + Size.Height);
            Point p3 = new Point(Location.X + Size.Width, Location.Y + Size.Height / 2);
            Point p4 = new Point(Location.X + Size.Width / 2, Location.Y);
            path.AddPolygon(new Point[] { p1, p2, p3, p4 });
            return path;
        }
    }
}
