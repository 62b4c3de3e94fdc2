/*
 * A small round handle shape. The constructor sizes it to a mySize square. Render fills its circle
 * in myColor only while Parent is set. It adds a dotted focus box when the handle is selected.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace lanreVo.Shape
{
    public sealed class GenericMenu : MovableShape
    {
        public static Color myColor = Color.Red;
        public static Int32 mySize = 10;
        private SizableShape _parent;

        public SizableShape Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public GenericMenu()
        {
            // mySize is read only here, so changing it later affects only menus created
            // afterwards.
            Size = new Size(mySize, mySize);
        }

        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(Location.X, Location.Y, Size.Width, Size.Height);
            return path;
        }

        public void Render(Graphics g)
        {
            if (Parent != null)
                using (SolidBrush brush = new SolidBrush(myColor)) { g.FillPath(brush, Path); }
            if (Selected)
            {
                Rectangle bounds = Rectangle.Round(Path.GetBounds());
                // Grows the box by FocusBorderSpace on each side: a 10×10 outline at (0,0) becomes
                // 16×16 at (-3,-3).
                bounds.Inflate(new Size(FocusBorderSpace, FocusBorderSpace));
                ControlPaint.DrawFocusRectangle(g, bounds);
            }
        }
    }
}
