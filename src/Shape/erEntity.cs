/*
 * A rectangular shape whose GeneratePath adds the full Location/Size box, so its outline matches
 * GetRegion. On top of MainShape's lists it adds Parents, a list of other erEntity objects, and
 * CompositeAttributes. Both start empty and are only stored here.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using lanreVo.IShape;

namespace lanreVo.Shape
{
    public class erEntity : MainShape,IHasParent, IHasCompositeAttribute, IHasSingleAttribute
    {
        /// <summary>
        /// Bold, unlike the regular fonts of attributes and relationships.
        /// </summary>
        public static Font TextFont = new System.Drawing.Font("Palatino Linotype", 12f, System.Drawing.FontStyle.Bold);

        private List<erEntity> _parents = new List<erEntity>();
        private List<erCompositeAttribute> _compositeAttributes = new List<erCompositeAttribute>();

        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new Rectangle(Location.X, Location.Y, Size.Width, Size.Height));
            return path;
        }
        public List<erEntity> Parents
        {
            get { return _parents; }
            set { _parents = value; }
        }

        public List<erCompositeAttribute> CompositeAttributes
        {
            get { return _compositeAttributes; }
            set
            {
                _compositeAttributes = value;
            }
        }
        public erEntity()
        {
        }
    }
}
