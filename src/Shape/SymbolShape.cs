/*
 * Base for symbol shapes that start as a 30 by 30 box and whose outline path is the ellipse
 * inscribed in that box. SybolFont is a single 14-point font shared by all of them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace lanreVo.Shape
{
    public abstract class SymbolShape : HasMenuShape
    {
        public static Font SybolFont = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular);
        public SymbolShape()
        {
            this.Size = new Size(30, 30);
        }

        /// <summary>
        /// An ellipse inscribed in the Location and Size box.
        /// </summary>
        public override GraphicsPath GeneratePath()
        {
            // A new path is built on every call, and the caller owns it.
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(this.Location.X, this.Location.Y, this.Size.Width, this.Size.Height);
            return path;
        }
    }
}
