using System;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.CShape;
using lanreVo.IShape;
using lanreVo.Shape;

namespace lanreVo.AForm
{
    /// <summary>
    /// Dialog for adding or editing one entity: its name and the parent entities it points to.
    /// The static entity selects the mode, null meaning a new entity is created at the form's
    /// current point.
    /// </summary>
    public class frmEntity : frmDialogForm, IDialogForm
    {
        /// <summary>
        /// Static and shared by every instance. A null value means the dialog creates a new
        /// entity; otherwise it edits this one. SetEdit resets it to null after use.
        /// </summary>
        public static erEntity entity = null;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.TextBox txtName;
        protected System.Windows.Forms.Button btOK;
        protected System.Windows.Forms.Button btCancel;
        protected System.Windows.Forms.ListBox lstEntity;
        protected System.Windows.Forms.ListBox lstParents;
        protected lanreVo.UC.MuiTenPhai btIn;
        protected lanreVo.UC.MuiTenTrai btOut;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmEntity()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public frmEntity(EntityRelationship er)
        {
            // Stored in the shared static of the base class, so every dialog sees the diagram
            // passed to the most recent constructor.
            frmDialogForm.er = er;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Init Execute

        private void Init()
        {
            // Both lists are cleared first so either mode starts empty.
            this.lstEntity.Items.Clear();
            this.lstParents.Items.Clear();
            if (frmEntity.entity == null)
                InitNew();
            else
                InitEdit();
        }
        private void Execute()
        {
            string mess = this.GetError();
            if (mess != null)
                MessageBox.Show(mess);
            else
            {
                if (frmEntity.entity == null)
                    this.SetNew();
                else
                    this.SetEdit();
                this.Close();
            }
        }

        #endregion

        #region IDialogForm

        public virtual void UpdateMore(ref erEntity entity)
        { }
        /// <summary>
        /// Returns null when the trimmed name is usable, or else a message. The name must differ
        /// from every entity, weak entity, relationship and attribute name; when editing, the
        /// entity may keep its current name.
        /// </summary>
        public string GetError()
        {
            string name = this.txtName.Text.Trim();
            if (name.Length < 1)
                return "The name is sort.";

            foreach (string s in er.EntityNames)
                if (name == s && frmEntity.entity == null)
                    return "This name existed.";
                else if (name == s && frmEntity.entity != null && name != frmEntity.entity.Text)
                    return "This name existed.";
            foreach (string s in er.WeakEntityNames)
                if (name == s)
                    return "This name existed.";
            foreach (string s in er.RelationshipNames)
                if (name == s)
                    return "This name existed.";
            foreach (string s in er.AttributeNames)
                if (name == s)
                    return "This name existed.";
            return null;
        }
        public void SetNew()
        {
            erEntity newentity;
            er.CreateEntity(out newentity);
            newentity.Id = er.currentID;
            newentity.Text = this.txtName.Text.Trim();
            newentity.Location = er.MyForm.CurrentPoint;
            newentity.Size = new Size(80, 60);
            newentity.IsNew = true;
            // Parent names come from er.EntityNames, so each is looked up by name and is
            // expected to resolve to an erEntity.
            for (int i = 0; i < this.lstParents.Items.Count; i++)
                newentity.Parents.Add((erEntity)er.GetParent(this.lstParents.Items[i].ToString()));
            // Runs before the entity is registered and drawn, so an override can adjust it first.
            this.UpdateMore(ref newentity);
            this.txtName.Clear();
            er.MyForm.Shapes.Add(newentity);
            er.Entities.Add(newentity);
            er.EntityNames.Add(newentity.Text);
            er.MyForm.Invalidate();
        }
        public void SetEdit()
        {
            string name = this.txtName.Text.Trim();
            // Only a renamed entity touches EntityNames; the new name is added before the old one
            // is removed.
            if (name != frmEntity.entity.Text)
            {
                er.EntityNames.Add(name);
                er.EntityNames.Remove(frmEntity.entity.Text);
            }
            frmEntity.entity.Text = name;
            // The parent list is rebuilt from lstParents, in list order.
            frmEntity.entity.Parents.Clear();
            for (int i = 0; i < this.lstParents.Items.Count; i++)
                frmEntity.entity.Parents.Add((erEntity)er.GetParent(this.lstParents.Items[i].ToString()));
            this.UpdateMore(ref frmEntity.entity);
            er.MyForm.Invalidate();
            // Clearing the static lets the next opening of the dialog start in add mode.
            frmEntity.entity = null;
        }
        public void InitNew()
        {
            foreach (string s in er.EntityNames)
                this.lstEntity.Items.Add(s);
            this.txtName.Clear();
            this.btOK.Enabled = false;
        }
        public void InitEdit()
        {
            this.txtName.Text = frmEntity.entity.Text;
            // The entity itself is left out, so it cannot become its own parent; its current
            // parents start in lstParents.
            foreach (erEntity en in frmEntity.entity.Parents)
                this.lstParents.Items.Add(en.Text);
            foreach (string s in er.EntityNames)
                if (s != frmEntity.entity.Text && !this.lstParents.Items.Contains(s))
                    this.lstEntity.Items.Add(s);
            this.btOK.Enabled = true;
        }

        #endregion

        #region event

        private void frmEntity_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            // Init runs on Load rather than in the constructor, so the static entity set before
            // ShowDialog decides the mode.
            Init();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps OK disabled while the name is empty or whitespace, the same rule GetError checks.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (this.txtName.Text.Trim().Length < 1)
                this.btOK.Enabled = false;
            else
                this.btOK.Enabled = true;
        }

