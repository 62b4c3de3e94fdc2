/*
 * Gives attribute shapes an elliptical outline: GeneratePath traces the ellipse inscribed in the
 * box set by Location and Size. ValueType is a free-form string that this class stores but never
 * reads.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace lanreVo.Shape
{
    public abstract class Attribute : SizableShape
    {
        /// <summary>
        /// Static, so one font object is shared by every attribute; reassigning it changes it for
        /// all of them.
        /// </summary>
        public static Font TextFont = new System.Drawing.Font("Palatino Linotype", 12f, System.Drawing.FontStyle.Regular);

        private string _valueType;

        public string ValueType
        {
            get { return _valueType; }
            set { _valueType = value; }
        }
        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(Location.X, Location.Y, Size.Width, Size.Height);
            return path;
        }

        #region Abstract

        protected Attribute() { }

        #endregion Abstract
    }
}
