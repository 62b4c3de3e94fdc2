/*
 * Abstract base of erEntity, erWeakEntity and erRelationShip, holding three lists that start
 * empty: SingleAttributes, Keys and SameMoves. The class never fills or reads them itself.
 */
using System.Collections.Generic;
using lanreVo.IShape;

namespace lanreVo.Shape
{
    public abstract class MainShape : SizableShape, IHasSingleAttribute
    {
        /// <summary>
        /// Each setter swaps the whole list reference, so code still holding the old list no longer
        /// sees the shape's current contents.
        /// </summary>
        private List<erSingleAttribute> _singleAttributes = new List<erSingleAttribute>();
        private List<erSingleAttribute> _keys = new List<erSingleAttribute>();
        private List<SizableShape> _sameMoves = new List<SizableShape>();

        public List<erSingleAttribute> SingleAttributes
        {
            get { return _singleAttributes; }
            set
            {
                _singleAttributes = value;
            }
        }

        public List<erSingleAttribute> Keys
        {
            get { return _keys; }
            set { _keys = value; }
        }

        public List<SizableShape> SameMoves
        {
            get { return _sameMoves; }
            set { _sameMoves = value; }
        }
        protected MainShape()
        {
        }
    }
}
