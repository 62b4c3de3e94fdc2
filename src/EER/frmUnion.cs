/*
 * Dialog that creates a union whose child is the entity held in frmEntity.entity. The static union
 * field picks the mode. When it is null, the user moves at least two other entities into the union
 * list, and OK builds an eerUnion, links it to the child, adds it to the form's shapes and
 * registers it with the diagram. When it is set, InitEdit and SetEdit do nothing, so the lists
 * stay empty and OK simply closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.AForm;
using lanreVo.Shape;
using lanreVo.IShape;
using lanreVo.XML;

namespace lanreVo.EER
{
    public class frmUnion : frmDialogForm, IDialogForm
    {
        /// <summary>
        /// Read on load and on OK to choose between creating and editing; SetNew leaves it
        /// unchanged.
        /// </summary>
        public static eerUnion union;
        private Label label1;
        private ListBox lstEntities;
        private Label label2;
        private ListBox lstParents;
        private UC.MuiTenTrai btRemove;
        private UC.MuiTenPhai btAdd;
        private Button btOK;
        private Button btCancel;

        public frmUnion(EntityRelationship er)
        {
            // Sets the static diagram reference shared by every frmDialogForm.
            frmDialogForm.er = er;
            InitializeComponent();
        }

        private void Init()
        {
            lstParents.Items.Clear();
            lstEntities.Items.Clear();

            if (union == null) InitNew();
            else InitEdit();
        }

        private void Execute()
        {
            // GetError returns null, so Execute always goes on to SetNew or SetEdit and closes.
            string err = GetError();
            if (err == null)
            {
                if (union == null) SetNew();
                else SetEdit();

                this.Close();
            }
            else MessageBox.Show(err);
        }

        public string GetError()
        {
            return null;
        }

        public void SetNew()
        {
            // This local hides the static field; the new union is reachable through the form's
            // shapes and the diagram's Unions list.
            eerUnion union = new eerUnion();
            union.Location = er.MyForm.CurrentPoint;
            // Takes the diagram's current id without advancing it.
            union.Id = er.currentID;
            union.IsNew = true;
            union.Child = frmEntity.entity;
            // Adds the child and the union to each other's SameViews.
            union.SameViews.Add(union.Child);
            union.Child.SameViews.Add(union);

            er.MyForm.Shapes.Add(union);

            for (int i = 0; i < lstParents.Items.Count; i++)
            {
                // Names are resolved back to entities in list order; a name that maps to a
                // non-entity makes the cast throw.
                erEntity entity = (erEntity)er.GetParent(lstParents.Items[i].ToString());
                union.Parents.Add(entity);
            }

            ((EntityRelationship)er).Unions.Add(union);
        }

        public void SetEdit()
        {
        }

        public void InitNew()
        {
            // The child entity itself is left out of the candidates.
            foreach (string name in er.EntityNames)
                if (name != frmEntity.entity.Text)
                    lstEntities.Items.Add(name);

            // The designer leaves OK enabled, so it is disabled here for a new union and
            // re-enabled only once two parents are chosen.
            btOK.Enabled = false;
        }

        public void InitEdit()
        {
        }

        private void frmUnion_Load(object sender, EventArgs e)
        {
            Init();

            CenterToScreen();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Execute();            
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            int index = lstParents.SelectedIndex;
            if (index != -1)
            {
                string text = lstParents.Items[index].ToString();
                lstParents.Items.RemoveAt(index);

                lstEntities.Items.Add(text);

                // Having fewer than two parents disables OK again.
                if (lstParents.Items.Count < 2) btOK.Enabled = false;
            }
            else MessageBox.Show("Chose an entity in Entities of union box.");
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            int index = lstEntities.SelectedIndex;
            if (index != -1)
            {
                string text = lstEntities.Items[index].ToString();
                lstEntities.Items.RemoveAt(index);

                lstParents.Items.Add(text);

                // Adding the second parent is what enables OK.
                if (lstParents.Items.Count > 1) btOK.Enabled = true;
            }
            else MessageBox.Show("Chose an entity in Entities box.");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Layout only; unlike the cancel button in frmSpec, btCancel has no DialogResult and
        /// closes through its Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lstEntities = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstParents = new System.Windows.Forms.ListBox();
            this.btRemove = new lanreVo.UC.MuiTenTrai();
            this.btAdd = new lanreVo.UC.MuiTenPhai();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Entities:";
            // 
            // lstEntities
            // 
            this.lstEntities.FormattingEnabled = true;
            this.lstEntities.Location = new System.Drawing.Point(12, 31);
            this.lstEntities.Name = "lstEntities";
            this.lstEntities.Size = new System.Drawing.Size(138, 69);
            this.lstEntities.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(181, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Entities of union:";
            // 
            // lstParents
            // 
            this.lstParents.FormattingEnabled = true;
            this.lstParents.Location = new System.Drawing.Point(184, 31);
            this.lstParents.Name = "lstParents";
            this.lstParents.Size = new System.Drawing.Size(139, 69);
            this.lstParents.TabIndex = 3;
            // 
            // btRemove
            // 
            this.btRemove.BackColor = System.Drawing.Color.White;
            this.btRemove.Location = new System.Drawing.Point(156, 71);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(20, 20);
            this.btRemove.TabIndex = 4;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btAdd
            // 
            this.btAdd.BackColor = System.Drawing.Color.White;
            this.btAdd.Location = new System.Drawing.Point(156, 36);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(20, 20);
            this.btAdd.TabIndex = 5;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(78, 126);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(191, 126);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmUnion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 167);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.lstParents);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstEntities);
            this.Controls.Add(this.label1);
            this.Name = "frmUnion";
            this.Text = "Union";
            this.Load += new System.EventHandler(this.frmUnion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
