/*
 * Shows a small dialog that either creates a composite attribute under the owner in myOwner or
 * renames and retypes the one in compositeAttribute, choosing by whether that static is null. Load
 * centres the form and fills the controls through Init. OK runs Execute, which validates with
 * GetError and then calls SetNew or SetEdit before closing. The model comes from the static er
 * inherited from frmDialogForm, so the caller must set er and either myOwner or compositeAttribute
 * before ShowDialog. Subclasses hook in through UpdateMore and the other virtual IDialogForm
 * methods.
 */
using lanreVo.CShape;
using lanreVo.IShape;
using lanreVo.Shape;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lanreVo.AForm
{
    /// <summary>
    /// Dialog for adding or editing one composite attribute; the static compositeAttribute selects
    /// the mode, null meaning a new attribute is created under myOwner.
    /// </summary>
    public class frmCompositeAttribute : frmDialogForm, IDialogForm
    {
        public Label label1;
        public TextBox txtName;
        public Button btOK;
        public Button btCancel;
        public CheckBox chckValueType;
        private IContainer components = null;
        public static erCompositeAttribute compositeAttribute = null;
        /// <summary>
        /// The composite attribute whose add menu is open; its menu copies it into myOwner before
        /// the dialog is shown.
        /// </summary>
        public static erCompositeAttribute compositeAttributeOwner = null;
        /// <summary>
        /// Receives the attribute created in add mode.
        /// </summary>
        public static IHasCompositeAttribute myOwner = null;

        #region Constructor

        /// <summary>
        /// Leaves frmDialogForm.er as it was, so a diagram must already have been stored by an
        /// earlier constructor.
        /// </summary>
        public frmCompositeAttribute()
        {
            InitializeComponent();
        }
        public frmCompositeAttribute(EntityRelationship er)
        {
            // The base field is static, so every dialog now works on this diagram.
            frmDialogForm.er = er;
            InitializeComponent();
        }

        #endregion

        #region Init Execute

        void Init()
        {
            if (compositeAttribute == null)
                InitNew();
            else
                InitEdit();
        }
        void Execute()
        {
            string err = GetError();
            if (err == null)
            {
                if (compositeAttribute == null)
                    SetNew();
                else
                    SetEdit();
                // The form closes only on success; on an error the message is shown and the dialog
                // stays open for correction.
                this.Close();
            }
            else
                MessageBox.Show(err);
        }

        #endregion

        #region IDialogForm Members

        /// <summary>
        /// Hook for subclasses (TimeER adds the timestamp); called in SetNew after the name and
        /// value type are set, and in SetEdit before they are written.
        /// </summary>
        public virtual void UpdateMore(ref erCompositeAttribute attribute)
        { }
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
            erCompositeAttribute t;
            er.CreateAttribute(out t);
            t.Text = this.txtName.Text.Trim();
            // Stored as one of two fixed strings; CerCompositeAttribute draws the double outline
            // only for "Multivalued".
            t.ValueType = (this.chckValueType.Checked == true) ? "Multivalued" : "Single_valued";
            t.Size = new Size(80, 60);
            // The id is read from er.currentID after CreateAttribute has run, and the shape is
            // placed at the form's current point.
            t.Id = er.currentID;
            t.Location = er.MyForm.CurrentPoint;
            t.IsNew = true;
            UpdateMore(ref t);
            er.AttributeNames.Add(t.Text);
            er.MyForm.Shapes.Add(t);
            myOwner.CompositeAttributes.Add(t);
            // myOwner must be set and must also be a SizableShape, or the cast on the next line
            // throws; the attribute then moves and views with its owner.
            myOwner.SameMoves.Add(t);
            ((lanreVo.Shape.SizableShape)myOwner).SameViews.Add(t);
            t.Parent = myOwner;
            er.MyForm.Invalidate();
        }
        public virtual void SetEdit()
        {
            string newName = this.txtName.Text.Trim();
            if (newName != compositeAttribute.Text)
            {
                er.AttributeNames.Add(newName);
                er.AttributeNames.Remove(compositeAttribute.Text);
            }
            UpdateMore(ref compositeAttribute);
            compositeAttribute.Text = newName;
            compositeAttribute.ValueType = (this.chckValueType.Checked == true) ? "Multivalued" : "Single_valued";
            // Clearing the static lets the next opening start in add mode.
            compositeAttribute = null;
        }
        public virtual void InitNew()
        {
            this.txtName.Clear();
            // OK stays disabled until txtName_TextChanged sees a non-blank name.
            this.btOK.Enabled = false;
            this.chckValueType.Checked = false;
        }
        public virtual void InitEdit()
        {
            this.txtName.Text = compositeAttribute.Text;
            // Only the exact string "Multivalued" checks the box; any other value, null included,
            // shows it unchecked.
            if (compositeAttribute.ValueType == "Multivalued")
                this.chckValueType.Checked = true;
            else
                this.chckValueType.Checked = false;
        }

        #endregion

        #region Events

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to the attribute or the name lists.
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void frmCompositeAttribute_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            Init();
        }

        /// <summary>
        /// Whitespace-only text counts as empty because it is trimmed, matching the test in
        /// GetError.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length < 1)
                this.btOK.Enabled = false;
            else
                this.btOK.Enabled = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires TextChanged, both Click handlers and Load; txtName accepts at most 30 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.chckValueType = new CheckBox();
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // chckValueType
            // 
            this.chckValueType.AutoSize = true;
            this.chckValueType.Location = new Point(19, 12);
            this.chckValueType.Name = "chckValueType";
            this.chckValueType.Size = new Size(80, 17);
            this.chckValueType.TabIndex = 0;
            this.chckValueType.Text = "Multivalued";
            this.chckValueType.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(60, 42);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(177, 20);
            this.txtName.TabIndex = 2;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(44, 79);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(141, 79);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 25);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // frmCompositeAttribute
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(258, 115);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chckValueType);
            this.Name = "frmCompositeAttribute";
            this.Text = "Composite attribute";
            this.Load += new EventHandler(this.frmCompositeAttribute_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
