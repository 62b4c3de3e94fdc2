using System.Drawing;
using System.Windows.Forms;

namespace lanreVo.CShape
{
    /// <summary>
    /// Base of the controllers whose shapes have an edit menu; FileName is the model file and ER
    /// the model that the controller serves.
    /// </summary>
    public abstract class CerHasMenu
    {
        private string _fileName;
        private EntityRelationship _er;
        private ContextMenuStrip _mnuEdit;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public EntityRelationship ER
        {
            get { return _er; }
            set { _er = value; }
        }

        public ContextMenuStrip MnuEdit
        {
            get { return _mnuEdit; }
            set { _mnuEdit = value; }
        }

        public abstract void InitEdit();

        public abstract void ShowEditMenu(Point p);
    }
}