        private void btIn_Click(object sender, EventArgs e)
        {
            int index = this.lstEntity.SelectedIndex;
            if (index != -1)
            {
                string text = this.lstEntity.Items[index].ToString();
                this.lstEntity.Items.RemoveAt(index);
                this.lstParents.Items.Add(text);
            }
            else
            {
                // If the list is empty, the click is ignored without a message.
                if (this.lstEntity.Items.Count > 0)
                    MessageBox.Show("Chose an entity in Entities box.");
            }
        }

        private void btOut_Click(object sender, EventArgs e)
        {
            int index = this.lstParents.SelectedIndex;
            if (index != -1)
            {
                string text = this.lstParents.Items[index].ToString();
                this.lstParents.Items.RemoveAt(index);
                this.lstEntity.Items.Add(text);
            }
            else
            {
                if (this.lstParents.Items.Count > 0)
                    MessageBox.Show("Chose an entity in Parent entities box.");
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lstEntity = new System.Windows.Forms.ListBox();
            this.lstParents = new System.Windows.Forms.ListBox();
            this.btIn = new lanreVo.UC.MuiTenPhai();
            this.btOut = new lanreVo.UC.MuiTenTrai();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Entities:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(154, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Parent entities:";
            // 
            // lstEntity
            // 
            this.lstEntity.FormattingEnabled = true;
            this.lstEntity.Location = new System.Drawing.Point(12, 28);
            this.lstEntity.Name = "lstEntity";
            this.lstEntity.Size = new System.Drawing.Size(100, 186);
            this.lstEntity.TabIndex = 2;
            // 
            // btIn
            // 
            this.btIn.BackColor = System.Drawing.Color.White;
            this.btIn.Location = new System.Drawing.Point(122, 90);
            this.btIn.Name = "btIn";
            this.btIn.Size = new System.Drawing.Size(20, 20);
            this.btIn.TabIndex = 3;
            this.btIn.Click += new System.EventHandler(this.btIn_Click);
            // 
            // btOut
            // 
            this.btOut.BackColor = System.Drawing.Color.White;
            this.btOut.Location = new System.Drawing.Point(122, 130);
            this.btOut.Name = "btOut";
            this.btOut.Size = new System.Drawing.Size(20, 20);
            this.btOut.TabIndex = 4;
            this.btOut.Click += new System.EventHandler(this.btOut_Click);
            // 
            // lstParents
            // 
            this.lstParents.FormattingEnabled = true;
            this.lstParents.Location = new System.Drawing.Point(152, 28);
            this.lstParents.Name = "lstParents";
            this.lstParents.Size = new System.Drawing.Size(100, 186);
            this.lstParents.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 237);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(62, 231);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(190, 20);
            this.txtName.TabIndex = 7;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btOK
            // 
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(49, 272);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(152, 272);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmEntity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 310);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstParents);
            this.Controls.Add(this.btOut);
            this.Controls.Add(this.btIn);
            this.Controls.Add(this.lstEntity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmEntity";
            this.Text = "Entity";
            this.Load += new System.EventHandler(this.frmEntity_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
