using System.Windows.Forms;
using lanreVo.CShape;

namespace lanreVo.AForm
{
    /// <summary>
    /// Base of the add/edit dialogs. er is static, so every dialog works on the model whose
    /// controllers built it last.
    /// </summary>
    public class frmDialogForm : Form
    {
        public static EntityRelationship er;
    }
}
