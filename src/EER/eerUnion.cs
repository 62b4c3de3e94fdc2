/*
 * Union symbol linking one child entity to the list of parent entities that form it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using lanreVo.Shape;
using lanreVo.XML;

namespace lanreVo.EER
{
    public class eerUnion : SymbolShape
    {
        public static readonly Font Font = new Font("Microsoft Sans Serif", 14, FontStyle.Bold);
        private erEntity _child;

        public erEntity Child
        {
            get { return _child; }
            set { _child = value; }
        }

        /// <summary>
        /// Starts empty; frmUnion fills it from the names the user selected.
        /// </summary>
        private List<erEntity> _parents = new List<erEntity>();

        public List<erEntity> Parents
        {
            get { return _parents; }
            set { _parents = value; }
        }
    }
}
