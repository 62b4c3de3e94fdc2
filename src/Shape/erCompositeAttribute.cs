/*
 * An ellipse attribute that can contain other attributes. It keeps lists of single attributes, key
 * attributes and nested composite attributes, plus a SameMoves list, all empty at construction.
 * Parent is typed as IHasCompositeAttribute, so the container may be an erEntity, an erWeakEntity
 * or another erCompositeAttribute, which lets composites nest into a tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using lanreVo.IShape;

namespace lanreVo.Shape
{
    public class erCompositeAttribute : Attribute, IHasCompositeAttribute, IHasSingleAttribute
    {
        private List<SizableShape> _sameMoves = new List<SizableShape>();
        private List<erSingleAttribute> _singleAttributes = new List<erSingleAttribute>();
        private List<erSingleAttribute> _keys = new List<erSingleAttribute>();
        private List<erCompositeAttribute> _compositeAttributes = new List<erCompositeAttribute>();
        /// <summary>
        /// Null until outside code sets it. Nothing here keeps it in step with the parent's
        /// CompositeAttributes list, so both sides must be set together.
        /// </summary>
        private IHasCompositeAttribute _parent;

        public IHasCompositeAttribute Parent
        {
            get { return _parent; }
            set { _parent = value; }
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

        public List<erSingleAttribute> SingleAttributes
        {
            get { return _singleAttributes; }
            set
            {
                _singleAttributes = value;
            }
        }
        #endregion IHasCompositeAttribute Members

        #region IHasSingleAttribute Members

        public List<erSingleAttribute> Keys
        {
            get { return _keys; }
            set { _keys = value; }
        }

        #endregion

        #region ISameMove Members

        public List<SizableShape> SameMoves
        {
            get { return _sameMoves; }
            set { _sameMoves = value; }
        }

        #endregion

        public erCompositeAttribute() { }
    }
}
