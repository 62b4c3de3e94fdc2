using lanreVo.CShape;
namespace lanreVo.EER
{
      public partial class frmRelationship :lanreVo.AForm.frmRelationship
        {
            public frmRelationship()
            {
            }
            public frmRelationship(lanreVo.CShape.EntityRelationship er)
                : base(er)
            {
            }
    
            /// <summary>
            /// Adds every relationship name of the shared dialog model to both B combo boxes, after
            /// the base entries.
            /// </summary>
            public override void LoadInitCombobox()
            {
                base.LoadInitCombobox();
                foreach (string name in lanreVo.AForm.frmDialogForm.er.RelationshipNames)
                {
                    this.cmbB1.Items.Add(name);
                    this.cmbB2.Items.Add(name);
                }
            }
    }
}
