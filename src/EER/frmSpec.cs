/*
 * Dialog that creates or edits a specialization of the entity held in frmEntity.entity. The static
 * spec field picks the mode. When it is null, Load lists the other entities, the user moves at
 * least two into the child list, and OK builds a new eerSpec, links it to the diagram and
 * registers it. When it is set, the children are shown but can't be moved, and OK only rewrites
 * the two flags. The diagram comes from the static frmDialogForm.er assigned in the constructor.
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
    public class frmSpec : frmDialogForm, IDialogForm
    {
        /// <summary>
        /// The caller must set this, or clear it to null, before the dialog loads; SetNew does not
        /// store the shape it creates here.
        /// </summary>
        public static eerSpec spec;
        private GroupBox groupBox2;
        private RadioButton rdPatial;
        private RadioButton rdTotal;
        private GroupBox groupBox1;
        private RadioButton rdOver;
        private RadioButton rdDis;
        private Button btCnl;
        private Button btOK;
        private ListBox lstChilds;
        private ListBox lstEntities;
        private Label label2;
        private Label label1;
        private UC.MuiTenTrai btRemove;
        private UC.MuiTenPhai btAdd;

        public frmSpec(EntityRelationship er)
        {
            // Overwrites the static diagram reference used by every frmDialogForm.
            frmDialogForm.er = er;
            InitializeComponent();
        }

        private void Init()
        {
            // Both lists are cleared first, so each load starts empty.
            lstChilds.Items.Clear();
            lstEntities.Items.Clear();

            if (spec == null) InitNew();
            else InitEdit();
        }

        private void Execute()
        {
            // GetError always returns null, so OK always applies the changes and closes.
            string err = GetError();
            if (err == null)
            {
                if (spec == null) SetNew();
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
            // This local hides the static field of the same name, so frmSpec.spec stays unchanged
            // after creation.
            eerSpec spec = new eerSpec();
            spec.Location = er.MyForm.CurrentPoint;
            // Uses the diagram's current id counter as it stands; the counter is not advanced
            // here.
            spec.Id = er.currentID;
            spec.IsNew = true;
            spec.IsDisjoint = rdDis.Checked;
            spec.IsTotal = rdTotal.Checked;
            spec.Parent = frmEntity.entity;
            // Adds the parent and the new symbol to each other's SameViews, linking them in both
            // directions.
            spec.SameViews.Add(spec.Parent);
            spec.Parent.SameViews.Add(spec);

            er.MyForm.Shapes.Add(spec);

            for (int i = 0; i < lstChilds.Items.Count; i++)
            {
                // Each child name is resolved back to a shape; the cast throws if the name belongs
                // to something other than an erEntity.
                erEntity entity = (erEntity)er.GetParent(lstChilds.Items[i].ToString());
                spec.Childs.Add(entity);
            }

            ((EntityRelationship)er).Specs.Add(spec);
        }

        public void SetEdit()
        {
            // Only the flags change, because InitEdit disables both arrow buttons and the child
            // list can't be altered.
            spec.IsDisjoint = rdDis.Checked;
            spec.IsTotal = rdTotal.Checked;
        }

        public void InitNew()
        {
            // Offers every entity except the one being specialized as a possible child.
            foreach (string name in er.EntityNames)
                if (name != frmEntity.entity.Text)
                    lstEntities.Items.Add(name);

            // OK stays disabled until at least two children are chosen.
            btOK.Enabled = false;
            btAdd.Enabled = true;
            btRemove.Enabled = true;
        }

        public void InitEdit()
        {
            btOK.Enabled = true;
            btAdd.Enabled = false;
            btRemove.Enabled = false;

            foreach (erEntity entity in spec.Childs)
            {
                lstChilds.Items.Add(entity.Text);
            }

            // Checking one radio button clears the other in the same group box, so each pair ends
            // with one choice.
            if (spec.IsDisjoint) rdDis.Checked = true;
            else rdOver.Checked = true;

            if (spec.IsTotal) rdTotal.Checked = true;
            else rdPatial.Checked = true;
        }

        private void btCnl_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSpec_Load(object sender, EventArgs e)
        {
            Init();

            CenterToScreen();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, in which case a prompt is shown
            // instead.
            int index = lstEntities.SelectedIndex;
            if (index != -1)
            {
                string text = lstEntities.Items[index].ToString();
                lstEntities.Items.RemoveAt(index);

                lstChilds.Items.Add(text);

                // Two is the threshold: with only one child after this move, OK stays disabled.
                if (lstChilds.Items.Count > 1) btOK.Enabled = true;
            }
            else MessageBox.Show("Chose an entity in Entities box.");
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            int index = lstChilds.SelectedIndex;
            if (index != -1)
            {
                string text = lstChilds.Items[index].ToString();
                lstChilds.Items.RemoveAt(index);

                lstEntities.Items.Add(text);

                // Dropping below two children disables OK again, mirroring btAdd_Click.
                if (lstChilds.Items.Count < 2) btOK.Enabled = false;
            }
            else MessageBox.Show("Chose an entity in Child entities box.");
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Execute();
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
        /// Layout defaults are partial and overlap checked and OK disabled; the two arrow controls
        /// are wired to btAdd_Click and btRemove_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdPatial = new System.Windows.Forms.RadioButton();
            this.rdTotal = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdOver = new System.Windows.Forms.RadioButton();
            this.rdDis = new System.Windows.Forms.RadioButton();
            this.btCnl = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lstChilds = new System.Windows.Forms.ListBox();
            this.lstEntities = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btRemove = new lanreVo.UC.MuiTenTrai();
            this.btAdd = new lanreVo.UC.MuiTenPhai();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdPatial);
            this.groupBox2.Controls.Add(this.rdTotal);
            this.groupBox2.Location = new System.Drawing.Point(185, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(130, 50);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Total type:";
            // 
            // rdPatial
            // 
            this.rdPatial.AutoSize = true;
            this.rdPatial.Checked = true;
            this.rdPatial.Location = new System.Drawing.Point(72, 21);
            this.rdPatial.Name = "rdPatial";
            this.rdPatial.Size = new System.Drawing.Size(53, 17);
            this.rdPatial.TabIndex = 1;
            this.rdPatial.TabStop = true;
            this.rdPatial.Text = "partial";
            this.rdPatial.UseVisualStyleBackColor = true;
            // 
            // rdTotal
            // 
            this.rdTotal.AutoSize = true;
            this.rdTotal.Location = new System.Drawing.Point(7, 21);
            this.rdTotal.Name = "rdTotal";
            this.rdTotal.Size = new System.Drawing.Size(45, 17);
            this.rdTotal.TabIndex = 0;
            this.rdTotal.TabStop = true;
            this.rdTotal.Text = "total";
            this.rdTotal.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdOver);
            this.groupBox1.Controls.Add(this.rdDis);
            this.groupBox1.Location = new System.Drawing.Point(9, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(130, 50);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Disjoint type:";
            // 
            // rdOver
            // 
            this.rdOver.AutoSize = true;
            this.rdOver.Checked = true;
            this.rdOver.Location = new System.Drawing.Point(63, 21);
            this.rdOver.Name = "rdOver";
            this.rdOver.Size = new System.Drawing.Size(60, 17);
            this.rdOver.TabIndex = 1;
            this.rdOver.TabStop = true;
            this.rdOver.Text = "overlap";
            this.rdOver.UseVisualStyleBackColor = true;
            // 
            // rdDis
            // 
            this.rdDis.AutoSize = true;
            this.rdDis.Location = new System.Drawing.Point(4, 21);
            this.rdDis.Name = "rdDis";
            this.rdDis.Size = new System.Drawing.Size(57, 17);
            this.rdDis.TabIndex = 0;
            this.rdDis.Text = "disjoint";
            this.rdDis.UseVisualStyleBackColor = true;
            // 
            // btCnl
            // 
            this.btCnl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCnl.Location = new System.Drawing.Point(185, 195);
            this.btCnl.Name = "btCnl";
            this.btCnl.Size = new System.Drawing.Size(75, 23);
            this.btCnl.TabIndex = 25;
            this.btCnl.Text = "Cancel";
            this.btCnl.UseVisualStyleBackColor = true;
            this.btCnl.Click += new System.EventHandler(this.btCnl_Click);
            // 
            // btOK
            // 
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(66, 195);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 24;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lstChilds
            // 
            this.lstChilds.FormattingEnabled = true;
            this.lstChilds.Location = new System.Drawing.Point(185, 85);
            this.lstChilds.Name = "lstChilds";
            this.lstChilds.Size = new System.Drawing.Size(130, 95);
            this.lstChilds.TabIndex = 21;
            // 
            // lstEntities
            // 
            this.lstEntities.FormattingEnabled = true;
            this.lstEntities.Location = new System.Drawing.Point(9, 85);
            this.lstEntities.Name = "lstEntities";
            this.lstEntities.Size = new System.Drawing.Size(132, 95);
            this.lstEntities.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Child entities:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Entities:";
            // 
            // btRemove
            // 
            this.btRemove.BackColor = System.Drawing.Color.White;
            this.btRemove.Location = new System.Drawing.Point(151, 143);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(20, 20);
            this.btRemove.TabIndex = 28;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btAdd
            // 
            this.btAdd.BackColor = System.Drawing.Color.White;
            this.btAdd.Location = new System.Drawing.Point(151, 101);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(20, 20);
            this.btAdd.TabIndex = 29;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // frmSpec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 238);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btCnl);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lstChilds);
            this.Controls.Add(this.lstEntities);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmSpec";
            this.Text = "Specification";
            this.Load += new System.EventHandler(this.frmSpec_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
