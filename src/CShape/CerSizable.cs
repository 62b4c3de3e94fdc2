using System.Drawing;
using System.Windows.Forms;

namespace lanreVo.CShape
{
    /// <summary>
    /// Base of the controllers whose shapes also have an add menu, opened from the red dot.
    /// </summary>
    public abstract class CerSizable : CerHasMenu
    {
        private ContextMenuStrip _mnuAdd;

        public ContextMenuStrip MnuAdd
        {
            get { return _mnuAdd; }
            set { _mnuAdd = value; }
        }

        public abstract void InitAdd();

        public abstract void ShowAddMenu(Point p);
    }
}
