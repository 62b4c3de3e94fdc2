using System;
using System.Drawing;
using lanreVo.Shape;

namespace lanreVo.CShape
{
    /// <summary>
    /// Draws the link from a child entity to one of its parent entities.
    /// </summary>
    public class erDrawKT
    {
        /// <summary>
        /// Length of the arrow head along the line, and half its width.
        /// </summary>
        private const int LEN = 10;
        private const int HALF = 5;

        /// <summary>
        /// Draws a line from p (the child's centre) toward the centre of en, ending in an arrow
        /// head one pixel outside en's rectangle, where that line crosses en's border. Entities
        /// are painted after the lines, so anything inside the rectangle would be hidden. For en
        /// at (100,100) size 80x60 and p (300,130), the centre is (140,130), the border is crossed
        /// at (180,130) and the head's tip is at (181,130).
        /// </summary>
        public void DrawKTArrow(erEntity en, Pen pen, Point p, Graphics g)
        {
            Point c = en.GetCenterPoint();
            // A child drawn on the parent's centre has no direction to point in.
            if (c == p)
                return;
            double dx = p.X - c.X;
            double dy = p.Y - c.Y;
            // The part of the way from c to p that stays inside the rectangle: the smaller of the
            // steps that reach a vertical or a horizontal side. A zero delta never reaches that
            // side, and the division gives infinity.
            double t = Math.Min((en.Size.Width / 2.0) / Math.Abs(dx), (en.Size.Height / 2.0) / Math.Abs(dy));
            // Distance from the centre to the border crossing, plus one pixel to sit outside it.
            int k = (int)Math.Round(t * Math.Sqrt(dx * dx + dy * dy)) + 1;

            DoanThang line = new DoanThang(c, p);
            Point tip = line.GetPointAway(k);
            g.DrawLine(pen, p, tip);

            // The wings start LEN pixels back from the tip along the line, and are spread HALF
            // pixels to each side of it.
            Point back = line.GetPointAway(k + LEN);
            int nx = (tip.Y - back.Y) * HALF / LEN;
            int ny = (back.X - tip.X) * HALF / LEN;
            g.DrawLine(pen, tip, new Point(back.X + nx, back.Y + ny));
            g.DrawLine(pen, tip, new Point(back.X - nx, back.Y - ny));
        }
    }
}
