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
            /// Adds the name of every relationship of the shared dialog model to both B combo boxes,
            /// after the base entries. Identifying relationships of weak entities are not in
            /// Relationships and cannot be an end.
            /// </summary>
            public override void LoadInitCombobox()
            {
                base.LoadInitCombobox();
                foreach (lanreVo.Shape.erRelationShip re in lanreVo.AForm.frmDialogForm.er.Relationships)
                {
                    this.cmbB1.Items.Add(re.Text);
                    this.cmbB2.Items.Add(re.Text);
                }
            }
    }
}
