/*
 * TimeER popup for n-ary relationships, with a timestamp combo. Its codes are None, VT, LS, TT, BT
 * and LT, which covers every code offered by the entity and composite attribute forms. Load
 * preselects the relationship's stored code from the base form's static relationship field.
 * UpdateMore writes the choice back, with None saved as null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using lanreVo.AForm;
using lanreVo.ERER;
using lanreVo.Shape;
using lanreVo.XML;
using lanreVo.CShape;
namespace lanreVo.TimeER
{
    public partial class frmNaryRelationship : lanreVo.AForm.frmNaryRelationship
    {

        public frmNaryRelationship()
        {
            InitializeComponent();
        }

        public frmNaryRelationship(CShape.EntityRelationship er) : base(er)
        {
            InitializeComponent();
        }
        public override void UpdateMore(ref lanreVo.Shape.erRelationShip relationship)
        {
            timeerRelationShip tRelationship = (timeerRelationShip)relationship;
            // Index 0 is None and sets Timestamp to null. Any other index stores cmbTime.Text.
            if (cmbTime.SelectedIndex == 0)
                tRelationship.Timestamp = null;
            else tRelationship.Timestamp = cmbTime.Text;
        }

        private void frmNaryRelationship_Load(object sender, EventArgs e)
        {
            
                cmbTime.Items.Clear();
                cmbTime.Items.AddRange(new string[] { "None", "VT", "LS", "TT", "BT","LT" });
                cmbTime.SelectedIndex = 0;
                // A null static relationship keeps None. Otherwise the cast requires a
                // timeerRelationShip.
                if (lanreVo.AForm.frmNaryRelationship.relationship != null)
                {
                    timeerRelationShip tRelationship = (timeerRelationShip)lanreVo.AForm.frmNaryRelationship.relationship;
                    if (tRelationship.Timestamp != null)
                    {
                        cmbTime.Text = tRelationship.Timestamp;
                    }
                }
            
        }

        private void cmbTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses are discarded, so the combo acts as a pick-only list.
            e.Handled = true;
        }

        private void cmbTime_Validating(object sender, CancelEventArgs e)
        {
            // Text that matches no item resets to None. For example, an empty text with IndexOf
            // returning -1 gives index 0.
            if (cmbTime.Items.IndexOf(cmbTime.Text) == -1) cmbTime.SelectedIndex = 0;
        }

    }
}
