/*
 * TimeER popup for composite attributes. It adds a timestamp combo that cannot be typed into. On
 * load it lists None, VT, TT and BT, then preselects the timestamp of the attribute held in the
 * base form's static compositeAttribute. UpdateMore writes the choice back, storing None as null.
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
using lanreVo.EER;
using lanreVo.CShape;

namespace lanreVo.TimeER
{
    public partial class frmCompositeAttribute : lanreVo.AForm.frmCompositeAttribute
    {
      
        public frmCompositeAttribute()
        {
            InitializeComponent();
        }
        public frmCompositeAttribute(CShape.EntityRelationship er) : base(er)
        {
            InitializeComponent();
        }

        

        public override void UpdateMore(ref erCompositeAttribute attribute)
        {
            timeerCompositeAttribute tattribute = (timeerCompositeAttribute)attribute;
            // Index 0 is None, so choosing it clears the timestamp. Any other choice stores the
            // shown code, for example "VT".
            if (cmbTime.SelectedIndex == 0)
                tattribute.Timestamp = null;
            else tattribute.Timestamp = cmbTime.Text;
        }

        private void frmCompositeAttribute_Load(object sender, EventArgs e)
        {
           
                cmbTime.Items.Clear();
                cmbTime.Items.AddRange(new string[] { "None", "VT", "TT", "BT" });
                cmbTime.SelectedIndex = 0;
                // When the static compositeAttribute is null, None stays selected.
                if (lanreVo.AForm.frmCompositeAttribute.compositeAttribute != null)
                {
                    timeerCompositeAttribute tAttribute = (timeerCompositeAttribute)lanreVo.AForm.frmCompositeAttribute.compositeAttribute;
                    if (tAttribute.Timestamp != null)
                    {
                        // Setting Text to a listed code selects that item.
                        cmbTime.Text = tAttribute.Timestamp;
                    }
                }
            
        }

        private void cmbTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is swallowed, so the value can only be picked from the list.
            e.Handled = true;
        }

        private void cmbTime_Validating(object sender, CancelEventArgs e)
        {
            // Text that is not one of the listed codes falls back to index 0, None.
            if (cmbTime.Items.IndexOf(cmbTime.Text) == -1) cmbTime.SelectedIndex = 0;
        }
    }
}
