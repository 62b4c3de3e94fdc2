/*
 * Adds a Timestamp drop-down to the EER relationship form. Load fills it with None, VT, LS, TT, BT
 * and LT, selects None, and copies in the Timestamp of the static relationship when one is being
 * edited. Key presses are swallowed, and validation turns any text outside the list back into
 * None. UpdateMore casts the relationship to timeerRelationShip and stores null for None or the
 * chosen text otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.CShape;
using lanreVo.RelationalModel;
using lanreVo.AForm;
using lanreVo.Shape;

namespace lanreVo.TimeER
{
	public class frmRelationship : lanreVo.EER.frmRelationship
	{
		private Label label1;
		private ComboBox cmbTime;
		
		
		
		private IContainer components = null;
		public frmRelationship()
		{
			InitializeComponent();
		}
		public frmRelationship(CShape.EntityRelationship er): base (er)
		{
			InitializeComponent();
		}
		
		public override void UpdateMore(ref erRelationShip relationship)
		{
			timeerRelationShip timeRelationship = (timeerRelationShip) relationship;
			// None sits at index 0 and becomes null; selecting TT stores "TT".
			if (cmbTime.SelectedIndex == 0) 
				timeRelationship.Timestamp = null;
			else
				timeRelationship.Timestamp = cmbTime.Text;
		}
		
		private void frmRelationship_Load(object sender, EventArgs e)
		{
			cmbTime.Items.Clear();
			cmbTime.Items.AddRange(new string[] { "None", "VT", "LS", "TT", "BT", "LT" });
			cmbTime.SelectedIndex = 0 ;
			if (frmRelationship.relationship != null)
			{
				timeerRelationShip timeRelationship = (timeerRelationShip)relationship;
				if (timeRelationship.Timestamp != null) cmbTime.Text = timeRelationship.Timestamp ;
			}
		}

		private void cmbTime_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Handling each key press blocks typed input, so values can only be picked from the
			// list.
			e.Handled = true;
		}

		private void cmbTime_Validating(object sender, CancelEventArgs e)
		{
			// Any text that matches no list item, for example pasted text, is replaced by None.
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(101, 149);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(57, 152);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(279, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "Timestamp:";
            // 
            // cmbTime
            // 
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(344, 148);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(58, 21);
            this.cmbTime.TabIndex = 51;
            this.cmbTime.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTime_Validating);
            this.cmbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTime_KeyPress);
            // 
            // frmRelationship
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(447, 230);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbTime);
            this.Name = "frmRelationship";
            this.Load += new System.EventHandler(this.frmRelationship_Load);
            this.Controls.SetChildIndex(this.cmbTime, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.cmbB1, 0);
            this.Controls.SetChildIndex(this.cmbB2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
