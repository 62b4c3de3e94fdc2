/*
 * Draws a 20-pixel half-circle arc on the line between two points, turned to lie across that line.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using lanreVo.Shape;
using lanreVo.EER;

namespace lanreVo.EER
{
    public  class eerDrawKT
    {
        public  void DrawKT21(Graphics g, Pen pen, Point begin, Point end)
        {
            // This point lies three quarters of the way from begin to end, using integer division.
            // For begin (0,0) and end (40,0), x = (20 + 40) / 2 = 30.
            int x = ((begin.X + end.X) / 2 + end.X) / 2;
            int y = ((begin.Y + end.Y) / 2 + end.Y) / 2;

            float deltax = -(end.X - begin.X);
            float deltay = end.Y - begin.Y;
            int kt = 0;
            // Equal X values are handled apart from Atan, which would otherwise get a zero
            // divisor. The angle is 270 when begin is above end and 90 otherwise.
            if (begin.X == end.X)
            {
                if (begin.Y < end.Y)
                    kt = 270;
                else
                    kt = 90;
            }
            else
            { kt = (int)(System.Math.Atan(deltay / deltax) * 180 / Math.PI); }

            // This is the DrawArc start angle, measured clockwise. For (0,0)–(40,0), kt is 0, so
            // the start is 90 and the 180-degree sweep passes 180, bulging toward begin. When
            // begin is right of end, 180 is added to flip the arc.
            int degree = 90 - kt;
            if (begin.X > end.X)
                degree = degree + 180;

            Rectangle r = new Rectangle(x - 10, y - 10, 20, 20);
            g.DrawArc(pen, r, degree, 180);

        }
        public void DrawKT11(Graphics g, Pen pen, Point begin, Point end)
        {
            // Same as DrawKT21, except that the arc is centred on the midpoint of the line.
            int x = (begin.X + end.X) / 2;
            int y = (begin.Y + end.Y) / 2;

            float deltax = -(end.X - begin.X);
            float deltay = end.Y - begin.Y;
            int kt = 0;
            if (begin.X == end.X)
            {
                if (begin.Y < end.Y)
                    kt = 270;
                else
                    kt = 90;
            }
            else
            { kt = (int)(System.Math.Atan(deltay / deltax) * 180 / Math.PI); }

            int degree = 90 - kt;
            if (begin.X > end.X)
                degree = degree + 180;

            Rectangle r = new Rectangle(x - 10, y - 10, 20, 20);
            g.DrawArc(pen, r, degree, 180);

        }    
    }

   
}
