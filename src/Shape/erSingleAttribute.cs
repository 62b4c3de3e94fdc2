/*
 * A plain ellipse attribute carrying the strings DataType, RefType and KeyType and a NotNull flag
 * that starts false. Parent is typed as IHasSingleAttribute, so the owner may be a MainShape
 * subclass or an erCompositeAttribute.
 */
using System;
using System.Drawing;
using lanreVo.IShape;

namespace lanreVo.Shape
{
    public class erSingleAttribute : Attribute
    {
        /// <summary>
        /// Fill color for object-reference attributes, shared by all instances.
        /// </summary>
        public static Color ObjectBackColor = System.Drawing.Color.Gray;

        private string _dataType;
        private bool _notNull = false;
        private string _refType;
        private string _keyType;

        /// <summary>
        /// Set by outside code. The class does not add itself to the parent's SingleAttributes or
        /// Keys lists.
        /// </summary>
        private IHasSingleAttribute _parent;

        public IHasSingleAttribute Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        public bool NotNull
        {
            get { return _notNull; }
            set { _notNull = value; }
        }
        public string RefType
        {
            get { return _refType; }
            set { _refType = value; }
        }
        public string KeyType
        {
            get { return _keyType; }
            set { _keyType = value; }
        }
    }
}
