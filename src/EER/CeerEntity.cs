/*
 * Adds specialization and union handling to the ER entity controller. The constructor builds a
 * CeerUnion and a CeerSpec for the same file and diagram. InitAdd puts a separator and two entries
 * at the end of the base Add menu; each entry sets the matching static form field to null and
 * shows that controller's dialog modally. GetRelationship keeps any message from the base check
 * and only scans specializations and unions when the base check returns null.
 */
using System;
using lanreVo.Shape;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.CShape;
using lanreVo.AForm;

namespace lanreVo.EER
{
    public class CeerEntity : CerEntity
    {
        #region thuoc tinh

        /// <summary>
        /// Set only by the two-argument constructor; the parameterless constructor leaves both
        /// controllers null.
        /// </summary>
        public CeerUnion myCeerUnion;
        public CeerSpec myCeerSpec;
        private eerDrawKT kt = new eerDrawKT();
        #endregion


        #region hàm tạo
        public CeerEntity() { }
        public CeerEntity(string filename, EntityRelationship er) : base(filename, er) 
        {
            myCeerUnion = new CeerUnion(filename, er);
            myCeerSpec = new CeerSpec(filename, er);
        }
        #endregion

        public override void InitAdd()
        {
           // The base items are added first, so the separator and the two new entries always sit
           // at the end of MnuAdd.
           base.InitAdd();
            ToolStripSeparator st = new ToolStripSeparator();
            MnuAdd.Items.Add(st);
            ToolStripMenuItem mn = new ToolStripMenuItem();
            mn.Text = "Add specialization";
            mn.Click += new EventHandler(mnASp_Click);
            MnuAdd.Items.Add(mn);

            ToolStripMenuItem mn1 = new ToolStripMenuItem();
            mn1.Text = "Add union";
            mn1.Click += new EventHandler(mnAUn_Click);
            MnuAdd.Items.Add(mn1);
        }


        /// <summary>
        /// Draws a straight line from p to the centre of en, then has kt draw its marker between
        /// the same two points with the same one-pixel pen; the pen is disposed once both calls
        /// finish.
        /// </summary>
        public override void DrawKT(erEntity en, Point p, Graphics g)
        {
            Pen myPen1 = new Pen(TaggedShape.ForeColor, 1);
            g.DrawLine(myPen1, p, en.GetCenterPoint());
            kt.DrawKT11(g, myPen1, p, en.GetCenterPoint());
            myPen1.Dispose();
        }
        public override string GetRelationship()
        {
            string s = base.GetRelationship();
            erEntity en = frmEntity.entity;
            // The scan runs only when the base check returned null. It returns the removal message
            // if frmEntity.entity is the parent or any child of a specialization, or the child or
            // any parent of a union, and null if none match. For example, an entity that appears
            // only as a union parent passes the specialization loop and is caught in the union
            // loop.
            if (s == null)
            {
                EntityRelationship er = (EntityRelationship)this.ER;
                foreach (eerSpec sp in er.Specs)
                {
                    if (sp.Parent == en)
                        return "Remove of the relationship related to " + en.Text;
                    else
                        foreach (erEntity child in sp.Childs)
                            if (child == en)
                                return "Remove of the relationship related to " + en.Text;
                }
                foreach (eerUnion ui in er.Unions)
                {
                    if (ui.Child == en)
                        return "Remove of the relationship related to " + en.Text;
                    foreach (erEntity parent in ui.Parents)
                        if (parent == en)
                            return "Remove of the relationship related to " + en.Text;
                }
                return null;
            }
            else
                return s;
        }

        private void mnAUn_Click(object sender, EventArgs e)
        {
            frmUnion.union = null;
            CeerUnion.myForm.ShowDialog();
        }

        private void mnASp_Click(object sender, EventArgs e)
        {
            frmSpec.spec = null;
            CeerSpec.myForm.ShowDialog();
        }
    }
}
