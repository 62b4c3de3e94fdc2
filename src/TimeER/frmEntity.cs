/*
 * TimeER popup for entities. It adds a timestamp combo to the base form with None, LS, TT and LT.
 * Load preselects the code of the entity held in the base form's static entity field. UpdateMore
 * stores the chosen code on the timeerEntity, or null when None is chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using lanreVo.AForm;
using lanreVo.Shape;
using lanreVo.XML;
using lanreVo.ERER;
using lanreVo.IShape;
using lanreVo.CShape;
using lanreVo.EER;
namespace lanreVo.TimeER
{
    public partial class frmEntity : lanreVo.AForm.frmEntity
    {
        public frmEntity()
        {
            InitializeComponent();
        }
        public frmEntity( CShape.EntityRelationship er) : base(er)
        {
            InitializeComponent();
        }

        public override void UpdateMore(ref erEntity entity)
        {
            timeerEntity tentity = (timeerEntity)entity;
            // Index 0 is None and clears Timestamp. Any other index stores the code text, such as
            // "LS".
            if (cmbTime.SelectedIndex == 0)
                tentity.Timestamp = null;
            else tentity.Timestamp = cmbTime.Text;
        }

        private void frmEntity_Load(object sender, EventArgs e)
        {
          
                cmbTime.Items.Clear();
                cmbTime.Items.AddRange(new string[] { "None", "LS", "TT", "LT" });
                cmbTime.SelectedIndex = 0;
                // A null static entity leaves None selected. Otherwise it must be a timeerEntity
                // for the cast to work.
                if (lanreVo.AForm.frmEntity.entity != null)
                {
                    timeerEntity tentity = (timeerEntity)lanreVo.AForm.frmEntity.entity;
                    if (tentity.Timestamp != null)
                    {
                        cmbTime.Text = tentity.Timestamp;
                    }
                }
            
        }

      

        private void cmbTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked, so only the listed codes can be chosen.
            e.Handled = true;
        }

        private void cmbTime_Validating(object sender, CancelEventArgs e)
        {
            // Unknown text, for example "VT", which is not in this list, resets the selection to
            // None.
            if (cmbTime.Items.IndexOf(cmbTime.Text) == -1) cmbTime.SelectedIndex = 0;
        }

    }
}
