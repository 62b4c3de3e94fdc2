/*
 * Abstract base that only adds two static white colors, BackColor and ViewingBackColor, shared by
 * every derived shape.
 */
using System.Drawing;

namespace lanreVo.Shape
{
    public abstract class HasMenuShape : TaggedShape
    {
        public static Color BackColor = System.Drawing.Color.White;
        public static Color ViewingBackColor = System.Drawing.Color.White;
        #region HasMenu

        protected HasMenuShape() { }

        #endregion HasMenu

    }
}
