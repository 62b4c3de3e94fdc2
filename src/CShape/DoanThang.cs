/*
 * Straight segment between two fixed points, with a helper that finds the point a given distance
 * from Begin along the segment.
 */
using System;
using System.Drawing;

namespace lanreVo.CShape
{
    public class DoanThang
    {
        private Point _begin;
        private Point _end;

        public Point End
        {
            get { return _end; }
        }

        public Point Begin
        {
            get { return _begin; }
        }

        public DoanThang(Point begin, Point end)
        {
            _begin = begin;
            _end = end;
        }

        public DoanThang(int x1, int y1, int x2, int y2)
        {
            _begin = new Point(x1, y1);
            _end = new Point(x2, y2);
        }

        /// <summary>
        /// Scales the unit direction (a/c, b/c) by k, truncates, then adds Begin: with Begin (0,0)
        /// and End (3,4), c is 5, so k 10 gives (6,8).
        /// </summary>
        public Point GetPointAway(int k)
        {
            int x, y;
            double a = End.X - Begin.X;
            double b = End.Y - Begin.Y;
            double c = Math.Sqrt(a*a + b*b);
            x = (int) (k*a/c);
            y = (int) (k*b/c);
            x = Begin.X + x;
            y = Begin.Y + y;
            return new Point(x, y);
        }
    }
}
