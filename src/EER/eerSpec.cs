/*
 * Specialization symbol that holds one parent entity, its child entities, and two flags: disjoint
 * versus overlapping, and total versus partial.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using lanreVo.Shape;
using lanreVo.XML;

namespace lanreVo.EER
{
    public class eerSpec : SymbolShape
    {
        public static readonly Font Font = new Font("Microsoft Sans Serif", 14, FontStyle.Bold);
        /// <summary>
        /// frmSpec sets this from its disjoint radio button and restores the button from it when
        /// editing.
        /// </summary>
        private bool _isDisjoint;
        private bool _isTotal;
        private erEntity _parent;

        public erEntity Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// Starts empty, so callers can add children without assigning a list first.
        /// </summary>
        private List<erEntity> _childs = new List<erEntity>();

        public List<erEntity> Childs
        {
            get { return _childs; }
            set { _childs = value; }
        }

        public bool IsDisjoint
        {
            get { return _isDisjoint; }
            set { _isDisjoint = value; }
        }

        public bool IsTotal
        {
            get { return _isTotal; }
            set { _isTotal = value; }
        }
    }
}
