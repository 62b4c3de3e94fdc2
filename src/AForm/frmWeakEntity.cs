/*
 * Dialog that creates or edits a weak entity together with its identifying relationship,
 * cardinality cards and connection points on the shared diagram. On Load, Init fills the controls
 * either from the static entity field (edit) or from the diagram's entity names (new). Add and
 * Remove move names between the two list boxes, while mins and maxs keep one cardinality per owner
 * row. OK runs Execute, which checks names with GetError, then calls SetNew or SetEdit and closes.
 * State is held in static fields, so the second constructor must set er before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.Shape;
using lanreVo.CShape;
using System.Collections.Generic;
namespace lanreVo.AForm
{
	public class frmWeakEntity : lanreVo.AForm.frmDialogForm,lanreVo.IShape.IDialogForm
	{
		/// <summary>
		/// Upper bound on owner rows; btAdd_Click refuses to add once lstOwnerEntity holds this
		/// many.
		/// </summary>
		private const int MAX = 3;
		/// <summary>
		/// Weak entity being edited; null means the dialog creates a new one. Init and Execute both
		/// branch on it, and SetEdit resets it to null.
		/// </summary>
		public static lanreVo.Shape.erWeakEntity entity;
		private System.Windows.Forms.Button btCnl;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chk1;
		private System.Windows.Forms.NumericUpDown num1max;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown num1min;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.ListBox lstOwnerEntity;
		private System.Windows.Forms.ListBox lstEntity;
		private System.Windows.Forms.TextBox txtMQH;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown numnmin;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkn;
		private System.Windows.Forms.NumericUpDown numnmax;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;

		/// <summary>
		/// Min and max cardinality strings, one per row of lstOwnerEntity and in the same order;
		/// each add, remove and update keeps the indexes aligned. A max of "N" stands for many.
		/// </summary>
		private System.Collections.Generic.List<string> mins = new List<string>();
		private System.Collections.Generic.List<string> maxs = new List<string>();
		private lanreVo.UC.MuiTenPhai btAdd;
		private lanreVo.UC.MuiTenTrai btRemove;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        public frmWeakEntity()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Stores the argument in the static er used by all name checks and shape creation, so the
		/// value outlives this instance.
		/// </summary>
		public frmWeakEntity(lanreVo.CShape.EntityRelationship er)
		{
			frmWeakEntity.er = er;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Empties both list boxes first so repeated loads don't duplicate names, then picks create
		/// or edit mode.
		/// </summary>
		private void Init()
		{
			this.lstEntity.Items.Clear();
			this.lstOwnerEntity.Items.Clear();
			if(frmWeakEntity.entity==null)
				InitNew();
			else
				InitEdit();
		}
		/// <summary>
		/// Only a null message from GetError lets the dialog apply changes and close; otherwise it
		/// stays open and shows the message.
		/// </summary>
		private void Execute()
		{
			string mess = this.GetError();
			if(mess!=null)
				MessageBox.Show(mess);
			else
			{
				if(frmWeakEntity.entity==null)				
					this.SetNew();
				else
					this.SetEdit();
				this.Close();
			
			}
		}
		/// <summary>
		/// Hook for derived forms to change the weak entity further; here it does nothing. SetNew
		/// calls it after the identifying relationship is attached but before any card exists, and
		/// SetEdit calls it after the cards are updated.
		/// </summary>
		public virtual void UpdateMore(ref lanreVo.Shape.erWeakEntity weakentity)
		{}
		/// <summary>
		/// Returns the first problem found, or null. Names are trimmed and compared exactly. In
		/// edit mode, the weak entity name may equal the entity's current name and the relationship
		/// name may equal its current relationship name, so keeping a name unchanged passes.
		/// </summary>
		public string GetError()
		{
			string name = this.txtName.Text.Trim();
			if(name.Length<1)
				return "The weak entity's name is sort.";
			else
			{
				foreach(string s in frmWeakEntity.er.EntityNames)
					if(name==s)
						return "Weak entity's name existed.";
				foreach(string s in frmWeakEntity.er.WeakEntityNames)
					if(name==s && frmWeakEntity.entity==null)
						return "Weak entity's name existed.";
					else if(name==s && frmWeakEntity.entity!=null && name!=frmWeakEntity.entity.Text)
						return "Weak entity's name existed.";
				foreach(string s in frmWeakEntity.er.RelationshipNames)
					if(name==s)
						return "Weak entity's name existed.";
				foreach(string s in frmWeakEntity.er.AttributeNames)
					if(name==s)
						return "Weak entity's name existed.";
				name = this.txtMQH.Text.Trim();
				if(name.Length<1)
					return "The identifying relationship's name is sort.";
				else
				{
					foreach(string s in frmWeakEntity.er.EntityNames)
						if(name==s)
							return "Identifying relationship's name existed.";
					foreach(string s in frmWeakEntity.er.WeakEntityNames)
						if(name==s)
							return "Identifying relationship's name existed.";
					foreach(string s in frmWeakEntity.er.RelationshipNames)
						if(name==s && frmWeakEntity.entity==null)
							return "Identifying relationship's name existed.";
						else  if(name==s && frmWeakEntity.entity!=null && name!=frmWeakEntity.entity.MyIdRelationShip.Text)
							return "Identifying relationship's name existed.";
					foreach(string s in frmWeakEntity.er.AttributeNames)
						if(name==s)
							return "Identifying relationship's name existed.";
					return null;
				}

			}
		}
		/// <summary>
		/// Builds the shapes from the form values and adds them to the diagram. For a current point
		/// of (200,300), the weak entity sits at (200,300), its identifying relationship at
		/// (200,210) and the first card at (200,270).
		/// </summary>
		public void SetNew()
		{
			Point currentpoint = frmWeakEntity.er.MyForm.CurrentPoint;
			//erWeakEntity
			lanreVo.Shape.erWeakEntity newentity;
			frmWeakEntity.er.CreateEntity(out newentity);
			newentity.Id = frmWeakEntity.er.currentID;
			newentity.Text = this.txtName.Text.Trim();			
			newentity.Location = currentpoint;
			newentity.Size = new Size(80,60);
			newentity.IsNew = true;
			this.txtName.Clear();
			frmWeakEntity.er.MyForm.Shapes.Add(newentity);
			// Registering the names here is what makes GetError reject them for later shapes.
			frmWeakEntity.er.WeakEntityNames.Add(newentity.Text);
			frmWeakEntity.er.WeakEntities.Add(newentity);
		
			//erIdRelationship
			lanreVo.Shape.erIdRelationShip mq = new erIdRelationShip();
			mq.Text = this.txtMQH.Text.Trim();
			this.txtMQH.Clear();
			mq.Location = new Point(currentpoint.X, currentpoint.Y-90);
			mq.Size = new System.Drawing.Size(80,60);
			frmWeakEntity.er.MyForm.Shapes.Add(mq);
			frmWeakEntity.er.RelationshipNames.Add(mq.Text);
			newentity.MyIdRelationShip = mq;
			newentity.SameViews.Add(mq);

			this.UpdateMore(ref newentity);
			//card
			erCard card = new erCard();
			card.Id = frmWeakEntity.er.currentID;
			card.Location = new Point(currentpoint.X, currentpoint.Y-30);
			card.Min = this.num1min.Value.ToString();
			if(this.chk1.Checked)
				card.Max = "N";
			else
				card.Max = this.num1max.Value.ToString();
			// This card is Cards[0]; InitEdit and SetEdit read the weak entity's card from that
			// index and owner cards from index 1 on.
			mq.Cards.Add(card);
			//--------------------------Card-----------------------
			erPoint idPoint = new erPoint();
			// Midpoint of the two centers, using integer division, so odd sums are truncated.
			idPoint.Location = new Point((mq.GetCenterPoint().X + newentity.GetCenterPoint().X)/2, (mq.GetCenterPoint().Y + newentity.GetCenterPoint().Y)/2);
			card.MyPoint = idPoint;
			card.MyOwner = newentity;
			frmWeakEntity.er.MyForm.Shapes.Add(card);			
			frmWeakEntity.er.MyForm.Shapes.Add(idPoint);
			mq.SameViews.Add(card);
			card.SameViews.Add(idPoint);
			//owner
			for(int i=0;i<this.lstOwnerEntity.Items.Count;i++)
			{
				erCard k = new erCard();
				k.Id = frmWeakEntity.er.currentID;
				k.MyOwner = frmWeakEntity.er.GetParent(this.lstOwnerEntity.Items[i].ToString());
				k.Min = this.mins[i];
				k.Max = this.maxs[i];
				k.Location = new Point((mq.GetCenterPoint().X + k.MyOwner.GetCenterPoint().X)/2 - 10, (mq.GetCenterPoint().Y+ k.MyOwner.GetCenterPoint().Y)/2);
				erPoint ownerPoint = new erPoint();
				ownerPoint.Location = new Point((mq.GetCenterPoint().X+k.MyOwner.GetCenterPoint().X)/2, (mq.GetCenterPoint().Y+ k.MyOwner.GetCenterPoint().Y)/2);
				k.MyPoint = ownerPoint;
				frmWeakEntity.er.MyForm.Shapes.Add(k);
				frmWeakEntity.er.MyForm.Shapes.Add(ownerPoint);
				mq.Cards.Add(k);
				mq.SameViews.Add(k);
				k.SameViews.Add(ownerPoint);
			}
			// Forces the diagram to repaint with the new shapes.
			frmWeakEntity.er.MyForm.Invalidate();
		}
		/// <summary>
		/// Applies the edits in place without adding or removing shapes; owner row i writes to
		/// Cards[i+1].
		/// </summary>
		public void SetEdit()
		{
			// A rename replaces the old names in the name lists, so they stay free for others.
			frmWeakEntity.er.WeakEntityNames[frmWeakEntity.er.WeakEntityNames.IndexOf(frmWeakEntity.entity.Text)] = this.txtName.Text.Trim();
			frmWeakEntity.er.RelationshipNames[frmWeakEntity.er.RelationshipNames.IndexOf(frmWeakEntity.entity.MyIdRelationShip.Text)] = this.txtMQH.Text.Trim();
			frmWeakEntity.entity.Text = this.txtName.Text.Trim();
			frmWeakEntity.entity.MyIdRelationShip.Text = this.txtMQH.Text.Trim();
			erCard card = frmWeakEntity.entity.MyIdRelationShip.Cards[0];
			card.Min = this.num1min.Value.ToString();
			if(this.chk1.Checked)
				card.Max = "N";
			else
				card.Max = this.num1max.Value.ToString();
			for(int i=0;i<this.lstOwnerEntity.Items.Count;i++)
			{
				card = frmWeakEntity.entity.MyIdRelationShip.Cards[i+1];
				card.Min = this.mins[i];
				card.Max = this.maxs[i];
			}
			this.UpdateMore(ref frmWeakEntity.entity);
			// Clearing the static field returns the next opening of the dialog to create mode.
			frmWeakEntity.entity=null;
			frmWeakEntity.er.MyForm.Invalidate();
		}
		/// <summary>
		/// Both entity and weak entity names are offered as possible owners. OK starts disabled
		/// until both names and at least one owner are present.
		/// </summary>
		public void InitNew()
		{
			this.mins.Clear();
			this.maxs.Clear();
			this.btRemove.Enabled = true;
			foreach(string s in frmWeakEntity.er.EntityNames)
				this.lstEntity.Items.Add(s);
			foreach(string s in frmWeakEntity.er.WeakEntityNames)
				this.lstEntity.Items.Add(s);
			this.btOk.Enabled = false;
			this.txtMQH.Clear();
			this.txtName.Clear();
		}
		/// <summary>
		/// Loads current values from the entity's cards. Cards[0] goes into the upper cardinality
		/// boxes and Cards[1], the first owner, into the owner boxes. Then each owner card fills
		/// mins, maxs and the owner list in order. Removing owners is disabled while editing.
		/// </summary>
		public void InitEdit()
		{
			this.mins.Clear();
			this.maxs.Clear();
			this.txtName.Text = frmWeakEntity.entity.Text;
			this.txtMQH.Text = frmWeakEntity.entity.MyIdRelationShip.Text;
			this.btRemove.Enabled = false;
			erCard card = frmWeakEntity.entity.MyIdRelationShip.Cards[0];
			if(card.Max=="N")
			{
				chk1.Checked = true;
				this.num1max.Enabled = false;
			}
			else
			{
				chk1.Checked = false;
				// Any max other than "N" is stored as a number string, so it is parsed back here.
				this.num1max.Value = int.Parse(card.Max);
				this.num1max.Enabled = true;
			}
			this.num1min.Value = int.Parse(card.Min);
			card = frmWeakEntity.entity.MyIdRelationShip.Cards[1];
			this.numnmin.Value = int.Parse(card.Min);
			if(card.Max=="N")
			{
				this.numnmax.Enabled = false;
				this.chkn.Checked = true;
			}
			else
			{
				this.chkn.Checked = false;
				this.numnmax.Enabled = true;
				this.numnmax.Value = int.Parse(card.Max);
			}
			for(int i=1;i<frmWeakEntity.entity.MyIdRelationShip.Cards.Count;i++)
			{
				card = frmWeakEntity.entity.MyIdRelationShip.Cards[i];
				this.mins.Add(card.Min);
				this.maxs.Add(card.Max);
				this.lstOwnerEntity.Items.Add(card.MyOwner.Text);
			}
			this.btOk.Enabled = true;
		}
		/// <summary>
		/// A max of N has no numeric value, so the number box stays disabled while the box is
		/// checked; chkn_CheckedChanged does the same for the owner boxes.
		/// </summary>
		private void chk1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chk1.Checked)
				this.num1max.Enabled=false;
			else
				this.num1max.Enabled=true;
		}

		private void chkn_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkn.Checked)
				this.numnmax.Enabled=false;
			else
				this.numnmax.Enabled=true;
		}

		/// <summary>
		/// Also handles txtMQH changes and is called directly after owner list changes. OK needs
		/// both names longer than one character after trimming, and at least one owner.
		/// </summary>
		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			if(this.txtName.Text.Trim().Length>1&&this.lstOwnerEntity.Items.Count>0&&this.txtMQH.Text.Trim().Length>1)
				this.btOk.Enabled = true;
			else
				this.btOk.Enabled = false;
		}

		/// <summary>
		/// Writes the owner boxes back into mins and maxs for the selected owner row; nothing
		/// happens when no row is selected.
		/// </summary>
		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			int i = this.lstOwnerEntity.SelectedIndex;
			if(i!=-1)
			{
				this.mins[i] = this.numnmin.Value.ToString();
				if(this.chkn.Checked)
					this.maxs[i] = "N";
				else
					this.maxs[i] = this.numnmax.Value.ToString();
			}
		}

		private void btCnl_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Moves the selected entity name into the owner list and gives it a default cardinality of
		/// min 0, max 1.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			if(this.lstOwnerEntity.Items.Count == frmWeakEntity.MAX)
				MessageBox.Show("Can not add.\n weak entity has max " + frmWeakEntity.MAX.ToString() + " owner entities.");
			else
			{
				int s = this.lstEntity.SelectedIndex;
				if(s!=-1)
				{
					this.mins.Add("0");
					this.maxs.Add("1");
					string flagxoa = this.lstEntity.Items[s].ToString();
					this.lstEntity.Items.Remove(flagxoa);
					this.lstOwnerEntity.Items.Add(flagxoa);
					this.btRemove.Enabled = true;
					// OK depends on the owner count too, so it is checked again.
					this.txtName_TextChanged(null, null);
				}
				else
				{
					// The prompt appears only when there is something to choose.
					if(this.lstEntity.Items.Count>0)
						MessageBox.Show("Chose an object which you want to add.");

				}
			}		
		}

		/// <summary>
		/// Reverse of btAdd_Click: the name goes back to lstEntity and its cardinality entries are
		/// dropped at the same index.
		/// </summary>
		private void btRemove_Click(object sender, System.EventArgs e)
		{
			int s = this.lstOwnerEntity.SelectedIndex;
			if(s!=-1)
			{
				string flagxoa = this.lstOwnerEntity.Items[s].ToString();
				this.lstOwnerEntity.Items.Remove(flagxoa);
				this.lstEntity.Items.Add(flagxoa);
				this.mins.RemoveAt(s);
				this.maxs.RemoveAt(s);
				this.txtName_TextChanged(null, null);
			}
			else
			{
				if(this.lstOwnerEntity.Items.Count>0)
					MessageBox.Show("Chose an object which you want to remove.");

			}
		}

		/// <summary>
		/// Centers the form first, then Init fills the controls each time the form loads.
		/// </summary>
		private void frmWeakEntity_Load(object sender, System.EventArgs e)
		{
			this.CenterToScreen();
			this.Init();
		}

		private void btOk_Click(object sender, System.EventArgs e)
		{
			this.Execute();
		}

		/// <summary>
		/// Shows the selected owner's stored cardinality so it can be changed and saved with
		/// Update.
		/// </summary>
		private void lstOwnerEntity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int k = this.lstOwnerEntity.SelectedIndex;
			if(k>=0)
			{
				this.numnmin.Value = int.Parse(this.mins[k]);
				if(this.maxs[k]=="N")
				{
					this.chkn.Checked = true;
					this.numnmax.Enabled=false;
				}
				else
				{
					this.chkn.Checked = false;
					this.numnmax.Value = int.Parse(this.maxs[k]);
					this.numnmax.Enabled = true;
				}
			}
		}
		/// <summary>
		/// Releases designer components before the base form disposes.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout and event wiring. Both max boxes start at, and cannot go below, 1, while
		/// the min boxes keep the default minimum of 0. txtMQH shares txtName's TextChanged
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.btCnl = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.num1min = new System.Windows.Forms.NumericUpDown();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chk1 = new System.Windows.Forms.CheckBox();
			this.num1max = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtMQH = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btUpdate = new System.Windows.Forms.Button();
			this.btOk = new System.Windows.Forms.Button();
			this.lstOwnerEntity = new System.Windows.Forms.ListBox();
			this.lstEntity = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numnmin = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkn = new System.Windows.Forms.CheckBox();
			this.numnmax = new System.Windows.Forms.NumericUpDown();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.btAdd = new lanreVo.UC.MuiTenPhai();
			this.btRemove = new lanreVo.UC.MuiTenTrai();
			this.groupBox6.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1min)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1max)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numnmin)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numnmax)).BeginInit();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.SuspendLayout();
			// 
			// btCnl
			// 
			this.btCnl.Location = new System.Drawing.Point(296, 234);
			this.btCnl.Name = "btCnl";
			this.btCnl.Size = new System.Drawing.Size(75, 23);
			this.btCnl.TabIndex = 59;
			this.btCnl.Text = "Cancel";
			this.btCnl.UseVisualStyleBackColor = true;
			this.btCnl.Click += new System.EventHandler(this.btCnl_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.groupBox3);
			this.groupBox6.Controls.Add(this.groupBox4);
			this.groupBox6.Location = new System.Drawing.Point(297, 139);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(175, 65);
			this.groupBox6.TabIndex = 50;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Cardinality:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.num1min);
			this.groupBox3.Location = new System.Drawing.Point(8, 14);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(55, 41);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "min";
			// 
			// num1min
			// 
			this.num1min.Location = new System.Drawing.Point(8, 16);
			this.num1min.Name = "num1min";
			this.num1min.Size = new System.Drawing.Size(39, 20);
			this.num1min.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chk1);
			this.groupBox4.Controls.Add(this.num1max);
			this.groupBox4.Location = new System.Drawing.Point(69, 14);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(95, 41);
			this.groupBox4.TabIndex = 28;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "max";
			// 
			// chk1
			// 
			this.chk1.AutoSize = true;
			this.chk1.Location = new System.Drawing.Point(57, 16);
			this.chk1.Name = "chk1";
			this.chk1.Size = new System.Drawing.Size(34, 17);
			this.chk1.TabIndex = 1;
			this.chk1.Text = "N";
			this.chk1.UseVisualStyleBackColor = true;
			this.chk1.CheckedChanged += new System.EventHandler(this.chk1_CheckedChanged);
			// 
			// num1max
			// 
			this.num1max.Location = new System.Drawing.Point(6, 15);
			this.num1max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num1max.Name = "num1max";
			this.num1max.Size = new System.Drawing.Size(45, 20);
			this.num1max.TabIndex = 0;
			this.num1max.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 190);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 32;
			this.label2.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(55, 186);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(135, 20);
			this.txtName.TabIndex = 34;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtMQH
			// 
			this.txtMQH.Location = new System.Drawing.Point(54, 160);
			this.txtMQH.Name = "txtMQH";
			this.txtMQH.Size = new System.Drawing.Size(136, 20);
			this.txtMQH.TabIndex = 49;
			this.txtMQH.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 141);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(156, 13);
			this.label1.TabIndex = 48;
			this.label1.Text = "Name of identifying relationship:";
			// 
			// btUpdate
			// 
			this.btUpdate.Location = new System.Drawing.Point(45, 67);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(75, 23);
			this.btUpdate.TabIndex = 57;
			this.btUpdate.Text = "Update";
			this.btUpdate.UseVisualStyleBackColor = true;
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// btOk
			// 
			this.btOk.Enabled = false;
			this.btOk.Location = new System.Drawing.Point(174, 234);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 58;
			this.btOk.Text = "OK";
			this.btOk.UseVisualStyleBackColor = true;
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// lstOwnerEntity
			// 
			this.lstOwnerEntity.FormattingEnabled = true;
			this.lstOwnerEntity.Location = new System.Drawing.Point(8, 19);
			this.lstOwnerEntity.Name = "lstOwnerEntity";
			this.lstOwnerEntity.Size = new System.Drawing.Size(115, 95);
			this.lstOwnerEntity.TabIndex = 55;
			this.lstOwnerEntity.SelectedIndexChanged += new System.EventHandler(this.lstOwnerEntity_SelectedIndexChanged);
			// 
			// lstEntity
			// 
			this.lstEntity.FormattingEnabled = true;
			this.lstEntity.Location = new System.Drawing.Point(8, 18);
			this.lstEntity.Name = "lstEntity";
			this.lstEntity.Size = new System.Drawing.Size(120, 95);
			this.lstEntity.TabIndex = 50;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.numnmin);
			this.groupBox1.Location = new System.Drawing.Point(6, 19);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(55, 41);
			this.groupBox1.TabIndex = 47;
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
			this.groupBox2.Location = new System.Drawing.Point(67, 19);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(95, 41);
			this.groupBox2.TabIndex = 46;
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
			this.chkn.CheckedChanged += new System.EventHandler(this.chkn_CheckedChanged);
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
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.lstEntity);
			this.groupBox7.Location = new System.Drawing.Point(11, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(134, 120);
			this.groupBox7.TabIndex = 61;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Entities:";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.groupBox9);
			this.groupBox8.Controls.Add(this.lstOwnerEntity);
			this.groupBox8.Location = new System.Drawing.Point(174, 6);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(309, 120);
			this.groupBox8.TabIndex = 62;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Owner entities:";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.groupBox1);
			this.groupBox9.Controls.Add(this.groupBox2);
			this.groupBox9.Controls.Add(this.btUpdate);
			this.groupBox9.Location = new System.Drawing.Point(131, 14);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(167, 100);
			this.groupBox9.TabIndex = 63;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Cardinality:";
			// 
			// btAdd
			// 
			this.btAdd.BackColor = System.Drawing.Color.White;
			this.btAdd.Location = new System.Drawing.Point(148, 74);
			this.btAdd.Name = "btAdd";
			this.btAdd.Size = new System.Drawing.Size(20, 20);
			this.btAdd.TabIndex = 63;
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// btRemove
			// 
			this.btRemove.BackColor = System.Drawing.Color.White;
			this.btRemove.Location = new System.Drawing.Point(148, 43);
			this.btRemove.Name = "btRemove";
			this.btRemove.Size = new System.Drawing.Size(20, 20);
			this.btRemove.TabIndex = 64;
			this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
			// 
			// frmWeakEntity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(493, 270);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btRemove);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.txtMQH);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btCnl);
			this.Controls.Add(this.btOk);
			this.Name = "frmWeakEntity";
			this.Text = "Weak entity";
			this.Load += new System.EventHandler(this.frmWeakEntity_Load);
			this.groupBox6.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.num1min)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1max)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numnmin)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numnmax)).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
