/*
 * Creates or edits a recursive relationship: one relationship shape with two cardinality cards,
 * both owned by the same entity. The static relationship field picks the mode, null meaning a new
 * relationship and anything else meaning that relationship is edited. On load the dialog centres
 * itself and fills its controls; typing enables OK once the name and both role fields have text.
 * OK validates the name with GetError, then writes the values through SetNew or SetEdit and
 * closes. Both save paths set relationship back to null, so the next opening defaults to creating
 * a new one.
 */
using System.Collections.Generic;
using lanreVo.Shape;
using lanreVo.CShape;
using System;
using System.Windows.Forms;

namespace lanreVo.AForm
{
    public partial class frmRecursiveRelationship : frmDialogForm, lanreVo.IShape.IDialogForm
    {
        /// <summary>
        /// Shared by all instances of the dialog: a caller sets it before showing the dialog to
        /// edit an existing relationship.
        /// </summary>
        public static erRelationShip relationship = null;

        public frmRecursiveRelationship()
        {
            InitializeComponent();
        }

        public frmRecursiveRelationship(EntityRelationship er)
        {
            // Stored in a static field, so the parameterless constructor uses whatever diagram was
            // set last.
            frmRecursiveRelationship.er = er;
            InitializeComponent();
        }
        private void Init()
        {
            if (relationship == null)
                InitNew();
            else InitEdit();
        }
        private void Execute()
        {
            // A null result means the name is valid; otherwise the message is shown and the dialog
            // stays open.
            string error = GetError();
            if (error == null)
            {
                if (relationship == null)
                    SetNew();
                else SetEdit();
                this.Close();
            }
            else MessageBox.Show(error);
        }
        /// <summary>
        /// Called after the cards are filled and, in SetNew, before any shape is registered, so an
        /// override sees the complete relationship.
        /// </summary>
        public virtual void UpdateMore(ref erRelationShip relationship)
        { }

        /// <summary>
        /// The trimmed name may not match any entity, weak entity, relationship or attribute name,
        /// compared exactly and case-sensitively.
        /// </summary>
        public string GetError()
        {
            string name = txtName.Text.Trim();
            if (name.Length < 1)
                return "The name is sort.";

            foreach (string i in er.EntityNames)
                if (name == i)
                    return "This name existed.";
            foreach (string i in er.WeakEntityNames)
                if (name == i)
                    return "This name existed.";
            // While editing, matching the edited relationship's own current name is allowed, so
            // saving without a rename passes.
            foreach (string i in er.RelationshipNames)
                if (name == i && relationship == null)
                    return "This name existed.";
                else if (name == i && relationship != null && name != relationship.Text)
                    return "This name existed.";
            foreach (string i in er.AttributeNames)
                if (name == i)
                    return "This name existed.";

            return null;
        }

        public void SetNew()
        {
            MainShape entity = frmEntity.entity;
            // Example: CurrentPoint (200,100) gives x1 = 170, x2 = 310 and y = 100, so the two
            // cards sit 140 pixels apart on the click row.
            int x1 = er.MyForm.CurrentPoint.X - 30;
            int x2 = x1 + 140;
            int y = er.MyForm.CurrentPoint.Y;

            erRelationShip re = null;
            er.CreateRelationShip(out re);
            re.Text = txtName.Text.Trim();
            re.Size = new System.Drawing.Size(80, 60);
            re.Id = er.currentID;
            re.Location = er.MyForm.CurrentPoint;
            re.IsNew = true;
            txtName.Clear();


                erCard card = new erCard();
                card.RoleName = txtRole1.Text;
                card.Min = getMin1();
                card.Max = getMax1();
                card.Id = er.currentID;
                card.Location = new System.Drawing.Point(x1, y);
                card.IsNew = true;

                System.Drawing.Point entityCenter = entity.GetCenterPoint();

                erPoint point = new erPoint();
                // Each card's point is the midpoint between the card and the entity centre, with
                // integer division: card (170,100) and centre (240,300) give (205,200).
                point.Location = new System.Drawing.Point((x1 + entityCenter.X) / 2, (y + entityCenter.Y) / 2);
                card.MyPoint = point;
                // Both cards get the same owner, frmEntity.entity, which makes the relationship
                // recursive.
                card.MyOwner = entity;
                card.SameViews.Add(point);

                re.Cards.Add(card);
                re.SameViews.Add(card);
            
                erCard card2 = new erCard();
                card2.RoleName = txtRole2.Text;
                card2.Min = getMin2();
                card2.Max = getMax2();
                card2.Id = er.currentID;
                card2.Location = new System.Drawing.Point(x2, y);
                card2.IsNew = true;

                entityCenter = entity.GetCenterPoint();

                erPoint point2 = new erPoint();
                point2.Location = new System.Drawing.Point((x2 + entityCenter.X) / 2, (y + entityCenter.Y) / 2);
                card2.MyOwner = entity;
                card2.SameViews.Add(point2);
                card2.MyPoint = point2;

                re.Cards.Add(card2);
                re.SameViews.Add(card2);
            
            // Adding to the shape list after UpdateMore means any change made there is part of
            // what gets drawn.
            UpdateMore(ref re);

            er.RelationshipNames.Add(re.Text);
            er.MyForm.Shapes.Add(re);
            er.MyForm.Shapes.Add(card);
            er.MyForm.Shapes.Add(card2);
            er.MyForm.Shapes.Add(card.MyPoint);
            er.MyForm.Shapes.Add(card2.MyPoint);
            er.Relationships.Add(re);
            relationship = null;
            er.MyForm.Invalidate();
        }
        public void SetEdit()
        {
            string name = txtName.Text.Trim();
            // A rename swaps the old name for the new one in the name list; an unchanged name
            // leaves the list as it is.
            if (name != relationship.Text)
            {
                er.RelationshipNames.Add(name);
                er.RelationshipNames.Remove(relationship.Text);
            }
            relationship.Text = name;
            // Index 0 is role 1 and index 1 is role 2, the same order in which SetNew adds the
            // cards.
            relationship.Cards[0].RoleName = txtRole1.Text;
            relationship.Cards[0].Min = getMin1();
            relationship.Cards[0].Max = getMax1();
            relationship.Cards[1].RoleName = txtRole2.Text;
            relationship.Cards[1].Min = getMin2();
            relationship.Cards[1].Max = getMax2();
            UpdateMore(ref relationship);
            relationship = null;
            er.MyForm.Invalidate();
        }

