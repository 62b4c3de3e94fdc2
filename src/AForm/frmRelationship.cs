/*
 * Builds or edits a relationship between two entities, with a min/max cardinality for each side.
 * Load calls Init, which uses the static relationship field to choose a mode: null sets up a blank
 * form, and non-null loads that relationship for editing. OK runs Execute, which checks the input
 * with GetError. It then either creates the relationship, its two cards and their anchor points
 * (SetNew), or rewrites the name and cardinalities of the existing one (SetEdit). Every control
 * change refreshes a one-line preview through GetText. The inherited er holds the diagram's name
 * lists and drawing form, and the second constructor sets it before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lanreVo.AForm
{
    public class frmRelationship : frmDialogForm, IShape.IDialogForm
    {
        /// <summary>
        /// Static, so every instance shares it. Callers set it before showing the form to edit that
        /// relationship. SetNew and SetEdit reset it to null, so the next dialog opens in create
        /// mode unless it is set again.
        /// </summary>
        public static Shape.erRelationShip relationship = null;

        #region 属性

        private Button btCancel;
        private Button btOk;
        private Label lblText;
        private GroupBox groupBox3;
        private NumericUpDown num2min;
        private GroupBox groupBox1;
        private NumericUpDown num1min;
        private GroupBox groupBox4;
        private CheckBox chk2;
        private NumericUpDown num2max;
        private GroupBox groupBox2;
        private CheckBox chk1;
        private NumericUpDown num1max;
        protected ComboBox cmbB2;
        protected ComboBox cmbB1;
        public TextBox txtName;
        public Label label6;

        #endregion 属性

         #region 构造器
		/// <summary>
		/// Empty construction
		/// </summary>
        public frmRelationship()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Default construction when given a entity
		/// </summary>
        public frmRelationship(CShape.EntityRelationship er)
        {
            // Assigned through the base class, so the context is shared and already in place when
            // Load reaches Init and LoadInitCombobox.
            frmDialogForm.er = er;
            InitializeComponent();
        }
        #endregion 构造器

        #region 方法

		///<summary>
		///To get the info of a existing relationship
        ///</summary>
        private void Init()
        {
            // LoadInitCombobox only appends, so both lists are emptied here first to avoid
            // duplicate names when the dialog is reused.
            cmbB1.Items.Clear();
            cmbB2.Items.Clear();
            if (relationship == null)
                InitNew();
            else
                InitEdit();
        }

		///<summary>
		///To get a info of a relationship 
        ///</summary>
        private void Execute()
        {
            // A null result means the input passed; any other value is the message to show, and
            // the dialog stays open so the user can correct it.
            string error = GetError();
            if (error == null)
            {
                if (relationship == null)
                    SetNew();
                else
                    SetEdit();
                // Closes only on success; both Set methods have already cleared relationship by
                // this point.
                this.Close();
            }
            else
                MessageBox.Show(error);
        }

		///<summary>
		///To show the text of a Relationship
        ///</summary>
        private void GetText()
        {

            // The preview is shown only while OK is enabled, so it follows the name rule in
            // txtName_TextChanged.
            if (btOk.Enabled)
            {
                lblText.Visible = true;
                // With cmbB1 "A", min 0, max checked, name "owns", min 1, max 3 and cmbB2 "B", the
                // preview reads A(0,N)------<owns>------(1,3)B.
                lblText.Text = cmbB1.Text + "(" + GetMin1() + "," + GetMax1() + ")------<" + txtName.Text.Trim() + ">------(" + GetMin2() + "," + GetMax2() + ")" + cmbB2.Text;
            }
            else
                lblText.Visible = false;
        }

        #region Get
		///<summary>
		///To get the min1 of a Relationship
        ///</summary>
        public string GetMin1()
        {
            return num1min.Value.ToString(); 
        }

		///<summary>
		///To get the max1 of a Relationship
        ///</summary>
        public string GetMax1()
        {
            // A checked box means an unbounded maximum, stored as the literal "N". Otherwise the
            // spinner value is used, and the designer keeps it at 1 or more.
            if (chk1.Checked)
                return "N";
            else
                return num1max.Value.ToString();
        }

		///<summary>
		///To get the min2 of a Relationship
        ///</summary>
        public string GetMin2()
        {
            return num2min.Value.ToString();
        }

		///<summary>
		///To get the max2 of a Relationship
        ///</summary>
        public string GetMax2()
        {
            if (chk2.Checked)
                return "N";
            else
                return num2max.Value.ToString();
        }

		///<summary>
		///To get the errors of Relationship
        ///</summary>
        public string GetError()
        {
            string name = txtName.Text.Trim();
            if (name.Length < 1)
                return "The name is sort.";

            // The name must not match any entity, weak entity, relationship or attribute name
            // already in er. The first match decides the message.
            foreach (string s in er.EntityNames)
                if (name == s)
                    return "This name existed.";
            foreach (string s in er.WeakEntityNames)
                if (name == s)
                    return "This name existed.";
            // The relationship being edited may keep its own name; every other relationship name
            // still counts as a clash.
            foreach (string s in er.RelationshipNames)
                if ((name == s) && (relationship == null ||
                    (relationship != null && name != relationship.Text)))
                    return "This name existed.";
            foreach (string s in er.AttributeNames)
                if (name == s)
                    return "This name existed.";
            // Both combos start on the first item, so a new relationship is rejected until the
            // second entity is changed.
            if (cmbB1.Text == cmbB2.Text)
                return "To chose two different entities.";

            return null;
        }
        #endregion Get

        #region Set

		///<summary>
		///Set a Relationshi
        ///</summary>
        public void SetNew()
        {
            // The combo texts are entity names, and GetParent turns each into the shape the new
            // card will hang from.
            Shape.MainShape mainShape1 = er.GetParent(cmbB1.Text);
            Shape.MainShape mainShape2 = er.GetParent(cmbB2.Text);

            // When an end is itself a relationship shape, its CountEntity grows by one for the new
            // link.
            if (mainShape1 is Shape.erRelationShip)
            {
                (mainShape1 as Shape.erRelationShip).CountEntity++;
            }
            if (mainShape2 is Shape.erRelationShip)
            {
                (mainShape2 as Shape.erRelationShip).CountEntity++;
            }
            // The cards sit 30 px left of the click point and 110 px right of it. A click at
            // (200,100) puts them at (170,100) and (310,100).
            int x =er.MyForm.CurrentPoint.X-30;
            int x2 = x + 140;
            int y = er.MyForm.CurrentPoint.Y;

            Shape.erRelationShip newRelationship;
            er.CreateRelationShip(out newRelationship);
            newRelationship.Text = txtName.Text.Trim();
            newRelationship.Size = new Size(80, 60);
            // Each read of currentID hands out the next id: the relationship and its two cards get
            // three ids in a row.
            newRelationship.Id = er.currentID;
            newRelationship.Location = er.MyForm.CurrentPoint;
            newRelationship.IsNew = true;

            // Cleared only after Text has been copied into newRelationship.
            txtName.Clear();

            Shape.erCard card = new lanreVo.Shape.erCard();
            card.Min = GetMin1();
            card.Max = GetMax1();
            card.Id = er.currentID;
            card.Location = new Point(x, y);
            card.IsNew = true;
            Point p = mainShape1.GetCenterPoint();
             Shape.erPoint erP = new lanreVo.Shape.erPoint();
             // The anchor point lies halfway between the card and its owner's centre. A card at
             // (170,100) with owner centre (50,40) gives ((170+50)/2, (100+40)/2) = (110,70).
             erP.Location = new Point((x + p.X) / 2, (y + p.Y) / 2);
            card.MyPoint = erP;
            card.MyOwner = mainShape1;
            card.SameViews.Add(erP);
            newRelationship.Cards.Add(card);
            newRelationship.SameViews.Add(card);

            Shape.erCard card2 = new lanreVo.Shape.erCard();
            card2.Min = GetMin2();
            card2.Max = GetMax2();
            card2.Id = er.currentID;
            card2.Location = new Point(x2, y);
            card2.IsNew = true;
            p = mainShape2.GetCenterPoint();
            Shape.erPoint erP2 = new lanreVo.Shape.erPoint();
             erP2.Location= new Point((x2 + p.X) / 2, (y + p.Y) / 2);
             card2.MyOwner = mainShape2;
             card2.SameViews.Add(erP2);
             card2.MyPoint = erP2;
             newRelationship.Cards.Add(card2);
             newRelationship.SameViews.Add(card2);

             // The subclass hook runs after both cards are attached but before anything is
             // registered with er or the drawing form.
             UpdateMore(ref newRelationship);
             er.RelationshipNames.Add(newRelationship.Text);
             // Five shapes are added to the form: the relationship, both cards and both anchor
             // points. Only the relationship goes into er.Relationships.
             er.MyForm.Shapes.Add(newRelationship);
             er.MyForm.Shapes.Add(card);
             er.MyForm.Shapes.Add(card2);
             er.MyForm.Shapes.Add(card.MyPoint);
             er.MyForm.Shapes.Add(card2.MyPoint);
             er.Relationships.Add(newRelationship);

            relationship = null;
            er.MyForm.Invalidate();
              
          }
        
		///<summary>
		///Set a Relationshi
        ///</summary>
        public void SetEdit()
        {
            String name = txtName.Text.Trim();
            if (name != relationship.Text)
            {
                // The name list is updated only when the name has changed.
                er.RelationshipNames.Add(name);
                er.RelationshipNames.Remove(relationship.Text);
            }
            relationship.Text = name;
            relationship.Cards[0].Min = GetMin1();
            relationship.Cards[0].Max = GetMax1();
            relationship.Cards[1].Min = GetMin2();
            relationship.Cards[1].Max = GetMax2();
            // relationship is passed by ref, so an override can work on the static instance before
            // it is cleared on the next line.
            UpdateMore(ref relationship);
            relationship = null;
            er.MyForm.Invalidate();
        }
        #endregion Set

        #region Load

		/// <summary>
		///Set the info of a new entity
        /// </summary>
        public void InitNew()
        {
            cmbB1.Enabled = true;
            cmbB2.Enabled = true;
            txtName.Clear();
            // OK stays disabled until txtName_TextChanged accepts a name. Clearing the name on the
            // line above already hides the preview through that handler.
            btOk.Enabled = false;

            LoadInitCombobox();
            if (cmbB1.Items.Count > 0)
                cmbB1.SelectedIndex = 0;
            if (cmbB2.Items.Count > 0)
                cmbB2.SelectedIndex = 0;

            num1min.Value = 0;
            num1max.Enabled = true;
            num1max.Value = 1;
            chk1.Checked = false;

            num2min.Value = 0;
            num2max.Enabled = true;
            num2max.Value = 1;
            chk2.Checked = false;
        }

		///<summary>
		///initiate a change
        ///</summary>
        public void InitEdit()
        {
            txtName.Text = relationship.Text;
            LoadInitCombobox();
            cmbB1.Text = relationship.Cards[0].MyOwner.Text;
            cmbB2.Text = relationship.Cards[1].MyOwner.Text;
            // In edit mode the two ends are fixed; only the name and cardinalities can change.
            cmbB1.Enabled = false;
            cmbB2.Enabled = false;

            num1min.Value = int.Parse(relationship.Cards[0].Min);
            num2min.Value = int.Parse(relationship.Cards[1].Min);
            // Setting the check box raises its CheckedChanged only when the value changes, and
            // that handler is what disables the matching max spinner.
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
        }

		///<summary>
		///to init the first combobox
        ///</summary>
        public virtual void LoadInitCombobox()
        {
            // Both lists get the same items in the same order: entities first, then weak entities.
            // Relationships are not offered here; subclasses can override this to add more.
            foreach (string s in er.EntityNames)
            {
                cmbB1.Items.Add(s);
                cmbB2.Items.Add(s);
            }

            foreach (string s in er.WeakEntityNames)
            {
                cmbB1.Items.Add(s);
                cmbB2.Items.Add(s);
            }
        }

		///<summary>
		///update
        ///</summary>
        public virtual void UpdateMore(ref Shape.erRelationShip relationship)
        {
        }
        #endregion Load

        #endregion private方法

        #region 时间控制


        /// <summary>
        /// Shared by all four spinners and by both combos' SelectedIndexChanged, so any change
        /// redraws the preview.
        /// </summary>
        private void num_ValueChanged(object sender, EventArgs e)
        {
            GetText();
        }

        private void chk1_CheckedChanged(object sender, EventArgs e)
        {
            if (chk1.Checked)
                num1max.Enabled = false;
            else
                num1max.Enabled = true;
            GetText();
        }

        private void chk2_CheckedChanged(object sender, EventArgs e)
        {
            if (chk2.Checked)
                num2max.Enabled = false;
            else
                num2max.Enabled = true;
            GetText();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // A trimmed name must be longer than one character before OK is enabled.
            if (txtName.Text.Trim().Length > 1)
                btOk.Enabled = true;
            else
                btOk.Enabled = false;
            // The preview follows OK, so it is refreshed or hidden either way.
            GetText();
        }

        private void frmRelationship_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            // Init runs on Load, not in the constructor, so relationship and er can still be set
            // after the form is created.
            Init();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void cmbB1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed keys are swallowed, so entities can only be picked from the list.
            e.Handled = true;
        }

        private void cmbB2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbB1_Validating(object sender, CancelEventArgs e)
        {
            // Text that is not in the list falls back to the first item, when there is one.
            if (cmbB1.Items.IndexOf(cmbB1.Text) == -1 && cmbB1.Items.Count > 0)
                cmbB1.SelectedIndex = 0;
        }

        private void cmbB2_Validating(object sender, CancelEventArgs e)
        {
            if (cmbB2.Items.IndexOf(cmbB2.Text) == -1 && cmbB2.Items.Count > 0)
                cmbB2.SelectedIndex = 0;
        }

		///<summary>
		///Set the component of a form of relationship
        ///</summary>
    
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container if one was created, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. OK starts disabled and the
        /// preview starts hidden, and both max spinners have a minimum of 1 while the min spinners
        /// keep the control's default of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.cmbB2 = new System.Windows.Forms.ComboBox();
            this.cmbB1 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.num2min = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num1min = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.num2max = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.num1max = new System.Windows.Forms.NumericUpDown();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num2min)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num1min)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num2max)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num1max)).BeginInit();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(177, 149);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(156, 20);
            this.txtName.TabIndex = 49;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(133, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 48;
            this.label6.Text = "Name:";
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(263, 190);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 28);
            this.btCancel.TabIndex = 47;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Enabled = false;
            this.btOk.Location = new System.Drawing.Point(131, 190);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 28);
            this.btOk.TabIndex = 46;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 98);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(423, 35);
            this.lblText.TabIndex = 43;
            this.lblText.Text = "label4";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.Visible = false;
            // 
            // cmbB2
            // 
            this.cmbB2.FormattingEnabled = true;
            this.cmbB2.Location = new System.Drawing.Point(245, 12);
            this.cmbB2.Name = "cmbB2";
            this.cmbB2.Size = new System.Drawing.Size(190, 21);
            this.cmbB2.TabIndex = 42;
            this.cmbB2.Validating += new System.ComponentModel.CancelEventHandler(this.cmbB2_Validating);
            this.cmbB2.SelectedIndexChanged += new System.EventHandler(this.num_ValueChanged);
            this.cmbB2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbB2_KeyPress);
            // 
            // cmbB1
            // 
            this.cmbB1.FormattingEnabled = true;
            this.cmbB1.Location = new System.Drawing.Point(16, 12);
            this.cmbB1.Name = "cmbB1";
            this.cmbB1.Size = new System.Drawing.Size(201, 21);
            this.cmbB1.TabIndex = 41;
            this.cmbB1.Validating += new System.ComponentModel.CancelEventHandler(this.cmbB1_Validating);
            this.cmbB1.SelectedIndexChanged += new System.EventHandler(this.num_ValueChanged);
            this.cmbB1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbB1_KeyPress);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.num2min);
            this.groupBox3.Location = new System.Drawing.Point(259, 44);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(55, 41);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "min";
            // 
            // num2min
            // 
            this.num2min.Location = new System.Drawing.Point(8, 16);
            this.num2min.Name = "num2min";
            this.num2min.Size = new System.Drawing.Size(39, 20);
            this.num2min.TabIndex = 0;
            this.num2min.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.num1min);
            this.groupBox1.Location = new System.Drawing.Point(34, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(55, 46);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "min";
            // 
            // num1min
            // 
            this.num1min.Location = new System.Drawing.Point(6, 17);
            this.num1min.Name = "num1min";
            this.num1min.Size = new System.Drawing.Size(46, 20);
            this.num1min.TabIndex = 0;
            this.num1min.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chk2);
            this.groupBox4.Controls.Add(this.num2max);
            this.groupBox4.Location = new System.Drawing.Point(320, 44);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(95, 41);
            this.groupBox4.TabIndex = 38;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "max";
            // 
            // chk2
            // 
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(57, 16);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(34, 17);
            this.chk2.TabIndex = 1;
            this.chk2.Text = "N";
            this.chk2.UseVisualStyleBackColor = true;
            this.chk2.CheckedChanged += new System.EventHandler(this.chk2_CheckedChanged);
            // 
            // num2max
            // 
            this.num2max.Location = new System.Drawing.Point(6, 15);
            this.num2max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num2max.Name = "num2max";
            this.num2max.Size = new System.Drawing.Size(45, 20);
            this.num2max.TabIndex = 0;
            this.num2max.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num2max.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chk1);
            this.groupBox2.Controls.Add(this.num1max);
            this.groupBox2.Location = new System.Drawing.Point(95, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(90, 46);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "max";
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(55, 18);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(34, 17);
            this.chk1.TabIndex = 1;
            this.chk1.Text = "N";
            this.chk1.UseVisualStyleBackColor = true;
            this.chk1.CheckedChanged += new System.EventHandler(this.chk1_CheckedChanged);
            // 
            // num1max
            // 
            this.num1max.Location = new System.Drawing.Point(6, 17);
            this.num1max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num1max.Name = "num1max";
            this.num1max.Size = new System.Drawing.Size(43, 20);
            this.num1max.TabIndex = 0;
            this.num1max.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num1max.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // frmRelationship
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 230);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.cmbB2);
            this.Controls.Add(this.cmbB1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmRelationship";
            this.Text = "Relationship";
            this.Load += new System.EventHandler(this.frmRelationship_Load);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num2min)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num1min)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num2max)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num1max)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
	//end frmRelationship-class 
