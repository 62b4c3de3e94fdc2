/*
 * Adds an integer Id and an IsNew flag to movable shapes, along with a static ForeColor that
 * defaults to black. IsNew starts true, and nothing here sets Id or clears IsNew.
 */
using System.Drawing;

namespace lanreVo.Shape
{
    public abstract class TaggedShape : MovableShape
    {
        public static Color ForeColor=Color.Black;
        public int Id {
            get {
                return _id;
            }
            set{
                _id=value;
            }
        }

        public bool IsNew
        {
            get{
                return _isNew;
            }
            set
            {
                _isNew=value;
            }
        }

        bool _isNew=true;
        int _id;
    }
}
