/*
 * A rectangular MainShape, outlined like erEntity, that also holds composite attributes and a link
 * to one erIdRelationShip. Unlike erEntity it has no Parents list.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using lanreVo.IShape;

namespace lanreVo.Shape
{
    public class erWeakEntity : MainShape, IHasCompositeAttribute, IHasSingleAttribute
    {
        public static Font TextFont = new System.Drawing.Font("Palatino Linotype", 12f, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Null until assigned; the class never reads it.
        /// </summary>
        private erIdRelationShip _myIdRelationShip;

        public erIdRelationShip MyIdRelationShip
        {
            get { return _myIdRelationShip; }
            set { _myIdRelationShip = value; }
        }

        /// <summary>
        /// Starts empty; the setter swaps the list reference rather than copying items.
        /// </summary>
        private List<erCompositeAttribute> _compositeAttributes = new List<erCompositeAttribute>();

        /// <summary>
        /// The rectangle covers exactly the Location/Size box, so hit tests agree with GetRegion.
        /// </summary>
        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new Rectangle(Location.X, Location.Y, Size.Width, Size.Height));
            return path;
        }

        #region IHasCompositeAttribute Members


        public List<erCompositeAttribute> CompositeAttributes
        {
            get { return _compositeAttributes; }
            set
            {
                _compositeAttributes = value;
            }
        }

        #endregion
    }
}
