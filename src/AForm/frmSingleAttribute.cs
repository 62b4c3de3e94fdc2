/*
 * A dialog form that creates a new single attribute shape or edits an existing one. Callers set
 * the static fields singleAttribute and myOwner before showing it; a null singleAttribute selects
 * create mode. On Load the form centres itself and fills the controls from defaults or from the
 * attribute. OK runs GetError, then SetNew or SetEdit, which copy the control values into the
 * attribute and close the form. The check box and combo handlers keep the rules: a key is not null
 * and single-valued, and a derived attribute is neither key nor multivalued.
 */
using lanreVo.CShape;
using lanreVo.IShape;
using lanreVo.Shape;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lanreVo.AForm
{
    public class frmSingleAttribute : frmDialogForm,IDialogForm
    {
        private Label label2;
        private TextBox txtDataType;
        private LinkLabel linkLabel1;
        private Label label3;
        public Label label1;
        public TextBox txtName;
        public Button btOK;
        public Button btCancel;
        public CheckBox chckNotNull;
        public ComboBox cmbRefType;
        public CheckBox chckIsKey;
        public CheckBox chckValueType;
        private IContainer components = null;
        /// <summary>
        /// Shared by all instances. SetEdit resets it to null, so the next opening is in create
        /// mode unless the caller sets it again.
        /// </summary>
        public static erSingleAttribute singleAttribute = null;
        /// <summary>
        /// The shape that receives a new attribute. SetNew casts it to SizableShape and picks
        /// Primary_Key when it is an erEntity, Partial_Key otherwise.
        /// </summary>
        public static IHasSingleAttribute myOwner = null;
        /// <summary>
        /// The three reference types, bound to cmbRefType as its DataSource; cmbRefType_Validating
        /// also checks typed text against this list.
        /// </summary>
        private List<string> _refType = new List<string>();
        /// <summary>
        /// One data type dialog shared by all instances; values pass to and from it through the
        /// static frmDataTypeForm.type.
        /// </summary>
        public static frmDataTypeForm DataTypeForm = new frmDataTypeForm();
        public frmSingleAttribute()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores er in the static field of frmDialogForm. The combo is filled only by this
        /// constructor, not by the parameterless one.
        /// </summary>
        public frmSingleAttribute(EntityRelationship er)
        {
            frmDialogForm.er = er;
            InitializeComponent();
            _refType.Add("Not Reference");
            _refType.Add("Derived Attribute");
            _refType.Add("Object Attribute");
            cmbRefType.DataSource = _refType;
        }
        void Init()
        {
            if (singleAttribute == null)
                InitNew();
            else
                InitEdit();

        }
        void Execute()
        {
            // A non-null message keeps the form open and shows the text; null means the input is
            // accepted.
            string err = GetError();
            if (err==null)
            {
                if (singleAttribute == null)
                    SetNew();
                else
                    SetEdit();
                this.Close();
            }
            else
                MessageBox.Show (err);
        }
        /// <summary>
        /// Hook for subclasses. SetNew calls it after the defaults are set but before the attribute
        /// is registered; SetEdit calls it before the name and other fields are overwritten, so the
        /// override still sees the old values there.
        /// </summary>
        public virtual void UpdateMore (ref erSingleAttribute attribute)
        { }
        /// <summary>
        /// The only check here is that the trimmed name is not empty.
        /// </summary>
        public virtual string GetError()
        {
            string name = this.txtName.Text.Trim();
            if (name.Length < 1)
                return "The name is sort.";
            else
                return null;
        }
        public virtual void SetNew()
        {
            erSingleAttribute t;
            er.CreateAttribute(out t);
            t.Text = this.txtName.Text.Trim();
            t.DataType = this.txtDataType.Text;
            t.NotNull = this.chckNotNull.Checked;
            if (this.chckIsKey.Checked == false)
                t.KeyType = "NotIn";
            else
            {
                if (myOwner is erEntity)
                    t.KeyType = "Primary_Key";
                else
                    t.KeyType = "Partial_Key";
            }
            t.RefType = this.cmbRefType.Text;
            t.ValueType = (this.chckValueType.Checked==true)?"Multivalued":"Single_valued";
            t.Size = new Size(80, 60);
            // Takes er.currentID as it stands; nothing here advances it.
            t.Id = er.currentID;
            t.Location = er.MyForm.CurrentPoint;
            t.IsNew = true;
            UpdateMore(ref t);
            // Registration order: the name list, the form's shapes, the owner's lists, then the
            // parent link, and finally Invalidate so the new shape is drawn.
            er.AttributeNames.Add(t.Text);
            er.MyForm.Shapes.Add(t);
            myOwner.SingleAttributes.Add(t);
            myOwner.SameMoves.Add(t);
            ((lanreVo.Shape.SizableShape )myOwner).SameViews.Add(t);
            t.Parent = myOwner;
            er.MyForm.Invalidate();
        }
        public virtual void SetEdit()
        {
            string newName = this.txtName.Text.Trim();
            // The name list changes only when the name does: the new name is added and the old one
            // removed.
            if (newName != singleAttribute.Text)
            {
                er.AttributeNames.Add(newName);
                er.AttributeNames.Remove(singleAttribute.Text);
            }
            
            if (this.chckIsKey.Checked == false)
                singleAttribute.KeyType = "NotIn";
            else
            {
                if (singleAttribute.Parent is erEntity)
                    singleAttribute.KeyType = "Primary_Key";
                else
                    singleAttribute.KeyType = "Partial_Key";
            }
            UpdateMore(ref singleAttribute);
            singleAttribute.Text = newName;
            singleAttribute.DataType = this.txtDataType.Text;
            singleAttribute.NotNull = this.chckNotNull.Checked;
            singleAttribute.RefType = this.cmbRefType.Text;
            singleAttribute.ValueType = (this.chckValueType.Checked == true) ? "Multivalued" : "Single_valued";
            // Clearing the static field ends edit mode for the next use of the dialog.
            singleAttribute = null;
        }
        public virtual void InitNew()
        {
            this.txtName.Clear();
            this.btOK.Enabled = false;
            this.chckIsKey.Checked = false;
            this.chckNotNull.Checked = false;
            this.chckValueType.Checked = false;
            this.cmbRefType.SelectedIndex = 0;
            // A new attribute starts unchecked, with the first reference type and the data type
            // "int".
            this.txtDataType.Text = "int";
        }
        public virtual void InitEdit()
        {
            this.txtName.Text = singleAttribute.Text;
            this.txtDataType.Text = singleAttribute.DataType;
            // The key box is set before Not null, since clearing it also clears Not null.
            if (singleAttribute.KeyType != "NotIn")
                this.chckIsKey.Checked = true;
            else
                this.chckIsKey.Checked = false;
            if (singleAttribute.NotNull == true)
                this.chckNotNull.Checked = true;
            else
                this.chckNotNull.Checked = false;
            if (singleAttribute.ValueType == "Multivalued")
                this.chckValueType.Checked = true;
            else
                this.chckValueType.Checked = false;
            // IndexOf gives -1 when RefType is not among the items, which leaves the combo with no
            // selection.
            this.cmbRefType.SelectedIndex =this.cmbRefType.Items.IndexOf(singleAttribute.RefType);
        }
        private void cmbRefType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing keys stops typing into the combo, so its text normally stays one of the
            // bound entries.
            e.Handled = true;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbRefType_Validating(object sender, CancelEventArgs e)
        {
            // Text outside the three entries falls back to the first, "Not Reference".
            if (_refType.IndexOf(cmbRefType.Text) == -1)
                cmbRefType.SelectedIndex = 0;
        }

        /// <summary>
        /// Also fires when Init sets Checked from code. Unchecking clears Not null but leaves
        /// Multivalued unchecked; it only enables it again.
        /// </summary>
        private void chckIsKey_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chckIsKey.Checked == true)
            {
                this.chckNotNull.Checked = true;
                this.chckNotNull.Enabled = false;
                this.chckValueType.Checked = false;
                this.chckValueType.Enabled = false;
            }
            else
            {
                this.chckNotNull.Checked = false;
                this.chckNotNull.Enabled = true;
                this.chckValueType.Enabled = true;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Seeds the shared dialog with the current text; the text box is read-only, so this
            // link is the only way to change the data type, and the result is copied back only on
            // OK.
            frmDataTypeForm.type = new DataType(txtDataType.Text);
            if (DataTypeForm.ShowDialog() == DialogResult.OK)
            {
                this.txtDataType.Text = frmDataTypeForm.type.FullText;
                
            }
        }

        private void frmSingleAttribute_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            Init();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only names disable OK; GetError repeats the same check.
            if (txtName.Text.Trim().Length < 1)
                this.btOK.Enabled = false;
            else
                this.btOK.Enabled = true;
        }

        private void cmbRefType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A derived attribute can be neither a key nor multivalued.
            // The key box is cleared first, since clearing it enables Multivalued again.
            if (cmbRefType.Text == "Derived Attribute")//当属性为衍生属性时不能为键属性，也不能是复值属性
            {
                this.chckIsKey.Checked = false;
                this.chckIsKey.Enabled = false;
                this.chckValueType.Checked = false;
                this.chckValueType.Enabled = false;
            }
            else
            {
                this.chckValueType.Enabled = true;
                this.chckIsKey.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the controls. The name is limited to 30 characters, and the Cancel button's
        /// DialogResult is Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.chckIsKey = new CheckBox();
            this.chckNotNull = new CheckBox();
            this.label2 = new Label();
            this.txtDataType = new TextBox();
            this.linkLabel1 = new LinkLabel();
            this.label3 = new Label();
            this.cmbRefType = new ComboBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.chckValueType = new CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 99);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(73, 96);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(189, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            // 
            // chckIsKey
            // 
            this.chckIsKey.AutoSize = true;
            this.chckIsKey.Location = new Point(19, 12);
            this.chckIsKey.Name = "chckIsKey";
            this.chckIsKey.Size = new Size(60, 17);
            this.chckIsKey.TabIndex = 2;
            this.chckIsKey.Text = "In keys";
            this.chckIsKey.UseVisualStyleBackColor = true;
            this.chckIsKey.CheckedChanged += new EventHandler(this.chckIsKey_CheckedChanged);
            // 
            // chckNotNull
            // 
            this.chckNotNull.AutoSize = true;
            this.chckNotNull.Location = new Point(99, 12);
            this.chckNotNull.Name = "chckNotNull";
            this.chckNotNull.Size = new Size(62, 17);
            this.chckNotNull.TabIndex = 3;
            this.chckNotNull.Text = "Not null";
            this.chckNotNull.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(57, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "DataType:";
            // 
            // txtDataType
            // 
            this.txtDataType.BackColor = Color.White;
            this.txtDataType.Location = new Point(73, 39);
            this.txtDataType.Name = "txtDataType";
            this.txtDataType.ReadOnly = true;
            this.txtDataType.Size = new Size(128, 20);
            this.txtDataType.TabIndex = 5;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(209, 42);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(56, 13);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Change ...";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 69);
            this.label3.Name = "label3";
            this.label3.Size = new Size(51, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "RefType:";
            // 
            // cmbRefType
            // 
            this.cmbRefType.FormattingEnabled = true;
            this.cmbRefType.Location = new Point(73, 67);
            this.cmbRefType.Name = "cmbRefType";
            this.cmbRefType.Size = new Size(128, 21);
            this.cmbRefType.TabIndex = 8;
            this.cmbRefType.Validating += new CancelEventHandler(this.cmbRefType_Validating);
            this.cmbRefType.SelectedIndexChanged += new EventHandler(this.cmbRefType_SelectedIndexChanged);
            this.cmbRefType.KeyPress += new KeyPressEventHandler(this.cmbRefType_KeyPress);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(44, 139);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 25);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(161, 139);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 25);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // chckValueType
            // 
            this.chckValueType.AutoSize = true;
            this.chckValueType.Location = new Point(186, 12);
            this.chckValueType.Name = "chckValueType";
            this.chckValueType.Size = new Size(80, 17);
            this.chckValueType.TabIndex = 11;
            this.chckValueType.Text = "Multivalued";
            this.chckValueType.UseVisualStyleBackColor = true;
            // 
            // frmSingleAttribute
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(277, 182);
            this.Controls.Add(this.chckValueType);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cmbRefType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtDataType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chckNotNull);
            this.Controls.Add(this.chckIsKey);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Name = "frmSingleAttribute";
            this.Text = "Single attribute";
            this.Load += new EventHandler(this.frmSingleAttribute_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
