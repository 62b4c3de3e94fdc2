/*
 * Builds or edits an n-ary relationship in the diagram held by er. The user moves entity names
 * from lstAll into lstJoin, gives each joined entity a min and max, and may pick one joined entity
 * as the determined end, which is shown as a "{...}-->{X}" label. On Load, Init fills the controls
 * from the static relationship field: null means create mode, and anything else means edit mode.
 * OK runs Execute, which validates with GetError and then calls SetNew, which builds a
 * relationship shape with one card per joined entity, or SetEdit, which rewrites the existing one.
 * Both of these reset relationship to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.AForm;
using lanreVo.UC;
using lanreVo.Shape;
using lanreVo.CShape;
using lanreVo.IShape;

namespace lanreVo.AForm {
    public class frmNaryRelationship : frmDialogForm, IDialogForm {

        /// <summary>
        /// Cardinality for each joined entity, kept in step with lstJoin by index: every add or
        /// remove in lstJoin is matched here, and SetNew and SetEdit read these lists by the same
        /// index. The values are strings, and a max of "N" records that the chkn box was checked.
        /// </summary>
        private List<string> mins = new List<string>(), maxs = new List<string>();
        /// <summary>
        /// Cap on joined entities, enforced in btRight_Click. With the more-than-two rule in
        /// txtName_TextChanged, a saved new relationship joins three to five entities.
        /// </summary>
        private const int MAX = 5;

        /// <summary>
        /// Shared across instances. Null opens the dialog in create mode and a set value opens it
        /// in edit mode. SetNew and SetEdit set it back to null, so a caller must assign it again
        /// before each edit.
        /// </summary>
        public static erRelationShip relationship;
        private Button btCnl;
        private Button btOk;
        private TextBox txtText;
        private TextBox txtPhai;
        private Label label3;
        private ListBox lstAll;
        private MuiTenLen btTop;
        private MuiTenXuong btBottom;
        private MuiTenTrai btLeft;
        private MuiTenPhai btRight;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox1;
        private NumericUpDown numnmin;
        private GroupBox groupBox2;
        private CheckBox chkn;
        private NumericUpDown numnmax;
        private Button btUpdate;
        private ListBox lstJoin;
        public TextBox txtName;
        public Label label1;
        private System.ComponentModel.IContainer components = null;

        public frmNaryRelationship() {
            InitializeComponent();
        }

        public frmNaryRelationship(EntityRelationship er) {
            // er is a static field of frmDialogForm, so this sets the diagram for every dialog
            // that reads it, not only this instance.
            frmDialogForm.er = er;
            InitializeComponent();
        }

        private void Init() {
            lstAll.Items.Clear();
            lstJoin.Items.Clear();
            // The determined end is cleared too, since the dialog is shared and would otherwise
            // keep the one chosen the last time it was open.
            txtPhai.Clear();
            if (relationship == null) InitNew();
            else InitEdit();
        }

        private void Execute() {
            string Err = GetError();
            // A null result means the input is valid. Otherwise the message is shown and the
            // dialog stays open with its input kept.
            if (Err == null) {
                if (relationship == null) SetNew();
                else SetEdit();
                this.Close();
            } else {
                MessageBox.Show(Err);
            }
        }

        /// <summary>
        /// Empty hook that SetNew and SetEdit call after the name, cards and determined end are
        /// set. In SetNew it runs before the relationship is added to the name list, the shapes and
        /// Relationships, so an override can still change it.
        /// </summary>
        public virtual void UpdateMore(ref erRelationShip relationship) {
        }

        public string GetError() {
            string name = txtName.Text.Trim();
            // Only an empty name is rejected here; txtName_TextChanged already keeps OK disabled
            // below two characters.
            if (name.Length < 1) return "The name is sort.";
            foreach (string s in er.EntityNames) if (name == s) return "This name existed.";
            foreach (string s in er.WeakEntityNames) if (name == s) return "This name existed.";
            // A clash with a relationship name is allowed only when editing and the name is
            // unchanged, so a relationship can keep its own name.
            foreach (string s in er.RelationshipNames)
                if (name == s && relationship == null
                 || name == s && relationship != null && name != relationship.Text)
                    return "This name existed.";
            foreach (string s in er.AttributeNames) if (name == s) return "This name existed.";
            return null;
        }

        public void SetNew() {
            erRelationShip rs;
            er.CreateRelationShip(out rs);
            rs.Text = txtName.Text.Trim();
            rs.Size = new Size(80, 60);
            rs.Id = er.currentID;
            rs.Location = er.MyForm.CurrentPoint;
            rs.IsNew = true;
            txtName.Clear();
            // One card per joined entity, taking its min and max from the same index in mins and
            // maxs.
            for (int i = 0; i < lstJoin.Items.Count; i++) {
                erCard card = new erCard();
                card.Id = er.currentID;
                card.Min = mins[i];
                card.Max = maxs[i];
                card.IsNew = true;
                MainShape owner = er.GetParent(lstJoin.Items[i].ToString());
                // The card sits halfway between entity and relationship. For example, an entity at
                // (100,40) and a relationship at (200,80) give (150,60), and the hidden point goes
                // 10 pixels lower at (150,70).
                int PointX = (owner.Location.X + rs.Location.X) / 2;
                int PointY = (owner.Location.Y + rs.Location.Y) / 2;
                int PointYNo = PointY + 10;
                card.Location = new Point(PointX, PointY);
                card.MyOwner = owner;

                // The hidden point is tied to the card both as MyPoint and through SameViews, and
                // it also joins the form's shape list on its own.
                erPoint hiddenPoint = new erPoint();
                hiddenPoint.Location = new Point(PointX, PointYNo);
                card.MyPoint = hiddenPoint;
                card.SameViews.Add(hiddenPoint);
                er.MyForm.Shapes.Add(hiddenPoint);

                er.MyForm.Shapes.Add(card);
                rs.Cards.Add(card);
                rs.SameViews.Add(card);
            }
            // The chosen name is resolved through er.GetParent, as for card owners. An empty box
            // leaves VePhai unset.
            if (txtPhai.Text.Length > 0) rs.VePhai = er.GetParent(txtPhai.Text);
            UpdateMore(ref rs);
            er.RelationshipNames.Add(rs.Text);
            er.MyForm.Shapes.Add(rs);
            er.Relationships.Add(rs);
            // Returns the shared dialog to create mode.
            relationship = null;
            er.MyForm.Invalidate();
        }

        public void SetEdit() {
            string name = txtName.Text.Trim();
            // er.RelationshipNames is only changed when the name changed, swapping the old entry
            // for the new one.
            if (name != relationship.Text) {
                er.RelationshipNames.Add(name);
                er.RelationshipNames.Remove(relationship.Text);
            }
            relationship.Text = name;
            // Index i lines up with mins and maxs because edit mode disables btRight and btLeft,
            // so lstJoin keeps the card order set in InitEdit.
            for (int i = 0; i < relationship.Cards.Count; i++) {
                relationship.Cards[i].Min = mins[i];
                relationship.Cards[i].Max = maxs[i];
            }
            if (txtPhai.Text.Length > 0) relationship.VePhai = er.GetParent(txtPhai.Text);
            else relationship.VePhai = null;
            UpdateMore(ref relationship);
            relationship = null;
            er.MyForm.Invalidate();
        }

        public void InitNew() {
            foreach (string s in er.EntityNames) lstAll.Items.Add(s);
            foreach (string s in er.WeakEntityNames) lstAll.Items.Add(s);
            mins.Clear(); maxs.Clear();
            txtName.Clear();
            // OK stays off until a valid name and more than two entities exist. Removal and
            // picking a determined end both need entities in lstJoin first.
            btOk.Enabled = false;
            btBottom.Enabled = false;
            btRight.Enabled = true;
            btLeft.Enabled = false;
            // These match the "0" and "1" that btRight_Click stores for each newly joined entity.
            numnmin.Value = 0;
            numnmax.Value = 1;
            chkn.Checked = false;
        }

        public void InitEdit() {
            btOk.Enabled = true;
            btBottom.Enabled = true;
            btRight.Enabled = false;
            btLeft.Enabled = false;
            mins.Clear(); maxs.Clear();
            // The first card presets the cardinality controls, so this expects at least one card.
            // Min must parse as an integer, and so must Max unless it is "N".
            erCard card = relationship.Cards[0];
            if (card.Max == "N") {
                numnmax.Enabled = false;
                chkn.Checked = true;
            } else {
                numnmax.Enabled = true;
                numnmax.Value = int.Parse(card.Max);
                chkn.Checked = false;
            }
            numnmin.Value = int.Parse(card.Min);

            for (int i = 0; i < relationship.Cards.Count; i++) {
                mins.Add(relationship.Cards[i].Min);
                maxs.Add(relationship.Cards[i].Max);
                // lstJoin is filled in card order, so index i in lstJoin, mins, maxs and Cards all
                // refer to the same entity.
                lstJoin.Items.Add(relationship.Cards[i].MyOwner.Text);
            }
            if (relationship.VePhai != null) txtPhai.Text = relationship.VePhai.Text;
            txtName.Text = relationship.Text;
        }

        private void numnmax_ValueChanged(object sender, EventArgs e) {
            // Keeps max at or above min. For example, with min 3, lowering max to 2 snaps it back
            // to 3.
            if (numnmax.Value < numnmin.Value) numnmax.Value = numnmin.Value;
        }

        private void numnmin_ValueChanged(object sender, EventArgs e) {
            // Min is pulled down to max only while N is unchecked; with N checked, any min is
            // accepted.
            if (numnmin.Value > numnmax.Value & chkn.Checked == false) numnmin.Value = numnmax.Value;
        }

        private void chkn_CheckedChanged(object sender, EventArgs e) {
            if (chkn.Checked) numnmax.Enabled = false;
            else numnmax.Enabled = true;
        }

        private void lstJoin_SelectedIndexChanged(object sender, EventArgs e) {
            int index = lstJoin.SelectedIndex;
            if (index >= 0) {
                // Loads the stored pair for the selected entity into the controls. Changes made
                // there are not saved until btUpdate is clicked.
                numnmin.Value = int.Parse(mins[index]);
                if (maxs[index] == "N") {
                    chkn.Checked = true;
                    numnmax.Enabled = false;
                } else {
                    chkn.Checked = false;
                    numnmax.Value = int.Parse(maxs[index]);
                    numnmax.Enabled = true;
                }
            }
        }

        private void txtPhai_TextChanged(object sender, EventArgs e) {
            if (txtPhai.Text.Length > 0) {
                // Collects the joined entities other than the chosen one, in lstJoin order.
                List<string> otherNames = new List<string>();
                for (int i = 0; i < lstJoin.Items.Count; i++) {
                    if (lstJoin.Items[i].ToString() != txtPhai.Text) {
                        otherNames.Add(lstJoin.Items[i].ToString());
                    }
                }
                // This builds a label such as "{A,B}-->{C}" for entities A, B and C with C chosen.
                // otherNames[0] needs at least one other joined entity. btBottom only sets this box
                // when more than two are joined.
                string hien = "{" + otherNames[0];
                for (int i = 1; i < otherNames.Count; i++) {
                    hien += "," + otherNames[i];
                }
                hien += "}-->{" + txtPhai.Text + "}";
                txtText.Text = hien;
                txtText.Visible = true;
            } else {
                txtText.Text = "";
                txtText.Visible = false;
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e) {
            // OK needs a trimmed name of at least two characters and three or more joined
            // entities. btRight and btLeft call this directly to recheck after lstJoin changes.
            if (txtName.Text.Trim().Length > 1 && lstJoin.Items.Count > 2) btOk.Enabled = true;
            else btOk.Enabled = false;
        }

        private void btBottom_Click(object sender, EventArgs e) {
            // A determined end can only be picked with more than two entities joined. Setting
            // txtPhai fires txtPhai_TextChanged, which rebuilds the label.
            if (lstJoin.Items.Count > 2)
                if (lstJoin.SelectedItem != null) {
                    txtPhai.Text = lstJoin.SelectedItem.ToString();
                }
        }

        private void btTop_Click(object sender, EventArgs e) {
            // Clearing the box also hides the label through txtPhai_TextChanged.
            if (txtPhai.Text.Length > 0) txtPhai.Text = "";
        }

        private void btRight_Click(object sender, EventArgs e) {
            // At MAX entities nothing is added. If nothing is selected in a non-empty lstAll, the
            // user is asked to pick one.
            if (lstJoin.Items.Count == MAX) MessageBox.Show("Can not add.\nA relationship has max " + MAX + " objects join together.");
            else if (lstAll.SelectedItem != null) {
                // A default 0..1 pair is appended so that mins and maxs stay aligned with the item
                // about to be appended to lstJoin.
                mins.Add("0"); maxs.Add("1");
                string y = lstAll.SelectedItem.ToString();
                lstAll.Items.Remove(y);
                lstJoin.Items.Add(y);
                txtName_TextChanged(null, null);
                if (lstJoin.Items.Count > 2) btBottom.Enabled = true;

                btLeft.Enabled = true;
            } else if (lstAll.Items.Count > 0) MessageBox.Show("To chose the object which you want to add.");
        }

        private void btLeft_Click(object sender, EventArgs e) {
            int index = lstJoin.SelectedIndex;
            if (index != -1) {
                string y = lstJoin.Items[index].ToString();
                lstJoin.Items.Remove(y);
                lstAll.Items.Add(y);
                // Removing at the same index keeps mins and maxs aligned with lstJoin.
                mins.RemoveAt(index);
                maxs.RemoveAt(index);
                // Any removal clears the determined end, which also hides its label.
                if (txtPhai.Text.Length > 0) {
                    txtPhai.Text = "";
                }
                txtName_TextChanged(null, null);
                if (lstJoin.Items.Count < 3) btBottom.Enabled = false;
            } else if (lstJoin.Items.Count > 0) MessageBox.Show("To chose the object which you want to remove.");
        }

        private void btUpdate_Click(object sender, EventArgs e) {
            int index = lstJoin.SelectedIndex;
            if (index != -1) {
                // Writes the controls back into the selected entity's slot, storing "N" as max
                // when the box is checked. With no selection, nothing is stored.
                mins[index] = numnmin.Value.ToString();
                if (chkn.Checked) maxs[index] = "N";
                else maxs[index] = numnmax.Value.ToString();
            }
        }

        private void frmNaryRelationship_Load(object sender, EventArgs e) {
            CenterToScreen();
            // Init runs on every Load, so the controls reflect whatever relationship holds at that
            // moment.
            Init();
        }

        private void btCnl_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btOk_Click(object sender, EventArgs e) {
            Execute();
        }

        protected override void Dispose(bool disposing) {
            // components is only set by designer-added components; if it stays null, only the base
            // disposal runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. OK starts disabled and the label box txtText starts hidden. txtPhai is
        /// read-only, so the user changes it only through the arrow buttons. numnmax has a minimum
        /// and starting value of 1.
        /// </summary>
        private void InitializeComponent() {
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCnl = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtPhai = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstAll = new System.Windows.Forms.ListBox();
            this.btTop = new lanreVo.UC.MuiTenLen();
            this.btBottom = new lanreVo.UC.MuiTenXuong();
            this.btLeft = new lanreVo.UC.MuiTenTrai();
            this.btRight = new lanreVo.UC.MuiTenPhai();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numnmin = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkn = new System.Windows.Forms.CheckBox();
            this.numnmax = new System.Windows.Forms.NumericUpDown();
            this.btUpdate = new System.Windows.Forms.Button();
            this.lstJoin = new System.Windows.Forms.ListBox();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numnmin)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numnmax)).BeginInit();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(222, 223);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(136, 20);
            this.txtName.TabIndex = 79;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(181, 226);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Name:";
            // 
            // btCnl
            // 
            this.btCnl.Location = new System.Drawing.Point(301, 260);
            this.btCnl.Name = "btCnl";
            this.btCnl.Size = new System.Drawing.Size(75, 23);
            this.btCnl.TabIndex = 77;
            this.btCnl.Text = "Cancel";
            this.btCnl.UseVisualStyleBackColor = true;
            this.btCnl.Click += new System.EventHandler(this.btCnl_Click);
            // 
            // btOk
            // 
            this.btOk.Enabled = false;
            this.btOk.Location = new System.Drawing.Point(169, 260);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 76;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(174, 171);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.Size = new System.Drawing.Size(338, 37);
            this.txtText.TabIndex = 75;
            this.txtText.Text = "abc";
            this.txtText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtText.Visible = false;
            // 
            // txtPhai
            // 
            this.txtPhai.BackColor = System.Drawing.Color.White;
            this.txtPhai.Location = new System.Drawing.Point(199, 147);
            this.txtPhai.Name = "txtPhai";
            this.txtPhai.ReadOnly = true;
            this.txtPhai.Size = new System.Drawing.Size(128, 20);
            this.txtPhai.TabIndex = 74;
            this.txtPhai.TextChanged += new System.EventHandler(this.txtPhai_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 69;
            this.label3.Text = "Entities:";
            // 
            // lstAll
            // 
            this.lstAll.FormattingEnabled = true;
            this.lstAll.Location = new System.Drawing.Point(21, 33);
            this.lstAll.Name = "lstAll";
            this.lstAll.Size = new System.Drawing.Size(136, 173);
            this.lstAll.TabIndex = 68;
            // 
            // btTop
            // 
            this.btTop.BackColor = System.Drawing.Color.White;
            this.btTop.Location = new System.Drawing.Point(289, 124);
            this.btTop.Name = "btTop";
            this.btTop.Size = new System.Drawing.Size(20, 20);
            this.btTop.TabIndex = 83;
            this.btTop.Click += new System.EventHandler(this.btTop_Click);
            // 
            // btBottom
            // 
            this.btBottom.BackColor = System.Drawing.Color.White;
            this.btBottom.Location = new System.Drawing.Point(226, 124);
            this.btBottom.Name = "btBottom";
            this.btBottom.Size = new System.Drawing.Size(20, 20);
            this.btBottom.TabIndex = 84;
            this.btBottom.Click += new System.EventHandler(this.btBottom_Click);
            // 
            // btLeft
            // 
            this.btLeft.BackColor = System.Drawing.Color.White;
            this.btLeft.Location = new System.Drawing.Point(166, 49);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(20, 20);
            this.btLeft.TabIndex = 85;
            this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
            // 
            // btRight
            // 
            this.btRight.BackColor = System.Drawing.Color.White;
            this.btRight.Location = new System.Drawing.Point(166, 79);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(20, 20);
            this.btRight.TabIndex = 86;
            this.btRight.Click += new System.EventHandler(this.btRight_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.Controls.Add(this.lstJoin);
            this.groupBox4.Location = new System.Drawing.Point(193, 26);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(319, 98);
            this.groupBox4.TabIndex = 87;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Entities join relationship:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this.btUpdate);
            this.groupBox3.Location = new System.Drawing.Point(140, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(172, 82);
            this.groupBox3.TabIndex = 84;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Cardinality:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numnmin);
            this.groupBox1.Location = new System.Drawing.Point(6, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(55, 41);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "min";
            // 
            // numnmin
            // 
            this.numnmin.Location = new System.Drawing.Point(8, 16);
            this.numnmin.Name = "numnmin";
            this.numnmin.Size = new System.Drawing.Size(39, 20);
            this.numnmin.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkn);
            this.groupBox2.Controls.Add(this.numnmax);
            this.groupBox2.Location = new System.Drawing.Point(67, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(95, 41);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "max";
            // 
            // chkn
            // 
            this.chkn.AutoSize = true;
            this.chkn.Location = new System.Drawing.Point(57, 16);
            this.chkn.Name = "chkn";
            this.chkn.Size = new System.Drawing.Size(34, 17);
            this.chkn.TabIndex = 1;
            this.chkn.Text = "N";
            this.chkn.UseVisualStyleBackColor = true;
            // 
            // numnmax
            // 
            this.numnmax.Location = new System.Drawing.Point(6, 15);
            this.numnmax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numnmax.Name = "numnmax";
            this.numnmax.Size = new System.Drawing.Size(45, 20);
            this.numnmax.TabIndex = 0;
            this.numnmax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(47, 57);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(75, 23);
            this.btUpdate.TabIndex = 73;
            this.btUpdate.Text = "Update";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // lstJoin
            // 
            this.lstJoin.FormattingEnabled = true;
            this.lstJoin.Location = new System.Drawing.Point(6, 18);
            this.lstJoin.Name = "lstJoin";
            this.lstJoin.Size = new System.Drawing.Size(128, 69);
            this.lstJoin.TabIndex = 83;
            this.lstJoin.SelectedIndexChanged += new System.EventHandler(this.lstJoin_SelectedIndexChanged);
            // 
            // frmNaryRelationship
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 291);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btRight);
            this.Controls.Add(this.btLeft);
            this.Controls.Add(this.btBottom);
            this.Controls.Add(this.btTop);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btCnl);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.txtPhai);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstAll);
            this.Name = "frmNaryRelationship";
            this.Text = "N-ary relationship";
            this.Load += new System.EventHandler(this.frmNaryRelationship_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numnmin)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numnmax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
