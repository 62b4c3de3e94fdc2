/*
 * Adds a Timestamp drop-down to the base recursive-relationship form. On load it lists None, VT,
 * LS, TT, BT and LT, selects None, and shows the stored timestamp when the static relationship is
 * set. Typed keys are discarded, and text that is not in the list falls back to None on
 * validation. UpdateMore stores null for None and the chosen text otherwise, so the relationship
 * passed in must be a timeerRelationShip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.CShape;
using lanreVo.AForm;
using lanreVo.Shape;

namespace lanreVo.TimeER
{
	public class frmRecursiveRelationship : lanreVo.AForm.frmRecursiveRelationship 
	{

		private ComboBox cmbTime;
		private Label label1;



		
		
		
		private IContainer components = null;
		public frmRecursiveRelationship()
		{
			InitializeComponent();
		}
		public frmRecursiveRelationship(CShape.EntityRelationship er): base (er)
		{
			InitializeComponent();
		}
		public override void UpdateMore(ref erRelationShip relationship)
		{
			timeerRelationShip timeRelationship = (timeerRelationShip) relationship;
			// Index 0 is None and is stored as null; choosing LS stores the string "LS".
			if (cmbTime.SelectedIndex == 0) 
				timeRelationship.Timestamp = null ;
			else
				timeRelationship.Timestamp = cmbTime.Text;
		}
		private void frmRecursiveRelationship_Load(object sender, EventArgs e)
		{
			cmbTime.Items.Clear();
			cmbTime.Items.AddRange(new string[] { "None", "VT", "LS", "TT", "BT", "LT" });
			cmbTime.SelectedIndex = 0;
			if (frmRecursiveRelationship.relationship != null)
			{
				timeerRelationShip timeRelationship = (timeerRelationShip)relationship;
				if (timeRelationship.Timestamp != null) cmbTime.Text = timeRelationship.Timestamp;
			}
		}

		private void cmbTime_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking every key press as handled stops typing, so values can only be chosen from
			// the list.
			e.Handled = true;
		}

		private void cmbTime_Validating(object sender, CancelEventArgs e)
		{
			// Text that matches no item, such as "XY", resets the selection to None.
			if (cmbTime.Items.IndexOf(cmbTime.Text) == -1) cmbTime.SelectedIndex = 0;
		}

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
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(84, 188);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(40, 192);
            // 
            // cmbTime
            // 
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(333, 187);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(52, 21);
            this.cmbTime.TabIndex = 39;
            this.cmbTime.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTime_Validating);
            this.cmbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTime_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(271, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Timestamp:";
            // 
            // frmRecursiveRelationship
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(423, 308);
            this.Controls.Add(this.cmbTime);
            this.Controls.Add(this.label1);
            this.Name = "frmRecursiveRelationship";
            this.Load += new System.EventHandler(this.frmRecursiveRelationship_Load);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbTime, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
