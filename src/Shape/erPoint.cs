/*
 * A fixed 6×6 dot whose outline is the inscribed circle. CenterPoint gives the same value as the
 * inherited GetCenterPoint; for a dot at (10,10) that is (13,13).
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace lanreVo.Shape
{
    public class erPoint : MovableShape
    {
        public erPoint()
        {
            Size = new Size(6, 6);
        }

        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(Location.X, Location.Y, Size.Width, Size.Height);
            return path;
        }
        public Point CenterPoint
        {
            get
            {
                return new Point(Location.X + Size.Width / 2, Location.Y + Size.Height / 2);
            }
        }
    }
}