        public void InitNew()
        {
            txtName.Clear();
            btOK.Enabled = false;
            // New relationships start at min 0 and max 1, with the N box cleared.
            num1min.Value = 0;
            num1max.Enabled = true;
            num1max.Value = 1;
            chk1.Checked = false;
            num2min.Value = 0;
            num2max.Enabled = true;
            num2max.Value = 1;
            chk2.Checked = false;
        }
        public void InitEdit()
        {
            txtName.Text = relationship.Text;
            // Cardinalities are stored as strings, so they are parsed back; a Max of "N" checks
            // the box and leaves the numeric max untouched.
            num1min.Value = int.Parse(relationship.Cards[0].Min);
            num2min.Value = int.Parse(relationship.Cards[1].Min);
            if (relationship.Cards[0].Max == "N")
                chk1.Checked = true;
            else
            {
                num1max.Value = int.Parse(relationship.Cards[0].Max);
                chk1.Checked = false;
            }
            if (relationship.Cards[1].Max == "N")
                chk2.Checked = true;
            else
            {
                num2max.Value = int.Parse(relationship.Cards[1].Max);
                chk2.Checked = false;
            }
            txtRole1.Text = relationship.Cards[0].RoleName;
            txtRole2.Text = relationship.Cards[1].RoleName;
        }

        /// <summary>
        /// The getters turn the controls into the strings kept on the cards; a max reads "N"
        /// whenever its box is checked.
        /// </summary>
        public string getMin1()
        {
            return num1min.Value.ToString();
        }
        public string getMin2()
        {
            return num2min.Value.ToString();
        }
        public string getMax1()
        {
            if (chk1.Checked)
                return "N";
            else return num1max.Value.ToString();
        }
        public string getMax2()
        {
            if (chk2.Checked)
                return "N";
            else return num2max.Value.ToString();
        }
        private void GetText()
        {
            // The preview is only rebuilt while OK is enabled. Example: roles "boss" and "staff",
            // name "manages", (0,N) and (1,1) give "boss(0,N)  ------<manages>------  (1,1)staff".
            if (btOK.Enabled)
            {
                lblText.Text = txtRole1.Text.Trim() + "(" + getMin1() + "," + getMax1() + ")  ------<" + txtName.Text.Trim() + ">------  (" + getMin2() + "," + getMax2() + ")" + txtRole2.Text.Trim();
            }
        }

        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            GetText();
        }

        private void Text_Changed(object sender, EventArgs e)
        {
            // Each of the three fields needs at least two non-space characters before OK is
            // enabled and the preview shown.
            if (txtName.Text.Trim().Length > 1 && txtRole1.Text.Trim().Length > 1 && txtRole2.Text.Trim().Length > 1)
            {

                btOK.Enabled = true;
                GetText();

                lblText.Visible = true;
            }
            else
            {
                btOK.Enabled = false;
                lblText.Visible = false;
            }
        }
        
        private void frmRecursiveRelationship_Load(object sender, EventArgs e)
        {
            // Init runs on Load, after the controls exist, so the mode is chosen from relationship
            // as it stands when the dialog opens.
            CenterToScreen();
            Init();
        }

        private void chk1_CheckedChanged(object sender, EventArgs e)
        {
            // The numeric max keeps its value while disabled, but getMax1 reports "N" as long as
            // the box stays checked.
            if (chk1.Checked)
                num1max.Enabled = false;
            else num1max.Enabled = true;
            GetText();
        }

        private void chk2_CheckedChanged(object sender, EventArgs e)
        {
            if (chk2.Checked)
                num2max.Enabled = false;
            else num2max.Enabled = true;
            GetText();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closing here saves nothing and leaves the static relationship as it was set.
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Execute();
        }



    }
}
